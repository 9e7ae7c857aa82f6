// Stand-in for DevComponents DotNetBar, written from the program's callers: how items are shown (WinForms controls and menus).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;

namespace DevComponents.DotNetBar
{
    /// <summary>Builds popup-menu entries from items.</summary>
    internal static class ItemMenu
    {
        /// <summary>
        /// Popup menus are built from WinForms ToolStrip items in this stub, while DotNetBar shows
        /// sub-items in its own popup windows and paints them with its renderers.
        /// </summary>
        public static void Fill(ToolStripItemCollection target, SubItemsCollection items)
        {
            foreach (BaseItem item in items)
            {
                if (!item.Visible) continue;
                if (item is ItemContainer) { Fill(target, item.SubItems); continue; }
                if (item.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(Create(item));
            }
        }

        private static ToolStripItem Create(BaseItem item)
        {
            Control hosted = null;
            if (item is ControlContainerItem) hosted = ((ControlContainerItem)item).Control;
            else if (item is TextBoxItem) hosted = ((TextBoxItem)item).TextBox;
            else if (item is ComboBoxItem) hosted = ((ComboBoxItem)item).ComboBoxEx;
            if (hosted != null) return new ToolStripControlHost(hosted) { Enabled = item.Enabled };
            if (item is LabelItem)
            {
                LabelItem l = (LabelItem)item;
                ToolStripLabel tl = new ToolStripLabel(l.PlainText, l.Image) { Enabled = item.Enabled };
                if (l.Font != null) tl.Font = l.Font;
                if (!l.ForeColor.IsEmpty) tl.ForeColor = l.ForeColor;
                if (!l.BackColor.IsEmpty) tl.BackColor = l.BackColor;
                return tl;
            }
            ToolStripMenuItem mi = new ToolStripMenuItem(MarkupText.Strip(item.Text)) { Enabled = item.Enabled, Tag = item };
            ButtonItem b = item as ButtonItem;
            if (b != null)
            {
                mi.Image = ItemView.ImageOf(b);
                mi.Checked = b.Checked;
                if (b.FontBold) mi.Font = new Font(mi.Font, FontStyle.Bold);
            }
            SwitchButtonItem sw = item as SwitchButtonItem;
            if (sw != null) mi.Checked = sw.Value;
            mi.ToolTipText = item.SuperTooltipText ?? item.Tooltip;
            if (item.SubItems.Count > 0 && !(item is SuperTabItem)) Fill(mi.DropDownItems, item.SubItems);
            else mi.Click += (s, e) => item.RaiseClick();
            return mi;
        }
    }

    /// <summary>Creates and keeps up to date the control that shows one item.</summary>
    internal static class ItemView
    {
        public static Image ImageOf(ButtonItem b)
        {
            if (b.Image != null) return b.Image;
            if (b.ImageIndex < 0) return null;
            ImageList list = ImagesOf(b.ContainerControl);
            return list != null && b.ImageIndex < list.Images.Count ? list.Images[b.ImageIndex] : null;
        }

        private static ImageList ImagesOf(Control c)
        {
            IItemHost h = c as IItemHost;
            return h?.ItemImages;
        }

        /// <summary>
        /// In this stub every item gets a WinForms control of its own, stored in item.View and kept
        /// in step through the item's Changed event. In DotNetBar, items are not controls: the
        /// hosting control lays them out and paints them itself.
        /// </summary>
        public static Control Create(BaseItem item)
        {
            Control c;
            if (item is ItemContainer) c = new ContainerView((ItemContainer)item);
            else if (item is ControlContainerItem) c = ((ControlContainerItem)item).Control ?? new Panel { Size = Size.Empty };
            else if (item is TextBoxItem) c = ((TextBoxItem)item).TextBox;
            else if (item is ComboBoxItem) c = ((ComboBoxItem)item).ComboBoxEx;
            else if (item is LabelItem) c = new LabelView((LabelItem)item);
            else if (item is SwitchButtonItem) c = new SwitchView((SwitchButtonItem)item);
            else if (item is SliderItem) c = new SliderView((SliderItem)item);
            else c = new ButtonView(item);
            item.View = c;
            c.Visible = item.Visible;
            c.Enabled = item.Enabled;
            string tip = item.SuperTooltipText ?? item.Tooltip;
            SetTip(c, tip);
            return c;
        }

