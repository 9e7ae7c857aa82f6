/*
 * Builds the grid's right-click menus and tracks whether they are open. Two loaders fill the
 * row-selection and multi-cell-selection menus with fixed command buttons, and
 * ContextMenu_AddCommand appends an input row with a caller-supplied control and a confirm button
 * to the single-cell menu. Every button sends its click to the shared PopupCmd_Click handler and
 * carries a numeric Tag. The open and close handlers set boolean flags that the rest of the class
 * can read, and the single-cell menu's handlers detach Grid_CellMouseMove while that menu is open
 * and reattach it on close.
 */
namespace MIRITIA.Components
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.SuperGrid;
    using DevComponents.Editors;
    using DevComponents.Editors.DateTimeAdv;
    using TalmeRia.Properties;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class GridBase : SuperGridControl
    {
        /// <summary>
        /// Adds five buttons with Tags 1 to 5 and the images cut, copy, cllipboard, plus and
        /// delete, all wired to PopupCmd_Click. Each button is reached through SubItems[n] right
        /// after its Add, so the menu must start empty. A second call would append five more items,
        /// while indexes 0 to 4 would still address the first five. The fourth button sets
        /// BeginGroup, so the menu shows the first three and the last two as separate groups.
        /// </summary>
        private void LoadPopupMenu_RowsSelected()
        {
            ((BaseItem)m_PopupMenu_RowSelected).SubItems.Add(new ButtonItem(A.ʽ(1), MultiLang.ml.ml_string(3, A.ʽ(20))));
            ((ButtonItem)((BaseItem)m_PopupMenu_RowSelected).SubItems[0]).Image = Resources.cut;
            ((ButtonItem)((BaseItem)m_PopupMenu_RowSelected).SubItems[0]).Tag = 1;
            ((ButtonItem)((BaseItem)m_PopupMenu_RowSelected).SubItems[0]).Click += new EventHandler(this.PopupCmd_Click);

            ((BaseItem)m_PopupMenu_RowSelected).SubItems.Add(new ButtonItem(A.ʽ(33), MultiLang.ml.ml_string(4, A.ʽ(54))));
            ((ButtonItem)((BaseItem)m_PopupMenu_RowSelected).SubItems[1]).Image = Resources.copy;
            ((ButtonItem)((BaseItem)m_PopupMenu_RowSelected).SubItems[1]).Tag = 2;
            ((ButtonItem)((BaseItem)m_PopupMenu_RowSelected).SubItems[1]).Click += new EventHandler(this.PopupCmd_Click);

            ((BaseItem)m_PopupMenu_RowSelected).SubItems.Add(new ButtonItem(A.ʽ(65), MultiLang.ml.ml_string(5, A.ʽ(88))));
            ((ButtonItem)((BaseItem)m_PopupMenu_RowSelected).SubItems[2]).Image = Resources.cllipboard;
            ((ButtonItem)((BaseItem)m_PopupMenu_RowSelected).SubItems[2]).Tag = 3;
            ((ButtonItem)((BaseItem)m_PopupMenu_RowSelected).SubItems[2]).Click += new EventHandler(this.PopupCmd_Click);

            ((BaseItem)m_PopupMenu_RowSelected).SubItems.Add(new ButtonItem(A.ʽ(103), MultiLang.ml.ml_string(6, A.ʽ(128))));
            ((ButtonItem)((BaseItem)m_PopupMenu_RowSelected).SubItems[3]).BeginGroup = true;
            ((ButtonItem)((BaseItem)m_PopupMenu_RowSelected).SubItems[3]).Image = Resources.plus;
            ((ButtonItem)((BaseItem)m_PopupMenu_RowSelected).SubItems[3]).Tag = 4;
            ((ButtonItem)((BaseItem)m_PopupMenu_RowSelected).SubItems[3]).Click += new EventHandler(this.PopupCmd_Click);

            ((BaseItem)m_PopupMenu_RowSelected).SubItems.Add(new ButtonItem(A.ʽ(157), MultiLang.ml.ml_string(7, A.ʽ(182))));
            ((ButtonItem)((BaseItem)m_PopupMenu_RowSelected).SubItems[4]).Image = Resources.delete;
            ((ButtonItem)((BaseItem)m_PopupMenu_RowSelected).SubItems[4]).Tag = 5;
            ((ButtonItem)((BaseItem)m_PopupMenu_RowSelected).SubItems[4]).Click += new EventHandler(this.PopupCmd_Click);
        }
        
        /// <summary>
        /// Builds the multi-cell menu in the same way but with four buttons and no plus item. The
        /// copy button takes its Tag from CMD_CELL_COPY instead of a literal. The delete button
        /// starts the second group and keeps Tag 5, the same number as in the row menu. Like the
        /// row loader, it assumes the menu has no sub-items yet.
        /// </summary>
        private void LoadPopupMenu_MultiCellsSelected()
        {
            ((BaseItem)m_PopupMenu_MultiCellSelected).SubItems.Add(new ButtonItem(A.ʽ(207), MultiLang.ml.ml_string(3, A.ʽ(20))));
            ((ButtonItem)((BaseItem)m_PopupMenu_MultiCellSelected).SubItems[0]).Image = Resources.cut;
            ((ButtonItem)((BaseItem)m_PopupMenu_MultiCellSelected).SubItems[0]).Tag = 1;
            ((ButtonItem)((BaseItem)m_PopupMenu_MultiCellSelected).SubItems[0]).Click += new EventHandler(this.PopupCmd_Click);

            ((BaseItem)m_PopupMenu_MultiCellSelected).SubItems.Add(new ButtonItem(A.ʽ(230), MultiLang.ml.ml_string(4, A.ʽ(54))));
            ((ButtonItem)((BaseItem)m_PopupMenu_MultiCellSelected).SubItems[1]).Image = Resources.copy;
            ((ButtonItem)((BaseItem)m_PopupMenu_MultiCellSelected).SubItems[1]).Tag = CMD_CELL_COPY;
            ((ButtonItem)((BaseItem)m_PopupMenu_MultiCellSelected).SubItems[1]).Click += new EventHandler(this.PopupCmd_Click);

            ((BaseItem)m_PopupMenu_MultiCellSelected).SubItems.Add(new ButtonItem(A.ʽ(255), MultiLang.ml.ml_string(5, A.ʽ(88))));
            ((ButtonItem)((BaseItem)m_PopupMenu_MultiCellSelected).SubItems[2]).Image = Resources.cllipboard;
            ((ButtonItem)((BaseItem)m_PopupMenu_MultiCellSelected).SubItems[2]).Tag = 3;
            ((ButtonItem)((BaseItem)m_PopupMenu_MultiCellSelected).SubItems[2]).Click += new EventHandler(this.PopupCmd_Click);

            ((BaseItem)m_PopupMenu_MultiCellSelected).SubItems.Add(new ButtonItem(A.ʽ(282), A.ʽ(305)));
            ((ButtonItem)((BaseItem)m_PopupMenu_MultiCellSelected).SubItems[3]).BeginGroup = true;
            ((ButtonItem)((BaseItem)m_PopupMenu_MultiCellSelected).SubItems[3]).Image = Resources.delete;
            ((ButtonItem)((BaseItem)m_PopupMenu_MultiCellSelected).SubItems[3]).Tag = 5;
            ((ButtonItem)((BaseItem)m_PopupMenu_MultiCellSelected).SubItems[3]).Click += new EventHandler(this.PopupCmd_Click);
        }

        /// <summary>
        /// Clears the flag when the multi-cell menu closes, so the flag is true only between its
        /// PopupOpen and PopupClose.
        /// </summary>
        private void m_PopupMenu_MultiCellSelected_PopupClose(object sender, EventArgs e)
        {
            this.bPopupMenu_MultiCellSelected = false;
        }

        /// <summary>
        /// Sets the flag as the multi-cell menu opens. It pairs with the close handler above.
        /// </summary>
        private void m_PopupMenu_MultiCellSelected_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            this.bPopupMenu_MultiCellSelected = true;
        }

        /// <summary>
        /// Records the screen position of the pointer as the menu opens. It then unsubscribes the
        /// grid's cell mouse-move handler, so pointer movement over cells is not handled while the
        /// menu is shown.
        /// </summary>
        private void m_PopupMenu_CellSelected_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            this.m_pMouseCell = Control.MousePosition;
            this.bPopupMenu_CellSelected = true;
            base.CellMouseMove -= new EventHandler<GridCellMouseEventArgs>(this.Grid_CellMouseMove);
        }

        /// <summary>
        /// Records the pointer position again and reattaches the mouse-move handler. The -= in
        /// PopupOpen and the += here must stay paired: a close without a matching open would leave
        /// the handler attached twice, so it would run twice for each move.
        /// </summary>
        private void m_PopupMenu_CellSelected_PopupClose(object sender, EventArgs e)
        {
            m_pMouseCell = Control.MousePosition;
            this.bPopupMenu_CellSelected = false;
            base.CellMouseMove += new EventHandler<GridCellMouseEventArgs>(this.Grid_CellMouseMove);
        }

        /// <summary>
        /// Appends one horizontal row to the single-cell menu. From left to right it holds a
        /// caption label 120 wide, the given control, a confirm button whose Tag is tagCMD, and an
        /// empty label. For example, a caption "Name", no image, a text box and tagCMD 7 give a row
        /// with the label "Name", the text box and a button tagged 7.
        /// </summary>
        private void ContextMenu_AddCommand(string caption, Image image, Control control, int tagCMD)
        {
            ItemContainer item = new ItemContainer();
            item.LayoutOrientation = eOrientation.Horizontal;
            item.TitleStyle.CornerType = eCornerType.Square;
            item.VerticalItemAlignment = eVerticalItemsAlignment.Middle;
            item.ResizeItemsToFit = true;
            // Fixes the row height at 35 so that the hosted control and the 25-high button fit
            // side by side.
            item.FixedSize = new Size(0, 35);
            ((BaseItem)this.m_PopupMenu_CellSelected).SubItems.Add(item);

            ((BaseItem)item).SubItems.Add(new LabelItem());
            ((LabelItem)((BaseItem)item).SubItems[0]).Width = 120;
            // With an image, the label gets a padding of 1 and extra text in front of the caption.
            // Without one, it gets a padding of 4 and the bare caption.
            if (image != null)
            {
                ((LabelItem)((BaseItem)item).SubItems[0]).PaddingLeft = 1;
                ((LabelItem)((BaseItem)item).SubItems[0]).Image = image;
                ((LabelItem)((BaseItem)item).SubItems[0]).Text = A.ʽ(320) + caption;
            }
            else
            {
                ((LabelItem)((BaseItem)item).SubItems[0]).PaddingLeft = 4;
                ((LabelItem)((BaseItem)item).SubItems[0]).Text = caption;
            }

            // Wraps the caller's control so it can sit inside the menu row. The button added next
            // is the third sub-item, which is why it is reached as SubItems[2].
            ControlContainerItem item2 = new ControlContainerItem();
            item2.AllowItemResize = true;
            item2.MenuVisibility = eMenuVisibility.VisibleAlways;
            item2.Control = control;
            ((BaseItem)item).SubItems.Add(item2);

            ((BaseItem)item).SubItems.Add(new ButtonItem());
            ((ButtonItem)((BaseItem)item).SubItems[2]).ColorTable = eButtonColor.Blue;
            ((ButtonItem)((BaseItem)item).SubItems[2]).FixedSize = new Size(75, 25);
            ((ButtonItem)((BaseItem)item).SubItems[2]).Text = A.ʽ(327) + MultiLang.ml.ml_string(0x26, "确认") + A.ʽ(407);
            ((ButtonItem)((BaseItem)item).SubItems[2]).Tag = tagCMD;
            ((ButtonItem)((BaseItem)item).SubItems[2]).Click += new EventHandler(this.PopupCmd_Click);
            ((BaseItem)item).SubItems.Add(new LabelItem());
        }
    }
}
