/*
 * Backs an edit box for choosing a metro tile color. The item list holds the names of
 * eMetroTileColor, the choice is stored as an index into that list, and the box's background is
 * painted with the matching color. Clicking the custom button, clicking a read-only box, or
 * entering it by keyboard opens FormMetroTileColorComboDialog with the current name and index.
 * Confirming with OK stores the returned index and raises SelectedIndexChanged. Value turns the
 * index into the enum and GetColor maps it to a scheme color, so index changes are followed by a
 * BackColor refresh.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using VectorDraw.Serialize;

namespace MIRITIA.Components
{
	[ToolboxItem(true)]
	public class MetroTileColorComboBoxDialog : EditInput
	{
		LabelX m_DialogTitle;
		/// <summary>
		/// Names of the eMetroTileColor members in the order Enum.GetNames returns them; positions
		/// in this list are the indexes kept in m_ItemIndex.
		/// </summary>
		ArrayList m_lstValue = new ArrayList();
		/// <summary>
		/// -1 means nothing is selected, and Value then reports eMetroTileColor.Default.
		/// </summary>
		int m_ItemIndex = -1;
		EventHandler_OnSelectedIndexChanged OnSelectedIndexChanged;
		
		public MetroTileColorComboBoxDialog()
		{
			m_DialogTitle = null;
			
			m_lstValue.AddRange(Enum.GetNames(typeof(eMetroTileColor)));
			
			m_ItemIndex = -1;
			
			OnSelectedIndexChanged = null;
			
			this.ForeColor = Color.White;
			
			this.ButtonCustom.Visible = true;
			
			this.ButtonCustom.Image = MIRITIA.Components.Properties.Resources.ppp16;
			
			this.ButtonCustomClick += new EventHandler(AdvanceComboBoxDialog_ButtonCustomClick);
		}
		
		#region delegate events

		/// <summary>
		/// Raised when the selected color changes.
		/// </summary>
		public event EventHandler_OnSelectedIndexChanged SelectedIndexChanged
		{
			add
			{
				OnSelectedIndexChanged += value;
			}
			remove
			{
				OnSelectedIndexChanged -= value;
			}
		}
		#endregion

		#region call class functions
		/// <summary>
		/// Opens the color selection dialog.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public virtual void AdvanceComboBoxDialog_ButtonCustomClick(object sender, System.EventArgs e)
		{
			// The current name is read only when an index is set; with -1 an empty string is
			// passed instead of indexing the list.
			FormMetroTileColorComboDialog SelectedItemDialog = new FormMetroTileColorComboDialog(m_lstValue, m_lstValue, m_ItemIndex >= 0 ? (string)m_lstValue[m_ItemIndex] : "", m_ItemIndex);
			
			if(m_DialogTitle != null)
			{
				// Drops a trailing colon copied from a field label, so "Color:" becomes "Color".
				// IndexOf finds the first colon, so "A:B:" is kept as it is.
				if(m_DialogTitle.Text.Length > 0 && m_DialogTitle.Text.IndexOf(":") == m_DialogTitle.Text.Length - 1)
				{
					SelectedItemDialog.TitleText = m_DialogTitle.Text.Substring(0, m_DialogTitle.Text.Length-1);
				}
				else
				{
					SelectedItemDialog.TitleText = m_DialogTitle.Text;
				}
			}
			if(SelectedItemDialog.ShowDialog() == DialogResult.OK)
			{
				// The event fires on OK even when the same index is picked again; Cancel keeps the
				// old index and raises nothing.
				m_ItemIndex = SelectedItemDialog.SelectedIndex;
				if(OnSelectedIndexChanged != null)
				{
					OnSelectedIndexChanged();
				}
			}
			
			SelectedItemDialog.Close();
			SelectedItemDialog.Dispose();
			SelectionLength = 0;
			
			// Recolors from the current index after both OK and Cancel.
			BackColor = GetColor(Value);
			ForeColor = Color.White;
			Border.BorderLeftWidth = 1;
			Border.BorderLeftWidth = 0;
			BackColor = GetColor(Value);
		}
		
		/// <summary>
		/// Any member without its own case, Default included, falls to the default branch.
		/// </summary>
		public static Color GetColor(eMetroTileColor value)
		{
			switch(value)
			{
				default:
					return ColorScheme.GetColor(2380661);

				case eMetroTileColor.Green:
					return ColorScheme.GetColor(5549838);
					
				case eMetroTileColor.Orange:
					return ColorScheme.GetColor(14648064);
					
				case eMetroTileColor.Plum:
					return ColorScheme.GetColor(7755156);
					
				case eMetroTileColor.Blue:
					return ColorScheme.GetColor(5007016);
					
				case eMetroTileColor.Teal:
					return ColorScheme.GetColor(4565390);
					
				case eMetroTileColor.Coffee:
					return ColorScheme.GetColor(7556137);

				case eMetroTileColor.RedOrange:
					return ColorScheme.GetColor(15097376);
					
				case eMetroTileColor.Magenta:
					return ColorScheme.GetColor(7536710);
					
				case eMetroTileColor.Olive:
					return ColorScheme.GetColor(12565265);

				case eMetroTileColor.Gray:
					return ColorScheme.GetColor(7895136);

				case eMetroTileColor.Maroon:
					return ColorScheme.GetColor(3151896);

				case eMetroTileColor.MaroonWhite:
					return ColorScheme.GetColor(6303792);

				case eMetroTileColor.Yellow:
					return ColorScheme.GetColor(15906565);

				case eMetroTileColor.Blueish:
					return ColorScheme.GetColor(222604);

				case eMetroTileColor.Navy:
					return ColorScheme.GetColor(213113);

				case eMetroTileColor.Gold:
					return ColorScheme.GetColor(16763400);

				case eMetroTileColor.Silver:
					return ColorScheme.GetColor(8093566);

				case eMetroTileColor.DarkGreen:
					return ColorScheme.GetColor(1545035);

				case eMetroTileColor.RedViolet:
					return ColorScheme.GetColor(9851221);

				case eMetroTileColor.DarkPlum:
					return ColorScheme.GetColor(4208460);

				case eMetroTileColor.Azure:
					return ColorScheme.GetColor(43996);
			}
		}
		
		#endregion

		#region overrides
		/// <summary>
		/// Set style
		/// </summary>
		protected override void SetStyle()
		{
			// Keeps white text whatever style the base class would apply.
			ForeColor = Color.White;
		} 

		protected override void OnEnter(System.EventArgs e)
		{
			if(ReadOnly == true)
			{
				HideSelection = ReadOnly;
				// Only entry without a pressed mouse button opens the dialog here; a click is
				// handled by OnMouseDown, so the dialog is not shown twice.
				if (Control.MouseButtons == MouseButtons.None)
					AdvanceComboBoxDialog_ButtonCustomClick(ButtonCustom, System.EventArgs.Empty);
			}
			else
				base.OnEnter(e);
		}

		protected override void OnGotFocus(System.EventArgs e)
		{
			base.OnGotFocus(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if(ReadOnly == true)
			{
				HideSelection = ReadOnly;
				AdvanceComboBoxDialog_ButtonCustomClick(ButtonCustom, System.EventArgs.Empty);
			}
			else
				base.OnMouseDown(e);
		}
		#endregion
       
		#region properties
		public LabelX DialogTitle
		{
			get
			{
				return m_DialogTitle;
			}
			set
			{
				m_DialogTitle = value;
			}
		}

		public ArrayList Items
		{
			get
			{
				return m_lstValue;
			}
		}
		
		public int ItemIndex
		{
			get
			{
				return m_ItemIndex;
			}
			set
			{
				// Out-of-range values such as -5 or Items.Count clear the selection and the text
				// instead of throwing. The background and the event are refreshed in both
				// branches.
				if(value < 0 || value >= m_lstValue.Count)
				{
					m_ItemIndex = -1;
					Text = "";
				}
				else
				{
					m_ItemIndex = value;
				}
				
				BackColor = GetColor(Value);
				if(OnSelectedIndexChanged != null)
				{
					OnSelectedIndexChanged();
				}
			}
		}
		
		public eMetroTileColor Value
		{
			get
			{
				// The cast treats the list position as the enum's underlying value.
				if(m_ItemIndex < 0)
					return eMetroTileColor.Default;
				else
					return (eMetroTileColor)m_ItemIndex;
			}
		}
		#endregion
	}
}