        private static ToolTip s_tip;

        /// <summary>Shows the item's tooltip on its view (one ToolTip for all, made on first use).</summary>
        public static void SetTip(Control c, string tip)
        {
            if (s_tip == null)
            {
                if (string.IsNullOrEmpty(tip)) return;
                s_tip = new ToolTip();
                Application.ApplicationExit += (s, e) => { s_tip.Dispose(); s_tip = null; };
            }
            s_tip.SetToolTip(c, tip ?? "");
        }

        /// <summary>True for the views made here; controls owned by items (text boxes, hosted controls) are not.</summary>
        public static bool IsOwnView(Control c)
        {
            return c is ButtonView || c is LabelView || c is ContainerView || c is SwitchView || c is SliderView;
        }

        /// <summary>Adds a view for each item of the collection to the target's controls.</summary>
        public static void Fill(Control target, SubItemsCollection items)
        {
            target.SuspendLayout();
            foreach (Control old in new System.Collections.ArrayList(target.Controls))
            {
                target.Controls.Remove((Control)old);
                if (IsOwnView(old)) old.Dispose();
            }
            foreach (BaseItem i in items)
            {
                Control v = Create(i);
                if (i.BeginGroup && target.Controls.Count > 0 && target is FlowLayoutPanel)
                    v.Margin = ((FlowLayoutPanel)target).FlowDirection == FlowDirection.TopDown ? new System.Windows.Forms.Padding(3, 9, 3, 3) : new System.Windows.Forms.Padding(9, 3, 3, 3);
                target.Controls.Add(v);
            }
            target.ResumeLayout();
        }
    }

    /// <summary>A control that shows items; it gives their images by index.</summary>
    internal interface IItemHost
    {
        ImageList ItemImages { get; }
    }

    /// <summary>Shows a button-like item: text, image, checked state; a click clicks the item or opens its sub-items.</summary>
    internal class ButtonView : Button
    {
        private readonly BaseItem m_item;
        private Timer m_pulse;
        internal bool FixedWidth;

        public ButtonView(BaseItem item)
        {
            m_item = item;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            MinimumSize = new Size(24, 24);
            SetStyle(ControlStyles.StandardDoubleClick | ControlStyles.StandardClick, true);
            Padding = new System.Windows.Forms.Padding(2);
            UseVisualStyleBackColor = false;
            BackColor = Color.Transparent;
            m_item.Changed += OnItemChanged;
            UpdateFromItem();
        }

        private void OnItemChanged(object sender, EventArgs e)
        {
            if (IsDisposed) return;
            Visible = m_item.Visible;
            Enabled = m_item.Enabled;
            UpdateFromItem();
        }

