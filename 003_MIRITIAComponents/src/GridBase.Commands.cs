/*
 * Runs the grid's popup-menu commands. PopupCmd_Click reads a command number from the clicked
 * item's Tag, and Execute_Command switches on that number. Copy and cut go through
 * CopySelectedCellsToClipboard, which builds tab-separated lines and calls GetFormatteValue for
 * each cell's text. Paste and row insertion are handed to host delegates with a target row index.
 * Bulk edits take their operands from the popup's editor controls (edtReplaceText, edtAddValueInt,
 * chbReplace, cbReplace and others), and the arithmetic edits are done by CalcNewValue.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using System.ComponentModel.Design;
using System.Linq;
using System.Text;
using DevComponents.AdvTree;
using DevComponents.Editors;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;

using System.Drawing.Design;

using DevComponents.DotNetBar.Controls;
using MIRITIA.Components;
using MIRITIA.Components.Grid;


using LorleTor;
using MIRITIA.Utils;


namespace MIRITIA.Components
{   
    public partial class GridBase : SuperGridControl
    {
        /// <summary>
        /// Applies add, multiply or divide (CMD_CELL_NUMBER_ADDVALUE, _MOLVALUE, _DIVVALUE) to every selected numeric cell,
        /// using the integer or double operand that matches the column's editor. The cast assumes
        /// each numeric cell already holds an int or double, not null.
        /// </summary>
        private void CalcNewValue(int command)
        {
            // Each selected cell is classified by its column's editor type. Cells in a column with
            // any other editor are skipped by every arithmetic command.
            SelectedElementCollection selectedCells = base.PrimaryGrid.GetSelectedCells();
            int columnIndex = 0;
            bool isDoubleNumber = false;
            bool isIntegerNumber = false;
            for (int i = 0; i < selectedCells.Count; i++)
            {
                columnIndex = ((GridCell)selectedCells[i]).ColumnIndex;
                // The flags are reset for every cell so the previous cell's type does not carry
                // over. Otherwise a text cell that follows an integer cell would be cast to int.
                isDoubleNumber = false;
                isIntegerNumber = false;
                if (base.PrimaryGrid.Columns[columnIndex].EditorType == typeof(GridIntegerInputEditControl))
                {
                    isIntegerNumber = true;
                }
                else
                {
                    if (base.PrimaryGrid.Columns[columnIndex].EditorType == typeof(GridDoubleInputEditControl))
                    {
                        isDoubleNumber = true;
                    }
                    else
                    {
                        // NumericUpDown columns count as double, so their values must be boxed
                        // doubles. An int boxed in such a column would make the (double) unbox
                        // below throw InvalidCastException.
                        if (base.PrimaryGrid.Columns[columnIndex].EditorType == typeof(GridNumericUpDownEditControl))
                        {
                            isDoubleNumber = true;
                        }
                    }
                }
                if (command == CMD_CELL_NUMBER_ADDVALUE)
                {
                    // The integer operand is used for integer columns and the double operand for
                    // double columns. For example, an integer cell holding 7 with edtAddValueInt
                    // at 3 becomes 10.
                    if (isIntegerNumber)
                    {
                        ((GridCell)selectedCells[i]).Value = ((int)((GridCell)selectedCells[i]).Value) + edtAddValueInt.Value;
                    }
                    else
                    {
                        if (isDoubleNumber)
                        {
                            ((GridCell)selectedCells[i]).Value = ((double)((GridCell)selectedCells[i]).Value) + edtAddValueDouble.Value;
                        }
                    }
                }
                else
                {
                    // The multiply branch follows the same split as add. For example, a double
                    // cell holding 2.5 with edtMolValueDouble at 4 becomes 10.0.
                    if (command == CMD_CELL_NUMBER_MOLVALUE)
                    {
                        if (isIntegerNumber)
                        {
                            ((GridCell)selectedCells[i]).Value = ((int)((GridCell)selectedCells[i]).Value) * edtMolValueInt.Value;
                        }
                        else
                        {
                            if (isDoubleNumber)
                            {
                                ((GridCell)selectedCells[i]).Value = ((double)((GridCell)selectedCells[i]).Value) * edtMolValueDouble.Value;
                            }
                        }
                    }
                    else
                    {
                        // Any command other than the three arithmetic ones reaches this continue
                        // for every cell, so such a command leaves all cells unchanged.
                        if (command != CMD_CELL_NUMBER_DIVVALUE)
                        {
                            continue;
                        }
                        // Both divisors are read from the popup and stay the same during the loop.
                        // When both are zero, this break runs on the first cell and no cell is
                        // changed.
                        if ((edtDivValueInt.Value == 0) && (edtDivValueDouble.Value == 0))
                        {
                            break;
                        }
                        // A column is never divided while its own divisor is zero; an integer
                        // column whose integer divisor is zero falls through here and the
                        // isDoubleNumber check below keeps it unchanged.
                        if (isIntegerNumber && edtDivValueInt.Value != 0)
                        {
                            ((GridCell)selectedCells[i]).Value = ((int)((GridCell)selectedCells[i]).Value) / edtDivValueInt.Value;
                        }
                        else
                        {
                            // A double column is divided only when its own divisor is non-zero, so
                            // a zero double divisor leaves the cell as it was.
                            if (isDoubleNumber && edtDivValueDouble.Value != 0)
                            {
                                ((GridCell)selectedCells[i]).Value = ((double)((GridCell)selectedCells[i]).Value) / edtDivValueDouble.Value;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns a cell value into clipboard text according to its column's editor type. Callers
        /// must pass a non-null value, because value.GetType() and value.ToString() would throw on
        /// null. CopySelectedCellsToClipboard checks for null before calling.
        /// </summary>
        private string GetFormatteValue(GridColumn column, object value)
        {
            string FormatteValue = "";
            if (column.EditorType == typeof(GridDoubleInputEditControl))
            {
                GridDoubleInputEditControl doubleEditControl = (GridDoubleInputEditControl) column.EditControl;
                // Only boxed double or float values are formatted with the control's
                // DisplayFormat. Any other type in a double column, such as int or decimal, leaves
                // the result as an empty string.
                if (value.GetType() == typeof(double))
                {
                    double val = (double) value;
                    FormatteValue = val.ToString(doubleEditControl.DisplayFormat);
                }
                else if (value.GetType() == typeof(float))
                {
                    float val = (float) value;
                    FormatteValue = val.ToString(doubleEditControl.DisplayFormat);
                }
            }
            else if (column.EditorType == typeof(GridLatLonEditControl))
            {
                GridLatLonEditControl latLonEditControl = (GridLatLonEditControl)column.EditControl;
                bool isLatitude = latLonEditControl.IsLatitude;

                double val = System.Convert.ToDouble(value);
                if (double.IsNaN(val))
                    val = 0.0;                
                
                // The edit control's IsLatitude flag tells Maths.LatLongToString which kind of
                // coordinate it is formatting.
                FormatteValue = Maths.LatLongToString(val, 4, isLatitude, true);
            }
            else
            {
                FormatteValue =  value.ToString();
            }

            return FormatteValue;

        }

        /// <summary>
        /// Appends one text line per row to sb, with fields separated by tabs. If cells are
        /// selected, it copies the rectangle that bounds them. Otherwise it copies the visible
        /// columns of each selected row. If neither cells nor rows are selected, nothing is
        /// appended.
        /// </summary>
        private void CopySelectedCellsToClipboard(System.Text.StringBuilder sb)
        {
            // The minimums start at int.MaxValue and the maximums at 0, so the first counted cell
            // sets all four. If every selected cell is in the insert row, minRow stays at
            // int.MaxValue and the row loop below does not run.
            int minRow = int.MaxValue;
            int minColumn = int.MaxValue;
            int maxRow = 0;
            int maxColumn = 0;
            string line;
            int columnIndex;
            SelectedElementCollection selectedCells = base.PrimaryGrid.GetSelectedCells();

            if (selectedCells.Count > 0)
            {
                for (int j = 0; j < selectedCells.Count; j++)
                {
                    // Cells in the insert row are left out of the bounds, so they never widen the
                    // copied rectangle.
                    if (!((GridCell)selectedCells[j]).GridRow.IsInsertRow)
                    {
                        if (((GridCell)selectedCells[j]).RowIndex < minRow)
                        {
                            minRow = ((GridCell)selectedCells[j]).RowIndex;
                        }
                        if (((GridCell)selectedCells[j]).ColumnIndex < minColumn)
                        {
                            minColumn = ((GridCell)selectedCells[j]).ColumnIndex;
                        }
                        if (((GridCell)selectedCells[j]).RowIndex > maxRow)
                        {
                            maxRow = ((GridCell)selectedCells[j]).RowIndex;
                        }
                        if (((GridCell)selectedCells[j]).ColumnIndex > maxColumn)
                        {
                            maxColumn = ((GridCell)selectedCells[j]).ColumnIndex;
                        }
                    }
                }
                // The rectangle includes every cell between the bounds, even unselected or hidden
                // ones. For example, selecting cells at (row 1, column 2) and (row 3, column 4)
                // gives three lines of three fields each. RowIndex values are used directly as
                // positions in PrimaryGrid.Rows.
                for (int i = minRow; i <= maxRow; i++)
                {
                    line = "";
                    for (columnIndex = minColumn; columnIndex <= maxColumn; columnIndex++)
                    {
                        // A tab comes before every field except the first, so n columns give n-1
                        // tabs. Empty fields still keep their positions.
                        if (columnIndex != minColumn)
                        {
                            line = line + '\t';
                        }

                        // Image, image-list and clip columns always give an empty field, so the
                        // later columns stay aligned.
                        if (base.PrimaryGrid.Columns[columnIndex].EditorType != typeof(GridImageListEditControl) && base.PrimaryGrid.Columns[columnIndex].EditorType != typeof(GridImageEditControl) && base.PrimaryGrid.Columns[columnIndex].EditorType != typeof(GridClipEditControl))
                        {
                            if (((GridRow)base.PrimaryGrid.Rows[i]).Cells[columnIndex].Value != null)
                            {
                                // LabelX values are set as the Text of a temporary LabelItem, and
                                // its PlainText is what gets copied instead of the raw stored
                                // string.
                                if (base.PrimaryGrid.Columns[columnIndex].EditorType == typeof(GridLabelXEditControl))
                                {
                                    LabelItem extractItem = new LabelItem();
                                    extractItem.Text = ((GridRow)base.PrimaryGrid.Rows[i]).Cells[columnIndex].Value.ToString();
                                    line = line + extractItem.PlainText;
                                }
                                else
                                    line = line + GetFormatteValue(base.PrimaryGrid.Columns[columnIndex], ((GridRow)base.PrimaryGrid.Rows[i]).Cells[columnIndex].Value);
                            }
                            else
                                line = line + "";
                        }
                        else
                            line = line + "";

                    }
                    // AppendLine adds a line break after every row, including the last one.
                    sb.AppendLine(line);
                }
            }
            else
            {
                // This row-based path runs only when no single cells are selected.
                if (base.PrimaryGrid.SelectedRowCount > 0)
                {

                    SelectedElementCollection selectedRows = base.PrimaryGrid.GetSelectedRows();
                    for (int k = 0; k < selectedRows.Count; k++)
                    {
                        GridRow row = (GridRow)selectedRows[k];
                        if (!row.IsInsertRow)
                        {
                            if (row.RowIndex < minRow)
                            {
                                minRow = row.RowIndex;
                            }
                            if (row.RowIndex > maxRow)
                            {
                                maxRow = row.RowIndex;
                            }
                        }
                    }
                    minColumn = 0;
                    maxColumn = base.PrimaryGrid.VisibleColumnCount - 1;
                    // Rows are written in the order of the selection collection, not sorted by row
                    // index.
                    foreach (GridRow selectedRow in selectedRows)
                    {
                        line = "";
                        for (int l = 0; l < base.PrimaryGrid.Columns.Count; l++)
                        {
                            // Hidden columns produce no field at all here, unlike the cell path
                            // above.
                            if (base.PrimaryGrid.Columns[l].Visible)
                            {
                                if (l != 0)
                                {
                                    line = line + '\t';
                                }

                                if (base.PrimaryGrid.Columns[l].EditorType != typeof(GridImageListEditControl) && base.PrimaryGrid.Columns[l].EditorType != typeof(GridImageEditControl) && base.PrimaryGrid.Columns[l].EditorType != typeof(GridClipEditControl))
                                {
                                    if (selectedRow.Cells[l].Value != null)
                                    {
                                        if (base.PrimaryGrid.Columns[l].EditorType == typeof(GridLabelXEditControl))
                                        {
                                            LabelItem extractItem = new LabelItem();
                                            extractItem.Text = selectedRow.Cells[l].Value.ToString();
                                            line = line + extractItem.PlainText;
                                        }
                                        else
                                            line = line + GetFormatteValue(base.PrimaryGrid.Columns[l], selectedRow.Cells[l].Value);                                                                                       
                                    }
                                    else
                                        line = line + "";
                                }
                                else
                                    line = line + "";
                            }
                        }
                      
                        sb.AppendLine(line);
                    }
                }
            }
            

        }

        /// <summary>
        /// Runs one popup command. Each bulk edit raises BeginEditFromPopupCommand before it changes
        /// anything and EndEditFromPopupCommand after, so callers can group the changes into one edit.
        /// </summary>
        private void Execute_Command(int command)
        {
            System.Windows.Forms.IDataObject cutData;
            System.Text.StringBuilder cutText;
            IDataObject copyData;
            StringBuilder copyText;
            
            System.Text.StringBuilder cellText;
            SelectedElementCollection selectedCells;

            // Whether a case ends in return or break makes no difference, since nothing follows
            // the switch. A command number that matches no case does nothing.
            switch (command)
            {
                // Cut builds the same text as copy. This method does not clear any cells; after
                // filling the clipboard it only sends the keystroke string from Strings.Get(761).
                case CMD_ROW_CUT:
                    cutData = new System.Windows.Forms.DataObject();
                    cutText = new System.Text.StringBuilder();
                    
                    CopySelectedCellsToClipboard(cutText);
                    
                    // Passing autoConvert as true lets clipboard readers get the text in
                    // compatible text formats as well.
                    cutData.SetData(System.Windows.Forms.DataFormats.Text, true, cutText.ToString());

                    // The CopyToClipboard delegate gets the data object before it goes on the
                    // clipboard, so the host can add more formats to it.
                    if (CopyToClipboard != null)
                        CopyToClipboard(cutData);

                    // Passing true keeps the data on the clipboard after the application exits.
                    System.Windows.Forms.Clipboard.SetDataObject(cutData, true);
                    System.Windows.Forms.SendKeys.Send(Strings.Get(761)); //^{c}
                    return;

                case CMD_ROW_COPY:
                    copyData = new System.Windows.Forms.DataObject();
                    copyText = new System.Text.StringBuilder();

                    CopySelectedCellsToClipboard(copyText);

                    copyData.SetData(System.Windows.Forms.DataFormats.Text, true, copyText.ToString());

                    if (CopyToClipboard != null)
                        CopyToClipboard(copyData);

                    System.Windows.Forms.Clipboard.SetDataObject(copyData, true);

                    break;

                // Paste is done only by the PasteFromClipboard delegate. Without it, nothing
                // happens. The target index is 0 when there is no active row, and the active row's
                // index when a normal row is active. It is -1 when the insert row is active in a
                // non-empty grid. For example, an active row 5 gives 5, and the insert row in a
                // 10-row grid gives -1.
                case CMD_ROW_PASTE:
                    {
                        int activeRow = 0;
                        if (PasteFromClipboard != null)
                        {
                            if (base.ActiveRow != null)
                            {
                                if (!base.ActiveRow.IsInsertRow)
                                    activeRow = Math.Max(0, base.ActiveRow.Index);
                                else if (base.PrimaryGrid.Rows.Count > 0)
                                    activeRow = -1;
                            }

                            PasteFromClipboard(activeRow);
                            return;
                        }
                        break;
                    }
                case CMD_ROW_INSERT:
                    // When the insert row works as a button, insertion goes to InsertRowButtonClick;
                    // otherwise a keystroke is sent and the grid inserts the row itself.
                    if (InsertRowAsButton)
                    {
                        // If the insert row works as a button but no handler is attached, the
                        // command does nothing. The row index follows the same rules as paste.
                        if (InsertRowButtonClick != null)
                        {
                            int row = 0;
                            if (base.ActiveRow != null)
                            {
                                if (!this.ActiveRow.IsInsertRow)
                                    row = Math.Max(0, this.ActiveRow.Index);
                                else if (base.PrimaryGrid.Rows.Count > 0)
                                    row = -1;
                            }

                            InsertRowButtonClick(row);
                            break;
                        }
                    }
                    else
                    {
                        System.Windows.Forms.SendKeys.Send(Strings.Get(772)); //{INSERT}
                        break;
                    }
                    break;
                    
                // Delete sends the same Strings.Get(761) keystroke string as cut, and removes
                // nothing itself.
                case CMD_ROW_DELETE:
                    System.Windows.Forms.SendKeys.Send(Strings.Get(761)); //^{c}
                    break;

                // Append always passes -1 to the handler, instead of an index taken from the
                // active row.
                case CMD_ROW_APPEND:
                    if (InsertRowAsButton)
                    {
                        if (InsertRowButtonClick != null)
                        {
                            InsertRowButtonClick(-1);
                            break;
                        }
                    }
                    else
                    {
                        System.Windows.Forms.SendKeys.Send(Strings.Get(772)); //{INSERT}
                        break;
                    }
                    break;

                // Cell copy places only plain text, without calling the CopyToClipboard delegate.
                // Clipboard.SetData does not keep the data after the application exits.
                case CMD_CELL_COPY:
                    cellText = new System.Text.StringBuilder();
                    CopySelectedCellsToClipboard(cellText);
                    System.Windows.Forms.Clipboard.SetData(System.Windows.Forms.DataFormats.Text, cellText.ToString());
                    return;

                case CMD_CELL_ERASE:
                    // Clearing cells asks first; answering No makes no change and calls neither
                    // BeginEditFromPopupCommand nor EndEditFromPopupCommand.
                    if (DevComponents.DotNetBar.MessageBoxEx.Show(MultiLang.ml.ml_string(19, "Отменить операции с выделенными ячейками ? "),
                        MultiLang.ml.ml_string(20, "Подтвердите действие"),
                        System.Windows.Forms.MessageBoxButtons.YesNo,
                        System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                    {
                        if (BeginEditFromPopupCommand != null)
                        {
                            BeginEditFromPopupCommand();
                        }
                        // Every selected cell is set to null, whatever its column's editor type.
                        selectedCells = base.PrimaryGrid.GetSelectedCells();
                        for (int i = 0; i < selectedCells.Count; i++)
                        {
                            ((GridCell)selectedCells[i]).Value = null;
                        }
                        if (EndEditFromPopupCommand != null)
                        {
                            EndEditFromPopupCommand();
                        }
                    }
                    break;

                // The same text is written into every selected cell with no check of the column's
                // editor, so numeric or check columns receive a string too.
                case CMD_CELL_TEXT_REPLACE:
                    {
                        if (BeginEditFromPopupCommand != null)
                        {
                            BeginEditFromPopupCommand();
                        }
                        SelectedElementCollection cells = base.PrimaryGrid.GetSelectedCells();
                        for (int i = 0; i < cells.Count; i++)
                        {
                            ((GridCell)cells[i]).Value = edtReplaceText.Text;
                        }
                        if (EndEditFromPopupCommand != null)
                        {
                            EndEditFromPopupCommand();
                        }
                        return;
                    }
                // The string + object concatenation always stores a string. A null value counts as
                // empty. For example, edtFirstText "A-" and a cell holding 12 give "A-12".
                case CMD_CELL_TEXT_ADDFIRST:
                    {
                        if (BeginEditFromPopupCommand != null)
                        {
                            BeginEditFromPopupCommand();
                        }
                        SelectedElementCollection cells = base.PrimaryGrid.GetSelectedCells();
                        for (int i = 0; i < cells.Count; i++)
                        {
                            ((GridCell)cells[i]).Value = edtFirstText.Text + ((GridCell)cells[i]).Value;
                        }
                        if (EndEditFromPopupCommand != null)
                        {
                            EndEditFromPopupCommand();
                        }
                        break;
                    }
                // The prefix case works the same way in reverse. For example, a cell holding "x"
                // and edtLastText "1" give "x1", and a null cell gives just "1".
                case CMD_CELL_TEXT_ADDLAST:
                    {
                        if (BeginEditFromPopupCommand != null)
                        {
                            BeginEditFromPopupCommand();
                        }
                        selectedCells = base.PrimaryGrid.GetSelectedCells();
                        for (int i = 0; i < selectedCells.Count; i++)
                        {
                            ((GridCell)selectedCells[i]).Value = ((GridCell)selectedCells[i]).Value + edtLastText.Text;
                        }
                        if (EndEditFromPopupCommand != null)
                        {
                            EndEditFromPopupCommand();
                        }
                        return;
                    }
                // Only integer, double and NumericUpDown columns are changed. Integer columns get
                // the integer operand and the other two get the double operand.
                case CMD_CELL_NUMBER_REPLACE:
                    {
                        if (BeginEditFromPopupCommand != null)
                        {
                            BeginEditFromPopupCommand();
                        }
                        SelectedElementCollection cells = base.PrimaryGrid.GetSelectedCells();
                        int columnIndex = 0;
                        for (int i = 0; i < cells.Count; i++)
                        {
                            columnIndex = ((GridCell)cells[i]).ColumnIndex;
                            if (base.PrimaryGrid.Columns[columnIndex].EditorType == typeof(GridIntegerInputEditControl))
                                ((GridCell)cells[i]).Value = edtReplaceValueInt.Value;
                            else
                            {
                                if (base.PrimaryGrid.Columns[columnIndex].EditorType == typeof(GridDoubleInputEditControl) || base.PrimaryGrid.Columns[columnIndex].EditorType == typeof(GridNumericUpDownEditControl))
                                    ((GridCell)cells[i]).Value = edtReplaceValueDouble.Value;
                            }
                        }
                        if (EndEditFromPopupCommand != null)
                        {
                            EndEditFromPopupCommand();
                        }
                        return;
                    }
                // The three arithmetic commands share one Begin/End bracket, and CalcNewValue
                // picks the operation from the command.
                case CMD_CELL_NUMBER_ADDVALUE:
                case CMD_CELL_NUMBER_MOLVALUE:
                case CMD_CELL_NUMBER_DIVVALUE:
                    {
                        if (BeginEditFromPopupCommand != null)
                        {
                            BeginEditFromPopupCommand();
                        }
                        CalcNewValue(command);
                        if (EndEditFromPopupCommand != null)

                        {
                            EndEditFromPopupCommand();
                        }
                        break;
                    }
                // The Checked state is written as a bool into every selected cell, whatever its
                // column.
                case CMD_CELL_CHECK_REPLACE:
                    {
                        if (BeginEditFromPopupCommand != null)
                        {
                            BeginEditFromPopupCommand();
                        }
                        SelectedElementCollection cells = base.PrimaryGrid.GetSelectedCells();
                        for (int i = 0; i < cells.Count; i++)
                        {
                            ((GridCell)cells[i]).Value = chbReplace.Checked;
                        }
                        if (EndEditFromPopupCommand != null)
                        {
                            EndEditFromPopupCommand();
                        }
                        return;
                    }
                // The combo box's current Text is written as a string into every selected cell.
                case CMD_CELL_COMBO_REPLACE:
                    
                    if (BeginEditFromPopupCommand != null)
                    {
                        BeginEditFromPopupCommand();
                    }
                    selectedCells = base.PrimaryGrid.GetSelectedCells();
                    for (int i = 0; i < selectedCells.Count; i++)
                    {
                        ((GridCell)selectedCells[i]).Value = this.cbReplace.Text;
                    }
                    if (EndEditFromPopupCommand != null)
                    {
                        EndEditFromPopupCommand();
                    }
                    break;
            }            
        }

        /// <summary>
        /// The sender's Tag must hold a boxed int. A null Tag or any other type makes the unboxing
        /// cast throw.
        /// </summary>
        private void PopupCmd_Click(object sender, EventArgs e)
        {
            int command = (int)((DevComponents.DotNetBar.BaseItem)sender).Tag;
            Execute_Command(command);
        }

    }	
}
