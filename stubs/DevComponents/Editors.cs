// Stand-in for DevComponents DotNetBar, written from the program's callers: text boxes, numeric and date inputs, drop-downs.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    /// <summary>Settings of a button shown inside an input control.</summary>
    public class InputButtonSettings
    {
        private bool m_visible, m_checked;
        private Image m_image;
        private string m_text;
        internal event EventHandler Changed;

        internal InputButtonSettings() { }
        internal InputButtonSettings(bool visible) { m_visible = visible; }

        public bool Visible { get { return m_visible; } set { m_visible = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool Checked { get { return m_checked; } set { m_checked = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Image Image { get { return m_image; } set { m_image = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public string Text { get { return m_text; } set { m_text = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public eShortcut Shortcut { get; set; }
    }

    /// <summary>Small button that shows an InputButtonSettings inside an input control.</summary>
    internal class InputButton : Button
    {
        private readonly InputButtonSettings m_settings;
        private readonly string m_defaultText;

        public InputButton(InputButtonSettings settings, string defaultText, EventHandler click)
        {
            m_settings = settings;
            m_defaultText = defaultText;
            Dock = DockStyle.Right;
            Width = 20;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            TabStop = false;
            Cursor = Cursors.Default;
            Padding = System.Windows.Forms.Padding.Empty;
            Margin = System.Windows.Forms.Padding.Empty;
            UseVisualStyleBackColor = false;
            Click += click;
            settings.Changed += (s, e) => UpdateFromSettings();
            UpdateFromSettings();
        }

        public void UpdateFromSettings()
        {
            Visible = m_settings.Visible;
            Image = m_settings.Image;
            m_glyph = m_settings.Image == null ? (m_settings.Text ?? m_defaultText) : "";
            BackColor = m_settings.Checked ? SystemColors.Highlight : SystemColors.Control;
            if (m_settings.Image != null) Width = Math.Max(20, m_settings.Image.Width + 4);
            Invalidate();
        }

        private string m_glyph;

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (!string.IsNullOrEmpty(m_glyph))
                TextRenderer.DrawText(pevent.Graphics, m_glyph, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
        }

        public bool Matches(Keys keyData) { return m_settings.Visible && m_settings.Shortcut != eShortcut.None && (Keys)m_settings.Shortcut == keyData; }
    }

    /// <summary>Base of the numeric inputs: a text box with up/down and custom buttons.</summary>
    public abstract class NumericInputBase : Control, ISupportInitialize
    {
        internal readonly TextBox Box = new TextBox { BorderStyle = BorderStyle.None };
        private readonly InputButton m_up, m_down, m_custom, m_custom2, m_free;
        private string m_format;
        private bool m_readOnly, m_showUpDown;
        private Color m_back = SystemColors.Window;
        protected bool m_updating;

        protected NumericInputBase()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            ButtonCustom = new InputButtonSettings();
            ButtonCustom2 = new InputButtonSettings();
            ButtonFreeText = new InputButtonSettings();
            Size = new Size(80, 20);
            BackColor = SystemColors.Window;
            Padding = new System.Windows.Forms.Padding(2);
            Box.Dock = DockStyle.Fill;
            m_up = new InputButton(new InputButtonSettings(false), "\u25B2", (s, e) => { if (!IsInputReadOnly) Step(1); });
            m_down = new InputButton(new InputButtonSettings(false), "\u25BC", (s, e) => { if (!IsInputReadOnly) Step(-1); });
            m_up.Width = m_down.Width = 16;
            m_custom = new InputButton(ButtonCustom, "...", (s, e) => OnButtonCustomClick(EventArgs.Empty));
            m_custom2 = new InputButton(ButtonCustom2, "...", (s, e) => OnButtonCustom2Click(EventArgs.Empty));
            m_free = new InputButton(ButtonFreeText, "T", (s, e) => { FreeTextEntryMode = !FreeTextEntryMode; ButtonFreeText.Checked = FreeTextEntryMode; });
            Controls.Add(Box);
            Controls.Add(m_free);
            Controls.Add(m_custom2);
            Controls.Add(m_custom);
            Controls.Add(m_down);
            Controls.Add(m_up);
            Box.KeyDown += (s, e) => OnKeyDown(e);
            Box.KeyPress += (s, e) => OnKeyPress(e);
            Box.KeyUp += (s, e) => OnKeyUp(e);
            Box.GotFocus += (s, e) => { OnGotFocus(e); if (FocusHighlightEnabled) Box.BackColor = FocusHighlightColor; };
            Box.LostFocus += (s, e) => { OnLostFocus(e); Box.BackColor = m_back; };
            Box.Leave += (s, e) => CommitText();
            Box.MouseDown += (s, e) => OnMouseDown(e);
            Box.Click += (s, e) => OnClick(e);
            Box.TextChanged += (s, e) => { if (!m_updating) { TextTyped(); OnTextChanged(e); } };
        }

        /// <summary>
        /// This style is never read here, so the border is always drawn in the OnPaint override.
        /// DotNetBar paints the background and border from it.
        /// </summary>
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public InputButtonSettings ButtonCustom { get; private set; }
        public InputButtonSettings ButtonCustom2 { get; private set; }
        public InputButtonSettings ButtonFreeText { get; private set; }
        public bool AllowEmptyState { get; set; }
        public Color FocusHighlightColor { get; set; } = Color.FromArgb(255, 255, 213);
        public bool FocusHighlightEnabled { get; set; }
        public bool FreeTextEntryMode { get; set; }
        public event EventHandler ValueChanged;

        public bool ShowUpDown
        {
            get { return m_showUpDown; }
            set { m_showUpDown = value; m_up.Visible = m_down.Visible = value; }
        }

        public bool IsInputReadOnly
        {
            get { return m_readOnly; }
            set { m_readOnly = value; Box.ReadOnly = value; }
        }

        public string DisplayFormat
        {
            get { return m_format; }
            set { m_format = value; ShowValue(); }
        }

        public override string Text { get { return Box.Text; } set { Box.Text = value; } }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; m_back = value; Box.BackColor = value; }
        }

        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set { base.ForeColor = value; Box.ForeColor = value; }
        }

        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); Box.Font = Font; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        internal bool IsEmpty { get { return Box.Text.Trim().Length == 0; } }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (!Box.Focused && Box.CanFocus) Box.Focus();
        }

        protected virtual void OnButtonCustomClick(EventArgs e) { }
        protected virtual void OnButtonCustom2Click(EventArgs e) { }
        protected virtual void OnValueChanged(EventArgs e) { ValueChanged?.Invoke(this, e); }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            foreach (InputButton b in new[] { m_custom, m_custom2, m_free })
                if (b.Matches(keyData)) { b.PerformClick(); return true; }
            if (!IsInputReadOnly && Box.Focused)
            {
                if (keyData == Keys.Up) { Step(1); return true; }
                if (keyData == Keys.Down) { Step(-1); return true; }
                if (keyData == Keys.Enter) CommitText();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        internal void SetText(string s)
        {
            m_updating = true;
            Box.Text = s;
            m_updating = false;
        }

        internal abstract void Step(int sign);
        internal abstract void TextTyped();
        internal abstract void CommitText();
        internal abstract void ShowValue();

        internal static bool TryParse(string s, out double v)
        {
            s = (s ?? "").Trim();
            return double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out v)
                || double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v);
        }

        public void BeginInit() { }
        public void EndInit() { ShowValue(); }
    }

    public class IntegerInput : NumericInputBase
    {
        private int m_value, m_min = int.MinValue, m_max = int.MaxValue;
        private bool m_empty;

        public IntegerInput() { ShowValue(); }

        public int Increment { get; set; } = 1;
        public int MinValue { get { return m_min; } set { m_min = value; if (m_value < value) Value = value; } }
        public int MaxValue { get { return m_max; } set { m_max = value; if (m_value > value) Value = value; } }

        public int Value
        {
            get { return m_value; }
            set
            {
                value = Math.Max(m_min, Math.Min(m_max, value));
                bool changed = m_value != value || m_empty;
                m_value = value;
                m_empty = false;
                ShowValue();
                if (changed) OnValueChanged(EventArgs.Empty);
            }
        }

        internal override void Step(int sign) { Value = (int)Math.Max(int.MinValue, Math.Min(int.MaxValue, (long)m_value + sign * (long)Increment)); Box.SelectAll(); }

        internal override void TextTyped()
        {
            double v;
            if (!TryParse(Box.Text, out v) || v < m_min || v > m_max) return;
            int i = (int)Math.Round(v);
            if (i == m_value && !m_empty) return;
            m_value = i;
            m_empty = false;
            OnValueChanged(EventArgs.Empty);
        }

        internal override void CommitText()
        {
            double v;
            if (IsEmpty && AllowEmptyState) { m_empty = true; return; }
            if (TryParse(Box.Text, out v)) Value = (int)Math.Round(Math.Max(int.MinValue, Math.Min(int.MaxValue, v)));
            else if (!FreeTextEntryMode) ShowValue();
        }

        internal override void ShowValue()
        {
            if (m_empty) return;
            SetText(string.IsNullOrEmpty(DisplayFormat) ? m_value.ToString(CultureInfo.CurrentCulture) : m_value.ToString(DisplayFormat, CultureInfo.CurrentCulture));
        }
    }

    public class DoubleInput : NumericInputBase
    {
        private double m_value, m_min = double.MinValue, m_max = double.MaxValue;
        private bool m_empty;

        public DoubleInput() { ShowValue(); }

        public double Increment { get; set; } = 1;
        public double MinValue { get { return m_min; } set { m_min = value; if (m_value < value) Value = value; } }
        public double MaxValue { get { return m_max; } set { m_max = value; if (m_value > value) Value = value; } }

        public double Value
        {
            get { return m_value; }
            set
            {
                value = Math.Max(m_min, Math.Min(m_max, value));
                bool changed = m_value != value || m_empty;
                m_value = value;
                m_empty = false;
                ShowValue();
                if (changed) OnValueChanged(EventArgs.Empty);
            }
        }

        internal override void Step(int sign) { Value = m_value + sign * Increment; Box.SelectAll(); }

        internal override void TextTyped()
        {
            double v;
            if (!TryParse(Box.Text, out v) || v < m_min || v > m_max || (v == m_value && !m_empty)) return;
            m_value = v;
            m_empty = false;
            OnValueChanged(EventArgs.Empty);
        }

        internal override void CommitText()
        {
            double v;
            if (IsEmpty && AllowEmptyState) { m_empty = true; return; }
            if (TryParse(Box.Text, out v)) Value = v;
            else if (!FreeTextEntryMode) ShowValue();
        }

        internal override void ShowValue()
        {
            if (m_empty) return;
            SetText(string.IsNullOrEmpty(DisplayFormat) ? m_value.ToString(CultureInfo.CurrentCulture) : m_value.ToString(DisplayFormat, CultureInfo.CurrentCulture));
        }
    }

    public class ComboItem : Component { }
}

