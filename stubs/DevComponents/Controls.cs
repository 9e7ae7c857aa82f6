// Stand-in for DevComponents DotNetBar, written from the program's callers: panels, labels, buttons and simple controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class BaseItemControl : Control
    {
        public BaseItemControl() { SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true); }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; } = eDotNetBarStyle.StyleManagerControlled;
        public string LicenseKey { get; set; }
        protected override Size DefaultSize { get { return new Size(75, 23); } }
    }

    public class PopupItemControl : Control
    {
        public PopupItemControl() { SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true); }
        public eDotNetBarStyle Style { get; set; } = eDotNetBarStyle.StyleManagerControlled;
        protected override Size DefaultSize { get { return new Size(75, 23); } }
    }

    public class MarkupLinkClickEventArgs : EventArgs
    {
        internal MarkupLinkClickEventArgs(string href) { HRef = href; }
        public string HRef { get; private set; }
    }

    public delegate void MarkupLinkClickEventHandler(object sender, MarkupLinkClickEventArgs e);

    /// <summary>Label that paints its own text (markup tags dropped) and image.</summary>
    public class LabelX : BaseItemControl
    {
        private Image m_image;
        public LabelX() { TabStop = false; }
        public StringAlignment TextAlignment { get; set; } = StringAlignment.Near;
        public StringAlignment TextLineAlignment { get; set; } = StringAlignment.Center;
        public bool WordWrap { get; set; }
        public int PaddingBottom { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingTop { get; set; }
        public event MarkupLinkClickEventHandler MarkupLinkClick;

        public Image Image { get { return m_image; } set { m_image = value; Invalidate(); } }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = new Rectangle(PaddingLeft, PaddingTop, Width - PaddingLeft, Height - PaddingTop - PaddingBottom);
            if (m_image != null)
            {
                e.Graphics.DrawImage(m_image, r.X, r.Y + (r.Height - m_image.Height) / 2, m_image.Width, m_image.Height);
                r.X += m_image.Width + 2; r.Width -= m_image.Width + 2;
            }
            using (StringFormat f = new StringFormat())
            using (Brush b = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
            {
                f.Alignment = TextAlignment;
                f.LineAlignment = TextLineAlignment;
                if (!WordWrap) f.FormatFlags |= StringFormatFlags.NoWrap;
                f.Trimming = StringTrimming.EllipsisCharacter;
                e.Graphics.DrawString(MarkupText.Strip(Text), Font, b, r, f);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Any click anywhere on the label raises MarkupLinkClick with the first href in Text,
            // and the mouse-move handler shows the hand cursor over the whole label. In DotNetBar
            // the event fires only when the link text itself is clicked, and it can carry any of
            // several links.
            string href = MarkupText.FirstHRef(Text);
            if (href != null) MarkupLinkClick?.Invoke(this, new MarkupLinkClickEventArgs(href));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Cursor = MarkupText.FirstHRef(Text) != null ? Cursors.Hand : Cursors.Default;
        }
    }

    /// <summary>Push button painted by the control itself; works as the form's accept/cancel button.</summary>
    public class ButtonX : PopupItemControl, IButtonControl
    {
        private bool m_pressed, m_hot, m_default, m_checked;
        private Image m_image;
        private Command m_command;

        public ButtonX()
        {
            SetStyle(ControlStyles.Selectable | ControlStyles.StandardClick, true);
            SetStyle(ControlStyles.StandardDoubleClick, false);
            TabStop = true;
        }

        public eButtonColor ColorTable { get; set; }
        public DialogResult DialogResult { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public int ImageTextSpacing { get; set; }
        public bool ShowSubItems { get; set; } = true;
        /// <summary>
        /// Symbol is only stored here and OnPaint never draws it, so only Image and Text appear.
        /// DotNetBar's ButtonX paints the chosen symbol glyph on the button.
        /// </summary>
        public string Symbol { get; set; }
        public eButtonTextAlignment TextAlignment { get; set; }
        public bool AutoCheckOnClick { get; set; }
        /// <summary>
        /// AutoExpandOnClick, like ShowSubItems, is only stored here. The stub has no sub-items, so
        /// a click never opens a popup, unlike DotNetBar, where it expands the button's sub-item
        /// popup.
        /// </summary>
        public bool AutoExpandOnClick { get; set; }
        public Image Image { get { return m_image; } set { m_image = value; Invalidate(); } }

        private bool Checked
        {
            get { return m_checked; }
            set { if (m_checked != value) { m_checked = value; Invalidate(); } }
        }

        public Command Command
        {
            get { return m_command; }
            set
            {
                m_command?.Controls.Remove(this);
                m_command = value;
                if (m_command != null)
                {
                    m_command.Controls.Add(this);
                    if (m_command.Text != null) Text = m_command.Text;
                    if (!m_command.Enabled) Enabled = false;
                }
            }
        }

        public void NotifyDefault(bool value) { if (m_default != value) { m_default = value; Invalidate(); } }

        public void PerformClick() { if (CanSelect || Enabled) OnClick(EventArgs.Empty); }

        // Windows Forms sets the form's DialogResult before Click and closes a modal form after the
        // handlers, which may set it back to None; Mono's setter closes a modal form at once, so the
        // result goes into its field first and is set again after the handlers.
        private static readonly System.Reflection.FieldInfo s_dialogResult = typeof(Form).GetField("dialog_result", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

        protected override void OnClick(EventArgs e)
        {
            if (AutoCheckOnClick) Checked = !Checked;
            Form f = DialogResult != DialogResult.None ? FindForm() : null;
            if (f != null) s_dialogResult.SetValue(f, DialogResult);
            base.OnClick(e);
            m_command?.Execute(this);
            if (f != null && f.DialogResult != DialogResult.None) f.DialogResult = f.DialogResult;
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); Invalidate(); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
        protected override void OnMouseEnter(EventArgs e) { m_hot = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { m_hot = false; m_pressed = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { if (e.Button == MouseButtons.Left) { m_pressed = true; Focus(); Invalidate(); } base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { m_pressed = false; Invalidate(); base.OnMouseUp(e); }

        protected override bool IsInputKey(Keys keyData) { return keyData == Keys.Enter || base.IsInputKey(keyData); }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (e.KeyCode == Keys.Space) PerformClick();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter) { e.Handled = true; PerformClick(); }
        }

        protected override bool ProcessMnemonic(char charCode)
        {
            if (Enabled && Visible && IsMnemonic(charCode, Text)) { PerformClick(); return true; }
            return base.ProcessMnemonic(charCode);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = ClientRectangle;
            Color accent = StyleManager.MetroColorGeneratorParameters.BaseColor;
            Color back = !Enabled ? SystemColors.Control : m_pressed || m_checked ? ControlPaint.Light(accent, 0.6f) : m_hot ? ControlPaint.LightLight(accent) : SystemColors.ControlLightLight;
            using (Brush b = new SolidBrush(back)) e.Graphics.FillRectangle(b, r);
            using (Pen p = new Pen(Focused || m_default ? accent : SystemColors.ControlDark)) e.Graphics.DrawRectangle(p, 0, 0, r.Width - 1, r.Height - 1);
            Rectangle tr = Rectangle.Inflate(r, -3, -2);
            if (m_image != null)
            {
                Size isz = m_image.Size;
                if (ImagePosition == eImagePosition.Top)
                {
                    e.Graphics.DrawImage(m_image, tr.X + (tr.Width - isz.Width) / 2, tr.Y, isz.Width, isz.Height);
                    tr.Y += isz.Height + ImageTextSpacing; tr.Height -= isz.Height + ImageTextSpacing;
                }
                else
                {
                    e.Graphics.DrawImage(m_image, tr.X, tr.Y + (tr.Height - isz.Height) / 2, isz.Width, isz.Height);
                    tr.X += isz.Width + 2 + ImageTextSpacing; tr.Width -= isz.Width + 2 + ImageTextSpacing;
                }
            }
            TextFormatFlags fl = TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis;
            fl |= TextAlignment == eButtonTextAlignment.Left ? TextFormatFlags.Left : TextAlignment == eButtonTextAlignment.Right ? TextFormatFlags.Right : TextFormatFlags.HorizontalCenter;
            TextRenderer.DrawText(e.Graphics, MarkupText.Strip(Text), Font, tr, Enabled ? ForeColor : SystemColors.GrayText, fl);
            if (Focused && ShowFocusCues) ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(r, -2, -2));
        }
    }

    /// <summary>Panel that shows its Text and keeps its style objects.</summary>
    public class PanelEx : Panel
    {
        public PanelEx()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }
        public Color CanvasColor { get; set; } = SystemColors.Control;
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ItemStyle Style { get; } = new ItemStyle();

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text { get { return base.Text; } set { base.Text = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!Style.BackColor1.Color.IsEmpty)
                using (Brush b = new SolidBrush(Style.BackColor1.Color)) e.Graphics.FillRectangle(b, ClientRectangle);
            if (Style.Border != eBorderType.None && !Style.BorderColor.Color.IsEmpty)
                using (Pen p = new Pen(Style.BorderColor.Color)) e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
            if (string.IsNullOrEmpty(Text)) return;
            using (StringFormat f = new StringFormat { Alignment = Style.Alignment, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
            using (Brush b = new SolidBrush(Style.ForeColor.Color.IsEmpty ? ForeColor : Style.ForeColor.Color))
                e.Graphics.DrawString(MarkupText.Strip(Text), Style.Font ?? Font, b, Rectangle.Inflate(ClientRectangle, -2, -1), f);
        }
    }

    /// <summary>Panel with a title bar; the title button collapses it to the title.</summary>
    public class ExpandablePanel : PanelEx
    {
        private readonly Label m_title = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft, Cursor = Cursors.Hand };
        private bool m_expanded = true;
        private int m_size;

        public ExpandablePanel()
        {
            Controls.Add(m_title);
            m_title.Click += (s, e) => Expanded = !Expanded;
        }

        /// <summary>The title stays last in the z-order, so it docks before a filling child and is not covered by it.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != m_title) m_title.SendToBack();
        }

        public eCollapseDirection CollapseDirection { get; set; }
        public ItemStyle TitleStyle { get; } = new ItemStyle();

        public string TitleText { get { return m_title.Text; } set { m_title.Text = MarkupText.Strip(value); } }

        internal bool Expanded
        {
            get { return m_expanded; }
            set
            {
                if (m_expanded == value) return;
                bool horizontal = CollapseDirection == eCollapseDirection.LeftToRight || CollapseDirection == eCollapseDirection.RightToLeft;
                if (!value) { m_size = horizontal ? Width : Height; if (horizontal) Width = m_title.Height; else Height = m_title.Height; }
                else if (m_size > 0) { if (horizontal) Width = m_size; else Height = m_size; }
                m_expanded = value;
                foreach (Control c in Controls) if (c != m_title) c.Visible = value;
            }
        }
    }

    /// <summary>Splitter that keeps its colour settings; WinForms does the resizing.</summary>
    public class ExpandableSplitter : Splitter
    {
        public ExpandableSplitter() { Width = 5; }
        public Color BackColor2 { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        /// <summary>
        /// Expandable and the colour and scheme-part properties below are kept but never read. The
        /// splitter paints and behaves as a plain WinForms Splitter, so clicking it collapses
        /// nothing, unlike DotNetBar's ExpandableSplitter.
        /// </summary>
        public bool Expandable { get; set; } = true;
        public Color ExpandFillColor { get; set; }
        public eColorSchemePart ExpandFillColorSchemePart { get; set; }
        public Color ExpandLineColor { get; set; }
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        public Color GripDarkColor { get; set; }
        public eColorSchemePart GripDarkColorSchemePart { get; set; }
        public Color GripLightColor { get; set; }
        public eColorSchemePart GripLightColorSchemePart { get; set; }
        public Color HotBackColor { get; set; }
        public Color HotBackColor2 { get; set; }
        public eColorSchemePart HotBackColorSchemePart { get; set; }
        public eColorSchemePart HotBackColor2SchemePart { get; set; }
        public Color HotExpandFillColor { get; set; }
        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
        public Color HotExpandLineColor { get; set; }
        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
        public Color HotGripDarkColor { get; set; }
        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
        public Color HotGripLightColor { get; set; }
        public eColorSchemePart HotGripLightColorSchemePart { get; set; }
        public eSplitterStyle Style { get; set; }
    }

    public class NavigationPanePanel : PanelEx
    {
        public ButtonItem ParentItem { get; set; }
    }

    /// <summary>Pane with a title, one panel per button item; clicking a button shows its panel.</summary>
    public class NavigationPane : Control, IItemHost
    {
        private readonly FlowLayoutPanel m_buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, FlowDirection = FlowDirection.TopDown, WrapContents = false };
        private readonly HashSet<BaseItem> m_wired = new HashSet<BaseItem>();

        public NavigationPane()
        {
            TitlePanel = new PanelEx { Dock = DockStyle.Top, Height = 24 };
            Items = new SubItemsCollection(this);
            Items.CollectionChanged += (s, e) => Rebuild();
            Controls.Add(m_buttons);
            Controls.Add(TitlePanel);
        }

        public PanelEx TitlePanel { get; private set; }
        public SubItemsCollection Items { get; private set; }
        public ImageList Images { get; set; }
        ImageList IItemHost.ItemImages { get { return Images; } }
        public bool CanCollapse { get; set; }
        public bool ConfigureAddRemoveVisible { get; set; }
        public bool ConfigureItemVisible { get; set; }
        public bool ConfigureNavOptionsVisible { get; set; }
        public bool ConfigureShowHideVisible { get; set; }
        public int ItemPaddingBottom { get; set; }
        public int ItemPaddingTop { get; set; }
        public int NavigationBarHeight { get; set; }
        public eDotNetBarStyle Style { get; set; }
        protected override Size DefaultSize { get { return new Size(150, 300); } }

        private ButtonItem CheckedButton
        {
            get { foreach (BaseItem i in Items) { ButtonItem b = i as ButtonItem; if (b != null && b.Checked) return b; } return null; }
        }

        private void Rebuild()
        {
            foreach (BaseItem i in Items)
                if (m_wired.Add(i)) i.Click += (s, e) => Select((ButtonItem)s);
            ItemView.Fill(m_buttons, Items);
            foreach (Control c in m_buttons.Controls) c.Width = Math.Max(c.Width, ClientSize.Width - 6);
            ButtonItem sel = CheckedButton;
            if (sel == null) foreach (BaseItem i in Items) if (i is ButtonItem && i.Visible) { sel = (ButtonItem)i; break; }
            if (sel != null) Select(sel);
        }

        private void Select(ButtonItem item)
        {
            if (item == null) return;
            foreach (BaseItem i in Items) { ButtonItem b = i as ButtonItem; if (b != null && b != item) b.Checked = false; }
            item.Checked = true;
            TitlePanel.Text = item.Text;
            foreach (Control c in Controls)
            {
                NavigationPanePanel p = c as NavigationPanePanel;
                if (p == null) continue;
                p.Dock = DockStyle.Fill;
                p.Visible = p.ParentItem == item;
                if (p.Visible) p.BringToFront();
            }
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Rebuild(); }
    }

    public class TabItem : Component { }

    /// <summary>
    /// This stub draws no tabs and holds no TabItem collection, so it is an empty strip 26 pixels
    /// high. DotNetBar's TabStrip shows and switches tabs.
    /// </summary>
    public class TabStrip : Control
    {
        public TabStrip() { Height = 26; }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class CheckBoxX : CheckBox
    {
        private eCheckBoxStyle m_style;

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        /// <summary>
        /// The checked and unchecked values are fixed to "Y" and "N" here. DotNetBar exposes
        /// CheckValueChecked and CheckValueUnchecked as settable properties.
        /// </summary>
        private const string CheckValueChecked = "Y", CheckValueUnchecked = "N";

        public eCheckBoxStyle CheckBoxStyle
        {
            get { return m_style; }
            set { m_style = value; AutoCheck = value != eCheckBoxStyle.RadioButton; Invalidate(); }
        }

        /// <summary>The value for the state: CheckValueChecked or CheckValueUnchecked; setting it sets Checked.</summary>
        public object CheckValue
        {
            get { return Checked ? CheckValueChecked : CheckValueUnchecked; }
            set { Checked = value != null && (Equals(value, CheckValueChecked) || value is bool && (bool)value); }
        }

        public bool TextVisible
        {
            get { return m_textVisible; }
            set { m_textVisible = value; Invalidate(); }
        }
        private bool m_textVisible = true;

        protected override void OnClick(EventArgs e)
        {
            if (m_style == eCheckBoxStyle.RadioButton && !Checked) Checked = true;
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (m_style == eCheckBoxStyle.RadioButton && Checked && Parent != null)
                foreach (Control c in Parent.Controls)
                {
                    CheckBoxX o = c as CheckBoxX;
                    if (o != null && o != this && o.m_style == eCheckBoxStyle.RadioButton && o.Checked) o.Checked = false;
                }
            base.OnCheckedChanged(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            if (m_style != eCheckBoxStyle.RadioButton && m_textVisible) { base.OnPaint(pevent); return; }
            pevent.Graphics.Clear(Parent != null && BackColor == Color.Transparent ? Parent.BackColor : BackColor);
            Size glyph = new Size(13, 13);
            Point gp = new Point(1, (Height - glyph.Height) / 2);
            if (m_style == eCheckBoxStyle.RadioButton)
                RadioButtonRenderer.DrawRadioButton(pevent.Graphics, gp, Checked ? System.Windows.Forms.VisualStyles.RadioButtonState.CheckedNormal : System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedNormal);
            else
                CheckBoxRenderer.DrawCheckBox(pevent.Graphics, gp, Checked ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
            if (m_textVisible)
                TextRenderer.DrawText(pevent.Graphics, Text, Font, new Rectangle(18, 0, Width - 18, Height), Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.WordBreak);
        }
    }

    /// <summary>On/off switch: a click toggles Value and raises ValueChanged.</summary>
    public class SwitchButton : Control
    {
        private bool m_value;
        private string m_onText = "ON", m_offText = "OFF";

        public SwitchButton()
        {
            SetStyle(ControlStyles.Selectable | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            Size = new Size(66, 22);
            TabStop = true;
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        public Color OnBackColor { get; set; } = Color.FromArgb(92, 184, 92);
        public Color OffBackColor { get; set; } = Color.FromArgb(230, 230, 230);
        private readonly Color OnTextColor = Color.White;
        public Color OffTextColor { get; set; } = Color.Black;
        private readonly Color SwitchBackColor = Color.FromArgb(160, 160, 160);
        /// <summary>
        /// The values ValueObject reports are fixed to "Y" and "N" here. DotNetBar's SwitchButton
        /// lets OnValue and OffValue be set.
        /// </summary>
        private const string OnValue = "Y", OffValue = "N";
        public event EventHandler ValueChanged;

        public string OnText { get { return m_onText; } set { m_onText = value; Invalidate(); } }
        public string OffText { get { return m_offText; } set { m_offText = value; Invalidate(); } }

        public bool Value
        {
            get { return m_value; }
            set
            {
                if (m_value == value) return;
                m_value = value;
                Invalidate();
                OnValueChanged(EventArgs.Empty);
            }
        }

        protected virtual void OnValueChanged(EventArgs e) { ValueChanged?.Invoke(this, e); }

        /// <summary>OnValue or OffValue for the state; setting it sets Value ("Y", true or "True" mean on).</summary>
        public object ValueObject
        {
            get { return m_value ? OnValue : OffValue; }
            set
            {
                bool b;
                Value = value != null && (Equals(value, OnValue) || (value is bool && (bool)value) || (bool.TryParse(value.ToString(), out b) && b));
            }
        }

        protected override void OnClick(EventArgs e)
        {
            Focus();
            Value = !Value;
            base.OnClick(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (e.KeyCode == Keys.Space) Value = !Value;
        }

        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            Color back = m_value ? OnBackColor : OffBackColor;
            if (!Enabled) back = SystemColors.Control;
            using (Brush b = new SolidBrush(back)) e.Graphics.FillRectangle(b, r);
            using (Pen p = new Pen(SystemColors.ControlDark)) e.Graphics.DrawRectangle(p, r);
            int sw = Math.Max(10, Width / 3);
            Rectangle knob = m_value ? new Rectangle(Width - sw - 2, 2, sw, Height - 5) : new Rectangle(2, 2, sw, Height - 5);
            using (Brush b = new SolidBrush(SwitchBackColor)) e.Graphics.FillRectangle(b, knob);
            Rectangle tr = m_value ? new Rectangle(2, 0, Width - sw - 4, Height) : new Rectangle(sw + 4, 0, Width - sw - 6, Height);
            TextRenderer.DrawText(e.Graphics, m_value ? m_onText : m_offText, Font, tr, Enabled ? (m_value ? OnTextColor : OffTextColor) : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            if (Focused && ShowFocusCues) ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(r, -1, -1));
        }
    }

    /// <summary>Panel with a title; keeps its style objects.</summary>
    public class GroupPanel : Panel
    {
        public GroupPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }
        public Color CanvasColor { get; set; } = SystemColors.Control;
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public bool ShowFocusRectangle { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
        public Image TitleImage { get; set; }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text { get { return base.Text; } set { base.Text = value; UpdateTitle(); } }

        private int TitleHeight { get { return string.IsNullOrEmpty(Text) ? 0 : Font.Height + 4; } }

        private void UpdateTitle()
        {
            int h = TitleHeight;
            if (Padding.Top != h) Padding = new System.Windows.Forms.Padding(Padding.Left, h, Padding.Right, Padding.Bottom);
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); UpdateTitle(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen p = new Pen(SystemColors.ControlDark)) e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
            int h = TitleHeight;
            if (h == 0) return;
            int x = 4;
            if (TitleImage != null) { e.Graphics.DrawImage(TitleImage, x, (h - TitleImage.Height) / 2); x += TitleImage.Width + 2; }
            TextRenderer.DrawText(e.Graphics, MarkupText.Strip(Text), Font, new Rectangle(x, 0, Width - x - 2, h), Style.TextColor.IsEmpty ? ForeColor : Style.TextColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            using (Pen p = new Pen(SystemColors.ControlDark)) e.Graphics.DrawLine(p, 0, h - 1, Width, h - 1);
        }
    }

    /// <summary>Spinning progress indicator: runs a timer while IsRunning.</summary>
    public class CircularProgress : Control
    {
        private readonly Timer m_timer = new Timer { Interval = 100 };
        private int m_value, m_angle;
        private bool m_running;

        public CircularProgress()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            m_timer.Tick += (s, e) => { m_angle = (m_angle + 30) % 360; Invalidate(); };
            Size = new Size(32, 32);
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool FocusCuesEnabled { get; set; }
        public Color ProgressColor { get; set; } = Color.DarkSlateGray;
        public eDotNetBarStyle Style { get; set; }

        public int Value { get { return m_value; } set { m_value = value; Invalidate(); } }

        public bool IsRunning
        {
            get { return m_running; }
            set { m_running = value; m_timer.Enabled = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!m_running) return;
            int d = Math.Min(Width, Height) - 4;
            if (d <= 0) return;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (Pen p = new Pen(ProgressColor, Math.Max(2, d / 8)))
                e.Graphics.DrawArc(p, (Width - d) / 2, (Height - d) / 2, d, d, m_angle, 270);
        }

        protected override void Dispose(bool disposing) { if (disposing) m_timer.Dispose(); base.Dispose(disposing); }
    }

    public class DataGridViewX : DataGridView { }

    public class ProgressBarX : ProgressBar
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    public class RichTextBoxEx : RichTextBox
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    /// <summary>Shows an image (scaled to fit) with a faded reflection below it.</summary>
    public class ReflectionImage : Control
    {
        private Image m_image;
        public ReflectionImage() { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true); }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public Image Image { get { return m_image; } set { m_image = value; Invalidate(); } }
        protected override Size DefaultSize { get { return new Size(100, 100); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_image == null) return;
            int h = Height * 2 / 3;
            float k = Math.Min((float)Width / m_image.Width, (float)h / m_image.Height);
            if (k > 1) k = 1;
            int w = (int)(m_image.Width * k), ih = (int)(m_image.Height * k), x = (Width - w) / 2, y = h - ih;
            e.Graphics.DrawImage(m_image, x, y, w, ih);
            using (var attr = new System.Drawing.Imaging.ImageAttributes())
            {
                attr.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix { Matrix33 = 0.25f });
                e.Graphics.SetClip(new Rectangle(0, h, Width, Height - h));
                e.Graphics.DrawImage(m_image, new[] { new Point(x, h + ih), new Point(x + w, h + ih), new Point(x, h) },
                    new Rectangle(0, 0, m_image.Width, m_image.Height), GraphicsUnit.Pixel, attr);
                e.Graphics.ResetClip();
            }
        }
    }

    public class PageSliderPage : Panel { }

    /// <summary>Pages side by side; SelectedPageIndex shows one page at a time.</summary>
    public class PageSlider : Control
    {
        private int m_index;
        /// <summary>
        /// AnimationTime and IndicatorVisible are stored but never read. SelectedPageIndex swaps
        /// pages at once with no slide and no page indicator, unlike DotNetBar's PageSlider, which
        /// animates the change.
        /// </summary>
        public int AnimationTime { get; set; }
        public bool IndicatorVisible { get; set; }
        public eScrollBarVisibility ScrollBarVisibility { get; set; }
        protected override Size DefaultSize { get { return new Size(200, 150); } }

        public int SelectedPageIndex
        {
            get { return m_index; }
            set { m_index = value; Arrange(); }
        }

        private void Arrange()
        {
            int n = 0;
            foreach (Control c in Controls)
            {
                if (!(c is PageSliderPage)) continue;
                c.Visible = n == m_index;
                if (c.Visible) c.Bounds = ClientRectangle;
                n++;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); Arrange(); }
        protected override void OnResize(EventArgs e) { base.OnResize(e); Arrange(); }
    }
}

namespace DevComponents.DotNetBar.ColorPickers
{
    /// <summary>Hue strip: clicking or dragging picks a colour.</summary>
    public class CustomColorBlender : Control
    {
        private Color m_color = Color.Red;
        public CustomColorBlender()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            Size = new Size(200, 20);
        }
        public event EventHandler SelectedColorChanged;

        public Color SelectedColor
        {
            get { return m_color; }
            set { if (m_color != value) { m_color = value; Invalidate(); SelectedColorChanged?.Invoke(this, EventArgs.Empty); } }
        }

        private Color ColorAt(int x)
        {
            double h = Math.Max(0, Math.Min(1, (double)x / Math.Max(1, Width - 1))) * 360;
            return FromHsv(h);
        }

        private static Color FromHsv(double h)
        {
            int hi = (int)(h / 60) % 6;
            double f = h / 60 - Math.Floor(h / 60);
            int v = 255, p = 0, q = (int)(255 * (1 - f)), t = (int)(255 * f);
            switch (hi)
            {
                case 0: return Color.FromArgb(v, t, p);
                case 1: return Color.FromArgb(q, v, p);
                case 2: return Color.FromArgb(p, v, t);
                case 3: return Color.FromArgb(p, q, v);
                case 4: return Color.FromArgb(t, p, v);
                default: return Color.FromArgb(v, p, q);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); if (e.Button == MouseButtons.Left) SelectedColor = ColorAt(e.X); }
        protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); if (e.Button == MouseButtons.Left) SelectedColor = ColorAt(e.X); }

        protected override void OnPaint(PaintEventArgs e)
        {
            for (int x = 0; x < Width; x++)
                using (Pen p = new Pen(ColorAt(x))) e.Graphics.DrawLine(p, x, 0, x, Height);
            using (Pen p = new Pen(Color.Black)) e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
        }
    }
}