        private void UpdateFromItem()
        {
            ButtonItem b = m_item as ButtonItem;
            MetroTileItem tile = m_item as MetroTileItem;
            string text = MarkupText.Strip(tile != null ? tile.DisplayText : m_item.Text);
            if (tile != null)
            {
                if (!string.IsNullOrEmpty(tile.TitleText)) text = string.IsNullOrEmpty(text) ? tile.TitleText : tile.TitleText + "\n" + text;
                Image = tile.Image;
                if (!tile.TileSize.IsEmpty) { AutoSize = false; Size = tile.TileSize; }
                BackColor = tile.TileBackColor;
                ForeColor = Color.White;
                TextImageRelation = TextImageRelation.ImageAboveText;
            }
            SuperTabItem st = m_item as SuperTabItem;
            if (st != null)
            {
                Image = (st.ImageIndex >= 0 && (st.ContainerControl as SuperTabControl)?.ImageList != null && st.ImageIndex < ((SuperTabControl)st.ContainerControl).ImageList.Images.Count ? ((SuperTabControl)st.ContainerControl).ImageList.Images[st.ImageIndex] : null);
                TextImageRelation = TextImageRelation.ImageBeforeText;
                if (!st.FixedTabSize.IsEmpty) { AutoSize = false; Size = st.FixedTabSize; }
                BackColor = st.IsSelected ? Color.FromArgb(120, StyleManager.MetroColorGeneratorParameters.BaseColor) : Color.Transparent;
                Font f = st.IsSelected ? st.SelectedTabFont : st.TabFont;
                if (f != null) Font = f;
            }
            if (b != null)
            {
                Image img = ItemView.ImageOf(b);
                bool showText = b.ButtonStyle != eButtonStyle.Default || img == null || !(m_item.ContainerControl is RibbonBar || m_item.ContainerControl is Bar);
                Image = img;
                if (!showText && img != null) text = "";
                TextImageRelation = b.ImagePosition == eImagePosition.Top ? TextImageRelation.ImageAboveText
                    : b.ImagePosition == eImagePosition.Bottom ? TextImageRelation.TextAboveImage
                    : b.ImagePosition == eImagePosition.Right ? TextImageRelation.TextBeforeImage : TextImageRelation.ImageBeforeText;
                FixedWidth = !b.FixedSize.IsEmpty && b.FixedSize.Width > 0;
                if (!b.FixedSize.IsEmpty) { AutoSize = false; Size = new Size(b.FixedSize.Width > 0 ? b.FixedSize.Width : Width, b.FixedSize.Height > 0 ? b.FixedSize.Height : Height); }
                BackColor = b.Checked ? Color.FromArgb(120, StyleManager.MetroColorGeneratorParameters.BaseColor) : Color.Transparent;
                if (!b.ForeColor.IsEmpty) ForeColor = b.ForeColor;
                Font f = Parent?.Font ?? Control.DefaultFont;
                Font = b.FontBold ? new Font(f, FontStyle.Bold) : f;
                if (b.HasVisibleSubItems && b.ShowSubItems) text += " \u25BE";
                SetPulse(b.IsPulsing);
            }
            Text = text;
            string tip = m_item.SuperTooltipText ?? m_item.Tooltip;
            ItemView.SetTip(this, tip);
            Invalidate();
        }

        private void SetPulse(bool on)
        {
            if (on && m_pulse == null)
            {
                m_pulse = new Timer { Interval = 500 };
                bool flip = false;
                m_pulse.Tick += (s, e) => { flip = !flip; BackColor = flip ? Color.FromArgb(90, StyleManager.MetroColorGeneratorParameters.BaseColor) : Color.Transparent; };
                m_pulse.Start();
            }
            else if (!on && m_pulse != null) { m_pulse.Dispose(); m_pulse = null; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ButtonItem b = m_item as ButtonItem;
            if (b != null && b.HasVisibleSubItems && !(b is Office2007StartButton))
            {
                if (b.SplitButton) m_item.RaiseClick();
                b.Popup(PointToScreen(new Point(0, Height)));
                return;
            }
            m_item.RaiseClick();
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            (m_item.ContainerControl as ItemPanel)?.RaiseItemDoubleClick(m_item, e);
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); m_item.RaiseGotFocus(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); m_item.RaiseLostFocus(); }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            m_item.Paint(new ItemPaintArgs(pevent.Graphics));
        }

        protected override void Dispose(bool disposing)
        {
            m_item.Changed -= OnItemChanged;
            if (m_item.View == this) m_item.View = null;
            m_pulse?.Dispose();
            base.Dispose(disposing);
        }
    }