namespace DevComponents.Editors.DateTimeAdv
{
    /// <summary>
    /// In this stub the item only stores these settings and nothing reads them. In DotNetBar the
    /// calendar item draws the month calendar from them, including the marked dates and the
    /// dimensions.
    /// </summary>
    public class MonthCalendarItem : BaseItem
    {
        public DateTime[] AnnuallyMarkedDates { get; set; }
        public DateTime[] MarkedDates { get; set; }
        public DateTime[] MonthlyMarkedDates { get; set; }
        public DayOfWeek[] WeeklyMarkedDays { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle CommandsBackgroundStyle { get; } = new ElementStyle();
        public ElementStyle NavigationBackgroundStyle { get; } = new ElementStyle();
        public Size CalendarDimensions { get; set; }
        public bool ClearButtonVisible { get; set; }
        public bool TodayButtonVisible { get; set; }
        public bool DayClickAutoClosePopup { get; set; }
        public DateTime DisplayMonth { get; set; }
        public DayOfWeek FirstDayOfWeek { get; set; }
    }

    /// <summary>Date/time input built on the WinForms DateTimePicker.</summary>
    public class DateTimeInput : Control, ISupportInitialize
    {
        private readonly DateTimePicker m_picker = new DateTimePicker { Dock = DockStyle.Fill };
        private eDateTimePickerFormat m_format = eDateTimePickerFormat.Short;
        private eDateTimeSelectorVisibility m_selector = eDateTimeSelectorVisibility.DateSelector;

