/*
 * Extends the SuperGrid control with fixed settings for the primary grid panel, a shared visual
 * style and a context menu bar holding three popup menus: one for selected rows, one for a
 * selection inside a single column and one for a selection spanning several columns. The
 * constructor applies the grid settings, hooks the grid's selection, row, cell, rendering and
 * mouse events, creates a disabled popup timer and builds the menus before adding them to the menu
 * bar. InitializeStyle takes selection colours from the global renderer's colour table and the
 * Metro base colour. Two private checks read the current cell and column selection to tell which
 * cell popup fits, and one of them may widen a column selection into a cell selection while
 * SelectionChanged is detached.
 */
#region GridBase
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using DevComponents.Editors;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MIRITIA.Components {
	public partial class GridBase: SuperGridControl {
		private Timer m_TimerPopup;
		/// <summary>
		/// Command codes are grouped by range: 1 to 6 act on rows, the 100s on cells in general,
		/// the 200s on text cells, the 300s on numeric cells, 400 on check cells and 500 on combo
		/// cells.
		/// </summary>
		private const int CMD_ROW_CUT = 1;
		private const int CMD_ROW_COPY = 2;
		private const int CMD_ROW_PASTE = 3;
		private const int CMD_ROW_INSERT = 4;
		private const int CMD_ROW_DELETE = 5;
		private const int CMD_ROW_APPEND = 6;
		private const int CMD_CELL_COPY = 100;
		private const int CMD_CELL_ERASE = 101;
		private const int CMD_CELL_TEXT_REPLACE = 200;
		private const int CMD_CELL_TEXT_ADDFIRST = 201;
		private const int CMD_CELL_TEXT_ADDLAST = 202;
		private const int CMD_CELL_NUMBER_REPLACE = 300;
		private const int CMD_CELL_NUMBER_ADDVALUE = 301;
		private const int CMD_CELL_NUMBER_MOLVALUE = 302;
		private const int CMD_CELL_NUMBER_DIVVALUE = 303;
		private const int CMD_CELL_CHECK_REPLACE = 400;
		private const int CMD_CELL_COMBO_REPLACE = 500;
		private ContextMenuBar m_ContextMenuBar;
		private ButtonItem m_PopupMenu_RowSelected;
		private ButtonItem m_PopupMenu_CellSelected;
		private ButtonItem m_PopupMenu_MultiCellSelected;
		/// <summary>
		/// Editors for the cell commands; the constructor sets every one of them to null, so each
		/// is still null when the constructor returns.
		/// </summary>
		private TextBoxX edtReplaceText;
		private TextBoxX edtFirstText;
		private TextBoxX edtLastText;
		private DevComponents.Editors.IntegerInput edtReplaceValueInt;
		private DevComponents.Editors.IntegerInput edtAddValueInt;
		private DevComponents.Editors.IntegerInput edtMolValueInt;
		private DevComponents.Editors.IntegerInput edtDivValueInt;
		private DevComponents.Editors.DoubleInput edtReplaceValueDouble;
		private DevComponents.Editors.DoubleInput edtAddValueDouble;
		private DevComponents.Editors.DoubleInput edtMolValueDouble;
		private DevComponents.Editors.DoubleInput edtDivValueDouble;
		private CheckBoxX chbReplace;
		private ComboBoxEx cbReplace;
		private Point m_pMouseCell;
		private bool bPopupMenu_CellSelected;
		private bool bPopupMenu_MultiCellSelected;
		private bool bRemoveSelection;
		private bool m_InsertRowAsButton;
		private bool m_ShowPopup;
		private Object m_DataSource;
		private GridRow m_ActiveRow;
		private Int32 m_PopupSuspended;
		private Navigator m_Navigator;

		public event EventHandler_OnCopyToClipboard CopyToClipboard;
		public event EventHandler_OnPasteFromClipboard PasteFromClipboard;
		public event EventHandler_OnClipEditPlayButtonClick ClipEditPlayButtonClick;
		public event EventHandler_OnClipEditStopButtonClick ClipEditStopButtonClick;
		public event EventHandler_OnInsertRowButtonClick InsertRowButtonClick;
		public event EventHandler_OnBeginEditFromPopupCommand BeginEditFromPopupCommand;
		public event EventHandler_OnEndEditFromPopupCommand EndEditFromPopupCommand;
		public event EventHandler_OnClickImageColumn ClickImageColumn;

		public GridBase() {
			// All grid settings and every event subscription happen only in this branch, while the
			// window handle is not yet created; the other branch only turns on the insert row.
			if (!IsHandleCreated) {
				this.PrimaryGrid.ActiveRowIndicatorStyle = ActiveRowIndicatorStyle.Both;
				this.PrimaryGrid.AllowRowDelete = true;
				this.PrimaryGrid.AllowRowInsert = true;
				this.PrimaryGrid.AllowSelection = true;
				this.PrimaryGrid.AutoGenerateColumns = false;
				this.PrimaryGrid.EnterKeySelectsNextRow = false;
				this.PrimaryGrid.ShowRowGridIndex = true;
				this.PrimaryGrid.UseAlternateRowStyle = true;
				this.PrimaryGrid.AutoSelectNewBoundRows = false;
				// With an offset of 1 the row header index counts from 1, so the first row shows 1
				// instead of 0.
				this.PrimaryGrid.RowHeaderIndexOffset = 1;
				this.PrimaryGrid.InitialActiveRow = RelativeRow.FirstRow;
				this.PrimaryGrid.AutoHideDeletedRows = true;
				this.PrimaryGrid.DefaultRowHeight = 25;
				this.PrimaryGrid.ColumnAutoSizeMode = ColumnAutoSizeMode.AllCells;
				this.PrimaryGrid.InsertRowImage = TalmeRia.Properties.Resources.plus;
				this.PrimaryGrid.ShowRowDirtyMarker = false;
				this.PrimaryGrid.TopLeftHeaderSelectBehavior = TopLeftHeaderSelectBehavior.WholeGrid;
				this.InitializeStyle();
				// CheckPopupSelectCell detaches and reattaches this handler around its own
				// selection change, so it has to be subscribed here exactly once for that pairing
				// to balance.
				this.SelectionChanged += Grid_SelectionChanged;
				this.RowActivated += Grid_RowActivated;
				this.PostRenderColumnHeader += GridBase_PostRenderColumnHeader;
				this.ColumnHeaderClick += GridBase_ColumnHeaderClick;
				this.DataBindingComplete += GridBase_DataBindingComplete;
				this.CellClick += GridBase_CellClick;
				this.GetCellFormattedValue += GridBase_GetCellFormattedValue;
				this.RowDeleted += GridBase_RowDeleted;
				this.RowAdded += GridBase_RowAdded;
				this.CellValidated += GridBase_CellValidated;
				this.PostRenderRow += GridBase_PostRenderRow;
				this.PreRenderRow += GridBase_PreRenderRow;
				this.RowClick += GridBase_RowClick;
				this.MouseDown += new MouseEventHandler(GridBase_MouseDown);
			} else {
				this.PrimaryGrid.ShowInsertRow = true;
			}
			// Set on both branches: clicking a column header selects the column, and
			// CheckPopupSelectCell can later turn that column selection into a selection of the
			// column's cells.
			this.PrimaryGrid.ColumnHeaderClickBehavior = ColumnHeaderClickBehavior.Select;
			m_ShowPopup = true;
			bRemoveSelection = false;
			m_InsertRowAsButton = false;
			m_DataSource = null;
			m_ActiveRow = null;
			m_TimerPopup = new Timer();
			m_TimerPopup.Enabled = false;
			// The interval reuses the value of CMD_CELL_COMBO_REPLACE, 500 ms, so renumbering that
			// command also changes the timer delay.
			m_TimerPopup.Interval = CMD_CELL_COMBO_REPLACE;
			m_TimerPopup.Tick += m_TimerPopup_Tick;
			edtReplaceText = null;
			edtFirstText = null;
			edtLastText= null;
			edtReplaceValueInt = null;
			edtAddValueInt = null;
			edtMolValueInt = null;
			edtDivValueInt = null;
			edtReplaceValueDouble = null;
			edtAddValueDouble = null;
			edtMolValueDouble = null;
			edtDivValueDouble = null;
			chbReplace = null;
			cbReplace = null;

			// Ajustar Menú de Comandos
			m_PopupMenu_RowSelected = new ButtonItem(Resources.GridBase.popup_menu_01, "");
			// The row menu's items are loaded right after it is created; the single-cell menu gets
			// only open and close handlers here, while the multi-cell menu gets both handlers and
			// a load call.
			this.LoadPopupMenu_RowsSelected();
			m_PopupMenu_CellSelected = new ButtonItem(Resources.GridBase.popup_menu_02, "");
			m_PopupMenu_CellSelected.PopupOpen += m_PopupMenu_CellSelected_PopupOpen;
			m_PopupMenu_CellSelected.PopupClose += m_PopupMenu_CellSelected_PopupClose;
			m_PopupMenu_MultiCellSelected = new ButtonItem(Resources.GridBase.popup_menu_22, "");
			m_PopupMenu_MultiCellSelected.PopupOpen += m_PopupMenu_MultiCellSelected_PopupOpen;
			m_PopupMenu_MultiCellSelected.PopupClose += m_PopupMenu_MultiCellSelected_PopupClose;
			this.LoadPopupMenu_MultiCellsSelected();
			// All three menus go onto one context menu bar whose parent is this grid, added in the
			// order rows, single cell, multiple cells.
			m_ContextMenuBar = new ContextMenuBar();
			m_ContextMenuBar.Stretch = true;
			m_ContextMenuBar.Parent = this;
			m_ContextMenuBar.Style = eDotNetBarStyle.Metro;
			Int32 nPosicion = m_ContextMenuBar.Items.Add(m_PopupMenu_RowSelected);
			nPosicion = m_ContextMenuBar.Items.Add(m_PopupMenu_CellSelected);
			nPosicion = m_ContextMenuBar.Items.Add(m_PopupMenu_MultiCellSelected);
			bPopupMenu_CellSelected = false;
			bPopupMenu_MultiCellSelected = false;
			m_pMouseCell = new Point();
		}

		/// <summary>
		/// Copies selection colours from the global renderer and the Metro base colour into the
		/// default visual styles. GlobalManager.Renderer is cast directly to Office2007Renderer, so
		/// a renderer of another type makes the cast throw InvalidCastException; if the colour
		/// table is null or holds no button colours, the selected-cell colours keep their defaults
		/// and the rest of the styling still applies.
		/// </summary>
		public void InitializeStyle() {
			this.PrimaryGrid.DefaultVisualStyles.GridPanelStyle.VerticalLineColor = Color.LightGray;
			if (((DevComponents.DotNetBar.Rendering.Office2007Renderer)DevComponents.DotNetBar.Rendering.GlobalManager.Renderer).ColorTable != null) {
				// Only the first button colour entry is read, and only its Checked state: its
				// background start colour and its text colour.
				if (((DevComponents.DotNetBar.Rendering.Office2007Renderer)DevComponents.DotNetBar.Rendering.GlobalManager.Renderer).ColorTable.ButtonItemColors.Count > 0) {
					this.PrimaryGrid.DefaultVisualStyles.CellStyles.Selected.Background.Color1 = ((DevComponents.DotNetBar.Rendering.Office2007Renderer)DevComponents.DotNetBar.Rendering.GlobalManager.Renderer).ColorTable.ButtonItemColors[0].Checked.Background.Start;
					this.PrimaryGrid.DefaultVisualStyles.CellStyles.Selected.TextColor = ((DevComponents.DotNetBar.Rendering.Office2007Renderer)DevComponents.DotNetBar.Rendering.GlobalManager.Renderer).ColorTable.ButtonItemColors[0].Checked.Text;
					this.PrimaryGrid.DefaultVisualStyles.CellStyles.ReadOnlySelected.Background.Color1 = ((DevComponents.DotNetBar.Rendering.Office2007Renderer)DevComponents.DotNetBar.Rendering.GlobalManager.Renderer).ColorTable.ButtonItemColors[0].Checked.Background.Start;
					this.PrimaryGrid.DefaultVisualStyles.CellStyles.ReadOnlySelected.TextColor = ((DevComponents.DotNetBar.Rendering.Office2007Renderer)DevComponents.DotNetBar.Rendering.GlobalManager.Renderer).ColorTable.ButtonItemColors[0].Checked.Text;
					this.PrimaryGrid.DefaultVisualStyles.RowStyles.Default.RowHeaderStyle.ActiveRowBackground.Color1 = ((DevComponents.DotNetBar.Rendering.Office2007Renderer)DevComponents.DotNetBar.Rendering.GlobalManager.Renderer).ColorTable.ButtonItemColors[0].Checked.Background.Start;
				}
			}
			this.PrimaryGrid.DefaultVisualStyles.CellStyles.Default.Background.Color1 = Color.White;
			this.PrimaryGrid.DefaultVisualStyles.CellStyles.SelectedMouseOver.Background.Color1 = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor;
			this.PrimaryGrid.DefaultVisualStyles.CellStyles.SelectedMouseOver.TextColor = Color.White;
			this.PrimaryGrid.DefaultVisualStyles.CellStyles.ReadOnlySelectedMouseOver.Background.Color1 = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor;
			// Selected cells use a 9 point bold font in the font family of this control's own
			// font.
			this.PrimaryGrid.DefaultVisualStyles.CellStyles.Selected.Font = new Font(this.Font.FontFamily, 9, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.PrimaryGrid.DefaultVisualStyles.GridPanelStyle.Background.Color1 = Color.White;
			this.PrimaryGrid.DefaultVisualStyles.GridPanelStyle.TreeLineColor = Color.Silver;
			this.PrimaryGrid.DefaultVisualStyles.GridPanelStyle.SquareTreeButtonStyle.ExpandButton.Background.Color1 = Color.White;
			this.PrimaryGrid.DefaultVisualStyles.GridPanelStyle.SquareTreeButtonStyle.ExpandButton.BorderColor = Color.FromArgb(64, 64, 64);
			this.PrimaryGrid.DefaultVisualStyles.GridPanelStyle.SquareTreeButtonStyle.ExpandButton.LineColor = Color.FromArgb(64, 64, 64);
			this.PrimaryGrid.DefaultVisualStyles.GridPanelStyle.SquareTreeButtonStyle.CollapseButton.Background.Color1 = Color.White;
			this.PrimaryGrid.DefaultVisualStyles.GridPanelStyle.SquareTreeButtonStyle.CollapseButton.BorderColor = Color.FromArgb(64, 64, 64);
			this.PrimaryGrid.DefaultVisualStyles.GridPanelStyle.SquareTreeButtonStyle.CollapseButton.LineColor = Color.FromArgb(64, 64, 64);
			// Every column header row state, default, empty, mouse over, selected and selected
			// mouse over, gets the same Metro base colour with a gray border, so the indicator
			// looks the same in all of them.
			this.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.Default.IndicatorBackground.Color1 = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor;
			this.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.Default.IndicatorBorderColor = Color.Gray;
			this.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.Empty.IndicatorBackground.Color1 = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor;
			this.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.Empty.IndicatorBorderColor = Color.Gray;
			this.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.MouseOver.IndicatorBackground.Color1 = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor;
			this.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.MouseOver.IndicatorBorderColor = Color.Gray;
			this.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.Selected.IndicatorBorderColor = Color.Gray;
			this.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.Selected.IndicatorBackground.Color1 = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor;
			this.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.SelectedMouseOver.IndicatorBackground.Color1 = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor;
			this.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.SelectedMouseOver.IndicatorBorderColor = Color.Gray;
		}

		/// <summary>
		/// Decides whether the single-column cell popup applies: true when the grid has rows,
		/// either more than one cell or any column is selected, and every selected cell lies in the
		/// column of the first selected cell. For example, cells in columns 3, 3 and 3 give true,
		/// cells in columns 3 and 4 give false, and one selected cell with no selected column gives
		/// false.
		/// </summary>
		private Boolean CheckPopupSelectCell() {
			if (0 < this.PrimaryGrid.Rows.Count) {
				if ((1 < this.PrimaryGrid.SelectedCellCount) || (0 < this.PrimaryGrid.SelectedColumnCount)) {
					Boolean bSelection = true;
					if (0 < this.PrimaryGrid.SelectedColumnCount) {
						// When whole columns were selected but at most one cell is, each selected
						// column becomes a cell selection over all its rows; SetSelectedCells(0,
						// column, Rows.Count, 1, true) starts at row 0 and spans Rows.Count rows
						// by one column, so with 10 rows and column 2 it selects rows 0 to 9 of
						// column 2.
						if (this.PrimaryGrid.SelectedCellCount <= 1) {
							// Detached so Grid_SelectionChanged does not run for the selection
							// changes made in the loop; it is reattached right after.
							this.SelectionChanged -= Grid_SelectionChanged;
							SelectedElementCollection oCollectionColumn = this.PrimaryGrid.GetSelectedColumns();
							for (Int32 nX = 0; (nX < oCollectionColumn.Count); nX++) {
								this.PrimaryGrid.SetSelectedCells(0, ((GridColumn)oCollectionColumn[nX]).ColumnIndex, this.PrimaryGrid.Rows.Count, 1, true);
							}
							this.SelectionChanged += Grid_SelectionChanged;
						}
					}
					SelectedElementCollection oCollectionCells = this.PrimaryGrid.GetSelectedCells();
					// The first selected cell's column is the reference every other selected cell
					// is compared with, and the loop stops at the first cell in a different
					// column.
					Int32 nColumn = ((GridCell)oCollectionCells[0]).ColumnIndex;
					for (Int32 nIndex = 0; (nIndex < oCollectionCells.Count); nIndex++) {
						if (nColumn != ((GridCell)oCollectionCells[nIndex]).ColumnIndex) {
							bSelection = false;
							break;
						}
					}
					return (bSelection);
				}
			}
			return (false);
		}

		/// <summary>
		/// Counterpart check for the multi-cell popup: true only when the grid has rows, more than
		/// one cell is selected and at least two different columns appear among them. Selected
		/// columns are neither counted nor expanded here, so a selected column with at most one
		/// selected cell gives false. For example, cells in columns 1 and 2 give true, and three
		/// cells all in column 5 give false. When more than one cell is selected and the grid has
		/// rows, exactly one of the two checks returns true.
		/// </summary>
		private Boolean CheckPopupSelectMultiCell() {
			if (0 < this.PrimaryGrid.Rows.Count) {
				if (1 < this.PrimaryGrid.SelectedCellCount) {
					Boolean bSelection = false;
					SelectedElementCollection oCollectionCells = this.PrimaryGrid.GetSelectedCells();
					Int32 nColumn = ((GridCell)oCollectionCells[0]).ColumnIndex;
					for (Int32 nIndex = 0; (nIndex < oCollectionCells.Count); nIndex++) {
						if (nColumn != ((GridCell)oCollectionCells[nIndex]).ColumnIndex) {
							bSelection = true;
							break;
						}
					}
					return (bSelection);
				}
			}
			return (false);
		}
	}
}
#endregion
