// Stand-in for DevComponents DotNetBar, written from the program's callers: SuperTabControl and its tabs and panels.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Rendering;

namespace DevComponents.DotNetBar
{
    public class SuperTabStripSelectedTabChangedEventArgs : EventArgs
    {
        internal SuperTabStripSelectedTabChangedEventArgs(BaseItem oldValue, BaseItem newValue) { OldValue = oldValue; NewValue = newValue; }
        public BaseItem OldValue { get; private set; }
        public BaseItem NewValue { get; private set; }
    }

    public class SuperTabControlBoxItem : BaseItem { }

    public class SuperTabControlBox : BaseItem
    {
        public SuperTabControlBoxItem CloseBox { get; } = new SuperTabControlBoxItem { Visible = false };
        public SuperTabControlBoxItem MenuBox { get; } = new SuperTabControlBoxItem { Visible = false };
    }

    /// <summary>A tab: clicking it selects it in its SuperTabControl, which shows its AttachedControl.</summary>
    public class SuperTabItem : BaseItem
    {
        public SuperTabItem() { }
        public Control AttachedControl { get; set; }
        public Size FixedTabSize { get; set; }
        public int ImageIndex { get; set; } = -1;
        public Font SelectedTabFont { get; set; }
        public Font TabFont { get; set; }

        internal bool IsSelected
        {
            get { SuperTabControl t = ContainerControl as SuperTabControl; return t != null && t.SelectedTab == this; }
        }

        protected override void OnClick()
        {
            SuperTabControl t = ContainerControl as SuperTabControl;
            if (t != null) t.SelectTab(this);
            base.OnClick();
        }
    }

    public class SuperTabControlPanel : Panel
    {
        private SuperTabItem m_tab;
        public SuperTabControlPanel() { Dock = DockStyle.Fill; }
        public eStyleBackgroundImage BackgroundImagePosition { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public SuperTabPanelColorTable PanelColor { get; set; }

        public SuperTabItem TabItem
        {
            get { return m_tab; }
            set { m_tab = value; if (value != null && value.AttachedControl == null) value.AttachedControl = this; }
        }
    }

    /// <summary>Tab control: a strip of tabs (and plain items such as backstage buttons); the selected tab's panel fills the rest.</summary>
    public class SuperTabControl : Control, ISupportInitialize, IItemHost
    {
        private readonly FlowLayoutPanel m_strip = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false };
        private SuperTabItem m_selected;
        private int m_pendingIndex = -1;
        private bool m_initializing;
        private eTabStripAlignment m_alignment;

        public SuperTabControl()
        {
            Tabs = new SubItemsCollection(this);
            Tabs.CollectionChanged += (s, e) => RecalcLayout();
            Controls.Add(m_strip);
            TabAlignment = eTabStripAlignment.Top;
        }

        public SubItemsCollection Tabs { get; private set; }
        protected override Size DefaultSize { get { return new Size(300, 200); } }
        public SuperTabControlBox ControlBox { get; } = new SuperTabControlBox();
        public Size FixedTabSize { get; set; }
        public ImageList ImageList { get; set; }
        ImageList IItemHost.ItemImages { get { return ImageList; } }
        public Padding ItemPadding { get; } = new Padding();
        /// <summary>
        /// Only stored: tabs here cannot be dragged to a new place, unlike DotNetBar, where this
        /// setting lets the user reorder them.
        /// </summary>
        public bool ReorderTabsEnabled { get; set; }
        public Font SelectedTabFont { get; set; }
        public Font TabFont { get; set; }
        public int TabHorizontalSpacing { get; set; }
        public int TabVerticalSpacing { get; set; }
        public SuperTabColorTable TabStripColor { get; set; }
        public eSuperTabStyle TabStyle { get; set; }
        public event EventHandler<SuperTabStripSelectedTabChangedEventArgs> SelectedTabChanged;

        public bool TabsVisible { get { return m_strip.Visible; } set { m_strip.Visible = value; } }

        public eTabStripAlignment TabAlignment
        {
            get { return m_alignment; }
            set
            {
                m_alignment = value;
                switch (value)
                {
                    case eTabStripAlignment.Left: m_strip.Dock = DockStyle.Left; m_strip.FlowDirection = FlowDirection.TopDown; break;
                    case eTabStripAlignment.Right: m_strip.Dock = DockStyle.Right; m_strip.FlowDirection = FlowDirection.TopDown; break;
                    case eTabStripAlignment.Bottom: m_strip.Dock = DockStyle.Bottom; m_strip.FlowDirection = FlowDirection.LeftToRight; break;
                    default: m_strip.Dock = DockStyle.Top; m_strip.FlowDirection = FlowDirection.LeftToRight; break;
                }
            }
        }

        public SuperTabItem SelectedTab
        {
            get { return m_selected; }
            set { SelectTab(value); }
        }

        public int SelectedTabIndex
        {
            get { return m_selected == null ? -1 : Tabs.IndexOf(m_selected); }
            set
            {
                if (value >= 0 && value < Tabs.Count && Tabs[value] is SuperTabItem) { m_pendingIndex = -1; SelectTab((SuperTabItem)Tabs[value]); }
                else m_pendingIndex = value;
            }
        }

        public SuperTabControlPanel SelectedPanel { get { return m_selected?.AttachedControl as SuperTabControlPanel; } }

        internal void SelectTab(SuperTabItem tab)
        {
            if (tab == m_selected) return;
            SuperTabItem old = m_selected;
            m_selected = tab;
            ShowSelectedPanel();
            old?.OnChanged();
            tab?.OnChanged();
            SelectedTabChanged?.Invoke(this, new SuperTabStripSelectedTabChangedEventArgs(old, tab));
        }

        private void ShowSelectedPanel()
        {
            foreach (Control c in Controls)
            {
                if (c == m_strip) continue;
                SuperTabControlPanel p = c as SuperTabControlPanel;
                bool show = m_selected != null && (m_selected.AttachedControl == c || (p != null && p.TabItem == m_selected));
                c.Visible = show;
                if (show) { c.Dock = DockStyle.Fill; c.BringToFront(); }
            }
        }

        public void RecalcLayout()
        {
            if (m_initializing) return;
            ItemView.Fill(m_strip, Tabs);
            if (m_pendingIndex >= 0 && m_pendingIndex < Tabs.Count) SelectedTabIndex = m_pendingIndex;
            if (m_selected != null && !Tabs.Contains(m_selected)) m_selected = null;
            if (m_selected == null)
                foreach (BaseItem i in Tabs) if (i is SuperTabItem && i.Visible) { SelectTab((SuperTabItem)i); break; }
            ShowSelectedPanel();
        }

        public void BeginInit() { m_initializing = true; }
        public void EndInit() { m_initializing = false; RecalcLayout(); }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != m_strip) { ShowSelectedPanel(); m_strip.SendToBack(); }
        }
    }
}
