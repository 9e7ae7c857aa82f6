/*
 * Offers a pick list of VectorDraw line weights: m_Items holds the entries, LoadItems turns each
 * into a ButtonLineWeigth in a DotNetBar ItemPanel, and m_SelectedItemIndex ties the two together.
 * A click, or the SelectedItemIndex and SelectLineWeightByValue setters, changes the index, and
 * each change is reported through ChangeItemIndex. Setting CADDocument feeds the active layer to
 * the first row, and the button under the list only forwards its click through
 * SelectColorButtonClick.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevComponents.DotNetBar;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdObjects;

namespace MIRITIA.Components.CAD.Controls
{
    /// <summary>
    /// Pairs a display name with a VectorDraw line weight for one row of the line weight list.
    /// </summary>
    public class LineWeightItem
    {
        public LineWeightItem(string lineWeightName, VdConstLineWeight value)
        {
            this.LineWeightName = lineWeightName;
            this.Value = value;
        }

        public string LineWeightName { get; set; }

        public VdConstLineWeight Value { get; set; }
    }

    /// <summary>
    /// Lists ByLayer, ByBlock, Default and the standard line weights, built like ListColor: each
    /// panel button's Tag holds its index into m_Items.
    /// </summary>
    public class ListLineWeight : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Standard weights in hundredths of a millimetre; -1 ByLayer, -2 ByBlock, -3 Default.
        /// </summary>
        private static readonly int[] LINE_WEIGHTS = new int[] { 0, 5, 9, 13, 15, 18, 20, 25, 30, 35, 40, 50, 53, 60, 70, 80, 90, 100, 106, 120, 140, 158, 200, 211 };

        /// <summary>
        /// -1 for no selection; otherwise a position in m_Items, which is also the position of the
        /// matching panel button because LoadItems adds buttons in list order.
        /// </summary>
        private int m_SelectedItemIndex;
        private int m_ItemHeight;
        private List<LineWeightItem> m_Items;
        /// <summary>
        /// Source of the active layer drawn by the ByLayer row; null until CADDocument is set.
        /// </summary>
        private vdDocument m_CADDocument;

        private DevComponents.DotNetBar.ItemPanel m_ItemPanelLineWeight;
        private DevComponents.DotNetBar.ButtonX btnSelectLineWeight;

        public event EventHandler SelectColorButtonClick;
        /// <summary>
        /// Raised with the button, the event args and the new index into m_Items.
        /// </summary>
        public event EventHandler_OnChangeItemIndex ChangeItemIndex;

        public ListLineWeight()
        {
            this.InitializeComponent(false);
        }

        /// <param name="dropdownMode">true to layout control for dropdown window style otherwise false.</param>
        public ListLineWeight(bool dropdownMode)
        {
            this.InitializeComponent(dropdownMode);
        }

        /// <summary>
        /// Builds the panel docked to fill the space above the bottom-docked button, then loads the
        /// default weights; m_SelectedItemIndex is set to -1 before that load, so no row starts
        /// checked.
        /// </summary>
        private void InitializeComponent(bool dropdownMode)
        {
            m_ItemHeight = 17;
            m_CADDocument = null;
            m_Items = new List<LineWeightItem>();
            this.m_ItemPanelLineWeight = new DevComponents.DotNetBar.ItemPanel();
            this.btnSelectLineWeight = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            // btnSelectLineWeight
            this.btnSelectLineWeight.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelectLineWeight.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnSelectLineWeight.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnSelectLineWeight.Name = "btnSelectLineWeight";
            this.btnSelectLineWeight.Size = new System.Drawing.Size(150, 23);
            this.btnSelectLineWeight.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnSelectLineWeight.TabIndex = 0;
            this.btnSelectLineWeight.Text = "&Line Weight...";
            this.btnSelectLineWeight.Click += new System.EventHandler(this.SelectLineWeightButton_Click);
            // m_ItemPanelLineWeight
            this.m_ItemPanelLineWeight.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.m_ItemPanelLineWeight.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.m_ItemPanelLineWeight.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_ItemPanelLineWeight.BackgroundStyle.BorderBottomWidth = 1;
            this.m_ItemPanelLineWeight.BackgroundStyle.BorderLeftWidth = 1;
            this.m_ItemPanelLineWeight.BackgroundStyle.BorderRightWidth = 1;
            this.m_ItemPanelLineWeight.BackgroundStyle.BorderTopWidth = 1;
            this.m_ItemPanelLineWeight.BackColor = System.Drawing.Color.White;
            this.m_ItemPanelLineWeight.ContainerControlProcessDialogKey = true;
            this.m_ItemPanelLineWeight.FitButtonsToContainerWidth = true;
            this.m_ItemPanelLineWeight.ForeColor = System.Drawing.Color.Black;
            this.m_ItemPanelLineWeight.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.m_ItemPanelLineWeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ItemPanelLineWeight.ScrollBarAppearance = DevComponents.DotNetBar.eScrollBarAppearance.Default;
            this.m_ItemPanelLineWeight.AutoScroll = true;
            this.m_ItemPanelLineWeight.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.m_ItemPanelLineWeight.MouseHover += new System.EventHandler(this.panelLineWeight_MouseHover);
            m_ItemPanelLineWeight.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.Controls.Add(m_ItemPanelLineWeight);
            this.Controls.Add(this.btnSelectLineWeight);
            this.ResumeLayout();

            m_SelectedItemIndex = -1;
            LoadDefaultLineWeights();
        }

        private void panelLineWeight_MouseHover(object sender, EventArgs e)
        {
            if (!this.Focused)
                this.Focus();
        }

        /// <summary>
        /// Rebuilds m_Items from scratch, which fixes the indices: 0 ByLayer, 1 ByBlock, 2 Default,
        /// and the standard weights from 3 on in table order.
        /// </summary>
        private void LoadDefaultLineWeights()
        {
            m_Items.Clear();
            m_Items.Add(new LineWeightItem("ByLayer", (VdConstLineWeight)(-1)));
            m_Items.Add(new LineWeightItem("ByBlock", (VdConstLineWeight)(-2)));
            m_Items.Add(new LineWeightItem("Default", (VdConstLineWeight)(-3)));
            foreach (int weight in LINE_WEIGHTS)
            {
                // The value is kept in hundredths and shown in millimetres: 25 gives 25 / 100.0 =
                // 0.25, displayed as "0.25 mm".
                m_Items.Add(new LineWeightItem(string.Format("{0:0.00} mm", weight / 100.0), (VdConstLineWeight)weight));
            }
            LoadItems();
        }

        /// <summary>
        /// Replaces all panel buttons with new ones, one per m_Items entry, keeps the stored
        /// selection checked and scrolls it into view; BeginUpdate and EndUpdate batch the changes
        /// into one layout.
        /// </summary>
        private void LoadItems()
        {
            this.m_ItemPanelLineWeight.BeginUpdate();
            this.m_ItemPanelLineWeight.Items.Clear();
            ButtonLineWeigth item;
            for (int i = 0; i < m_Items.Count; i++)
            {
                item = new ButtonLineWeigth(m_Items[i].Value);
                // Position 0 is ByLayer and draws the active layer's weight when a document is set.
                if (i == 0 && m_CADDocument != null)
                    item.Layer = m_CADDocument.ActiveLayer;
                item.Image = MIRITIA.Components.Properties.Resources.EmptyLine;
                item.OptionGroup = "LineWeightRadioGroup";
                item.Tag = i;
                item.Checked = i == m_SelectedItemIndex;
                item.ButtonStyle = eButtonStyle.ImageAndText;
                item.Text = m_Items[i].LineWeightName;
                item.FixedSize = new Size(0, m_ItemHeight);
                item.Click += new EventHandler(this.Item_Click);
                m_ItemPanelLineWeight.Items.Add(item);
            }
            this.m_ItemPanelLineWeight.EndUpdate();
            // The bounds check keeps a stored index beyond the rebuilt list from being used to
            // index the panel.
            if (m_SelectedItemIndex > -1 && m_SelectedItemIndex < this.m_ItemPanelLineWeight.Items.Count)
            {
                this.m_ItemPanelLineWeight.EnsureVisible(this.m_ItemPanelLineWeight.Items[m_SelectedItemIndex]);
            }
        }

        /// <summary>
        /// Updates only the first button in place, so the ByLayer row follows the active layer
        /// without a rebuild; with no buttons, no document or no active layer it does nothing.
        /// </summary>
        private void UpdateButtonFromLayer()
        {
            if (this.m_ItemPanelLineWeight.Items.Count > 0 && m_CADDocument != null && m_CADDocument.ActiveLayer != null)
            {
                ((ButtonLineWeigth)this.m_ItemPanelLineWeight.Items[0]).Layer = m_CADDocument.ActiveLayer;
            }
        }

        /// <summary>
        /// Checks the button at m_SelectedItemIndex and unchecks every other, then passes that
        /// button to ChangeItemIndex; with no buttons or no selection nothing is changed or raised.
        /// </summary>
        private void UpdateSelectedItem()
        {
            if (this.m_ItemPanelLineWeight.Items.Count > 0 && m_SelectedItemIndex > -1)
            {
                this.m_ItemPanelLineWeight.BeginUpdate();
                ButtonItem item;
                ButtonItem selectedItem = null;
                for (int i = 0; i < this.m_ItemPanelLineWeight.Items.Count; i++)
                {
                    item = this.m_ItemPanelLineWeight.Items[i] as ButtonItem;
                    if (item != null)
                    {
                        item.Checked = i == m_SelectedItemIndex;
                        if (item.Checked)
                            selectedItem = item;
                    }
                }
                this.m_ItemPanelLineWeight.EndUpdate();
                if (selectedItem != null && ChangeItemIndex != null)
                {
                    ChangeItemIndex(selectedItem, System.EventArgs.Empty, m_SelectedItemIndex);
                }
            }
        }

        /// <summary>
        /// Applies m_ItemHeight to buttons already in the panel; LoadItems reads it for new ones.
        /// </summary>
        private void UpdateItemSize()
        {
            this.m_ItemPanelLineWeight.BeginUpdate();
            for (int i = 0; i < this.m_ItemPanelLineWeight.Items.Count; i++)
            {
                ButtonItem item = this.m_ItemPanelLineWeight.Items[i] as ButtonItem;
                if (item != null)
                {
                    item.FixedSize = new Size(0, m_ItemHeight);
                }
            }
            this.m_ItemPanelLineWeight.EndUpdate();
        }

        private void SelectLineWeightButton_Click(object sender, EventArgs e)
        {
            if (SelectColorButtonClick != null)
            {
                SelectColorButtonClick(sender, e);
            }
        }

        /// <summary>
        /// Takes the index from the button's Tag and reports it even when the same row is clicked
        /// again, unlike the setters, which skip unchanged values.
        /// </summary>
        private void Item_Click(object sender, EventArgs e)
        {
            ButtonItem item = sender as ButtonItem;
            if (item != null)
            {
                m_SelectedItemIndex = (int)item.Tag;
                if (ChangeItemIndex != null)
                {
                    ChangeItemIndex(item, e, m_SelectedItemIndex);
                }
            }
        }

        public void EnsureVisible(int itemIndex)
        {
            this.m_ItemPanelLineWeight.EnsureVisible(this.m_ItemPanelLineWeight.Items[itemIndex]);
        }

        public void RefreshItems()
        {
            UpdateButtonFromLayer();
        }

        /// <summary>
        /// Selects the first entry with the given weight; if none has it, the selection is left unchanged.
        /// </summary>
        public void SelectLineWeightByValue(VdConstLineWeight lineWeight)
        {
            // For example (VdConstLineWeight)25 matches index 10: three special entries, then
            // position 7 in LINE_WEIGHTS.
            for (int i = 0; i < m_Items.Count; i++)
            {
                if (m_Items[i].Value == lineWeight)
                {
                    if (m_SelectedItemIndex != i)
                    {
                        m_SelectedItemIndex = i;
                        UpdateSelectedItem();
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Valid only while a row is selected, since the stored index is used directly on m_Items.
        /// </summary>
        public VdConstLineWeight SelectedLineWeight
        {
            get
            {
                return m_Items[m_SelectedItemIndex].Value;
            }
        }

        public int SelectedItemIndex
        {
            get
            {
                return this.m_SelectedItemIndex;
            }
            set
            {
                // Unchanged or out-of-range values are ignored without error, so the index cannot
                // be set back to -1 here.
                if (m_SelectedItemIndex != value && value > -1 && value < m_Items.Count)
                {
                    m_SelectedItemIndex = value;
                    // Refreshing first means the ByLayer row already shows the active layer when
                    // ChangeItemIndex is raised.
                    RefreshItems();
                    UpdateSelectedItem();
                }
            }
        }

        public int ItemHeight
        {
            get
            {
                return this.m_ItemHeight;
            }
            set
            {
                if (m_ItemHeight != value)
                {
                    m_ItemHeight = value;
                    UpdateItemSize();
                }
            }
        }

        public vdDocument CADDocument
        {
            get
            {
                return this.m_CADDocument;
            }
            set
            {
                // Only a different document re-points the ByLayer row, while the control is
                // invalidated on every set.
                if (m_CADDocument != value)
                {
                    m_CADDocument = value;
                    UpdateButtonFromLayer();
                }
                this.Invalidate();
            }
        }

        public List<LineWeightItem> LineWeightItems
        {
            get
            {
                return this.m_Items;
            }
        }
    }
}
