/*
 * Provides DotNetBar-based drop-down input controls. AdvanceListButtonBox is a vertical panel of
 * checkable buttons. AdvanceComboBox uses that panel as the drop-down of the text-box-with-button
 * control AdvanceDropDownBox, which handles styling, bold-on-focus, opening the drop-down and
 * moving focus on Return or Down. AdvanceComboBox keeps ItemIndex and Text in step by matching
 * text against the buttons. AdvanceComboBoxDialog keeps parallel text and value lists and lets the
 * user pick through a modal FormComboDialog. AdvComboBox paints its own drop-down button and
 * OnOffButton presets a switch.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Rendering;

namespace MIRITIA.Components
{
	/// <summary>
	/// Holds display text, HTML text and an optional boxed int or double value; Value can only be
	/// set through a constructor and stays null with the two-argument one.
	/// </summary>
	public class AdvanceListButtonBoxItem
	{
		private String m_sText;
		private String m_sHtmlText;
		private Object m_value;

		public AdvanceListButtonBoxItem(String text, String htmlText)
		{
			m_sText = text;
			m_sHtmlText = htmlText;
			m_value = null;
		}
		public AdvanceListButtonBoxItem(String text, String htmlText, int value)
		{
			m_sText = text;
			m_sHtmlText = htmlText;
			m_value = value;
		}
		public AdvanceListButtonBoxItem(String text, String htmlText, double value)
		{
			m_sText = text;
			m_sHtmlText = htmlText;
			m_value = value;
		}

		/// <summary>
		/// Clears both strings but leaves Value untouched.
		/// </summary>
		public void Reset()
		{
			m_sText = "";
			m_sHtmlText = "";
		}
		public String Text
		{
			get { return m_sText; }
			set { m_sText = value; }
		}
		public String HtmlText
		{
			get { return m_sHtmlText; }
			set { m_sHtmlText = value; }
		}
		public Object Value
		{
			get { return m_value; }
		}
	}

	public class AdvanceListButtonBox : ItemPanel
	{
		/// <summary>
		/// Configures the template button for the panel's items: a click checks the button, corners
		/// are rounded by 2 and items stack vertically at full width with no spacing;
		/// AdvanceComboBox later replaces the empty option group and the corner shape.
		/// </summary>
		public AdvanceListButtonBox()
		{
			ButtonItem itP = new ButtonItem();
			itP.GlobalItem = false;
			itP.AutoCheckOnClick = true;
			itP.Shape = new RoundRectangleShapeDescriptor(2);
            itP.ImagePaddingHorizontal = 24;
            itP.ImagePaddingVertical = 24;
            itP.OptionGroup = "";
            this.ItemTemplate = itP;
			this.LayoutOrientation = eOrientation.Vertical;
			this.ResizeItemsToFit = true;
			this.AutoScroll = true;
			this.ItemSpacing = 0;
		}
	}

	[ToolboxItem(false)]
	public class AdvComboBox : ComboBoxEx
	{
		public AdvComboBox()
			: base()
		{
		}

		/// <summary>
		/// Draws over the right edge after the base paint, so the custom button sits on top.
		/// Example: scroll bar width 17 gives iWidth 34; for a 200x23 control the button rectangle
		/// starts at x 166, and the red triangle points are (194,7), (169,7) and (181,15), pointing
		/// downward.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int iWidth = System.Windows.Forms.SystemInformation.VerticalScrollBarWidth * 2;
			Color c1 = System.Drawing.SystemColors.ControlLightLight;
			Color c2 = System.Drawing.SystemColors.ControlDark;
			Rectangle rcButton = new Rectangle(this.Width - iWidth, 0, iWidth, this.Height);
			LinearGradientBrush brBack = new LinearGradientBrush(rcButton, c1, c2, LinearGradientMode.Vertical);
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			e.Graphics.FillRectangle(brBack, rcButton);
			brBack.Dispose();
			Pen p = new Pen(SystemColors.ButtonShadow, 2);
			// The 2-pixel pen is centred on the outline, so shrinking width and height by 2 keeps
			// the border inside the button rectangle.
			e.Graphics.DrawRectangle(p, rcButton.X, rcButton.Y, rcButton.Width - 2, rcButton.Height - 2);
			p.Dispose();

			SolidBrush brArrow = new SolidBrush(System.Drawing.Color.Red);
			Point[] pt = new Point[3];
			pt[0] = new Point(this.Width - (int)(rcButton.Width * 0.125) - 2, (int)(rcButton.Height * 0.333));
			pt[1] = new Point(this.Width - (int)(rcButton.Width * 0.875) - 2, (int)(rcButton.Height * 0.333));
			pt[2] = new Point(this.Width - (int)(rcButton.Width * 0.5) - 2, (int)(rcButton.Height * 0.666));
			e.Graphics.FillPolygon(brArrow, pt);
			brArrow.Dispose();
		}
	}

	public class AdvanceDropDownBox : TextBoxDropDown
	{
		#region Construct
		protected Boolean m_LargeFont = false;		
		protected EditInputStyle m_Style = EditInputStyle.Default;
		/// <summary>
		/// When true, Return moves focus to the next control instead of reaching the text.
		/// </summary>
		protected Boolean m_bReturnNextControl = false;

		public AdvanceDropDownBox()
			: base()
		{
			// AcceptsReturn and AcceptsTab let these keys reach the TextBox handlers wired below.
			this.TextBox.AcceptsReturn = true;
			this.TextBox.AcceptsTab = true;
			this.TextBox.GotFocus += new EventHandler(TextBox_GotFocus);
			this.TextBox.LostFocus += new EventHandler(TextBox_LostFocus);
			this.TextBox.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
			this.TextBox.KeyDown += new KeyEventHandler(TextBox_KeyDown);
			this.TextBox.Click += new EventHandler(TextBox_Click);
		}
		#endregion

		#region Events
		/// <summary>
		/// Raised after the drop-down has been opened by a text click or by the button;
		/// AdvanceComboBox subscribes to position the list and scroll to the selection.
		/// </summary>
		protected event EventHandler_OnDropDownControl OnDropDownControl;

		[DllImport("user32")]
		static extern bool HideCaret(IntPtr hWnd);
		#endregion

		#region Props
		public Boolean LargeFont
		{
			get { return m_LargeFont; }
			// Style is reapplied only when the value actually changes.
			set { if (m_LargeFont != value) { m_LargeFont = value; SetCustomStyle(); } }
		}

		public Boolean ReturnGoToNextControl
		{
			get { return m_bReturnNextControl; }
			set { m_bReturnNextControl = value; }
		}

		public EditInputStyle CustomStyle
		{
			get { return m_Style; }
			set { if (m_Style != value) { m_Style = value; SetCustomStyle(); } }
		}

		/// <summary>
		/// Default restores white colours and, once a handle and parent exist, the parent's font;
		/// CustomBlack applies fixed colours, font, button image and focus highlight. LargeFont
		/// doubles the current size, e.g. 8.25 to 16.5; with no handle or parent in Default, the
		/// font is not reset first, so the doubling applies to whatever Font already is.
		/// </summary>
		public virtual void SetCustomStyle()
		{
			switch (m_Style)
			{
				case EditInputStyle.Default:
					{
						BackColor = Color.White;
						ForeColor = System.Drawing.SystemColors.WindowText;
						ButtonDropDown.Image = null;
						if ((this.IsHandleCreated) && (Parent != null))
							Font = Parent.Font;
						if (m_LargeFont == true)
							Font = new System.Drawing.Font(Font.Name, Font.Size * 2f);
						FocusHighlightEnabled = false;
						this.TextBox.BackColor = BackColor;
					}
					break;
				case EditInputStyle.CustomBlack:
					{
						BackColor = EditInputColor.BACKCOLOR_BLACK;
						ForeColor = EditInputColor.FORECOLOR_WHITE;
						Font = EditInputFont.FONT_8REGULAR;
						ButtonDropDown.Image = Properties.Resources.down32;
						if (m_LargeFont == true)
							Font = new System.Drawing.Font(Font.Name, Font.Size * 2f);

						FocusHighlightColor = EditInputColor.HIGHLIGHT_BACKGROUND;
						FocusHighlightEnabled = true;
					}
					break;
			}
		}
		#endregion

		#region Events

		/// <summary>
		/// Closing before showing makes every click reopen the drop-down, even if it is already
		/// open; focus then moves into the drop-down control.
		/// </summary>
		private void TextBox_Click(object sender, EventArgs e)
		{
			if (DropDownControl != null)
			{
				CloseDropDown();
				ShowDropDown();
				DropDownControl.Focus();
				if (OnDropDownControl != null) OnDropDownControl();
			}
		}

		/// <summary>
		/// Font is rebuilt from the current Font, so the bold on focus and regular on leave only
		/// happen while FocusHighlightEnabled, which only the CustomBlack style sets.
		/// </summary>
		private void TextBox_GotFocus(object sender, EventArgs e)
		{
			if (FocusHighlightEnabled)
			{
				Font = new Font(Font, System.Drawing.FontStyle.Bold);
			}
			// A read-only box hides its caret so it looks like a selector rather than an editable
			// field.
			if (ReadOnly)
				HideCaret(TextBox.Handle);
		}

		private void TextBox_LostFocus(object sender, EventArgs e)
		{
			if (FocusHighlightEnabled)
			{
				Font = new Font(Font, System.Drawing.FontStyle.Regular);
			}
		}
		private void TextBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Down always moves on; Return moves on only when ReturnGoToNextControl is set. The
			// Tab is sent as a keystroke, so focus follows the form's tab order; other keys go to
			// this control's own OnKeyDown.
			if ((e.KeyCode == Keys.Return && m_bReturnNextControl == true) || e.KeyCode == Keys.Down)
				SendKeys.Send("{TAB}");
			else
				base.OnKeyDown(e);
		}
		private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// KeyDown has already sent the Tab; the Return character is dropped, so AcceptsReturn
			// does not let it reach the text.
			if (e.KeyChar == '\r')
			{
				if (m_bReturnNextControl == true)
				{
					e.Handled = true;
					return;
				}
			}

			base.OnKeyPress(e);
        }

        /// <summary>
        /// After the base opens the list, it is resized to the control width minus 6 (200 gives
        /// 194) before focus moves into it and OnDropDownControl is raised.
        /// </summary>
        protected override void OnButtonDropDownClick(System.ComponentModel.CancelEventArgs e)
        {
            base.OnButtonDropDownClick(e);
            TextBox.Focus();
            if (DropDownControl != null)
            {
                DropDownControl.Size = new Size(this.Width - 6, DropDownControl.Height);
                DropDownControl.Focus();
                if (OnDropDownControl != null) OnDropDownControl();
            }
        }
        #endregion
    }

	public class AdvanceComboBox : AdvanceDropDownBox
	{
		/// <summary>
		/// The list panel becomes the drop-down. Its template gets an option group so checked
		/// buttons belong to one group, and square corners; ItemClick updates the selection.
		/// </summary>
		public AdvanceComboBox()
			: base()
		{
			m_ItemIndex = -1;
			m_items = new AdvanceListButtonBox();
			(m_items.ItemTemplate as ButtonItem).OptionGroup = "abcdef";
			(m_items.ItemTemplate as ButtonItem).Shape = new RoundRectangleShapeDescriptor(0);
			m_items.Items.Clear();
			m_items.AutoScroll = true;
			m_items.ItemClick += new EventHandler(m_items_ItemClick);
			DropDownControl = m_items;
			OnDropDownControl += new EventHandler_OnDropDownControl(AdvanceComboBox_OnDropDownControl);
			this.Size = new System.Drawing.Size(0, 23);
		}
		protected AdvanceListButtonBox m_items;
		/// <summary>
		/// -1 means nothing selected; it is recomputed whenever Text is set.
		/// </summary>
		protected int m_ItemIndex;

		#region Events
		void AdvanceComboBox_OnDropDownControl()
		{
			// The list is placed directly under the control, using this control's Location, i.e.
			// the parent's coordinates.
			m_items.Location = new Point(Location.X, Location.Y + this.Size.Height);
			if (m_items.SelectedItems.Count > 0)
			{
				m_items.EnsureVisible(m_items.SelectedItems[0]);
				m_items.Focus();
			}
		}

		/// <summary>
		/// Finds the clicked item's position by reference comparison, then closes the drop-down;
		/// nothing happens if no item is selected.
		/// </summary>
		void m_items_ItemClick(object sender, EventArgs e)
		{
			if ((m_items.SelectedItems.Count > 0))
			{
				m_ItemIndex = -1;
				for (int iLoop = 0; iLoop < m_items.Items.Count; iLoop++)
				{
					if (m_items.SelectedItems[0] == m_items.Items[iLoop])
					{
						m_ItemIndex = iLoop;
						// Assigning Text goes through the override below, which searches again by
						// text. With duplicate texts the index therefore ends on the first item
						// with that text, not on the clicked one.
						this.Text = m_items.Items[iLoop].Text;
						break;
					}
				}

				CloseDropDown();
			}
		}
		#endregion


		#region Props
		public override void SetCustomStyle()
		{
			base.SetCustomStyle();
			// Copies the Style read through PopupItemControl to the list panel so the drop-down
			// matches the box.
			m_items.Style = ((PopupItemControl)this).Style;
		}

		public void AddItem(String text)
		{
			BaseItem itm = m_items.AddItem(text);
			// The layout is recalculated first so the new last item has bounds before
			// EnsureVisible scrolls to it; the selection is not changed.
			m_items.RecalcLayout();
			m_items.EnsureVisible(m_items.Items[m_items.Items.Count - 1]);
		}

		public void ClearItem()
		{
			// Only the buttons are removed; m_ItemIndex and Text keep their previous values.
			m_items.Items.Clear();
		}

		public Boolean DropDownAutoHeight
		{
			get { return m_items.AutoSize; }
			set { m_items.AutoSize = value; }
		}

		public SubItemsCollection Items
		{
			get { return m_items.Items; }
		}

		public int Count
		{
			get { return m_items.Items.Count; }
		}

		public int ItemIndex
		{
			get
			{
				return m_ItemIndex;
			}
			// An in-range index checks that button and sets Text, which re-derives the index by
			// text. Example: with three items, 5 gives -1 and empty text.
			set
			{
				if ((value >= 0) && (value < m_items.Items.Count))
				{
					m_ItemIndex = value;
					(m_items.Items[value] as ButtonItem).Checked = true;
					this.Text = (m_items.Items[value] as ButtonItem).Text;
				}
				else
				{
					m_ItemIndex = -1;
					this.Text = "";
				}
			}
		}

		public override string Text
		{
			get
			{
				return base.Text;
			}
			// Only text equal, case-sensitively, to an item's text is accepted. Any other value,
			// such as "x" with no matching item, leaves Text empty and the index at -1.
			set
			{
				m_ItemIndex = -1;
				base.Text = "";
				for (int iLoop = 0; iLoop < m_items.Items.Count; iLoop++)
				{
					if (m_items.Items[iLoop].Text == value)
					{
						m_ItemIndex = iLoop;
						(m_items.Items[iLoop] as ButtonItem).Checked = true;
						base.Text = (m_items.Items[iLoop] as ButtonItem).Text;
						break;
					}
				}
			}
		}
		#endregion
	}

	[ToolboxItem(true)]
	public class AdvanceComboBoxDialog : EditInput
	{
		#region Events
		/// <summary>
		/// Raised after a dialog pick confirmed with OK and on every ItemIndex assignment, even
		/// when the index is unchanged or invalid.
		/// </summary>
		public event EventHandler_OnSelectedIndexChanged SelectedIndexChanged;
		#endregion
		#region Construct
		public AdvanceComboBoxDialog()
			: base()
		{
			m_DialogTitle = null;
			m_lstValue = new System.Collections.ArrayList();
			m_lstText = new System.Collections.ArrayList();
			m_ItemIndex = -1;
			this.SelectedIndexChanged = null;

			ButtonCustom.Visible = true;
			ButtonCustom.Image = Properties.Resources.ppp16;
			ButtonCustomClick += new EventHandler(AdvanceComboBoxDialog_ButtonCustomClick);
		}

		public virtual void AdvanceComboBoxDialog_ButtonCustomClick(object sender, EventArgs e)
		{
			// When no values were added, the values become a copy of the texts so the dialog
			// always gets two lists of equal length.
			if (m_lstValue.Count <= 0) m_lstValue = m_lstText.Clone() as System.Collections.ArrayList;
			FormComboDialog frm = new FormComboDialog(m_lstText, m_lstValue, Text, m_ItemIndex);
			if (m_DialogTitle != null)
			{
				// One trailing colon is dropped from the label text: "Name:" gives "Name". Because
				// IndexOf finds the first colon, "a:b:" is passed through unchanged.
				if (m_DialogTitle.Text.Length > 0 && m_DialogTitle.Text.IndexOf(":") == (m_DialogTitle.Text.Length - 1))
					frm.TitleText = m_DialogTitle.Text.Substring(0, m_DialogTitle.Text.Length - 1);
				else
					frm.TitleText = m_DialogTitle.Text;
			}
			if (frm.ShowDialog() == DialogResult.OK)
			{
				m_ItemIndex = frm.SelectedIndex;
				// Text receives the selected value, not the display text, so items added as
				// text/value pairs show their value after a dialog pick.
				Text = frm.SelectedValue;
				SelectionLength = 0;
				if (SelectedIndexChanged != null)
					SelectedIndexChanged();
			}
			// The form is closed and disposed whatever the dialog result.
			frm.Close();
			frm.Dispose();
		}

		protected override void OnEnter(EventArgs e)
		{
			if (ReadOnly)
			{
				HideSelection = ReadOnly;
				// Entering by keyboard, with no mouse button held, opens the dialog at once; mouse
				// entries are handled by OnMouseDown instead, so the dialog opens once.
				if (Control.MouseButtons == MouseButtons.None)
					AdvanceComboBoxDialog_ButtonCustomClick(this.ButtonCustom, EventArgs.Empty);
			}
			else
				base.OnEnter(e);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			this.FocusHighlightEnabled = this.ReadOnly;
			if (ReadOnly)
			{
				// The cast requires the global renderer to be an Office2007Renderer; the highlight
				// uses the start colour of the checked background of the first button colour
				// entry.
				this.FocusHighlightColor = ((Office2007Renderer)GlobalManager.Renderer).ColorTable.ButtonItemColors[0].Checked.Background.Start;
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (ReadOnly)
			{
				HideSelection = ReadOnly;
				AdvanceComboBoxDialog_ButtonCustomClick(this.ButtonCustom, EventArgs.Empty);
			}
			else
				base.OnMouseDown(e);
		}
		#endregion

		#region Private Prop
		private LabelX m_DialogTitle = null;
		private System.Collections.ArrayList m_lstText;
		/// <summary>
		/// Kept index-aligned with m_lstText by every AddItem overload; m_ItemIndex indexes both.
		/// </summary>
		private System.Collections.ArrayList m_lstValue;
		private int m_ItemIndex;
		#endregion

		#region Method
		public void ClearItem()
		{
			m_lstText.Clear();
			m_lstValue.Clear();
		}
		public void AddItem(String text)
		{
			// Value equals text for items added this way.
			int i = m_lstText.Add(text);
			m_lstValue.Add(text);
		}
		public void AddItem(String text, String value)
		{
			int i = m_lstText.Add(text);
			i = m_lstValue.Add(value);
		}
		public void AddItem(System.Collections.ArrayList text)
		{
			for (int iLoop = 0; iLoop < text.Count; iLoop++)
			{
				int i = m_lstText.Add(text[iLoop]);
				i = m_lstValue.Add(text[iLoop]);
			}
		}
		public void AddItem(String[] text)
		{
			for (int i = 0; i < text.Length; i++)
			{
				m_lstText.Add(text[i]);
				m_lstValue.Add(text[i]);
			}
		}
		#endregion

		#region Property

		public LabelX DialogTitle
		{
			get { return m_DialogTitle; }
			set { m_DialogTitle = value; }
		}
		public System.Collections.ArrayList Items
		{
			get { return m_lstText; }
		}
		public int ItemIndex
		{
			get
			{
				return m_ItemIndex;
			}
			set
			{
				// Unlike a dialog pick, this sets Text to the display text. Out-of-range indices
				// clear Text and set -1.
				if ((value >= 0) && (value < m_lstText.Count))
				{
					m_ItemIndex = value;
					this.Text = (String)m_lstText[value];
				}
				else
				{
					m_ItemIndex = -1;
					this.Text = "";
				}
				if (SelectedIndexChanged != null)
					SelectedIndexChanged();

			}
		}
		#endregion
	}

    /// <summary>
    /// Presets a switch with On/Off captions and a 75x25 size.
    /// </summary>
    public class OnOffButton : DevComponents.DotNetBar.Controls.SwitchButton
    {
        public OnOffButton()
            : base()
        {
            this.OnText = "On";
            this.OffText = "Off";
            this.Size = new System.Drawing.Size(75, 25);
        }
    }
}