        public DateTimeInput()
        {
            Size = new Size(120, 20);
            Controls.Add(m_picker);
            m_picker.ValueChanged += (s, e) => ValueChanged?.Invoke(this, e);
            m_picker.DropDown += (s, e) => IsPopupCalendarOpen = true;
            m_picker.CloseUp += (s, e) => IsPopupCalendarOpen = false;
            ApplyFormat();
        }

        /// <summary>
        /// This style is never read here, so it changes nothing on screen. DotNetBar paints the
        /// control's background and border from it.
        /// </summary>
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public InputButtonSettings ButtonDropDown { get; } = new InputButtonSettings(true);
        /// <summary>
        /// This item is not connected to the DateTimePicker, so its settings have no effect on the
        /// drop-down calendar. In DotNetBar this item is the calendar shown in the popup.
        /// </summary>
        public MonthCalendarItem MonthCalendar { get; } = new MonthCalendarItem();
        /// <summary>
        /// The style is only stored in this stub. In DotNetBar it selects the visual style the
        /// control is drawn with.
        /// </summary>
        public eDotNetBarStyle Style { get; set; }
        public bool IsPopupCalendarOpen { get; set; }
        internal event EventHandler ValueChanged;

        public DateTime Value { get { return m_picker.Value; } set { m_picker.Value = value; } }
        public string CustomFormat { get { return m_picker.CustomFormat; } set { m_picker.CustomFormat = value; } }
        public override string Text { get { return m_picker.Text; } set { m_picker.Text = value; } }