    internal class LabelView : Label
    {
        private readonly LabelItem m_item;
        public LabelView(LabelItem item)
        {
            m_item = item;
            AutoSize = true;
            m_item.Changed += OnItemChanged;
            UpdateFromItem();
        }
        private void OnItemChanged(object sender, EventArgs e)
        {
            if (IsDisposed) return;
            Visible = m_item.Visible; Enabled = m_item.Enabled; UpdateFromItem();
        }
        private void UpdateFromItem()
        {
            Text = m_item.PlainText;
            Image = m_item.Image;
            if (m_item.Image != null) { ImageAlign = ContentAlignment.MiddleLeft; TextAlign = ContentAlignment.MiddleRight; }
            if (m_item.Font != null) Font = m_item.Font;
            if (!m_item.ForeColor.IsEmpty) ForeColor = m_item.ForeColor;
            if (!m_item.BackColor.IsEmpty) BackColor = m_item.BackColor;
            Padding = new System.Windows.Forms.Padding(m_item.PaddingLeft, m_item.PaddingTop, m_item.PaddingRight, m_item.PaddingBottom);
            if (m_item.Width > 0 || m_item.Height > 0)
            {
                AutoSize = false;
                Size = new Size(m_item.Width > 0 ? m_item.Width : PreferredWidth, m_item.Height > 0 ? m_item.Height : PreferredHeight);
            }
            BorderStyle = m_item.BorderType == eBorderType.None ? BorderStyle.None : BorderStyle.FixedSingle;
        }
        protected override void OnClick(EventArgs e) { base.OnClick(e); m_item.RaiseClick(); }
        protected override void Dispose(bool disposing)
        {
            m_item.Changed -= OnItemChanged;
            if (m_item.View == this) m_item.View = null;
            base.Dispose(disposing);
        }
    }

