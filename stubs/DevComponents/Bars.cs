// Stand-in for DevComponents DotNetBar, written from the program's callers: bars, item panels, ribbon and Metro tiles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;

namespace DevComponents.DotNetBar
{
    public partial class ItemControl
    {
        public bool ContainerControlProcessDialogKey { get; set; }

        public eOrientation LayoutOrientation
        {
            get { return Strip.FlowDirection == FlowDirection.TopDown ? eOrientation.Vertical : eOrientation.Horizontal; }
            set
            {
                Strip.FlowDirection = value == eOrientation.Vertical ? FlowDirection.TopDown : FlowDirection.LeftToRight;
                Strip.WrapContents = value != eOrientation.Vertical;
            }
        }

        internal virtual void OnItemClick(BaseItem item) { }
        internal virtual void OnItemCheckedChanged(BaseItem item) { }
    }

    /// <summary>A toolbar or status bar: shows its items in a row.</summary>
    public class Bar : ItemControl, ISupportInitialize
    {
        public Bar() { Height = 28; Strip.WrapContents = false; Strip.AutoScroll = false; }
        public Bar(string text) : this() { Text = text; }
        public bool AntiAlias { get; set; }
        public eBackgroundImagePosition BackgroundImagePosition { get; set; }
        public bool CanAutoHide { get; set; }
        public bool CanDockLeft { get; set; }
        public bool CanDockRight { get; set; }
        public bool CanDockTab { get; set; }
        public bool CanDockTop { get; set; }
        public bool CanMove { get; set; }
        public bool CanUndock { get; set; }
        public eOrientation DockOrientation { get; set; }
        public eDockSide DockSide { get; set; }
        public eBarImageSize ImageSize { get; set; }
        public bool Stretch { get; set; }
        public void BeginInit() { BeginUpdate(); }
        public void EndInit() { EndUpdate(); }
    }

    /// <summary>Holds popup menus: each top-level ButtonItem's sub-items pop up through ButtonItem.Popup.</summary>
    public class ContextMenuBar : Bar
    {
        public ContextMenuBar() { Size = new Size(0, 0); Visible = false; }

        protected override void SetVisibleCore(bool value) { base.SetVisibleCore(false); }

    }

    /// <summary>Panel of items: buttons that can be checked (the checked ones are the selection), built by hand or from a data source.</summary>
    public class ItemPanel : ItemControl
    {
        private object m_dataSource;
        private readonly VScrollBar m_vbar = new VScrollBar();
        private int m_lastIndex = -1;

        public ItemPanel()
        {
            BackColor = SystemColors.Window;
            Strip.Resize += (s, e) => FitItems();
        }

        public bool FitButtonsToContainerWidth { get; set; }
        public bool ResizeItemsToFit { get; set; }
        public int ItemSpacing { get; set; }
        public eScrollBarAppearance ScrollBarAppearance { get; set; }
        public BaseItem ItemTemplate { get; set; }
        public BindingDefCollection ItemTemplateBindings { get; } = new BindingDefCollection();

        public event EventHandler ItemClick;
        public event MouseEventHandler ItemDoubleClick;
        public event EventHandler SelectedIndexChanged;
        public event EventHandler ButtonCheckedChanged;

        public new bool AutoScroll { get { return Strip.AutoScroll; } set { Strip.AutoScroll = value; } }

        /// <summary>
        /// The scroll bar returned here is a private instance that is never placed on the panel.
        /// Its Value therefore does not follow the scrolled position, and it is null while the
        /// strip shows no vertical scroll. This differs from the library's panel, whose scroll bar
        /// is the one that actually scrolls.
        /// </summary>
        public ScrollBar VScrollBar { get { return Strip.VerticalScroll.Visible ? m_vbar : null; } }

        /// <summary>The checked buttons, in item order.</summary>
        public List<BaseItem> SelectedItems
        {
            get
            {
                List<BaseItem> l = new List<BaseItem>();
                foreach (BaseItem i in Items.Flatten())
                    if (i is ButtonItem && ((ButtonItem)i).Checked) l.Add(i);
                return l;
            }
        }

        public int SelectedIndex
        {
            get
            {
                for (int n = 0; n < Items.Count; n++)
                    if (Items[n] is ButtonItem && ((ButtonItem)Items[n]).Checked) return n;
                return -1;
            }
            set
            {
                for (int n = 0; n < Items.Count; n++)
                {
                    ButtonItem b = Items[n] as ButtonItem;
                    if (b != null) b.Checked = n == value;
                }
            }
        }