        public eDateTimePickerFormat Format { get { return m_format; } set { m_format = value; ApplyFormat(); } }

        public eDateTimeSelectorVisibility DateTimeSelectorVisibility
        {
            get { return m_selector; }
            set { m_selector = value; ApplyFormat(); }
        }

        private void ApplyFormat()
        {
            switch (m_format)
            {
                case eDateTimePickerFormat.Long: m_picker.Format = DateTimePickerFormat.Long; break;
                case eDateTimePickerFormat.Custom: m_picker.Format = DateTimePickerFormat.Custom; break;
                case eDateTimePickerFormat.ShortTime:
                case eDateTimePickerFormat.LongTime: m_picker.Format = DateTimePickerFormat.Time; break;
                default: m_picker.Format = DateTimePickerFormat.Short; break;
            }
            m_picker.ShowUpDown = m_selector == eDateTimeSelectorVisibility.TimeSelector;
        }

        public override Color BackColor { get { return base.BackColor; } set { base.BackColor = value; m_picker.CalendarMonthBackground = value; } }
        public override Color ForeColor { get { return base.ForeColor; } set { base.ForeColor = value; m_picker.CalendarForeColor = value; } }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); m_picker.Font = Font; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    using DevComponents.Editors;

    /// <summary>Text box with custom buttons, focus highlight and watermark.</summary>
    public class TextBoxX : TextBox
    {
        private readonly InputButton m_custom, m_custom2;
        private Color m_back = SystemColors.Window;
        private string m_watermark;
        private bool m_highlighting;

        public TextBoxX()
        {
            ButtonCustom = new InputButtonSettings();
            ButtonCustom2 = new InputButtonSettings();
            m_custom = new InputButton(ButtonCustom, "...", (s, e) => OnButtonCustomClick(EventArgs.Empty));
            m_custom2 = new InputButton(ButtonCustom2, "...", (s, e) => OnButtonCustom2Click(EventArgs.Empty));
            Controls.Add(m_custom2);
            Controls.Add(m_custom);
        }

        /// <summary>
        /// Nothing reads this style in the stub, and the text box keeps its standard WinForms
        /// border. In DotNetBar, TextBoxX draws its border from these settings.
        /// </summary>
        public ElementStyle Border { get; } = new ElementStyle();
        public InputButtonSettings ButtonCustom { get; private set; }
        public InputButtonSettings ButtonCustom2 { get; private set; }
        public Color FocusHighlightColor { get; set; } = Color.FromArgb(255, 255, 213);
        public bool FocusHighlightEnabled { get; set; }
        public eWatermarkBehavior WatermarkBehavior { get; set; }
        internal Color WatermarkColor = SystemColors.GrayText;
        public event EventHandler ButtonCustomClick;
        public event EventHandler ButtonCustom2Click;

        public string WatermarkText
        {
            get { return m_watermark; }
            set { m_watermark = value; Invalidate(); }
        }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set { if (!m_highlighting) m_back = value; base.BackColor = value; }
        }