    internal class SwitchView : CheckBox
    {
        private readonly SwitchButtonItem m_item;
        private bool m_updating;
        public SwitchView(SwitchButtonItem item)
        {
            m_item = item;
            AutoSize = true;
            m_item.Changed += OnItemChanged;
            UpdateFromItem();
        }
        private void OnItemChanged(object sender, EventArgs e)
        {
            if (IsDisposed) return;
            Visible = m_item.Visible; Enabled = m_item.Enabled; UpdateFromItem();
        }
        private void UpdateFromItem()
        {
            m_updating = true;
            Text = MarkupText.Strip(m_item.Text);
            Checked = m_item.Value;
            m_updating = false;
        }
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (!m_updating && m_item.Value != Checked) m_item.RaiseClick();
            if (m_item.Value != Checked) { m_updating = true; Checked = m_item.Value; m_updating = false; }
        }
        protected override void Dispose(bool disposing)
        {
            m_item.Changed -= OnItemChanged;
            if (m_item.View == this) m_item.View = null;
            base.Dispose(disposing);
        }
    }

    internal class SliderView : FlowLayoutPanel
    {
        private readonly SliderItem m_item;
        private readonly Label m_label = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
        private readonly TrackBar m_track = new TrackBar { TickStyle = TickStyle.None, AutoSize = false, Height = 24 };
        private bool m_updating;
        public SliderView(SliderItem item)
        {
            m_item = item;
            AutoSize = true;
            WrapContents = false;
            Controls.Add(m_label);
            Controls.Add(m_track);
            m_track.ValueChanged += (s, e) => { if (!m_updating) m_item.Value = m_track.Value; };
            m_item.Changed += OnItemChanged;
            UpdateFromItem();
        }
        private void OnItemChanged(object sender, EventArgs e)
        {
            if (IsDisposed) return;
            Visible = m_item.Visible; Enabled = m_item.Enabled; UpdateFromItem();
        }
        private void UpdateFromItem()
        {
            m_updating = true;
            m_label.Text = MarkupText.Strip(m_item.Text);
            if (m_item.LabelWidth > 0) { m_label.AutoSize = false; m_label.Width = m_item.LabelWidth; }
            m_track.Minimum = m_item.Minimum;
            m_track.Maximum = Math.Max(m_item.Minimum, m_item.Maximum);
            m_track.Value = Math.Max(m_track.Minimum, Math.Min(m_track.Maximum, m_item.Value));
            m_track.Width = Math.Max(60, m_item.Width);
            m_updating = false;
        }
        protected override void Dispose(bool disposing)
        {
            m_item.Changed -= OnItemChanged;
            if (m_item.View == this) m_item.View = null;
            base.Dispose(disposing);
        }
    }

    /// <summary>Shows an ItemContainer: its title and its items in a row or a column.</summary>
    internal class ContainerView : FlowLayoutPanel
    {
        private readonly ItemContainer m_item;
        public ContainerView(ItemContainer item)
        {
            m_item = item;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Margin = new System.Windows.Forms.Padding(1);
            m_item.Changed += OnItemChanged;
            Rebuild();
        }
        private void OnItemChanged(object sender, EventArgs e)
        {
            if (IsDisposed) return;
            Visible = m_item.Visible; Enabled = m_item.Enabled;
            if (Controls.Count != m_item.SubItems.Count + (string.IsNullOrEmpty(m_item.TitleText) ? 0 : 1)) Rebuild();
        }
        private void Rebuild()
        {
            FlowDirection = m_item.LayoutOrientation == eOrientation.Vertical ? FlowDirection.TopDown : FlowDirection.LeftToRight;
            WrapContents = m_item.MultiLine;
            Size fix = m_item.FixedSize;
            if (fix.Width > 0 || fix.Height > 0) MinimumSize = MaximumSize = fix;
            ItemView.Fill(this, m_item.SubItems);
            if (!string.IsNullOrEmpty(m_item.TitleText))
            {
                Label t = new Label { Text = m_item.TitleText, AutoSize = true, Font = m_item.TitleStyle.Font ?? Font };
                if (!m_item.TitleStyle.TextColor.IsEmpty) t.ForeColor = m_item.TitleStyle.TextColor;
                Controls.Add(t);
                Controls.SetChildIndex(t, 0);
                SetFlowBreak(t, true);
            }
        }
        protected override void Dispose(bool disposing)
        {
            m_item.Changed -= OnItemChanged;
            if (m_item.View == this) m_item.View = null;
            if (disposing)
                foreach (Control c in new System.Collections.ArrayList(Controls))
                    if (!IsOwnViewOrTitle(c)) Controls.Remove(c);
            base.Dispose(disposing);
        }

        private static bool IsOwnViewOrTitle(Control c) { return ItemView.IsOwnView(c) || c.GetType() == typeof(Label); }
    }

    /// <summary>A control that shows a collection of items in a strip and rebuilds it when the collection changes.</summary>
    public partial class ItemControl : BaseItemControl, IItemHost
    {
        private int m_update;
        private bool m_dirty;
        internal readonly FlowLayoutPanel Strip = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, WrapContents = true };

        public ItemControl()
        {
            Items = new SubItemsCollection(this);
            Items.CollectionChanged += (s, e) => RebuildItems();
            Controls.Add(Strip);
        }

        public SubItemsCollection Items { get; private set; }
        public ImageList Images { get; set; }
        protected override Size DefaultSize { get { return new Size(200, 100); } }
        internal virtual ImageList ItemImages { get { return Images; } }
        ImageList IItemHost.ItemImages { get { return ItemImages; } }

        public void BeginUpdate() { m_update++; }

        public void EndUpdate()
        {
            if (m_update > 0) m_update--;
            if (m_update == 0 && m_dirty) RebuildItems();
        }

        public void RecalcLayout() { RebuildItems(); }

        internal void RebuildItems()
        {
            if (m_update > 0) { m_dirty = true; return; }
            m_dirty = false;
            ItemView.Fill(Strip, Items);
            OnItemsRebuilt();
        }

        internal virtual void OnItemsRebuilt() { }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != Strip) e.Control.BringToFront();
        }
    }
}