        public object DataSource
        {
            get { return m_dataSource; }
            set
            {
                if (m_dataSource is IBindingList) ((IBindingList)m_dataSource).ListChanged -= OnListChanged;
                m_dataSource = value;
                if (m_dataSource is IBindingList) ((IBindingList)m_dataSource).ListChanged += OnListChanged;
                BuildFromDataSource();
            }
        }

        private void OnListChanged(object sender, ListChangedEventArgs e) { BuildFromDataSource(); }

        /// <summary>Rebuilds the items from DataSource (one copy of ItemTemplate per element, bound by ItemTemplateBindings).</summary>
        public virtual void RefreshItems()
        {
            if (m_dataSource != null) BuildFromDataSource();
            else RebuildItems();
        }

        private void BuildFromDataSource()
        {
            BeginUpdate();
            try
            {
                Items.Clear();
                IEnumerable list = m_dataSource is IListSource ? ((IListSource)m_dataSource).GetList() : m_dataSource as IEnumerable;
                if (list == null) return;
                foreach (object data in list)
                {
                    BaseItem item = ItemTemplate != null ? ItemTemplate.CopyItem() : new ButtonItem();
                    item.Tag = data;
                    foreach (BindingDef b in ItemTemplateBindings) Bind(item, b, data);
                    if (ItemTemplateBindings.Count == 0) item.Text = Convert.ToString(data);
                    Items.Add(item);
                }
            }
            finally { EndUpdate(); }
        }

        private static void Bind(BaseItem item, BindingDef b, object data)
        {
            if (data == null || string.IsNullOrEmpty(b.DataMember)) return;
            PropertyInfo src = data.GetType().GetProperty(b.DataMember);
            if (src == null) return;
            object v = src.GetValue(data, null);
            PropertyInfo dst = item.GetType().GetProperty(b.PropertyName ?? "");
            if (dst == null || !dst.CanWrite) dst = item.GetType().GetProperty("Text");
            if (dst.PropertyType == typeof(string)) v = Convert.ToString(v);
            else if (v != null && !dst.PropertyType.IsInstanceOfType(v)) return;
            dst.SetValue(item, v, null);
        }

        public BaseItem AddItem(string text)
        {
            BaseItem item = ItemTemplate != null ? ItemTemplate.CopyItem() : new ButtonItem();
            item.Text = text;
            Items.Add(item);
            return item;
        }

        public void EnsureVisible(BaseItem item)
        {
            if (item?.View != null && Strip.Controls.Contains(item.View)) Strip.ScrollControlIntoView(item.View);
        }

        public void InvalidateLayout() { Strip.PerformLayout(); FitItems(); }

        internal override void OnItemsRebuilt()
        {
            FitItems();
            FireSelection();
        }

        private void FitItems()
        {
            if (LayoutOrientation != eOrientation.Vertical) return;
            int h = 0;
            foreach (Control c in Strip.Controls) h += c.Height + c.Margin.Vertical;
            int w = Strip.Width - Strip.Padding.Horizontal - 8 - (h > Strip.Height ? SystemInformation.VerticalScrollBarWidth : 0);
            foreach (Control c in Strip.Controls)
            {
                if (c is ButtonView && !((ButtonView)c).FixedWidth) { c.AutoSize = false; c.Width = Math.Max(20, w); }
            }
        }

        internal override void OnItemClick(BaseItem item)
        {
            ItemClick?.Invoke(item, EventArgs.Empty);
        }

        internal void RaiseItemDoubleClick(BaseItem item, MouseEventArgs e) { ItemDoubleClick?.Invoke(item, e); }

        internal override void OnItemCheckedChanged(BaseItem item)
        {
            ButtonCheckedChanged?.Invoke(item, EventArgs.Empty);
            FireSelection();
        }

