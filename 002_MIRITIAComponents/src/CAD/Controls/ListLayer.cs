/*
 * Builds one row per layer of a VectorDraw document, each holding buttons for frozen state, lock,
 * color and the layer name, and handles their clicks. _RefreshItems rebuilds every row from
 * scratch when the document is set, when the selected index changes, or when RefreshItems is
 * called. The drop-down flag decides whether the name button comes last or first in a row. Frozen
 * and lock clicks change the layer directly, with undo recording switched off, and then report
 * through CommandButtonClick. Color and name clicks only raise events.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevComponents.DotNetBar;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdObjects;
using MIRITIA.Components.Properties;

namespace MIRITIA.Components.CAD.Controls
{
    internal partial class ListLayer : DevComponents.DotNetBar.ItemPanel
    {
        public delegate void EventHandler_OnCommandButtonClick(object sender, EventArgs e, vdLayer layer, LayerButton button);

        public event EventHandler_OnChangeItemIndex ChangeCurrentLayer;
        public event EventHandler_OnCommandButtonClick CommandButtonClick;
        public event EventHandler_OnColorButtonClick ColorButtonClick;

        /// <summary>
        /// Index of the row whose name is checked. Each rebuild sets it to the active layer's row
        /// when that layer is found, and otherwise leaves the old value.
        /// </summary>
        private int m_SelectedItemIndex;
        private vdDocument m_CADDocument;
        private int m_ItemHeight;
        /// <summary>
        /// Also decides whether name clicks are reported through ChangeCurrentLayer.
        /// </summary>
        private bool m_IsDropDownMode;


        public ListLayer()
            : base()
        {
            InitializeComponent(false);
        }

        /// <summary>
        /// The flag is passed to InitializeComponent; the parameterless constructor passes false.
        /// </summary>
        public ListLayer(bool dropdownMode)
            : base()
        {
            InitializeComponent(dropdownMode);
        }

        private void panelLayer_MouseHover(object sender, EventArgs e)
        {
            if (!this.Focused)
            {
                this.Focus();
            }
        }

        /// <summary>
        /// Runs the base refresh, then rebuilds every row from the document.
        /// </summary>
        public override void RefreshItems()
        {
            base.RefreshItems();
            _RefreshItems();
        }

        /// <summary>
        /// Clears all rows. With a document set, it adds one row per entry of Layers in order, so
        /// row i stands for Layers[i] and the name button's Tag holds i. The state buttons' Tag
        /// holds the layer itself, which their click handlers read back. With no document the panel
        /// is left empty.
        /// </summary>
        private void _RefreshItems()
        {
            base.BeginUpdate();
            this.Items.Clear();
            if (m_CADDocument != null)
            {
                ItemContainer item;
                ButtonItem iLock, iFrozen, iColor, iText;
                vdLayer layer;
                int i = 0;
                while (i < m_CADDocument.Layers.Count)
                {
                    layer = m_CADDocument.Layers[i];
                    if (m_CADDocument.ActiveLayer == layer)
                    {
                        m_SelectedItemIndex = i;
                    }
                    item = new ItemContainer();
                    item.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                    item.VerticalItemAlignment = eVerticalItemsAlignment.Middle;
                    item.ResizeItemsToFit = true;
                    // Rows have a fixed height of m_ItemHeight, and the three state buttons are
                    // squares one pixel smaller; with a height of 17 they are 16 by 16.
                    item.FixedSize = new Size(0, m_ItemHeight);

                    iFrozen = new ButtonItem();
                    if (layer.Frozen)
                    {
                        iFrozen.Image = Resources.Off16;
                    }
                    else
                    {
                        iFrozen.Image = Resources.On16;
                    }
                    iFrozen.Tag = layer;
                    iFrozen.FixedSize = new Size(m_ItemHeight - 1, m_ItemHeight - 1);
                    iFrozen.Click += new EventHandler(btnOnOffCommand_Click);

                    iLock = new ButtonItem();
                    if (layer.Lock)
                    {
                        iLock.Image = Resources.lock16;
                    }
                    else
                    {
                        iLock.Image = Resources.unlock16;
                    }
                    iLock.Tag = layer;
                    iLock.FixedSize = new Size(m_ItemHeight - 1, m_ItemHeight - 1);
                    iLock.Click += new EventHandler(btnLockCommand_Click);

                    iColor = new ButtonColor(layer);
                    iColor.Tag = layer;
                    iColor.Image = Resources.EmptyColor;
                    iColor.FixedSize = new Size(m_ItemHeight - 1, m_ItemHeight - 1);
                    iColor.Click += new EventHandler(btnColorCommand_Click);

                    iText = new ButtonItem();
                    iText.Tag = i;
                    iText.Text = layer.Name;
                    iText.AutoCheckOnClick = true;
                    iText.OptionGroup = "";
                    // Only the active layer's name starts checked; Text_Click then keeps a single
                    // name checked.
                    iText.Checked = (m_CADDocument.ActiveLayer == layer);
                    iText.Click += new EventHandler(Text_Click);

                    // The order of the buttons differs by mode; the later steps take SubItems[3]
                    // as the name button in drop-down mode and SubItems[0] otherwise.
                    if (m_IsDropDownMode)
                    {
                        int index = item.SubItems.Add(iFrozen);
                        int index2 = item.SubItems.Add(iLock);
                        int index3 = item.SubItems.Add(iColor);
                        int index4 = item.SubItems.Add(iText);
                    }
                    else
                    {
                        int index = item.SubItems.Add(iText);
                        int index2 = item.SubItems.Add(iFrozen);
                        int index3 = item.SubItems.Add(iLock);
                        int index4 = item.SubItems.Add(iColor);
                    }
                    int index5 = this.Items.Add(item);
                    i++;
                }
            }

            // The rows are committed with EndUpdate first, and the name widths are set in a second
            // update pass over the rows just built.
            base.EndUpdate();
            base.BeginUpdate();
            ButtonItem iMate;
            for (int j = 0; j < this.Items.Count; j++)
            {
                // Rows without sub-items are skipped, since the name button is found by its
                // position.
                if (this.Items[j].SubItems.Count > 0)
                {
                    iMate = this.Items[j].SubItems[m_IsDropDownMode ? 3 : 0] as ButtonItem;
                    if (VScrollBar != null)
                    {
                        // The name button fills the width left after three square buttons of
                        // item height plus 3 pixels each. With a 200-pixel client, height 17 and
                        // no scroll bar: 200 - 3 * 20 = 140.
                        iMate.FixedSize = new Size(this.ClientRectangle.Width - (3 * (m_ItemHeight + 3)) - VScrollBar.Width, m_ItemHeight);
                    }
                    else
                    {
                        iMate.FixedSize = new Size(this.ClientRectangle.Width - (3 * (m_ItemHeight + 3)), m_ItemHeight);
                    }
                }
            }
            base.EndUpdate();
            // Scrolls to the selected row only when the index lies from 0 to Count - 1. A value of
            // -1, or an index kept from a document with more layers, is ignored.
            if (m_SelectedItemIndex > -1)
            {
                if (m_SelectedItemIndex < this.Items.Count)
                {
                    this.EnsureVisible(this.Items[m_SelectedItemIndex]);
                }
            }
        }

        /// <summary>
        /// Toggles frozen state for any layer except the active one. A click on the active layer's
        /// button changes nothing and raises no event.
        /// </summary>
        private void btnOnOffCommand_Click(object sender, EventArgs e)
        {
            if (m_CADDocument != null)
            {
                // Undo recording is switched off for the change. PopEnable runs even when the tag
                // holds no layer, so each push is matched.
                m_CADDocument.UndoHistory.PushEnable(false);
                vdLayer layer = (sender as ButtonItem).Tag as vdLayer;
                if (layer != null)
                {
                    if (layer != m_CADDocument.ActiveLayer)
                    {
                        layer.Frozen = !layer.Frozen;
                        if (layer.Frozen)
                        {
                            (sender as ButtonItem).Image = Resources.Off16;
                        }
                        else
                        {
                            (sender as ButtonItem).Image = Resources.On16;
                        }
                        // The document is repainted to show the change, then listeners are told
                        // which layer and which button.
                        m_CADDocument.Invalidate();
                        if (CommandButtonClick != null)
                            CommandButtonClick(sender, e, layer, LayerButton.lbFrozen);
                    }
                }
                m_CADDocument.UndoHistory.PopEnable();
            }
        }

        /// <summary>
        /// Unlike the frozen toggle, this one also works on the active layer.
        /// </summary>
        private void btnLockCommand_Click(object sender, EventArgs e)
        {
            if (m_CADDocument != null)
            {
                m_CADDocument.UndoHistory.PushEnable(false);
                vdLayer layer = (sender as ButtonItem).Tag as vdLayer;
                if (layer != null)
                {
                    layer.Lock = !layer.Lock;
                    if (layer.Lock)
                    {
                        (sender as ButtonItem).Image = Resources.lock16;
                    }
                    else
                    {
                        (sender as ButtonItem).Image = Resources.unlock16;
                    }
                    m_CADDocument.Invalidate();
                    if (CommandButtonClick != null)
                        CommandButtonClick(sender, e, layer, LayerButton.lbLock);
                }
                m_CADDocument.UndoHistory.PopEnable();
            }
        }

        /// <summary>
        /// Only reports the click together with its layer; the color itself is not changed here.
        /// </summary>
        private void btnColorCommand_Click(object sender, EventArgs e)
        {
            vdLayer layer = (sender as ButtonItem).Tag as vdLayer;
            if (layer != null)
            {
                if (ColorButtonClick != null)
                    ColorButtonClick(sender, e, layer);
            }
        }

        /// <summary>
        /// The clicked name button's Tag is its row index. Every row's name button is unchecked
        /// except that one, found at position 3 or 0 depending on mode.
        /// </summary>
        private void Text_Click(object sender, EventArgs e)
        {
            m_SelectedItemIndex = (int)(sender as ButtonItem).Tag;
            for (int i = 0; i<this.Items.Count;i++)
            {
                ((ButtonItem)(this.Items[i].SubItems[m_IsDropDownMode ? 3 : 0])).Checked = (i == m_SelectedItemIndex);
            }
            // Listeners hear of the choice only in drop-down mode; in list mode the check mark
            // moves but no event is raised.
            if (ChangeCurrentLayer != null)
            {
                if ( m_IsDropDownMode )
                {
                    ChangeCurrentLayer(sender, e, m_SelectedItemIndex);
                }
            }
        }

        /// <summary>
        /// A changed index triggers a full rebuild. The rebuild resets the index to the active
        /// layer's row when that layer is found, so the stored value follows the document rather
        /// than the value assigned.
        /// </summary>
        public int SelectedItemIndex
        {
            get
            {
                return m_SelectedItemIndex;
            }
            set
            {
                if (m_SelectedItemIndex != value)
                {
                    m_SelectedItemIndex = value;
                    _RefreshItems();
                }
            }
        }

        /// <summary>
        /// Rebuilds on every assignment; null leaves the panel empty.
        /// </summary>
        public vdDocument CADDocument
        {
            get { return m_CADDocument; }
            set
            {
                if (m_CADDocument != value)
                {
                    m_CADDocument = value;
                }
                _RefreshItems();
            }
        }

        /// <summary>
        /// Only stores the height; rows and buttons pick it up at the next rebuild.
        /// </summary>
        public int ItemHeight
        {
            get
            {
                return m_ItemHeight;
            }
            set
            {
                if (m_ItemHeight != value)
                {
                    m_ItemHeight = value;
                }
            }
        }
    }
}
