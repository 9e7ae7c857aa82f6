/*
 * Defines WinForms input controls built on DotNetBar text and numeric editors. Two static holder
 * classes supply a dark palette and fonts for the CustomBlack style. Each control stores Style and
 * LargeFont and reapplies its colors and font through SetStyle whenever either changes. While
 * focus highlighting is on, the font turns bold on focus and back to regular on leaving. Return
 * (when ReturnGoToNextControl is set) or Down moves focus to the next control. DistanceEditInput
 * keeps a double in m_Value, shows it formatted with units through LorleTor.Maths, shows a plain
 * form while focused, and parses the text back when focus leaves.
 */
#pragma warning disable 1591

namespace MIRITIA.Components
{
	public class EditInputColor
	{
		/// <summary>
		/// Shared palette for the CustomBlack style: dark background, white text, and the highlight
		/// color used while the control has focus.
		/// </summary>
		public static System.Drawing.Color BACKCOLOR_BLACK = System.Drawing.Color.FromArgb(29, 28, 33);
		public static System.Drawing.Color HIGHLIGHT_BACKGROUND = System.Drawing.Color.FromArgb(0, 158, 220);
		public static System.Drawing.Color FORECOLOR_WHITE = System.Drawing.Color.White;

		public EditInputColor()
		{
		}
	}

	public class EditInputFont
	{
		/// <summary>
		/// FONT_8REGULAR is the base font of CustomBlack style; LargeFont builds a new Font at
		/// double its size instead of changing this shared instance.
		/// </summary>
		public static System.Drawing.Font FONT_8REGULAR = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular);
		public static System.Drawing.Font FONT_16REGULAR = new System.Drawing.Font("Microsoft Sans Serif", 16f, System.Drawing.FontStyle.Regular);

