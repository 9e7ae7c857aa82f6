/*
 * Rebuilds the context menu shown for a selection of cells in one grid column, choosing the
 * bulk-edit commands from that column's editor type. LoadContextMenu_Cell empties
 * m_PopupMenu_CellSelected and refills it on every call: a title naming the column and the
 * selected-cell count, a Copy button, then Erase and value commands, but only for columns that are
 * not read-only. The input controls for those commands live in fields of the partial class, are
 * created on first need and are reused on later calls. Copy and Erase carry a CMD_CELL_* constant
 * in Tag and are wired to PopupCmd_Click, while each input control goes to ContextMenu_AddCommand
 * with its own constant. The menu always ends with a horizontal container holding an Ok button.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using MultiLang;
using DevComponents.DotNetBar.Rendering;
using System.Drawing.Imaging;

namespace MIRITIA.Components
{
    public partial class GridBase : SuperGridControl
    {
        #region POPUP MENU SELEZIONE CELLE GRIGLIA

        /// <summary>
        /// col is used directly as an index into PrimaryGrid.Columns with no range check, and every
        /// branch below keys off that column's ReadOnly flag and EditorType. A read-only column
        /// gets only the title, Copy and the Ok container.
        /// </summary>
        private void LoadContextMenu_Cell(int col)
        {
            // Clearing first lets the fixed indexes used below work: the title is always
            // SubItems[0], Copy is [1] and Erase, when added, is [2].
            m_PopupMenu_CellSelected.SubItems.Clear();

            // The title is built by plain concatenation in this order: HeaderText, the string for
            // id 8, one space, the selected-cell count, then the string for id 9. For example,
            // header "Qty" with 5 selected cells gives "Qty" + text8 + " 5" + text9. The count is
            // PrimaryGrid.SelectedCellCount for the whole grid, not a count taken from this
            // column.
            m_PopupMenu_CellSelected.SubItems.Add(new DevComponents.DotNetBar.LabelItem("Title", PrimaryGrid.Columns[col].HeaderText + ml.ml_string(8, "Selezionate") + " " + PrimaryGrid.SelectedCellCount.ToString() + ml.ml_string(9, "righe")));
            ((LabelItem)m_PopupMenu_CellSelected.SubItems[0]).Text = ((LabelItem)m_PopupMenu_CellSelected.SubItems[0]).PlainText;
            ((LabelItem)m_PopupMenu_CellSelected.SubItems[0]).BackColor = StyleManager.MetroColorGeneratorParameters.BaseColor;
            ((LabelItem)m_PopupMenu_CellSelected.SubItems[0]).ForeColor = Color.Black;
            ((LabelItem)m_PopupMenu_CellSelected.SubItems[0]).Font = new Font("Tahoma", 12, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((LabelItem)m_PopupMenu_CellSelected.SubItems[0]).BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            ((LabelItem)m_PopupMenu_CellSelected.SubItems[0]).BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            ((LabelItem)m_PopupMenu_CellSelected.SubItems[0]).PaddingBottom = 4;
            ((LabelItem)m_PopupMenu_CellSelected.SubItems[0]).PaddingTop = 4;
            ((LabelItem)m_PopupMenu_CellSelected.SubItems[0]).PaddingLeft = 4;
            ((LabelItem)m_PopupMenu_CellSelected.SubItems[0]).PaddingRight = 4;

            // Copy is added for every column, including read-only ones, because copying does not
            // change cell values.
            m_PopupMenu_CellSelected.SubItems.Add(new DevComponents.DotNetBar.ButtonItem("Copy", ml.ml_string(4, "Copia (CTRL+C)")));
            ((ButtonItem)m_PopupMenu_CellSelected.SubItems[1]).Image = global::TalmeRia.Properties.Resources.copy;
            ((ButtonItem)m_PopupMenu_CellSelected.SubItems[1]).Tag = CMD_CELL_COPY;
            ((ButtonItem)m_PopupMenu_CellSelected.SubItems[1]).Click += new EventHandler(PopupCmd_Click);

            // All edit commands are inside this check, so a read-only column never offers Erase,
            // replace or arithmetic commands.
            if (!PrimaryGrid.Columns[col].ReadOnly)
            {
                // Text columns get Erase plus three text inputs: replace, prepend and append.
                if (PrimaryGrid.Columns[col].EditorType == typeof(GridTextBoxXEditControl))
                {
                    // Erase becomes SubItems[2] here. The numeric branch adds the same item, so
                    // both editable branches keep the same layout.
                    m_PopupMenu_CellSelected.SubItems.Add(new DevComponents.DotNetBar.ButtonItem("Erase",
                        ml.ml_string(10, "Cancella (CANC)")));
                    ((ButtonItem)m_PopupMenu_CellSelected.SubItems[2]).Image = global::TalmeRia.Properties.Resources.erase;
                    ((ButtonItem)m_PopupMenu_CellSelected.SubItems[2]).Tag = CMD_CELL_ERASE;
                    ((ButtonItem)m_PopupMenu_CellSelected.SubItems[2]).Click += new EventHandler(PopupCmd_Click);

                    // The same TextBoxX instance is kept across menu openings, so only the first
                    // opening pays for its setup.
                    if (edtReplaceText == null) //Controllo se ho già inizializzato l'oggetto
                    {
                        edtReplaceText = new TextBoxX();
                        edtReplaceText.Border.Class = "TextBoxBorder";
                        edtReplaceText.Border.CornerType = eCornerType.Square;
                        edtReplaceText.ForeColor = Color.Black;
                        edtReplaceText.Size = new Size(150, 20);
                    }
                    else
                    {
                        // On a reused box the text is emptied, so input typed in an earlier
                        // opening does not carry into the next one.
                        edtReplaceText.Text = "";
                    }

                    // The replace command is tied to CMD_CELL_TEXT_REPLACE, so the value it reads
                    // comes from edtReplaceText.
                    ContextMenu_AddCommand(ml.ml_string(11, "Testo Da Sostituire"),global::TalmeRia.Properties.Resources.Replace, edtReplaceText, CMD_CELL_TEXT_REPLACE);
                    // Index 3 is read right after Clear and three direct adds, so it depends on
                    // ContextMenu_AddCommand having appended at least one item. Marking it starts
                    // a visual group that separates the input commands from Copy and Erase.
                    m_PopupMenu_CellSelected.SubItems[3].BeginGroup = true;

                    if (edtFirstText == null) //Controllo se ho già inizializzato l'oggetto
                    {
                        edtFirstText = new TextBoxX();
                        edtFirstText.Border.Class = "TextBoxBorder";
                        edtFirstText.Border.CornerType = eCornerType.Square;
                        edtFirstText.ForeColor = Color.Black;
                        edtFirstText.Size = new Size(150, 20);
                    }
                    else
                    {
                        edtFirstText.Text = "";
                    }
                    // The prepend command gets no image, unlike the replace command.
                    ContextMenu_AddCommand(ml.ml_string(12, "Testo Da Aggiungere All'Inizio"),null, edtFirstText, CMD_CELL_TEXT_ADDFIRST);

                    if (edtLastText == null) //Controllo se ho già inizializzato l'oggetto
                    {
                        edtLastText = new TextBoxX();
                        edtLastText.Border.Class = "TextBoxBorder";
                        edtLastText.Border.CornerType = eCornerType.Square;
                        edtLastText.ForeColor = Color.Black;
                        edtLastText.Size = new Size(150, 20);
                    }
                    else
                    {
                        edtLastText.Text = "";
                    }
                    // The three text commands share nothing but the menu. Each has its own
                    // TextBoxX field, so their inputs stay independent.
                    ContextMenu_AddCommand(ml.ml_string(13, "Testo Da Aggiungere Alla Fine"), null, edtLastText, CMD_CELL_TEXT_ADDLAST);
                }
                else if (PrimaryGrid.Columns[col].EditorType == typeof(GridIntegerInputEditControl) || PrimaryGrid.Columns[col].EditorType == typeof(GridDoubleInputEditControl) || PrimaryGrid.Columns[col].EditorType == typeof(GridNumericUpDownEditControl))
                {
                    // Numeric columns cover three editor types: integer input, double input and
                    // numeric up-down.
                    m_PopupMenu_CellSelected.SubItems.Add(new DevComponents.DotNetBar.ButtonItem("Erase",
                        ml.ml_string(14, "Cancella (CANC)")));
                    ((ButtonItem)m_PopupMenu_CellSelected.SubItems[2]).Image = global::TalmeRia.Properties.Resources.erase;
                    ((ButtonItem)m_PopupMenu_CellSelected.SubItems[2]).Tag = CMD_CELL_ERASE;
                    ((ButtonItem)m_PopupMenu_CellSelected.SubItems[2]).Click += new EventHandler(PopupCmd_Click);

                    // Both an integer and a double editor are prepared for each numeric command,
                    // although only one is placed in the menu. Which one is used depends on the
                    // column's editor type.
                    if (edtReplaceValueInt == null) //Controllo se ho già inizializzato l'oggetto
                    {
                        edtReplaceValueInt = new DevComponents.Editors.IntegerInput();
                        edtReplaceValueInt.BackgroundStyle.CornerType = eCornerType.Square;
                        edtReplaceValueInt.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
                        edtReplaceValueInt.ForeColor = Color.Black;
                        edtReplaceValueInt.Size = new Size(150, 20);
                        edtReplaceValueInt.ShowUpDown = true;
                        edtReplaceValueInt.FreeTextEntryMode = true;   
                    }
                    // The value is set back to 0 on every opening, whether the control is new or
                    // reused.
                    edtReplaceValueInt.Value = 0;

                    if (edtReplaceValueDouble == null) //Controllo se ho già inizializzato l'oggetto
                    {
                        edtReplaceValueDouble = new DevComponents.Editors.DoubleInput();
                        edtReplaceValueDouble.BackgroundStyle.CornerType = eCornerType.Square;
                        edtReplaceValueDouble.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
                        edtReplaceValueDouble.ForeColor = Color.Black;
                        edtReplaceValueDouble.Size = new Size(150, 20);
                        edtReplaceValueDouble.ShowUpDown = true;
                        edtReplaceValueDouble.FreeTextEntryMode = true;   
                    }
                    edtReplaceValueDouble.Value = 0;

                    // An integer column gets the IntegerInput. Double and up-down columns get the
                    // DoubleInput in the next branch.
                    if (PrimaryGrid.Columns[col].EditorType == typeof(GridIntegerInputEditControl))
                    {
                        ContextMenu_AddCommand(ml.ml_string(11, "Testo Da Sostituire"), global::TalmeRia.Properties.Resources.Replace, edtReplaceValueInt, CMD_CELL_NUMBER_REPLACE);

                    }
                    else if (PrimaryGrid.Columns[col].EditorType == typeof(GridDoubleInputEditControl) || PrimaryGrid.Columns[col].EditorType == typeof(GridNumericUpDownEditControl))
                    {
                        ContextMenu_AddCommand(ml.ml_string(11, "Testo Da Sostituire"), global::TalmeRia.Properties.Resources.Replace, edtReplaceValueDouble, CMD_CELL_NUMBER_REPLACE);
                    }
                    // These two else-if checks repeat the enclosing condition exactly, so one of
                    // them always adds an item, and index 3 exists by the time this line runs.
                    m_PopupMenu_CellSelected.SubItems[3].BeginGroup = true;

                    // The add, multiply and divide commands follow the same pattern as replace.
                    // Both editor kinds are created or reset to 0, then the one matching the
                    // column's editor type goes to ContextMenu_AddCommand.
                    if (edtAddValueInt == null) //Controllo se ho già inizializzato l'oggetto
                    {
                        edtAddValueInt = new DevComponents.Editors.IntegerInput();
                        edtAddValueInt.BackgroundStyle.CornerType = eCornerType.Square;
                        edtAddValueInt.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
                        edtAddValueInt.ForeColor = Color.Black;
                        edtAddValueInt.Size = new Size(150, 20);
                        edtAddValueInt.ShowUpDown = true;
                        edtAddValueInt.FreeTextEntryMode = true;
                    }
                    edtAddValueInt.Value = 0;

                    if (edtAddValueDouble == null) //Controllo se ho già inizializzato l'oggetto
                    {
                        edtAddValueDouble = new DevComponents.Editors.DoubleInput();
                        edtAddValueDouble.BackgroundStyle.CornerType = eCornerType.Square;
                        edtAddValueDouble.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
                        edtAddValueDouble.ForeColor = Color.Black;
                        edtAddValueDouble.Size = new Size(150, 20);
                        edtAddValueDouble.ShowUpDown = true;
                        edtAddValueDouble.FreeTextEntryMode = true;
                    }
                    edtAddValueDouble.Value = 0;

                    // For an integer column, the add command is tied to CMD_CELL_NUMBER_ADDVALUE
                    // with edtAddValueInt, and the other editor types use edtAddValueDouble.
                    if (PrimaryGrid.Columns[col].EditorType == typeof(GridIntegerInputEditControl))
                    {
                        ContextMenu_AddCommand(ml.ml_string(15, "Aggiungi questo valore"), global::TalmeRia.Properties.Resources.Add, edtAddValueInt, CMD_CELL_NUMBER_ADDVALUE);
                    }
                    else if (PrimaryGrid.Columns[col].EditorType == typeof(GridDoubleInputEditControl) || PrimaryGrid.Columns[col].EditorType == typeof(GridNumericUpDownEditControl))
                    {
                        ContextMenu_AddCommand(ml.ml_string(15, "Aggiungi questo valore"), global::TalmeRia.Properties.Resources.Add, edtAddValueDouble, CMD_CELL_NUMBER_ADDVALUE);
                    }
                    
                    // The multiply editors also start at 0 after each reset, so the default factor
                    // shown is 0.
                    if (edtMolValueInt == null) //Controllo se ho già inizializzato l'oggetto
                    {
                        edtMolValueInt = new DevComponents.Editors.IntegerInput();
                        edtMolValueInt.BackgroundStyle.CornerType = eCornerType.Square;
                        edtMolValueInt.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
                        edtMolValueInt.ForeColor = Color.Black;
                        edtMolValueInt.Size = new Size(150, 20);
                        edtMolValueInt.ShowUpDown = true;
                        edtMolValueInt.FreeTextEntryMode = true;
                    }
                    edtMolValueInt.Value = 0;

                    if (edtMolValueDouble == null) //Controllo se ho già inizializzato l'oggetto
                    {
                        edtMolValueDouble = new DevComponents.Editors.DoubleInput();
                        edtMolValueDouble.BackgroundStyle.CornerType = eCornerType.Square;
                        edtMolValueDouble.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
                        edtMolValueDouble.ForeColor = Color.Black;
                        edtMolValueDouble.Size = new Size(150, 20);
                        edtMolValueDouble.ShowUpDown = true;
                        edtMolValueDouble.FreeTextEntryMode = true;
                    }
                    edtMolValueDouble.Value = 0;

                    if (PrimaryGrid.Columns[col].EditorType == typeof(GridIntegerInputEditControl))
                    {
                        ContextMenu_AddCommand(ml.ml_string(16, "Moltiplica per questo valore"), global::TalmeRia.Properties.Resources.Moltiplica, edtMolValueInt, CMD_CELL_NUMBER_MOLVALUE);
                    }
                    else if (PrimaryGrid.Columns[col].EditorType == typeof(GridDoubleInputEditControl) || PrimaryGrid.Columns[col].EditorType == typeof(GridNumericUpDownEditControl))
                    {
                        ContextMenu_AddCommand(ml.ml_string(16, "Moltiplica per questo valore"), global::TalmeRia.Properties.Resources.Moltiplica, edtMolValueDouble, CMD_CELL_NUMBER_MOLVALUE);
                    }
                     
                    // The divide editors are reset to 0 as well. Any check on the divisor is left
                    // to whatever reads CMD_CELL_NUMBER_DIVVALUE.
                    if (edtDivValueInt == null) //Controllo se ho già inizializzato l'oggetto
                    {
                        edtDivValueInt = new DevComponents.Editors.IntegerInput();
                        edtDivValueInt.BackgroundStyle.CornerType = eCornerType.Square;
                        edtDivValueInt.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
                        edtDivValueInt.ForeColor = Color.Black;
                        edtDivValueInt.Size = new Size(150, 20);
                        edtDivValueInt.ShowUpDown = true;
                        edtDivValueInt.FreeTextEntryMode = true;
                    }
                    edtDivValueInt.Value = 0;

                    if (edtDivValueDouble == null) //Controllo se ho già inizializzato l'oggetto
                    {
                        edtDivValueDouble = new DevComponents.Editors.DoubleInput();
                        edtDivValueDouble.BackgroundStyle.CornerType = eCornerType.Square;
                        edtDivValueDouble.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
                        edtDivValueDouble.ForeColor = Color.Black;
                        edtDivValueDouble.Size = new Size(150, 20);
                        edtDivValueDouble.ShowUpDown = true;
                        edtDivValueDouble.FreeTextEntryMode = true;
                    }
                    edtDivValueDouble.Value = 0;

                    if (PrimaryGrid.Columns[col].EditorType == typeof(GridIntegerInputEditControl))
                    {
                        ContextMenu_AddCommand(ml.ml_string(17, "Dividi per questo valore"), global::TalmeRia.Properties.Resources.Divide, edtDivValueInt, CMD_CELL_NUMBER_DIVVALUE);
                    }
                    else if (PrimaryGrid.Columns[col].EditorType == typeof(GridDoubleInputEditControl) || PrimaryGrid.Columns[col].EditorType == typeof(GridNumericUpDownEditControl))
                    {
                        ContextMenu_AddCommand(ml.ml_string(17, "Dividi per questo valore"), global::TalmeRia.Properties.Resources.Divide, edtDivValueDouble, CMD_CELL_NUMBER_DIVVALUE);
                    }
                }

                // This check and the combo check below are plain ifs rather than else-ifs.
                // EditorType is a single Type compared for equality, so at most one of the
                // branches can match a given column.
                if (PrimaryGrid.Columns[col].EditorType == typeof(GridCheckBoxXEditControl))
                {
                    // A checkbox column gets no Erase item and no group marker, so its replace
                    // command follows Copy directly.
                    if (chbReplace == null) //Controllo se ho già inizializzato l'oggetto
                    {
                        chbReplace = new DevComponents.DotNetBar.Controls.CheckBoxX();
                        chbReplace.BackgroundStyle.CornerType = eCornerType.Square;
                        chbReplace.Size = new Size(23, 23);
                        chbReplace.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
                        chbReplace.BackColor = Color.Transparent;
                        chbReplace.TextVisible = false;
                        chbReplace.Text = "";
                    }

                    // Unlike the other editors, chbReplace's checked state is not reset here, so
                    // it shows whatever state it had when the menu was last used.
                    ContextMenu_AddCommand(ml.ml_string(11, "Testo Da Sostituire"), global::TalmeRia.Properties.Resources.Replace, chbReplace, CMD_CELL_CHECK_REPLACE);
                }

                // A combo column gets a replace command backed by a ComboBoxEx filled from the
                // column's own combo editor.
                if (PrimaryGrid.Columns[col].EditorType == typeof(GridComboBoxExEditControl))
                {
                    if (cbReplace == null) //Controllo se ho già inizializzato l'oggetto
                    {
                        cbReplace = new ComboBoxEx();
                        cbReplace.DrawMode = DrawMode.OwnerDrawFixed;
                        cbReplace.DisplayMember = "Text";
                        cbReplace.FormattingEnabled = true;
                        cbReplace.ItemHeight = 14;
                        cbReplace.Style = eDotNetBarStyle.Metro;
                        cbReplace.Size = new System.Drawing.Size(100, 20);
                    }

                    // BeginUpdate and EndUpdate hold back redrawing while the item list is cleared
                    // and refilled.
                    cbReplace.BeginUpdate();
                    // The list is rebuilt on every opening. Because cbReplace is shared, this
                    // replaces any items left from a different combo column.
                    cbReplace.Items.Clear();
			
			
                    int loop;

      
                    Type t;
                    PropertyInfo p;

                    // The loop walks the items of the column's GridComboBoxExEditControl, keeping
                    // their original order.
                    for (loop = 0; loop < ((GridComboBoxExEditControl)PrimaryGrid.Columns[col].EditControl).Items.Count; loop++)
                    {
                        t = ((GridComboBoxExEditControl)PrimaryGrid.Columns[col].EditControl).Items[loop].GetType();

                        // Reflection looks up a property named by that editor's DisplayMember on
                        // each item's runtime type, so items of different types are each checked
                        // on their own.
                        p = t.GetProperty(((GridComboBoxExEditControl)PrimaryGrid.Columns[col].EditControl).DisplayMember);

                        // When the property exists, its value is added. Otherwise the item's
                        // ToString() text is added. For example, a row object with a matching
                        // "Name" property contributes its Name value, while a plain string item
                        // contributes itself.
                        cbReplace.Items.Add(p != null ? p.GetValue(((GridComboBoxExEditControl)PrimaryGrid.Columns[col].EditControl).Items[loop], null) : ((GridComboBoxExEditControl)PrimaryGrid.Columns[col].EditControl).Items[loop].ToString());
                    }

                    cbReplace.EndUpdate(); // end updates to displayable list of items.

                    // Clearing Text means no item appears pre-selected when the menu opens.
                    cbReplace.Text = "";

                    // The combo command is tied to CMD_CELL_COMBO_REPLACE.
                    ContextMenu_AddCommand(ml.ml_string(11, "Testo Da Sostituire"), global::TalmeRia.Properties.Resources.Replace, cbReplace, CMD_CELL_COMBO_REPLACE);
                }
            }

            // The closing container is added for every column type, so even a read-only column's
            // menu ends with the Ok row.
            ItemContainer container = new ItemContainer();
      
            container.BeginGroup = true;
            // Only the height is fixed, at 35, leaving room for the 25-pixel-high button placed
            // inside it.
            container.FixedSize = new Size(0, 35);
            container.LayoutOrientation = eOrientation.Horizontal;
            container.TitleStyle.CornerType = eCornerType.Square;
            // Items are centered vertically and pushed to the right edge, so the Ok button sits at
            // the bottom right of the menu.
            container.VerticalItemAlignment = eVerticalItemsAlignment.Middle;
            container.HorizontalItemAlignment = eHorizontalItemsAlignment.Right;
            container.ResizeItemsToFit = true;

            // The Ok button gets no Tag and no Click handler here, unlike Copy and Erase. Its text
            // is replaced below with a centered markup version of the same string.
            container.SubItems.Add(new DevComponents.DotNetBar.ButtonItem("Ok", ml.ml_string(18, "Ok")));
            ((ButtonItem)container.SubItems[0]).ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground; 
            ((ButtonItem)container.SubItems[0]).FixedSize = new System.Drawing.Size(75, 25);
            ((ButtonItem)container.SubItems[0]).Text = "<div align='center'>" + ml.ml_string(18, "Ok") + "</div>";

            // An empty LabelItem follows the button inside the right-aligned container.
            container.SubItems.Add(new DevComponents.DotNetBar.LabelItem());

            // The container is added last, so it always sits below every command added above.
            m_PopupMenu_CellSelected.SubItems.Add(container);

        }

        #endregion

    }

}
