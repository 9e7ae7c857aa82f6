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
        /// Applies add (0x12d), multiply (0x12e) or divide (0x12f) to every selected numeric cell,
        /// using the integer or double operand that matches the column's editor. The cast assumes
        /// each numeric cell already holds an int or double, not null.
        /// </summary>
        private void CalcNewValue(int command)
        {
            SelectedElementCollection selectedCells = base.PrimaryGrid.GetSelectedCells();
            int columnIndex = 0;
            bool isDoubleNumber = false;
            bool isIntegerNumber = false;
            for (int i = 0; i < selectedCells.Count; i++)
            {
                // The editor type of each cell's column decides the arithmetic, so one selection
                // can mix integer, double and text cells; cells in other columns are left
                // unchanged.
                columnIndex = ((GridCell)selectedCells[i]).ColumnIndex;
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
                        if (base.PrimaryGrid.Columns[columnIndex].EditorType == typeof(GridNumericUpDownEditControl))
                        {
                            isDoubleNumber = true;
                        }
                    }
                }
                int num3 = command;
                if (num3 == 0x12d)
                {
                    if (isIntegerNumber)
                    {
                        ((GridCell)selectedCells[i]).Value = ((int)((GridCell)selectedCells[i]).Value) + ((int)edtAddValueInt.Value);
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
                    if (num3 == 0x12e)
                    {
                        if (isIntegerNumber)
                        {
                            ((GridCell)selectedCells[i]).Value = ((int)((GridCell)selectedCells[i]).Value) * ((int)edtMolValueInt.Value);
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
                        // Any command other than add, multiply or divide leaves every cell as it
                        // is.
                        if (num3 != 0x12f)
                        {
                            continue;
                        }
                        // The whole loop stops only when both divisors are zero; if just one is
                        // zero, cells of that kind are skipped below and the others are still
                        // divided.
                        if ((edtDivValueInt.Value == 0) && (edtDivValueDouble.Value == 0))
                        {
                            break;
                        }
                        // A double column is never divided while the double divisor is zero, but
                        // an integer column whose integer divisor is zero falls through here; the
                        // isDoubleNumber check below keeps it unchanged.
                        if (isIntegerNumber && edtDivValueInt.Value != 0)
                        {
                            ((GridCell)selectedCells[i]).Value = ((int)((GridCell)selectedCells[i]).Value) / ((int)edtDivValueInt.Value);
                        }
                        else
                        {
                            if (isDoubleNumber)
                            {
                                ((GridCell)selectedCells[i]).Value = ((double)((GridCell)selectedCells[i]).Value) / edtDivValueDouble.Value;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Formats a value the way its column displays it. Double-input columns use the editor's
        /// DisplayFormat; latitude/longitude columns pass through Maths.LatLongToString; everything
        /// else uses ToString. value must not be null.
        /// </summary>
        private string GetFormatteValue(GridColumn column, object value)
        {
            string FormatteValue = "";
            if (column.EditorType == typeof(GridDoubleInputEditControl))
            {
                GridDoubleInputEditControl cellTemplate22 = (GridDoubleInputEditControl) column.EditControl;
                // A double-input cell holding some other type, such as an int, falls through and
                // gives an empty string.
                if (value.GetType() == typeof(double))
                {
                    double val = (double) value;
                    FormatteValue = val.ToString(((NumericInputBase)cellTemplate22).DisplayFormat);
                }
                else if (value.GetType() == typeof(float))
                {
                    float val = (float) value;
                    FormatteValue = val.ToString(((NumericInputBase)cellTemplate22).DisplayFormat);
                }
            }
            else if (column.EditorType == typeof(GridLatLonEditControl))
            {
                GridLatLonEditControl test1 = (GridLatLonEditControl)column.EditControl;
                bool flag1 = test1.IsLatitude;

                double val = System.Convert.ToDouble(value);
                // NaN is written as 0.0 so the text never shows NaN.
                if (double.IsNaN(val))
                    val = 0.0;                
                
                FormatteValue = Maths.LatLongToString(val, 4, flag1, true);
            }
            else
            {
                FormatteValue =  value.ToString();
            }

            return FormatteValue;

        }

        /// <summary>
        /// Appends one line per copied row to sb, with fields separated by tabs and each value
        /// formatted as its column shows it.
        /// </summary>
        private void CopySelectedCellsToClipboard(System.Text.StringBuilder sb)
        {
            // Start the bounds at int.MaxValue and 0 so the first cell that is not the insert row
            // sets them. If only the insert row is selected, the min stays above the max and no
            // lines are written.
            int num2 = 0x7fffffff;
            int num3 = 0x7fffffff;
            int num4 = 0;
            int num5 = 0;
            string str1;
            int num6;
            SelectedElementCollection selectedCells = base.PrimaryGrid.GetSelectedCells();

            if (selectedCells.Count > 0)
            {
                for (int j = 0; j < selectedCells.Count; j++)
                {
                    if (!((GridCell)selectedCells[j]).GridRow.IsInsertRow)
                    {
                        if (((GridCell)selectedCells[j]).RowIndex < num2)
                        {
                            num2 = ((GridCell)selectedCells[j]).RowIndex;
                        }
                        if (((GridCell)selectedCells[j]).ColumnIndex < num3)
                        {
                            num3 = ((GridCell)selectedCells[j]).ColumnIndex;
                        }
                        if (((GridCell)selectedCells[j]).RowIndex > num4)
                        {
                            num4 = ((GridCell)selectedCells[j]).RowIndex;
                        }
                        if (((GridCell)selectedCells[j]).ColumnIndex > num5)
                        {
                            num5 = ((GridCell)selectedCells[j]).ColumnIndex;
                        }
                    }
                }
                // The copied block is the bounding rectangle of the selection. Cells inside it
                // that were not selected are copied too, e.g. selecting only (1,1) and (3,2)
                // copies rows 1 to 3 and columns 1 to 2.
                for (int i = num2; i <= num4; i++)
                {
                    str1 = "";
                    for (num6 = num3; num6 <= num5; num6++)
                    {
                        // A tab goes before every column except the first of the block, so each
                        // line has one field per column in the range.
                        if (num6 != num3)
                        {
                            str1 = str1 + '\t';
                        }

                        // Image, image-list and clip columns always give an empty field, so the
                        // column count of each line is kept.
                        if (base.PrimaryGrid.Columns[num6].EditorType != typeof(GridImageListEditControl) && base.PrimaryGrid.Columns[num6].EditorType != typeof(GridImageEditControl) && base.PrimaryGrid.Columns[num6].EditorType != typeof(GridClipEditControl))
                        {
                            if (((GridRow)(((GridContainer)base.PrimaryGrid).Rows)[i]).Cells[num6].Value != null)
                            {
                                // Label cells may hold markup text; putting it into a LabelItem
                                // and reading PlainText copies only the visible text.
                                if (base.PrimaryGrid.Columns[num6].EditorType == typeof(GridLabelXEditControl))
                                {
                                    LabelItem extractItem = new LabelItem();
                                    extractItem.Text = ((GridRow)(((GridContainer)base.PrimaryGrid).Rows)[i]).Cells[num6].Value.ToString();
                                    str1 = str1 + extractItem.PlainText;
                                }
                                else
                                    str1 = str1 + GetFormatteValue(base.PrimaryGrid.Columns[num6], ((GridRow)(((GridContainer)base.PrimaryGrid).Rows)[i]).Cells[num6].Value);
                            }
                            else
                                str1 = str1 + "";
                        }
                        else
                            str1 = str1 + "";

                    }
                    System.Text.StringBuilder builder1 = sb.AppendLine(str1);
                }
            }
            else
            {
                // Only when no single cells are selected does the copy use whole selected rows
                // instead.
                if (base.PrimaryGrid.SelectedRowCount > 0)
                {

                    SelectedElementCollection selectedRows = base.PrimaryGrid.GetSelectedRows();
                    // The row bounds found here are not used by the loop below, which writes rows
                    // in the order of the selection.
                    for (int k = 0; k < selectedRows.Count; k++)
                    {
                        GridRow row = (GridRow)selectedRows[k];
                        if (!row.IsInsertRow)
                        {
                            if (row.RowIndex < num2)
                            {
                                num2 = row.RowIndex;
                            }
                            if (row.RowIndex > num4)
                            {
                                num4 = row.RowIndex;
                            }
                        }
                    }
                    num3 = 0;
                    num5 = base.PrimaryGrid.VisibleColumnCount - 1;
                    foreach (GridRow test1 in selectedRows)
                    {
                        str1 = "";
                        for (int l = 0; l < base.PrimaryGrid.Columns.Count; l++)
                        {
                            if (base.PrimaryGrid.Columns[l].Visible)
                            {
                                // The test is on the column index, not on visibility, so when
                                // column 0 is hidden the line begins with a tab.
                                if (l != 0)
                                {
                                    str1 = str1 + '\t';
                                }

                                if (base.PrimaryGrid.Columns[l].EditorType != typeof(GridImageListEditControl) && base.PrimaryGrid.Columns[l].EditorType != typeof(GridImageEditControl) && base.PrimaryGrid.Columns[l].EditorType != typeof(GridClipEditControl))
                                {
                                    if (test1.Cells[l].Value != null)
                                    {
                                        if (base.PrimaryGrid.Columns[l].EditorType == typeof(GridLabelXEditControl))
                                        {
                                            LabelItem extractItem = new LabelItem();
                                            extractItem.Text = test1.Cells[l].Value.ToString();
                                            str1 = str1 + extractItem.PlainText;
                                        }
                                        else
                                            str1 = str1 + GetFormatteValue(base.PrimaryGrid.Columns[l], test1.Cells[l].Value);                                                                                       
                                    }
                                    else
                                        str1 = str1 + "";
                                }
                                else
                                    str1 = str1 + "";
                            }
                        }
                      
                        System.Text.StringBuilder builder2 = sb.AppendLine(str1);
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
            System.Windows.Forms.IDataObject data1;
            System.Text.StringBuilder builder1;
            IDataObject data2;
            StringBuilder builder2;
            
            int num1;
            System.Text.StringBuilder builder3;
            int num2;
            int num3;
            SelectedElementCollection cells2;
            int num4;
            int num5;

            switch (command)
            {
                case 1:
                    data1 = new System.Windows.Forms.DataObject();
                    builder1 = new System.Text.StringBuilder();
                    
                    CopySelectedCellsToClipboard(builder1);
                    
                    // Passing true lets the text also be converted to other text formats when
                    // pasted.
                    data1.SetData(System.Windows.Forms.DataFormats.Text, true, builder1.ToString());

                    // The callback may add further formats to the data object before it goes on
                    // the clipboard.
                    if (CopyToClipboard != null)
                        CopyToClipboard(data1);

                    // Passing true keeps the data on the clipboard after the application exits.
                    System.Windows.Forms.Clipboard.SetDataObject(data1, true);
                    System.Windows.Forms.SendKeys.Send(Strings.Get(761)); //^{c}
                    return;

                case 2:
                    data2 = new System.Windows.Forms.DataObject();
                    builder2 = new System.Text.StringBuilder();

                    CopySelectedCellsToClipboard(builder2);

                    data2.SetData(System.Windows.Forms.DataFormats.Text, true, builder2.ToString());

                    if (CopyToClipboard != null)
                        CopyToClipboard(data2);

                    System.Windows.Forms.Clipboard.SetDataObject(data2, true);

                    break;

                case 3:
                    {
                        int activeRow = 0;
                        // Row handed to the callback: the active row's index (never below 0), or
                        // -1 when the insert row is active and other rows exist, otherwise 0.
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
                case 4:
                    // When the insert row works as a button, insertion goes to InsertRowButtonClick;
                    // otherwise a keystroke is sent and the grid inserts the row itself.
                    if (InsertRowAsButton)
                    {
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
                    
                case 5:
                    System.Windows.Forms.SendKeys.Send(Strings.Get(761)); //^{c}
                    break;

                case 6:
                    if (InsertRowAsButton)
                    {
                        if (InsertRowButtonClick != null)
                        {
                            // -1 is passed here with no regard to the active row.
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

                // Copies plain text only: no callback and no keystroke, unlike command 1.
                case 100:
                    builder3 = new System.Text.StringBuilder();
                    CopySelectedCellsToClipboard(builder3);
                    System.Windows.Forms.Clipboard.SetData(System.Windows.Forms.DataFormats.Text, builder3.ToString());
                    return;

                case 0x65:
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
                        cells2 = base.PrimaryGrid.GetSelectedCells();
                        for (num1 = 0; num1 < cells2.Count; num1++)
                        {
                            ((GridCell)cells2[num1]).Value = null;
                        }
                        if (EndEditFromPopupCommand != null)
                        {
                            EndEditFromPopupCommand();
                        }
                    }
                    break;

                case 0xc8:
                    {
                        if (BeginEditFromPopupCommand != null)
                        {
                            BeginEditFromPopupCommand();
                        }
                        SelectedElementCollection cells = base.PrimaryGrid.GetSelectedCells();
                        for (num2 = 0; num2 < cells.Count; num2++)
                        {
                            ((GridCell)cells[num2]).Value = edtReplaceText.Text;
                        }
                        if (EndEditFromPopupCommand != null)
                        {
                            EndEditFromPopupCommand();
                        }
                        return;
                    }
                case 0xc9:
                    {
                        if (BeginEditFromPopupCommand != null)
                        {
                            BeginEditFromPopupCommand();
                        }
                        SelectedElementCollection cells = base.PrimaryGrid.GetSelectedCells();
                        for (num3 = 0; num3 < cells.Count; num3++)
                        {
                            ((GridCell)cells[num3]).Value = edtFirstText.Text + ((GridCell)cells[num3]).Value;
                        }
                        if (EndEditFromPopupCommand != null)
                        {
                            EndEditFromPopupCommand();
                        }
                        break;
                    }
                case CMD_CELL_TEXT_ADDLAST:
                    {
                        if (BeginEditFromPopupCommand != null)
                        {
                            BeginEditFromPopupCommand();
                        }
                        cells2 = base.PrimaryGrid.GetSelectedCells();
                        for (num4 = 0; num4 < cells2.Count; num4++)
                        {
                            ((GridCell)cells2[num4]).Value = ((GridCell)cells2[num4]).Value + edtLastText.Text;
                        }
                        if (EndEditFromPopupCommand != null)
                        {
                            EndEditFromPopupCommand();
                        }
                        return;
                    }
                case 300:
                    {
                        if (BeginEditFromPopupCommand != null)
                        {
                            BeginEditFromPopupCommand();
                        }
                        SelectedElementCollection cells = base.PrimaryGrid.GetSelectedCells();
                        int testcolumnIndex = 0;
                        for (num2 = 0; num2 < cells.Count; num2++)
                        {
                            testcolumnIndex = ((GridCell)cells[num2]).ColumnIndex;
                            // Only numeric columns are replaced; other selected cells stay as they
                            // are.
                            if (base.PrimaryGrid.Columns[testcolumnIndex].EditorType == typeof(GridIntegerInputEditControl))
                                ((GridCell)cells[num2]).Value = edtReplaceValueInt.Value;
                            else
                            {
                                if (base.PrimaryGrid.Columns[testcolumnIndex].EditorType == typeof(GridDoubleInputEditControl) || base.PrimaryGrid.Columns[testcolumnIndex].EditorType == typeof(GridNumericUpDownEditControl))
                                    ((GridCell)cells[num2]).Value = edtReplaceValueDouble.Value;
                            }
                        }
                        if (EndEditFromPopupCommand != null)
                        {
                            EndEditFromPopupCommand();
                        }
                        return;
                    }
                // The three arithmetic commands share one edit bracket; CalcNewValue works out
                // which operation to apply.
                case 0x12d:
                case 0x12e:
                case 0x12f:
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
                case 400:
                    {
                        if (BeginEditFromPopupCommand != null)
                        {
                            BeginEditFromPopupCommand();
                        }
                        SelectedElementCollection cells = base.PrimaryGrid.GetSelectedCells();
                        for (num2 = 0; num2 < cells.Count; num2++)
                        {
                            ((GridCell)cells[num2]).Value = chbReplace.Checked;
                        }
                        if (EndEditFromPopupCommand != null)
                        {
                            EndEditFromPopupCommand();
                        }
                        return;
                    }
                case 500:
                    
                    if (BeginEditFromPopupCommand != null)
                    {
                        BeginEditFromPopupCommand();
                    }
                    cells2 = base.PrimaryGrid.GetSelectedCells();
                    for (num5 = 0; num5 < cells2.Count; num5++)
                    {
                        ((GridCell)cells2[num5]).Value = this.cbReplace.Text;
                    }
                    if (EndEditFromPopupCommand != null)
                    {
                        EndEditFromPopupCommand();
                    }
                    break;
            }            
        }

        /// <summary>
        /// Each popup item's Tag holds its command code as a boxed int; any other Tag makes this
        /// cast throw.
        /// </summary>
        private void PopupCmd_Click(object sender, EventArgs e)
        {
            int command = (int)((DevComponents.DotNetBar.BaseItem)sender).Tag;
            Execute_Command(command);
        }

    }	
}