		public EditInputFont()
		{
		}
	}

	/// <summary>
	/// Text box adding style switching, a tooltip, Return/Down navigation and a grey read-only
	/// look; ToolboxItem(false) hides it from the designer toolbox, while the TextEditInput
	/// subclass exposes it there.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public class EditInput : DevComponents.DotNetBar.Controls.TextBoxX
	{
		protected bool m_bReturnNextControl;
		protected bool m_LargeFont;
		protected EditInputStyle m_Style;
		protected string m_ToolTipText;
		/// <summary>
		/// One ToolTip per control, created in the constructor so the ToolTipText setter can attach
		/// its text to this control.
		/// </summary>
		private System.Windows.Forms.ToolTip m_ToolTip;

		[System.Runtime.InteropServices.DllImport("user32", EntryPoint = "HideCaret")]
		private static extern bool HideCaret(System.IntPtr hWnd);

		public EditInput()
		{
			m_bReturnNextControl = false;
			m_LargeFont = false;
			m_ToolTipText = "";
			m_Style = EditInputStyle.Default;
			m_ToolTip = new System.Windows.Forms.ToolTip();

			// Only the custom button's image is assigned at construction; nothing in this class
			// changes that button's visibility.
			this.ButtonCustom.Image = Properties.Resources.ppp16;
		}

		public string ToolTipText
		{
			get { return m_ToolTipText; }
			set
			{
				m_ToolTipText = value;
				m_ToolTip.SetToolTip(this, m_ToolTipText);
			}
		}

		public bool ReturnGoToNextControl
		{
			get { return m_bReturnNextControl; }
			set { m_bReturnNextControl = value; }
		}

		public bool LargeFont
		{
			get { return m_LargeFont; }
			set
			{
				// SetStyle runs only on a real change, so assigning the current value again does
				// not reset font or colors.
				if (m_LargeFont != value)
				{
					m_LargeFont = value;
					SetStyle();
				}
			}
		}

		public EditInputStyle Style
		{
			get { return m_Style; }
			set
			{
				if (m_Style != value)
				{
					m_Style = value;
					SetStyle();
				}
			}
		}

		/// <summary>
		/// Rebuilds colors, font and focus highlight from m_Style and m_LargeFont; virtual so
		/// subclasses can change the look. Style values other than the two cases leave the control
		/// as it is.
		/// </summary>
		protected virtual void SetStyle()
		{
			switch (m_Style)
			{
				case EditInputStyle.Default:
					this.BackColor = System.Drawing.Color.White;
					this.ForeColor = System.Drawing.SystemColors.WindowText;
					// In Default style the font follows the parent only once the window handle
					// exists; before that the current font stays and LargeFont is not applied.
					// Example: parent at 8.25 pt with LargeFont gives 16.5 pt.
					if (IsHandleCreated)
					{
						this.Font = this.Parent.Font;
						if (m_LargeFont)
							this.Font = new System.Drawing.Font(this.Font.Name, this.Font.Size * 2.0f);
					}
					this.FocusHighlightEnabled = false;
					break;

				case EditInputStyle.CustomBlack:
					this.BackColor = EditInputColor.BACKCOLOR_BLACK;
					this.ForeColor = EditInputColor.FORECOLOR_WHITE;
					// CustomBlack always restarts from the shared 8-point font, so LargeFont
					// yields 16 points, and only once the handle exists.
					this.Font = EditInputFont.FONT_8REGULAR;
					if (IsHandleCreated && m_LargeFont)
						this.Font = new System.Drawing.Font(this.Font.Name, this.Font.Size * 2.0f);
					this.FocusHighlightColor = EditInputColor.HIGHLIGHT_BACKGROUND;
					this.FocusHighlightEnabled = true;
					break;
			}
		}

		/// <summary>
		/// Editable controls with highlighting switch to bold while focused. Read-only ones hide
		/// caret and selection and take their highlight color from the global renderer, whose cast
		/// to Office2007Renderer throws if another renderer is active.
		/// </summary>
		protected override void OnGotFocus(System.EventArgs e)
		{
			if (!ReadOnly && FocusHighlightEnabled)
			{
				// Creates a bold copy of the current font; OnLostFocus creates the regular one
				// back, so the two handlers must stay paired.
				this.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
			}
			if (ReadOnly)
			{
				HideCaret(this.Handle);
				this.HideSelection = true;
				this.SelectionLength = 0;
				this.FocusHighlightColor = ((DevComponents.DotNetBar.Rendering.Office2007Renderer)DevComponents.DotNetBar.Rendering.GlobalManager.Renderer).ColorTable.ButtonItemColors[0].Checked.Background.Start;
			}

			base.OnGotFocus(e);
		}

		/// <summary>
		/// Mirrors OnGotFocus: editable controls drop the bold style, read-only ones clear the
		/// selection again.
		/// </summary>
		protected override void OnLostFocus(System.EventArgs e)
		{
			if (!ReadOnly)
			{
				if (FocusHighlightEnabled)
				{
					this.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Regular);
				}
			}
			else
			{
				this.HideSelection = true;
				this.SelectionLength = 0;
			}

			base.OnLostFocus(e);
		}

		/// <summary>
		/// Precedence groups this as (Return &amp;&amp; ReturnGoToNextControl &amp;&amp;
		/// !Multiline) || Down, so Down always moves on even with the option off, and Return in a
		/// multiline box still reaches the base. Sending Tab lets the form's tab order choose the
		/// next control.
		/// </summary>
		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return && m_bReturnNextControl && !Multiline || e.KeyCode == System.Windows.Forms.Keys.Down)
				System.Windows.Forms.SendKeys.Send("{TAB}");
			else
				base.OnKeyDown(e);
		}

		/// <summary>
		/// The base call runs first so ReadOnly already holds the new value; the grey or white set
		/// here replaces any style background, so leaving read-only turns even a CustomBlack box
		/// white.
		/// </summary>
		protected override void OnReadOnlyChanged(System.EventArgs e)
		{
			base.OnReadOnlyChanged(e);
			if (ReadOnly)
				BackColor = System.Drawing.Color.LightGray;
			else
				BackColor = System.Drawing.Color.White;
		}

		/// <summary>
		/// Uses the same renderer lookup as read-only focus but only sets the color; it does not
		/// turn highlighting on.
		/// </summary>
		public void FocusHighlight()
		{
			FocusHighlightColor = ((DevComponents.DotNetBar.Rendering.Office2007Renderer)DevComponents.DotNetBar.Rendering.GlobalManager.Renderer).ColorTable.ButtonItemColors[0].Checked.Background.Start;
		}
	}

	[System.ComponentModel.ToolboxItem(true)]
	public class TextEditInput : EditInput
	{
		public TextEditInput() : base()
		{
		}
	}

	/// <summary>
	/// Integer editor with the same Style/LargeFont handling, optional spin buttons made from the
	/// two custom buttons, and a ReadOnly that maps onto IsInputReadOnly.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public class IntegerInput : DevComponents.Editors.IntegerInput
	{
		protected EditInputdButtonType m_BottonType;
		protected bool m_bReturnNextControl;
		protected bool m_CheckMin;
		protected bool m_CheckMax;
		protected bool m_LargeFont;
		protected EditInputStyle m_Style;

		[System.Runtime.InteropServices.DllImport("user32", EntryPoint = "HideCaret")]
		private static extern bool HideCaret(System.IntPtr hWnd);

		public IntegerInput()
		{
			Value = 0;
			m_CheckMin = false;
			m_CheckMax = false;
			m_bReturnNextControl = false;
			m_LargeFont = false;
			m_BottonType = EditInputdButtonType.None;
			m_Style = EditInputStyle.Default;
		}

		public bool CheckMinValue
		{
			get { return m_CheckMin; }
			set { m_CheckMin = value; }
		}

		public bool CheckMaxValue
		{
			get { return m_CheckMax; }
			set { m_CheckMax = value; }
		}

		public bool ReturnGoToNextControl
		{
			get { return m_bReturnNextControl; }
			set { m_bReturnNextControl = value; }
		}

		public bool LargeFont
		{
			get { return m_LargeFont; }
			set
			{
				if (m_LargeFont != value)
				{
					m_LargeFont = value;
					SetStyle();
				}
			}
		}

		public EditInputStyle Style
		{
			get { return m_Style; }
			set
			{
				if (m_Style != value)
				{
					m_Style = value;
					SetStyle();
				}
			}
		}

		/// <summary>
		/// Unlike EditInput, LargeFont doubling here does not wait for the handle, and the
		/// background goes through BackgroundStyle rather than BackColor.
		/// </summary>
		private void SetStyle()
		{
			switch (m_Style)
			{
				case EditInputStyle.Default:
					BackgroundStyle.BackColor = System.Drawing.Color.White;
					this.ForeColor = System.Drawing.SystemColors.WindowText;
					if (IsHandleCreated)
						this.Font = this.Parent.Font;
					if (m_LargeFont)
						this.Font = new System.Drawing.Font(this.Font.Name, this.Font.Size * 2.0f);
					this.FocusHighlightEnabled = false;
					break;

				case EditInputStyle.CustomBlack:
					BackgroundStyle.BackColor = EditInputColor.BACKCOLOR_BLACK;
					this.ForeColor = EditInputColor.FORECOLOR_WHITE;
					this.Font = EditInputFont.FONT_8REGULAR;
					if (m_LargeFont)
						this.Font = new System.Drawing.Font(this.Font.Name, this.Font.Size * 2.0f);
					this.FocusHighlightColor = EditInputColor.HIGHLIGHT_BACKGROUND;
					this.FocusHighlightEnabled = true;
					break;
			}
		}

		/// <summary>
		/// SpinUpDown hides the built-in spinner and shows ButtonCustom as up and ButtonCustom2 as
		/// down; their images are chosen from LargeFont at this moment, so changing LargeFont later
		/// keeps the old images. Options leaves the buttons as they are; any other type hides both.
		/// </summary>
		public EditInputdButtonType ButtonType
		{
			get { return m_BottonType; }
			set
			{
				if (m_BottonType != value)
				{
					m_BottonType = value;
					if (m_BottonType == EditInputdButtonType.SpinUpDown)
					{
						ShowUpDown = false;
						ButtonCustom2.Visible = true;
						ButtonCustom.Visible = true;

						if (m_LargeFont)
						{
							ButtonCustom2.Image = Properties.Resources.down32;
							ButtonCustom.Image = Properties.Resources.up32;
						}
						else
						{
							ButtonCustom2.Image = Properties.Resources.Down16;
							ButtonCustom.Image = Properties.Resources.Up16;
						}
					}
					else if (m_BottonType == EditInputdButtonType.Options)
					{
					}
					else
					{
						ButtonCustom.Visible = false;
						ButtonCustom2.Visible = false;
					}
				}
			}
		}

		protected override void OnGotFocus(System.EventArgs e)
		{
			if (FocusHighlightEnabled)
			{
				this.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
			}

			base.OnGotFocus(e);
		}

		protected override void OnLostFocus(System.EventArgs e)
		{
			if (FocusHighlightEnabled)
			{
				this.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Regular);
			}

			base.OnLostFocus(e);
		}

		/// <summary>
		/// The up button adds Increment before the base click handling; for example Value 5 with
		/// Increment 1 becomes 6, and the down button below subtracts the same way.
		/// </summary>
		protected override void OnButtonCustomClick(System.EventArgs e)
		{
			this.Value += Increment;
			base.OnButtonCustomClick(e);
		}

		protected override void OnButtonCustom2Click(System.EventArgs e)
		{
			this.Value -= Increment;
			base.OnButtonCustom2Click(e);
		}

		/// <summary>
		/// Return with ReturnGoToNextControl is marked handled so the base editor never sees the
		/// character; the focus move itself happens in OnKeyDown.
		/// </summary>
		protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\x0D' && m_bReturnNextControl)
				e.Handled = true;
			else
				base.OnKeyPress(e);
		}

		/// <summary>
		/// Same grouping as in EditInput: Down always tabs onward, and there is no Multiline check
		/// here.
		/// </summary>
		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return && m_bReturnNextControl || e.KeyCode == System.Windows.Forms.Keys.Down)
				System.Windows.Forms.SendKeys.Send("{TAB}");
			else
				base.OnKeyDown(e);
		}

		/// <summary>
		/// Declared with new, so code holding the control as the DevComponents base type bypasses
		/// these color changes. Both BackColor and BackgroundStyle.BackColor are set, the latter
		/// being what SetStyle paints.
		/// </summary>
		public new bool ReadOnly
		{
			get { return IsInputReadOnly; }
			set
			{
				IsInputReadOnly = value;
				if (IsInputReadOnly)
				{
					BackColor = System.Drawing.Color.LightGray;
					BackgroundStyle.BackColor = System.Drawing.Color.LightGray;
				}
				else
				{
					BackColor = System.Drawing.Color.White;
					BackgroundStyle.BackColor = System.Drawing.Color.White;
				}
			}
		}
	}

	[System.ComponentModel.ToolboxItem(true)]
	public class IntegerEditInput : IntegerInput
	{
		/// <summary>
		/// The built-in spinner is hidden by default; spin buttons appear only through ButtonType.
		/// </summary>
		public IntegerEditInput() : base()
		{
			this.ShowUpDown = false;
		}
	}

	/// <summary>
	/// Same behaviour as IntegerInput for doubles, plus DecDigits, which drives the displayed
	/// decimals through DisplayFormat.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public class DoubleInput : DevComponents.Editors.DoubleInput
	{
		protected EditInputdButtonType m_BottonType;
		protected bool m_bReturnNextControl;
		protected bool m_CheckMin;
		protected bool m_CheckMax;
		protected int m_DecDigits;
		protected bool m_LargeFont;
		protected EditInputStyle m_Style;

		[System.Runtime.InteropServices.DllImport("user32", EntryPoint = "HideCaret")]
		private static extern bool HideCaret(System.IntPtr hWnd);

		public DoubleInput()
		{
			this.ShowUpDown = false;
			this.Value = 0.0;
			m_CheckMin = false;
			m_CheckMax = false;
			// m_DecDigits and DisplayFormat start in step at 3 decimals, and the DecDigits setter
			// keeps them together.
			m_DecDigits = 3;
			this.DisplayFormat = "n3";
			m_bReturnNextControl = false;
			m_LargeFont = false;
			m_BottonType = EditInputdButtonType.None;
			m_Style = EditInputStyle.Default;
		}

		public bool CheckMinValue
		{
			get { return m_CheckMin; }
			set { m_CheckMin = value; }
		}

		public bool CheckMaxValue
		{
			get { return m_CheckMax; }
			set { m_CheckMax = value; }
		}

		public bool ReturnGoToNextControl
		{
			get { return m_bReturnNextControl; }
			set { m_bReturnNextControl = value; }
		}

		public bool LargeFont
		{
			get { return m_LargeFont; }
			set
			{
				if (m_LargeFont != value)
				{
					m_LargeFont = value;
					SetStyle();
				}
			}
		}

		public EditInputStyle Style
		{
			get { return m_Style; }
			set
			{
				if (m_Style != value)
				{
					m_Style = value;
					SetStyle();
				}
			}
		}

		private void SetStyle()
		{
			switch (m_Style)
			{
				case EditInputStyle.Default:
					BackgroundStyle.BackColor = System.Drawing.Color.White;
					this.ForeColor = System.Drawing.SystemColors.WindowText;
					if (IsHandleCreated)
						this.Font = this.Parent.Font;
					if (m_LargeFont)
						this.Font = new System.Drawing.Font(this.Font.Name, this.Font.Size * 2.0f);
					this.FocusHighlightEnabled = false;
					break;

				case EditInputStyle.CustomBlack:
					BackgroundStyle.BackColor = EditInputColor.BACKCOLOR_BLACK;
					this.ForeColor = EditInputColor.FORECOLOR_WHITE;
					this.Font = EditInputFont.FONT_8REGULAR;
					if (m_LargeFont)
						this.Font = new System.Drawing.Font(this.Font.Name, this.Font.Size * 2.0f);
					this.FocusHighlightColor = EditInputColor.HIGHLIGHT_BACKGROUND;
					this.FocusHighlightEnabled = true;
					break;
			}
		}

		public EditInputdButtonType ButtonType
		{
			get { return m_BottonType; }
			set
			{
				if (m_BottonType != value)
				{
					m_BottonType = value;

					if (m_BottonType == EditInputdButtonType.SpinUpDown)
					{
						ShowUpDown = false;
						ButtonCustom2.Visible = true;
						ButtonCustom.Visible = true;

						if (m_LargeFont)
						{
							ButtonCustom2.Image = Properties.Resources.down32;
							ButtonCustom.Image = Properties.Resources.up32;
						}
						else
						{
							ButtonCustom2.Image = Properties.Resources.Down16;
							ButtonCustom.Image = Properties.Resources.Up16;
						}
					}
					else if (m_BottonType == EditInputdButtonType.Options)
					{
					}
					else
					{
						ButtonCustom.Visible = false;
						ButtonCustom2.Visible = false;
					}
				}
			}
		}

		/// <summary>
		/// Builds a standard numeric format string: 2 gives "n2", which shows 1234.5 as 1,234.50
		/// under an en-US culture.
		/// </summary>
		public virtual int DecDigits
		{
			get { return m_DecDigits; }
			set
			{
				m_DecDigits = value;
				this.DisplayFormat = "n" + m_DecDigits.ToString();
			}
		}

		protected override void OnGotFocus(System.EventArgs e)
		{
			if (FocusHighlightEnabled)
			{
				this.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
			}

			base.OnGotFocus(e);
		}

		protected override void OnLostFocus(System.EventArgs e)
		{
			if (FocusHighlightEnabled)
			{
				this.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Regular);
			}

			base.OnLostFocus(e);
		}

		protected override void OnButtonCustomClick(System.EventArgs e)
		{
			this.Value += Increment;
			base.OnButtonCustomClick(e);
		}

		protected override void OnButtonCustom2Click(System.EventArgs e)
		{
			this.Value -= Increment;
			base.OnButtonCustom2Click(e);
		}

		protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
		{
			// Moves focus directly instead of sending Tab: forward, not limited to tab stops, not
			// into nested children, wrapping at the end. Return is consumed here and never reaches
			// the base.
			if (e.KeyChar == '\x0D' && m_bReturnNextControl) {
				bool ret;
				ret = this.Parent.SelectNextControl(this, true, false, false, true);
			}
			else
				base.OnKeyPress(e);
		}

		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return && m_bReturnNextControl || e.KeyCode == System.Windows.Forms.Keys.Down) {
				bool ret;
				ret = this.Parent.SelectNextControl(this, true, false, false, true);
			}
			else
				base.OnKeyDown(e);
		}

		public new bool ReadOnly
		{
			get { return IsInputReadOnly; }
			set
			{
				IsInputReadOnly = value;
				if (IsInputReadOnly)
				{
					BackColor = System.Drawing.Color.LightGray;
					BackgroundStyle.BackColor = System.Drawing.Color.LightGray;
				}
				else
				{
					BackColor = System.Drawing.Color.White;
					BackgroundStyle.BackColor = System.Drawing.Color.White;
				}
			}
		}
	}

	[System.ComponentModel.ToolboxItem(true)]
	public class DoubleEditInput : DoubleInput
	{
		public DoubleEditInput() : base()
		{
		}
	}

	/// <summary>
	/// Text box holding a distance in m_Value, shown by LorleTor.Maths in m_DistanceUnits with
	/// m_DecDigits decimals; typed text becomes the value when focus leaves.
	/// </summary>
	[System.ComponentModel.ToolboxItem(true)]
	public class DistanceEditInput : EditInput
	{
		protected double m_Value;
		protected int m_DecDigits;
		private LorleTor.TDistanceUnits m_DistanceUnits;
		/// <summary>
		/// Set true when focus switches to the plain text form, and cleared when DecDigits
		/// reformats the text.
		/// </summary>
		protected bool m_bSimpleValue;
		private bool m_bAcceptBlankField;

		public DistanceEditInput() : base()
		{
			m_Value = 0;
			m_DecDigits = 3;
			TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			m_DistanceUnits = LorleTor.TDistanceUnits.duMM;
			m_bSimpleValue = false;
			m_bAcceptBlankField = false;
		}

		/// <summary>
		/// Keys accepted while typing: digits, signs and the decimal separator from
		/// LorleTor.Common.nfs.nfi, read once when the class initializes.
		/// </summary>
		private static string IntegerChars = "0123456789-+" + LorleTor.Common.nfs.nfi.NumberDecimalSeparator;

		public LorleTor.TDistanceUnits DistanceUnits
		{
			get { return m_DistanceUnits; }
			set
			{
				// Only the display is reformatted; m_Value itself is not converted to the new
				// units.
				m_DistanceUnits = value;
				Text = LorleTor.Maths.DistanceToString(m_Value, m_DistanceUnits, m_DecDigits, true);
			}
		}

		public int DecDigits
		{
			get { return m_DecDigits; }
			set
			{
				m_DecDigits = value;
				Text = LorleTor.Maths.DistanceToString(m_Value, m_DistanceUnits, m_DecDigits, true);
				m_bSimpleValue = false;
			}
		}

		public bool AcceptBlankField
		{
			get { return m_bAcceptBlankField; }
			set { m_bAcceptBlankField = value; }
		}

		public virtual double Value
		{
			get
			{
				// While focused with unsaved edits, this returns the parsed current text (0 if
				// parsing fails) without storing it; otherwise it returns the last committed
				// value.
				if (Focused) {
					if (Modified)
						return CalcValueBase();
				}
				return m_Value;
			}
			set
			{
				m_Value = value;
				Text = LorleTor.Maths.DistanceToString(m_Value, m_DistanceUnits, m_DecDigits, true);
			}
		}

		protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
		{
			// Backspace (0x08) and Escape (0x1B) also pass; every other key, including letters, is
			// discarded, so a unit suffix cannot be typed.
			if (IntegerChars.IndexOf(e.KeyChar) >= 0 || e.KeyChar == 0x08 || e.KeyChar == 0x1B) {
				base.OnKeyPress(e);
			}
			else {
				e.Handled = true;
			}
		}

		/// <summary>
		/// Parses without side effects; a failed parse yields 0, which looks the same as a typed
		/// zero.
		/// </summary>
		protected double CalcValueBase()
		{
			string sValue = Text.Trim();
			bool isError = false;
			double dValue = LorleTor.Maths.StringToDistance(sValue, m_DistanceUnits, out isError);
			if (!isError) {
				return dValue;
			}
			else {
				return 0;
			}
		}

		/// <summary>
		/// Commits on success by storing the value and rewriting the text in its full formatted
		/// form; on failure it changes neither and returns false.
		/// </summary>
		protected bool CalcValue()
		{
			string sValue = Text.Trim();
			bool isError = false;
			double dValue = LorleTor.Maths.StringToDistance(sValue, m_DistanceUnits, out isError);
			if (!isError) {
				m_Value = dValue;
				Text = LorleTor.Maths.DistanceToString(dValue, m_DistanceUnits, m_DecDigits, true);
				return true;
			}
			else {
				return false;
			}
		}

		protected override void OnGotFocus(System.EventArgs e)
		{
			if (!ReadOnly)
			{
				// Shows the editable plain form (last argument false) and selects it all, so
				// typing replaces the old value.
				Text = LorleTor.Maths.DistanceToString(m_Value, m_DistanceUnits, m_DecDigits, false);
				SelectAll();
				m_bSimpleValue = true;

			}
			base.OnGotFocus(e);
		}

		protected override void OnLostFocus(System.EventArgs e)
		{
			if (!ReadOnly)
			{
				try {
					// Blank text passes only with AcceptBlankField, and m_Value keeps its old
					// value. Otherwise a failed parse or any exception calls Focus to pull focus
					// back, skipping base.OnLostFocus so LostFocus handlers are not raised.
					if (m_bAcceptBlankField && Text.Trim().Length == 0) {
						base.OnLostFocus(e);
					}
					else if (CalcValue()) {
						base.OnLostFocus(e);
					}
					else {
						this.Focus();
					}
				}
				catch {
					this.Focus();
				}
			}
			else {
				base.OnLostFocus(e);
			}
		}

		/// <summary>
		/// Replaces the base handling, so DoubleClick handlers are not raised; it only selects all
		/// text.
		/// </summary>
		protected override void OnDoubleClick(System.EventArgs e)
		{
			SelectAll();
		}

		public bool IsBlankField {
			get {
				return Text.Trim().Length == 0;
			}
		}

		/// <summary>
		/// Any assignment that leaves the text empty resets m_Value to 0, so clearing Text also
		/// clears Value.
		/// </summary>
		public override string Text
		{
			get {
				return base.Text;
			}
			set {
				base.Text = value;
				if (base.Text.Length == 0) {
					m_Value = 0;
				}
			}
		}


	}
}
#pragma warning restore 1591