        protected virtual void OnButtonCustomClick(EventArgs e) { ButtonCustomClick?.Invoke(this, e); }
        protected virtual void OnButtonCustom2Click(EventArgs e) { ButtonCustom2Click?.Invoke(this, e); }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (FocusHighlightEnabled) { m_highlighting = true; BackColor = FocusHighlightColor; m_highlighting = false; }
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            if (FocusHighlightEnabled || base.BackColor != m_back) BackColor = m_back;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (m_custom.Matches(keyData)) { m_custom.PerformClick(); return true; }
            if (m_custom2.Matches(keyData)) { m_custom2.PerformClick(); return true; }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            const int WM_PAINT = 0x000F;
            if (m.Msg == WM_PAINT && !string.IsNullOrEmpty(m_watermark) && TextLength == 0
                && (!Focused || WatermarkBehavior == eWatermarkBehavior.HideNonEmpty))
                using (Graphics g = CreateGraphics())
                    TextRenderer.DrawText(g, m_watermark, Font, new Rectangle(1, 1, Width - 2, Height - 2), WatermarkColor, TextFormatFlags.Left | TextFormatFlags.Top);
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); if (TextLength <= 1) Invalidate(); }
    }

    /// <summary>Combo box that keeps its DotNetBar style settings.</summary>
    public class ComboBoxEx : ComboBox
    {
        /// <summary>
        /// Both properties are only stored in this stub and do not change how the combo box is
        /// drawn. In DotNetBar they choose the visual style and whether a custom back color is
        /// used.
        /// </summary>
        public eDotNetBarStyle Style { get; set; }
        public bool UseCustomBackColor { get; set; }
    }

    /// <summary>Text box with a drop-down button that shows DropDownControl in a popup.</summary>
    public class TextBoxDropDown : PopupItemControl
    {
        private readonly TextBox m_text = new TextBox { BorderStyle = BorderStyle.None, Dock = DockStyle.Fill };
        private readonly InputButton m_drop;
        private ToolStripDropDown m_popup;
        private ToolStripControlHost m_host;
        private Color m_back = SystemColors.Window;

        public TextBoxDropDown()
        {
            ButtonDropDown = new InputButtonSettings(true);
            Size = new Size(120, 20);
            Padding = new System.Windows.Forms.Padding(2);
            base.BackColor = SystemColors.Window;
            m_drop = new InputButton(ButtonDropDown, "\u25BC", (s, e) => { CancelEventArgs c = new CancelEventArgs(); OnButtonDropDownClick(c); });
            Controls.Add(m_text);
            Controls.Add(m_drop);
            m_text.TextChanged += (s, e) => OnTextChanged(e);
            m_text.KeyDown += (s, e) => OnKeyDown(e);
            m_text.KeyPress += (s, e) => OnKeyPress(e);
            m_text.GotFocus += (s, e) => { if (FocusHighlightEnabled) m_text.BackColor = FocusHighlightColor; };
            m_text.LostFocus += (s, e) => m_text.BackColor = m_back;
        }

        public TextBox TextBox { get { return m_text; } }
        public InputButtonSettings ButtonDropDown { get; private set; }
        public Control DropDownControl { get; set; }
        public Color FocusHighlightColor { get; set; } = Color.FromArgb(255, 255, 213);
        public bool FocusHighlightEnabled { get; set; }
        internal bool IsPopupOpen { get { return m_popup != null && m_popup.Visible; } }
        public event CancelEventHandler BeforePopupOpen;

        public bool ReadOnly { get { return m_text.ReadOnly; } set { m_text.ReadOnly = value; } }
        public override string Text { get { return m_text.Text; } set { m_text.Text = value; } }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; m_back = value; m_text.BackColor = value; }
        }

        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set { base.ForeColor = value; m_text.ForeColor = value; }
        }

        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); m_text.Font = Font; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        protected virtual void OnButtonDropDownClick(CancelEventArgs e)
        {
            if (!e.Cancel) ShowDropDown();
        }

        protected override void OnClick(EventArgs e) { base.OnClick(e); if (m_text.Visible) m_text.Focus(); }

        /// <summary>Shows DropDownControl below the control (BeforePopupOpen can cancel).</summary>
        public void ShowDropDown()
        {
            if (DropDownControl == null || IsPopupOpen) return;
            CancelEventArgs e = new CancelEventArgs();
            BeforePopupOpen?.Invoke(this, e);
            if (e.Cancel) return;
            if (m_popup == null)
            {
                m_popup = new ToolStripDropDown { AutoClose = true, Padding = System.Windows.Forms.Padding.Empty };
                m_popup.Closed += (s, a) => { ButtonDropDown.Checked = false; };
            }
            if (m_host == null || m_host.Control != DropDownControl)
            {
                m_popup.Items.Clear();
                m_host = new ToolStripControlHost(DropDownControl) { AutoSize = false, Margin = System.Windows.Forms.Padding.Empty, Padding = System.Windows.Forms.Padding.Empty };
                DropDownControl.SizeChanged += (s, a) => { if (m_host != null && m_host.Control == s) m_host.Size = ((Control)s).Size; };
                m_popup.Items.Add(m_host);
            }
            if (DropDownControl.Width < Width) DropDownControl.Width = Width;
            m_host.Size = DropDownControl.Size;
            ButtonDropDown.Checked = true;
            m_popup.Show(this, new Point(0, Height));
        }

        public void CloseDropDown()
        {
            if (m_popup != null && m_popup.Visible) m_popup.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_popup != null)
            {
                m_popup.Items.Clear();
                m_popup.Dispose();
                m_popup = null;
            }
            base.Dispose(disposing);
        }
    }
}