        private void FireSelection()
        {
            int i = SelectedIndex;
            if (i == m_lastIndex) return;
            m_lastIndex = i;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RibbonBar : ItemControl
    {
        private readonly Label m_title = new Label { Dock = DockStyle.Bottom, Height = 16, TextAlign = ContentAlignment.MiddleCenter };

        public RibbonBar()
        {
            Controls.Add(m_title);
            Width = 120;
            Strip.WrapContents = true;
            Strip.FlowDirection = FlowDirection.TopDown;
        }

        public bool AutoOverflowEnabled { get; set; }
        public ElementStyle BackgroundMouseOverStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyleMouseOver { get; } = new ElementStyle();
        public bool DialogLauncherVisible { get; set; }
        public eBarImageSize ImageSize { get; set; }
        public ImageList ImagesLarge { get; set; }
        internal override ImageList ItemImages { get { return ImageSize == eBarImageSize.Large && ImagesLarge != null ? ImagesLarge : Images; } }

        public override string Text { get { return base.Text; } set { base.Text = value; m_title.Text = value; } }

        internal override void OnItemsRebuilt()
        {
            if (Dock != DockStyle.Left && Dock != DockStyle.Right) return;
            Size pref = Strip.GetPreferredSize(new Size(0, Math.Max(40, Height - m_title.Height)));
            Width = Math.Max(Math.Max(60, TextRenderer.MeasureText(Text ?? "", Font).Width + 8), pref.Width + 4);
        }

        protected override void OnDockChanged(EventArgs e) { base.OnDockChanged(e); if (IsHandleCreated) OnItemsRebuilt(); }
    }

    /// <summary>Panel of a ribbon tab; ribbon bars without a dock setting line up from the left.</summary>
    public class RibbonPanel : PanelEx
    {
        public RibbonPanel() { Dock = DockStyle.Fill; }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is RibbonBar && e.Control.Dock == DockStyle.None) { e.Control.Dock = DockStyle.Left; e.Control.SendToBack(); }
        }
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
    }

    public class RibbonTabItemGroup : Component
    {
        public string Name { get; set; }
        public eRibbonTabGroupColor Color { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
    }

    public class RibbonTabItemGroupCollection : List<RibbonTabItemGroup> { }

    /// <summary>A ribbon tab: clicking it selects its panel in the ribbon.</summary>
    public class RibbonTabItem : ButtonItem
    {
        public new eRibbonTabColor ColorTable { get; set; }
        public RibbonTabItemGroup Group { get; set; }
        public RibbonPanel Panel { get; set; }

        protected override void OnClick()
        {
            RibbonControl r = ContainerControl as RibbonControl;
            if (r != null) r.SelectedRibbonTabItem = this;
            base.OnClick();
        }
    }

    /// <summary>The application button: when it has a BackstageTab, Expanded shows that tab control over the form.</summary>
    public class Office2007StartButton : ButtonItem
    {
        private bool m_expanded;
        /// <summary>The backstage tab control shows only while the button is expanded.</summary>
        public SuperTabControl BackstageTab
        {
            get { return m_backstage; }
            set { m_backstage = value; if (value != null) value.Visible = m_expanded; }
        }
        private SuperTabControl m_backstage;
        public bool BackstageTabEnabled { get; set; } = true;
        public bool CanCustomize { get; set; }
        public eHotTrackingStyle HotTrackingStyle { get; set; }

        public override bool Expanded
        {
            get { return BackstageTab != null ? m_expanded : base.Expanded; }
            set
            {
                if (BackstageTab == null || !BackstageTabEnabled) { base.Expanded = value; return; }
                m_expanded = value;
                if (value)
                {
                    if (BackstageTab.Parent == null)
                    {
                        Form f = ContainerControl?.FindForm();
                        if (f != null) f.Controls.Add(BackstageTab);
                    }
                    BackstageTab.Dock = DockStyle.Fill;
                    BackstageTab.Visible = true;
                    BackstageTab.BringToFront();
                }
                else BackstageTab.Visible = false;
                OnChanged();
            }
        }

        protected override void OnClick()
        {
            if (BackstageTab != null && BackstageTabEnabled) Expanded = !Expanded;
            base.OnClick();
        }
    }

    /// <summary>Ribbon: a strip with the application button and the tabs; the selected tab's panel shows below.</summary>
    public class RibbonControl : ContainerControl, IItemHost
    {
        private readonly FlowLayoutPanel m_strip = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30, WrapContents = false };
        private RibbonTabItem m_selected;
        private bool m_expanded = true;
        private int m_expandedHeight = 150;

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = m_expandedHeight;
            Items = new SubItemsCollection(this);
            QuickToolbarItems = new SubItemsCollection(this);
            Items.CollectionChanged += (s, e) => RecalcLayout();
            QuickToolbarItems.CollectionChanged += (s, e) => RecalcLayout();
            Controls.Add(m_strip);
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool CaptionVisible { get; set; }
        public ImageList Images { get; set; }
        public ImageList ImagesLarge { get; set; }
        ImageList IItemHost.ItemImages { get { return Images; } }
        public SubItemsCollection Items { get; private set; }
        public SubItemsCollection QuickToolbarItems { get; private set; }
        public Font KeyTipsFont { get; set; }
        public bool MdiSystemItemVisible { get; set; }
        public Font RibbonStripFont { get { return m_strip.Font; } set { m_strip.Font = value; RecalcLayout(); } }
        public eDotNetBarStyle Style { get; set; }
        public RibbonLocalization SystemText { get; } = new RibbonLocalization();
        public int TabGroupHeight { get; set; }
        public RibbonTabItemGroupCollection TabGroups { get; } = new RibbonTabItemGroupCollection();
        public bool TabGroupsVisible { get; set; }
        public event EventHandler SelectedRibbonTabChanged;

