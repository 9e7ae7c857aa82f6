/*
 * Handles the grid's events. Selection changes either start m_TimerPopup or refresh the navigator.
 * On each tick the timer shows one of three context menus (row, single cell or multi-cell) once
 * the mouse buttons and modifier keys are released. Row adds and deletes set bRemoveSelection, so
 * the next selection change or cell validation shrinks a selected active row to a single selected
 * cell. Other handlers highlight the active column's header, draw the insert row as a button,
 * format lat/lon and distance cells, and add configured columns to PrimaryGrid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Dynamic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using LorleTor;

namespace MIRITIA.Components
{
	public partial class GridBase : SuperGridControl
	{
		/// <summary>
		/// The menu is chosen in a fixed order. A partial row selection (at least one row selected,
		/// but not all) shows the row menu. Otherwise a single-cell selection shows the cell menu.
		/// Otherwise all rows selected, or a multi-cell selection, shows the multi-cell menu.
		/// </summary>
		private void m_TimerPopup_Tick(object sender, EventArgs e)
		{
			if (base.PrimaryGrid.SelectedRowCount > 0 && base.PrimaryGrid.SelectedRowCount < base.PrimaryGrid.Rows.Count)
			{
				// Returning here leaves the timer enabled, so the check runs again on the next
				// tick until the editor is clean and the mouse and keys are released.
				if (base.ActiveRow == null || ((GridRow)base.ActiveRow).EditorDirty || base.PrimaryGrid.SelectedRowCount <= 0 || Control.MouseButtons != MouseButtons.None || Control.ModifierKeys != Keys.None)
				{
					return;
				}
				m_TimerPopup.Enabled = false;
				// Items 0, 1 and 4 are hidden when the active row is the insert row, and enabled
				// only while at least one row is selected.
				m_PopupMenu_RowSelected.SubItems[0].Visible = !((GridRow)base.ActiveRow).IsInsertRow;
				m_PopupMenu_RowSelected.SubItems[1].Visible = !((GridRow)base.ActiveRow).IsInsertRow;
				m_PopupMenu_RowSelected.SubItems[4].Visible = !((GridRow)base.ActiveRow).IsInsertRow;
				m_PopupMenu_RowSelected.SubItems[0].Enabled = base.PrimaryGrid.SelectedRowCount > 0;
				m_PopupMenu_RowSelected.SubItems[1].Enabled = base.PrimaryGrid.SelectedRowCount > 0;
				m_PopupMenu_RowSelected.SubItems[4].Enabled = base.PrimaryGrid.SelectedRowCount > 0;
				m_PopupMenu_RowSelected.PopupOffset = new Point(8, 8);
				m_PopupMenu_RowSelected.Popup(Control.MousePosition);
				return;
			}
			// The cell menu is rebuilt for the column of the first selected cell before it pops up
			// at the mouse position.
			if (CheckPopupSelectCell() && Control.MouseButtons == MouseButtons.None && Control.ModifierKeys == Keys.None && !bPopupMenu_CellSelected)
			{
				m_TimerPopup.Enabled = false;
				SelectedElementCollection sel = base.PrimaryGrid.GetSelectedCells();
				if (sel.Count > 0)
				{
					int i = ((GridCell)sel[0]).ColumnIndex;
					LoadContextMenu_Cell(i);
					m_PopupMenu_CellSelected.PopupOffset = new Point(8, 8);
					m_PopupMenu_CellSelected.Popup(Control.MousePosition);
				}
				return;
			}
			// The insert row is not counted as data. For example, with ShowInsertRow and
			// Rows.Count of 1, dataRowCount is 0, so no menu appears, though the timer is still
			// stopped.
			if (base.PrimaryGrid.SelectedRowCount >= base.PrimaryGrid.Rows.Count || (CheckPopupSelectMultiCell() && Control.MouseButtons == MouseButtons.None && Control.ModifierKeys == Keys.None && !bPopupMenu_MultiCellSelected))
			{
				m_TimerPopup.Enabled = false;
				int dataRowCount = base.PrimaryGrid.Rows.Count;
				if (base.PrimaryGrid.ShowInsertRow)
				{
					dataRowCount--;
				}
				if (dataRowCount > 0)
				{
					m_PopupMenu_MultiCellSelected.PopupOffset = new Point(8, 8);
					m_PopupMenu_MultiCellSelected.Popup(Control.MousePosition);
				}
			}
		}

		private void GridBase_DataBindingComplete(object sender, GridDataBindingCompleteEventArgs e)
		{
			UpdateNavigator();
		}

		private void GridBase_ColumnHeaderClick(object sender, GridColumnHeaderClickEventArgs e)
		{
			// A Ctrl+click cycles the sort None → Ascending → Descending → None. e.Cancel stops
			// the header's default click handling.
			if (Control.ModifierKeys == Keys.Control)
			{
				e.Cancel = true;
				e.GridPanel.ClearSelectedColumns();
				switch (e.GridColumn.SortDirection)
				{
				case SortDirection.None:
					base.PrimaryGrid.SetSort(e.GridColumn, SortDirection.Ascending);
					break;
				case SortDirection.Ascending:
					base.PrimaryGrid.SetSort(e.GridColumn, SortDirection.Descending);
					break;
				case SortDirection.Descending:
				{
					base.PrimaryGrid.ClearSort();
					// After the sort is cleared, the same DataSource is assigned again, which
					// rebinds the rows.
					object o = base.PrimaryGrid.DataSource;
					base.PrimaryGrid.DataSource = o;
					break;
				}
				}
			}
		}

		private void Grid_RowActivated(object sender, GridRowActivatedEventArgs e)
		{
			if (base.ActiveRow != null && m_Navigator != null && base.ActiveRow is GridRow gridRow)
			{
				// If the insert row becomes active, activation moves to LastSelectableRow, so the
				// navigator is only updated for data rows.
				if (gridRow.IsInsertRow)
				{
					if (e.NewActiveRow.LastSelectableRow != null)
					{
						bool o = e.NewActiveRow.LastSelectableRow.SetActive();
					}
				}
				else
				{
					UpdateNavigator();
				}
			}
		}

		private void GridBase_PostRenderColumnHeader(object sender, GridPostRenderColumnHeaderEventArgs e)
		{
			// Acts only on PrimaryGrid headers, and only while the active cell lies in a data row
			// of that panel.
			if (e.GridPanel == base.PrimaryGrid && base.ActiveCell != null && e.GridColumn != null && base.ActiveCell.Parent is GridRow && base.ActiveCell.GridPanel == e.GridPanel)
			{
				if (base.ActiveCell.ColumnIndex == e.GridColumn.ColumnIndex)
				{
					// This cast requires GlobalManager.Renderer to be an Office2007Renderer. The
					// active column's header takes the Checked button background colour, and every
					// other header has its colours cleared.
					e.GridColumn.HeaderStyles.Default.Background.Color1 = ((Office2007Renderer)GlobalManager.Renderer).ColorTable.ButtonItemColors[0].Checked.Background.Start;
				}
				else
				{
					e.GridColumn.HeaderStyles.Default.Background.Color1 = Color.Empty;
					e.GridColumn.HeaderStyles.Default.Background.Color2 = Color.Empty;
				}
			}
		}

		private void GridBase_PreRenderRow(object sender, GridPreRenderRowEventArgs e)
		{
			// Setting these before drawing keeps the button-style insert row from being edited or
			// selected. GridBase_PostRenderRow then paints over it.
			if (m_InsertRowAsButton && ((GridRow)e.GridRow).IsInsertRow)
			{
				((GridRow)e.GridRow).ReadOnly = true;
				((GridRow)e.GridRow).AllowSelection = false;
			}
		}

		private void GridBase_PostRenderRow(object sender, GridPostRenderRowEventArgs e)
		{
			if (m_InsertRowAsButton && ((GridRow)e.GridRow).IsInsertRow)
			{
				Pen pen = new Pen(StyleManager.MetroColorGeneratorParameters.CanvasColor);
				SolidBrush solidBrush = new SolidBrush(Color.White);
				pen.Brush = solidBrush;
				e.Graphics.FillRectangle(solidBrush, e.GridRow.Bounds);
				// The text is centred in the row. For example, with bounds X 0, width 400 and a
				// text width of 120, point.X = 0 + 200 − 60 = 140.
				SizeF sizeF = e.Graphics.MeasureString(MultiLang.ml.ml_string(21, "<-< This row cannot be altered >->"), new Font(Font, FontStyle.Bold), e.GridRow.Bounds.Width);
				SolidBrush brush = new SolidBrush(Color.Black);
				Point point = default(Point);
				point.X = (int)(e.GridRow.Bounds.X + e.GridRow.Bounds.Width / 2 - sizeF.Width / 2f);
				point.Y = (int)(e.GridRow.Bounds.Y + e.GridRow.Bounds.Height / 2 - sizeF.Height / 2f);
				e.Graphics.DrawString(MultiLang.ml.ml_string(21, "<-< This row cannot be altered >->"), new Font(Font, FontStyle.Bold), brush, point);
			}
		}

		private void DoUnselectRow(GridPanel gridPanel)
		{
			// Nothing changes when there is no active row, or when its editor is dirty and
			// bRemoveSelection is not set.
			if (gridPanel.ActiveRow == null || (((GridRow)gridPanel.ActiveRow).EditorDirty && !bRemoveSelection))
			{
				return;
			}
			bRemoveSelection = false;
			// Falls back to column 0 when there is no active cell.
			int columnIndex = 0;
			if (base.ActiveCell != null)
			{
				columnIndex = base.ActiveCell.ColumnIndex;
			}
			// The row selection is replaced by a selection of exactly one cell: the active row at
			// the chosen column.
			gridPanel.ActiveRow.IsSelected = false;
			gridPanel.SetActiveCell(gridPanel.GetCell(gridPanel.ActiveRow.RowIndex, columnIndex));
			gridPanel.SetSelectedCells(gridPanel.ActiveRow.RowIndex, columnIndex, 1, 1, true);
		}

		private void Grid_SelectionChanged(object sender, GridEventArgs e)
		{
			// bRemoveSelection is set by GridBase_RowAdded and GridBase_RowDeleted, so the first
			// selection change after either one collapses the row selection.
			if (bRemoveSelection)
			{
				DoUnselectRow(e.GridPanel);
			}
			// Keeps the trailing insert row unselectable after every selection change.
			if (base.PrimaryGrid.ShowInsertRow && ((GridRow)e.GridPanel.Rows[e.GridPanel.Rows.Count - 1]).IsInsertRow)
			{
				e.GridPanel.Rows[e.GridPanel.Rows.Count - 1].AllowSelection = false;
			}
			if (m_Navigator != null)
			{
				m_Navigator.ButtonDelete.Enabled = base.PrimaryGrid.SelectedRowCount > 0;
				if (base.PrimaryGrid.ShowInsertRow)
				{
					// When the insert row is shown it occupies one row, so editing needs more than
					// one row.
					m_Navigator.ButtonEdit.Enabled = base.PrimaryGrid.Rows.Count > 1;
				}
				else
				{
					m_Navigator.ButtonEdit.Enabled = base.PrimaryGrid.Rows.Count > 0;
				}
			}
			// Applies while the left button is held over the grid with a row, cell or multi-cell
			// selection. The hover handler is detached, and the timer is switched off and on again
			// to restart its interval; the menu then appears once the button is released. Any
			// other selection change updates the navigator.
			if (Control.MouseButtons == MouseButtons.Left && m_ShowPopup && base.PrimaryGrid.Bounds.Contains(PointToClient(Control.MousePosition)) && (base.PrimaryGrid.SelectedRowCount > 0 || CheckPopupSelectCell() || CheckPopupSelectMultiCell()))
			{
				base.CellMouseMove -= Grid_CellMouseMove;
				m_TimerPopup.Enabled = false;
				m_TimerPopup.Enabled = true;
			}
			else
			{
				UpdateNavigator();
			}
		}

		private void Grid_CellMouseMove(object sender, GridCellMouseEventArgs e)
		{
			// The handler detaches itself first and reattaches only when the hover did not
			// qualify. After a menu is shown it stays detached.
			base.CellMouseMove -= Grid_CellMouseMove;
			// Shows the cell menu only if the mouse has moved away from m_pMouseCell and the
			// hovered cell is selected.
			if (e.GridCell.IsSelected && !bPopupMenu_CellSelected && m_pMouseCell != Control.MousePosition)
			{
				if (CheckPopupSelectCell() && Control.MouseButtons == MouseButtons.None)
				{
					m_TimerPopup.Enabled = false;
					LoadContextMenu_Cell(e.GridCell.ColumnIndex);
					m_PopupMenu_CellSelected.PopupOffset = new Point(8, 8);
					m_PopupMenu_CellSelected.Popup(Control.MousePosition);
				}
				return;
			}
			base.CellMouseMove += Grid_CellMouseMove;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Enter also queues a Tab keystroke, and the base class still processes the Enter.
			if (e.KeyData == Keys.Return)
			{
				SendKeys.Send("{TAB}");
			}
			base.OnKeyDown(e);
		}

		private void GridBase_CellClick(object sender, GridCellClickEventArgs e)
		{
			// Raises ClickImageColumn only for a non-empty cell in an image column; ColumnIndex -1
			// means no column.
			if (e.GridCell.ColumnIndex > -1 && e.GridPanel.Columns[e.GridCell.ColumnIndex].EditorType == typeof(GridImageEditControl) && e.GridCell.Value != null && ClickImageColumn != null)
			{
				ClickImageColumn();
			}
		}

		private void GridBase_GetCellFormattedValue(object sender, GridGetCellFormattedValueEventArgs e)
		{
			// Lat/lon cells: a null value is shown as an empty string and NaN is shown as 0. If
			// conversion throws, e.FormattedValue is left as it was. Values are shown with 4
			// digits and the column's IsLatitude setting.
			if (e.GridPanel.Columns[e.GridCell.ColumnIndex].EditorType == typeof(GridLatLonEditControl))
			{
				if (e.GridCell.Value != null)
				{
					bool isLatitude = ((GridLatLonEditControl)e.GridPanel.Columns[e.GridCell.ColumnIndex].EditControl).IsLatitude;
					try
					{
						double latLonValue = Convert.ToDouble(e.GridCell.Value);
						if (double.IsNaN(latLonValue))
						{
							latLonValue = 0.0;
						}
						e.FormattedValue = Maths.LatLongToString(latLonValue, 4, isLatitude, true);
						return;
					}
					catch
					{
						return;
					}
				}
				e.FormattedValue = "";
			}
			else
			{
				// Only distance columns with a non-null, non-DBNull value are reformatted, using
				// the column's DistanceUnits and DecDigits.
				if (e.GridPanel.Columns[e.GridCell.ColumnIndex].EditorType != typeof(GridDistanceEditControl) || e.GridCell.Value == null || e.GridCell.Value is DBNull)
				{
					return;
				}
				double num2 = Convert.ToDouble(e.GridCell.Value);
				if (double.IsNaN(num2))
				{
					num2 = 0.0;
				}
				e.FormattedValue = Maths.DistanceToString(num2, ((GridDistanceEditControl)e.GridPanel.Columns[e.GridCell.ColumnIndex].EditControl).DistanceUnits, ((GridDistanceEditControl)e.GridPanel.Columns[e.GridCell.ColumnIndex].EditControl).DecDigits, false);
			}
		}

		private void GridBase_RowDeleted(object sender, GridRowDeletedEventArgs e)
		{
			// Adds and deletes set the flag, so the next selection change or validation collapses
			// the selected row to one cell.
			bRemoveSelection = true;
			UpdateNavigator();
		}

		private void GridBase_RowAdded(object sender, GridRowAddedEventArgs e)
		{
			bRemoveSelection = true;
		}

		private void GridBase_CellValidated(object sender, GridCellValidatedEventArgs e)
		{
			DoUnselectRow(e.GridPanel);
		}

		private void GridBase_RowClick(object sender, GridRowClickEventArgs e)
		{
			// A left click on the button-style insert row runs command 6 only when
			// InsertRowButtonClick has subscribers, then scrolls the last row into view.
			if (m_InsertRowAsButton && ((GridRow)e.GridRow).IsInsertRow && e.MouseEventArgs.Button == MouseButtons.Left && InsertRowButtonClick != null)
			{
				Execute_Command(6);
				base.PrimaryGrid.Rows[base.PrimaryGrid.Rows.Count - 1].EnsureVisible();
			}
		}

		private void GridBase_MouseDown(object sender, MouseEventArgs e)
		{
			// A right click cancels any pending timer or hover popup and closes any open menu. It
			// then always shows the row menu, with items 0, 1 and 4 visible but enabled only while
			// rows are selected.
			if (e.Button == MouseButtons.Right)
			{
				base.CellMouseMove -= Grid_CellMouseMove;
				m_TimerPopup.Enabled = false;
				if (m_PopupMenu_RowSelected.Visible)
				{
					m_PopupMenu_RowSelected.ClosePopup();
				}
				if (m_PopupMenu_CellSelected.Visible)
				{
					m_PopupMenu_CellSelected.ClosePopup();
				}
				if (m_PopupMenu_MultiCellSelected.Visible)
				{
					m_PopupMenu_MultiCellSelected.ClosePopup();
				}
				m_PopupMenu_RowSelected.SubItems[0].Visible = true;
				m_PopupMenu_RowSelected.SubItems[1].Visible = true;
				m_PopupMenu_RowSelected.SubItems[4].Visible = true;
				m_PopupMenu_RowSelected.SubItems[0].Enabled = base.PrimaryGrid.SelectedRowCount > 0;
				m_PopupMenu_RowSelected.SubItems[1].Enabled = base.PrimaryGrid.SelectedRowCount > 0;
				m_PopupMenu_RowSelected.SubItems[4].Enabled = base.PrimaryGrid.SelectedRowCount > 0;
				m_PopupMenu_RowSelected.PopupOffset = new Point(8, 8);
				m_PopupMenu_RowSelected.Popup(Control.MousePosition);
			}
		}

		private GridColumn DoAddColumn(string name, string caption, int width, bool fixedWidth)
		{
			GridColumn gridColumn = new GridColumn(name);
			gridColumn.HeaderText = caption;
			gridColumn.Width = width;
			// A fixed column gets fill weight 0 and no auto-sizing. A resizable column uses its
			// width as its fill weight, so widths of 100 and 200 give weights in a 1:2 ratio.
			if (fixedWidth)
			{
				gridColumn.FillWeight = 0;
				gridColumn.AutoSizeMode = ColumnAutoSizeMode.None;
			}
			else
			{
				gridColumn.FillWeight = width;
			}
			// Every column gets a left cell margin of 2 and HTML-style header markup, and is added
			// to PrimaryGrid.
			gridColumn.CellStyles.Default.Margin.Left = 2;
			gridColumn.EnableHeaderMarkup = true;
			base.PrimaryGrid.Columns.Add(gridColumn);
			return gridColumn;
		}

		private GridColumn DoAddDBColumn(string name, string caption, int width, bool fixedWidth, string fieldName)
		{
			GridColumn gridColumn = DoAddColumn(name, caption, width, fixedWidth);
			// DataPropertyName ties the column to a field of the bound data source.
			gridColumn.DataPropertyName = fieldName;
			return gridColumn;
		}

		public void AddColumn(string name, string caption)
		{
			// Default column: 100 pixels wide, not fixed.
			GridColumn gridColumn = DoAddColumn(name, caption, 100, fixedWidth: false);
		}

		public void AddColumn(string name, string caption, int width, bool fixedWidth)
		{
			GridColumn gridColumn = DoAddColumn(name, caption, width, fixedWidth);
		}

		public void AddDBColumn(string name, string caption, string fieldName)
		{
			GridColumn gridColumn = DoAddDBColumn(name, caption, 100, fixedWidth: false, fieldName);
		}

		public void AddDBColumn(string name, string caption, int width, bool fixedWidth, string fieldName)
		{
			GridColumn gridColumn = DoAddDBColumn(name, caption, width, fixedWidth, fieldName);
		}

		public void AddMultiTextColumn(string name, string caption)
		{
			AddMultiTextColumn(name, caption, 100, fixedWidth: false);
		}

		public void AddMultiTextColumn(string name, string caption, int width, bool fixedWidth)
		{
			// Uses a label editor with zero margins, and turns off filtering and sorting for this
			// column.
			GridColumn gridColumn = DoAddColumn(name, caption, width, fixedWidth);
			gridColumn.EditorType = typeof(GridLabelXEditControl);
			gridColumn.CellStyles.Default.Margin.All = 0;
			gridColumn.EnableFiltering = Tbool.False;
			gridColumn.ColumnSortMode = ColumnSortMode.None;
		}

		public void AddDBMultiTextColumn(string name, string caption, string fieldName)
		{
			// Uses the default width of 100 and a resizable column.
			AddDBMultiTextColumn(name, caption, 100, fixedWidth: false, fieldName);
		}
	}
}