        public string TitleText
        {
            get { return m_title; }
            set
            {
                m_title = value;
                Form f = FindForm();
                if (f != null) f.Text = MarkupText.Strip(value);
            }
        }
        private string m_title;

        public bool Expanded
        {
            get { return m_expanded; }
            set
            {
                if (m_expanded == value) return;
                if (!value) m_expandedHeight = Height;
                m_expanded = value;
                Height = value ? m_expandedHeight : m_strip.Height;
                ShowSelectedPanel();
            }
        }

        public RibbonTabItem SelectedRibbonTabItem
        {
            get { return m_selected; }
            set
            {
                if (m_selected == value) return;
                m_selected = value;
                foreach (BaseItem i in Items) if (i is RibbonTabItem) ((ButtonItem)i).Checked = i == value;
                ShowSelectedPanel();
                SelectedRibbonTabChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void SelectFirstVisibleRibbonTab()
        {
            foreach (BaseItem i in Items)
                if (i is RibbonTabItem && i.Visible) { SelectedRibbonTabItem = (RibbonTabItem)i; return; }
        }

        public void RecalcLayout()
        {
            if (m_strip.IsDisposed) return;
            ItemView.Fill(m_strip, Items);
            foreach (BaseItem q in QuickToolbarItems) m_strip.Controls.Add(ItemView.Create(q));
            if (m_selected == null || !m_selected.Visible) SelectFirstVisibleRibbonTab();
            ShowSelectedPanel();
        }

        private void ShowSelectedPanel()
        {
            foreach (Control c in Controls)
            {
                RibbonPanel p = c as RibbonPanel;
                if (p == null) continue;
                bool show = m_expanded && m_selected != null && m_selected.Panel == p;
                p.Visible = show;
                if (show) { p.Dock = DockStyle.Fill; p.BringToFront(); }
            }
        }

        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); if (e.Control is RibbonPanel) ShowSelectedPanel(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); RecalcLayout(); if (m_title != null) TitleText = m_title; }
    }
}

namespace DevComponents.DotNetBar.Metro
{
    public class MetroToolbar : ItemControl
    {
        public MetroToolbar() { Height = 30; Strip.WrapContents = false; Strip.AutoScroll = false; }
    }

    public class MetroTilePanel : ItemPanel
    {
        public MetroTilePanel() { LayoutOrientation = eOrientation.Horizontal; }
    }

    public class MetroTileFrame : Component
    {
        public string Text { get; set; }
        public string TitleText { get; set; }
        public Image Image { get; set; }
        public Point ImageIndent { get; set; }
        public ContentAlignment ImageTextAlignment { get; set; }
        public ContentAlignment TitleTextAlignment { get; set; }
        public Font TitleTextFont { get; set; }
        public eMetroTileColor TileColor { get; set; }
        public ElementStyle TileStyle { get; } = new ElementStyle();
    }

    /// <summary>A tile: shows its title, text and image (or those of the current frame); frames rotate on a timer.</summary>
    public class MetroTileItem : BaseItem
    {
        private Image m_image;
        private string m_title;
        private int m_current, m_interval;
        private eMetroTileColor m_color;
        private Timer m_timer;
        private bool m_checked;

        public MetroTileItem() { }

        public List<MetroTileFrame> Frames { get; } = new List<MetroTileFrame>();
        public eMetroTileCheckBehavior CheckBehavior { get; set; }
        public Point ImageIndent { get; set; }
        public ContentAlignment ImageTextAlignment { get; set; }
        public Point NotificationMarkOffset { get; set; }
        public eNotificationMarkPosition NotificationMarkPosition { get; set; }
        public string NotificationMarkText { get; set; }
        public Size TileSize { get; set; } = new Size(150, 75);
        public ElementStyle TileStyle { get; } = new ElementStyle();
        public ContentAlignment TitleTextAlignment { get; set; }
        public Font TitleTextFont { get; set; }

        public Image Image { get { return m_current > 0 && m_current <= Frames.Count ? Frames[m_current - 1].Image : m_image; } set { m_image = value; OnChanged(); } }
        public string TitleText { get { return m_current > 0 && m_current <= Frames.Count ? Frames[m_current - 1].TitleText : m_title; } set { m_title = value; OnChanged(); } }
        public eMetroTileColor TileColor { get { return m_color; } set { m_color = value; OnChanged(); } }
        internal string DisplayText { get { return m_current > 0 && m_current <= Frames.Count ? Frames[m_current - 1].Text : Text; } }

        internal Color TileBackColor
        {
            get
            {
                switch (m_color)
                {
                    case eMetroTileColor.Azure: return Color.FromArgb(0, 122, 204);
                    case eMetroTileColor.Blue: return Color.FromArgb(43, 87, 154);
                    case eMetroTileColor.Blueish: return Color.FromArgb(45, 137, 239);
                    case eMetroTileColor.Coffee: return Color.FromArgb(121, 85, 72);
                    case eMetroTileColor.DarkGreen: return Color.FromArgb(0, 100, 0);
                    case eMetroTileColor.DarkPlum: return Color.FromArgb(96, 60, 186);
                    case eMetroTileColor.Gold: return Color.FromArgb(227, 162, 26);
                    case eMetroTileColor.Gray: return Color.FromArgb(96, 96, 96);
                    case eMetroTileColor.Green: return Color.FromArgb(0, 163, 0);
                    case eMetroTileColor.Lime: return Color.FromArgb(153, 180, 51);
                    case eMetroTileColor.Magenta: return Color.FromArgb(255, 0, 151);
                    case eMetroTileColor.Maroon: return Color.FromArgb(128, 0, 0);
                    case eMetroTileColor.MaroonWhite: return Color.FromArgb(160, 40, 40);
                    case eMetroTileColor.Navy: return Color.FromArgb(0, 0, 128);
                    case eMetroTileColor.Olive: return Color.FromArgb(128, 128, 0);
                    case eMetroTileColor.Orange: return Color.FromArgb(218, 83, 44);
                    case eMetroTileColor.Plum: return Color.FromArgb(126, 56, 120);
                    case eMetroTileColor.Red: return Color.FromArgb(238, 17, 17);
                    case eMetroTileColor.RedOrange: return Color.FromArgb(255, 69, 0);
                    case eMetroTileColor.RedViolet: return Color.FromArgb(199, 21, 133);
                    case eMetroTileColor.Silver: return Color.FromArgb(160, 160, 160);
                    case eMetroTileColor.Teal: return Color.FromArgb(0, 171, 169);
                    case eMetroTileColor.Yellow: return Color.FromArgb(230, 200, 0);
                    default: return StyleManager.MetroColorGeneratorParameters.BaseColor;
                }
            }
        }

        public int CurrentFrame
        {
            get { return m_current; }
            set { m_current = Math.Max(0, Math.Min(Frames.Count, value)); OnChanged(); }
        }

        internal bool Checked
        {
            get { return m_checked; }
            set
            {
                if (m_checked == value) return;
                m_checked = value;
                if (value && CheckBehavior == eMetroTileCheckBehavior.RadioButton)
                    foreach (BaseItem i in RootItems())
                        if (i != this && i is MetroTileItem && ((MetroTileItem)i).CheckBehavior == eMetroTileCheckBehavior.RadioButton) ((MetroTileItem)i).Checked = false;
                OnChanged();
            }
        }

        public int AutoRotateFramesInterval
        {
            get { return m_interval; }
            set
            {
                m_interval = value;
                if (value > 0 && Frames.Count > 0)
                {
                    if (m_timer == null)
                    {
                        m_timer = new Timer();
                        m_timer.Tick += (s, e) => CurrentFrame = (m_current + 1) % (Frames.Count + 1);
                    }
                    m_timer.Interval = value;
                    m_timer.Start();
                }
                else if (m_timer != null) { m_timer.Stop(); }
            }
        }

        protected override void OnClick()
        {
            if (CheckBehavior != eMetroTileCheckBehavior.None) Checked = CheckBehavior == eMetroTileCheckBehavior.RadioButton || !Checked;
            base.OnClick();
        }

        internal override Size DefaultSize { get { return TileSize; } }

        protected override void Dispose(bool disposing) { if (disposing) m_timer?.Dispose(); base.Dispose(disposing); }
    }
}
