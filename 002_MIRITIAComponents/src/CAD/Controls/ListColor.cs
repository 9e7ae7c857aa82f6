/*
 * Shows a vertical, scrollable list of colour choices as buttons, with a button below it that only
 * forwards its click through SelectColorButtonClick. Entries live in m_Items and are mirrored in
 * the same order by the buttons in m_ItemPanelColor, so a button's Tag, its panel position and its
 * list position are the same number. LoadDefaultColors fills nine fixed entries and rebuilds the
 * buttons, while AddItem appends or reselects one entry without a rebuild. Selection changes made
 * by a click or through SelectedItemIndex, AddItem or SelectColorByColorIndex raise
 * ChangeItemIndex with the new index. The optional vdDocument supplies the active layer for the
 * first button and palette colours for added index colours.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VectorDraw.Professional.vdObjects;
using DevComponents.DotNetBar;
using VectorDraw.Professional.ControlUtilities;
using System.Drawing;

namespace MIRITIA.Components.CAD.Controls
{
    public class ListColor : System.Windows.Forms.UserControl
    {
        #region Variables
        /// <summary>
        /// Index of the selected entry, or -1 for none. It is a position in both m_Items and the
        /// panel's button list, which stay in the same order.
        /// </summary>
        private int m_SelectedItemIndex;
        /// <summary>
        /// Fixed pixel height given to each button. It is 21 by default and is applied to existing
        /// buttons through ItemHeight.
        /// </summary>
        private int m_ItemHeight;
        private List<ColorItem> m_Items;
        /// <summary>
        /// May be null. When it is null, the first button is built without a layer, and added index
        /// colours take their RGB values from the vdColor itself instead of from the palette.
        /// </summary>
        private vdDocument m_CADDocument;
        /// <summary>
        /// Swatch colours for default list positions 2 to 8, read in LoadItems as INDEX_COLOR[i -
        /// 2]. Position 2 (Black) takes element 0 and position 8 (Magenta) takes element 6, so this
        /// order must match the order in LoadDefaultColors.
        /// </summary>
        private Color[] INDEX_COLOR = new Color[] { System.Drawing.Color.Black, System.Drawing.Color.Red, 
                                                    System.Drawing.Color.Yellow, System.Drawing.Color.Green, 
                                                    System.Drawing.Color.Cyan, System.Drawing.Color.Blue, 
                                                    System.Drawing.Color.Magenta };
        #endregion
        #region Components
        private DevComponents.DotNetBar.ItemPanel m_ItemPanelColor;
        private DevComponents.DotNetBar.ButtonX btnSelectColor;
        #endregion
        #region Constructors
        /// <summary>
        /// Default Constructor
        /// </summary>
        public ListColor()
        {
            this.InitializeComponent(false);
        }
        /// <summary>
        ///  Construct the color list control
        /// </summary>
        /// <param name="dropdownMode">true to layout control for dropdown window style otherwise false.</param>
        public ListColor(bool dropdownMode)
        {
            this.InitializeComponent(dropdownMode);
        }
        /// <summary>
        /// Main procedure to initialise control
        /// </summary>
        private void InitializeComponent(bool dropdownMode) {
            m_ItemHeight = 21;
            m_CADDocument = null;
            m_Items = new List<ColorItem>();
            this.m_ItemPanelColor = new DevComponents.DotNetBar.ItemPanel();
            this.btnSelectColor = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // ListColor
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            // btnSelectColor
            this.btnSelectColor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelectColor.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnSelectColor.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnSelectColor.Location = new System.Drawing.Point(0, 127);
            this.btnSelectColor.Name = "btnSelectColor";
            this.btnSelectColor.Size = new System.Drawing.Size(150, 23);
            this.btnSelectColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnSelectColor.TabIndex = 0;
            this.btnSelectColor.Text = "Select &Color...";
            this.btnSelectColor.Click += new System.EventHandler(this.SelectColorButton_Click);
            // m_ItemPanelColor
            this.m_ItemPanelColor.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.m_ItemPanelColor.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.m_ItemPanelColor.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.m_ItemPanelColor.BackgroundStyle.BorderBottomWidth = 1;
            this.m_ItemPanelColor.BackgroundStyle.BorderLeftWidth = 1;
            this.m_ItemPanelColor.BackgroundStyle.BorderRightWidth = 1;
            this.m_ItemPanelColor.BackgroundStyle.BorderTopWidth = 1;
            this.m_ItemPanelColor.BackColor = System.Drawing.Color.White;
            this.m_ItemPanelColor.ContainerControlProcessDialogKey = true;
            this.m_ItemPanelColor.FitButtonsToContainerWidth = true;
            this.m_ItemPanelColor.ForeColor = System.Drawing.Color.Black;
            this.m_ItemPanelColor.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.m_ItemPanelColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ItemPanelColor.ScrollBarAppearance = DevComponents.DotNetBar.eScrollBarAppearance.Default;
            this.m_ItemPanelColor.AutoScroll = true;
            this.m_ItemPanelColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.m_ItemPanelColor.MouseHover += new System.EventHandler(this.panelLayer_MouseHover);
            m_ItemPanelColor.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.Controls.Add(m_ItemPanelColor);
            this.Controls.Add(this.btnSelectColor);
            this.ResumeLayout();

            m_SelectedItemIndex = -1;
            LoadDefaultColors();
        }
        /// <summary>
        /// Handles Panel MouseHover event
        /// </summary>
        /// <param name="sender">Object that fires the event</param>
        /// <param name="e">Event arguments</param>
        private void panelLayer_MouseHover(object sender, EventArgs e) {
            // Focus the control when the mouse hovers the panel
            if (!this.Focused)
                this.Focus();
        }


        #endregion

        #region Procedures
        /// <summary>
        /// Load all colors 
        /// </summary>
        private void LoadItems()
        {
            // Rebuilds every button from m_Items. BeginUpdate and EndUpdate hold off layout until
            // all the buttons are in place.
            this.m_ItemPanelColor.BeginUpdate();
            this.m_ItemPanelColor.Items.Clear();
            ButtonItem item;
            for (int i = 0; i < m_Items.Count; i++)
            {
                // Position 0 is the ByLayer entry and is shown with the document's active layer
                // when a document is set. With no document it falls through to the later branches
                // like any other entry.
                if (i == 0 && m_CADDocument != null)
                    item = new ButtonColor(m_CADDocument.ActiveLayer);
                else if (m_Items[i].Value.ByColorIndex)
                    item = new ButtonColor(INDEX_COLOR[i - 2]);
                else
                    item = new ButtonColor(Color.FromArgb(m_Items[i].Value.Red, m_Items[i].Value.Green, m_Items[i].Value.Blue));
                item.Image = MIRITIA.Components.Properties.Resources.EmptyColor;
                item.OptionGroup = "ColorRadioGroup";
                // Item_Click reads this back as the selected index, so the Tag must equal the
                // entry's position in m_Items.
                item.Tag = i;
                item.Checked = i == m_SelectedItemIndex;
                item.ButtonStyle = eButtonStyle.ImageAndText;
                item.Text = m_Items[i].ColorName;
                item.FixedSize = new Size(0, m_ItemHeight);
                item.Click += new EventHandler(this.Item_Click);
                m_ItemPanelColor.Items.Add(item);
            }
            this.m_ItemPanelColor.EndUpdate();
            // Scrolls the kept selection into view. The count check covers an index left over from
            // a longer list, such as an added entry that LoadDefaultColors has since discarded.
            if (m_SelectedItemIndex > -1)
            {
                if (m_SelectedItemIndex < this.m_ItemPanelColor.Items.Count)
                {
                    this.m_ItemPanelColor.EnsureVisible(this.m_ItemPanelColor.Items[m_SelectedItemIndex]);
                }
            }
        }

        /// <summary>
        /// Replaces the first button's layer with the document's current active layer. RefreshItems
        /// and the SelectedItemIndex and CADDocument setters call it, and it does nothing when
        /// there are no buttons, no document or no active layer.
        /// </summary>
        private void UpdateButtonFromLayer() {
            if (this.m_ItemPanelColor.Items.Count > 0) {
                if (m_CADDocument != null) {
                    if (m_CADDocument.ActiveLayer != null) {
                        //Assumes first item is layer item
                        ((ButtonColor)this.m_ItemPanelColor.Items[0]).Layer = m_CADDocument.ActiveLayer;
                    }
                }
            }
        }
        /// <summary>
        /// Update the state of the items and highlight selected item 
        /// </summary>
        private void UpdateSelectedItem()
        {
            // Checks only the button at m_SelectedItemIndex, unchecks the others, then raises
            // ChangeItemIndex with that button. With no buttons or no selection it changes nothing
            // and raises nothing.
            if (this.m_ItemPanelColor.Items.Count > 0)
            {
                if (m_SelectedItemIndex > -1)
                {
                    this.m_ItemPanelColor.BeginUpdate();
                    ButtonItem item;
                    ButtonItem selectedItem = null;
                    for (int i = 0; i < this.m_ItemPanelColor.Items.Count; i++)
                    {
                        item = this.m_ItemPanelColor.Items[i] as ButtonItem;
                        if (item != null)
                        {
                            item.Checked = i == m_SelectedItemIndex;
                            if (item.Checked)
                                selectedItem = item;
                        }
                    }
                    this.m_ItemPanelColor.EndUpdate();
                    // selectedItem stays null when the index lies past the last button, and no
                    // event is raised in that case.
                    if (selectedItem != null && ChangeItemIndex != null)
                    {
                        ChangeItemIndex(selectedItem, System.EventArgs.Empty, m_SelectedItemIndex);
                    }
                }
            }
        }
        /// <summary>
        /// Update the Item height 
        /// </summary>
        private void UpdateItemSize()
        {
            // Height changes reach existing buttons only while an entry is selected. Otherwise the
            // new m_ItemHeight takes effect only for buttons built later by LoadItems or AddItem.
            if (this.m_ItemPanelColor.Items.Count > 0)
            {
                if (m_SelectedItemIndex > -1)
                {
                    this.m_ItemPanelColor.BeginUpdate();
                    ButtonItem item;
                    for (int i = 0; i < this.m_ItemPanelColor.Items.Count; i++)
                    {
                        item = this.m_ItemPanelColor.Items[i] as ButtonItem;
                        if (item != null)
                        {
                            item.FixedSize = new Size(0, m_ItemHeight);
                        }
                    }
                    this.m_ItemPanelColor.EndUpdate();
                }
            }
        }
        #endregion
        #region Procedure Events
        /// <summary>
        /// Raise the SelectColorButtonClick event
        /// </summary>
        private void SelectColorButton_Click(object sender, EventArgs e)
        {
            // Only forwards the click, with the button as sender. Nothing here picks or adds a
            // colour.
            if (SelectColorButtonClick != null)
            {
                SelectColorButtonClick(sender, e);
            }
        }
        /// <summary>
        /// Update item selection state
        /// </summary>
        private void Item_Click(object sender, EventArgs e)
        {
            ButtonItem item = sender as ButtonItem;
            if (item != null)
            {
                // Tag holds the entry position set in LoadItems or AddItem, so the cast recovers
                // the index directly. The event is raised even when the same entry is clicked
                // again.
                m_SelectedItemIndex = (int)item.Tag;
                if (ChangeItemIndex != null)
                {
                    ChangeItemIndex(item, e, m_SelectedItemIndex);
                }

            }
        }
        #endregion
        #region Public Events
        public event EventHandler SelectColorButtonClick;
        /// <summary>
        /// Raised with the chosen button, the event arguments and the new selected index.
        /// </summary>
        public event EventHandler_OnChangeItemIndex ChangeItemIndex;
        #endregion

        #region Public Procedure
        /// <summary>
        /// Load the default color items
        /// </summary>
        public void LoadDefaultColors()
        {
            // Resets the list to nine entries: ByLayer at 0, ByBlock at 1 and colour indexes 0 to
            // 6 at positions 2 to 8. Added entries are discarded and the buttons are rebuilt, but
            // m_SelectedItemIndex is left as it was.
            m_Items.Clear();
            m_Items.Add(new ColorItem("ByLayer", new vdColor(vdColor.ColorType.ctByLayer)));
            m_Items.Add(new ColorItem("ByBlock", new vdColor(vdColor.ColorType.ctByBlock)));
            vdColor c = new vdColor(vdColor.ColorType.ctByColorIndex); c.ColorIndex = 0;
            m_Items.Add(new ColorItem("Black", c));
            c = new vdColor(vdColor.ColorType.ctByColorIndex); c.ColorIndex = 1;
            m_Items.Add(new ColorItem("Red", c));
            c = new vdColor(vdColor.ColorType.ctByColorIndex); c.ColorIndex = 2;
            m_Items.Add(new ColorItem("Yellow", c));
            c = new vdColor(vdColor.ColorType.ctByColorIndex); c.ColorIndex = 3;
            m_Items.Add(new ColorItem("Green", c));
            c = new vdColor(vdColor.ColorType.ctByColorIndex); c.ColorIndex = 4;
            m_Items.Add(new ColorItem("Cyan", c));
            c = new vdColor(vdColor.ColorType.ctByColorIndex); c.ColorIndex = 5;
            m_Items.Add(new ColorItem("Blue", c));
            c = new vdColor(vdColor.ColorType.ctByColorIndex); c.ColorIndex = 6;
            m_Items.Add(new ColorItem("Magenta", c));

            LoadItems();
        }
        /// <summary>
        /// Add new color custom Color
        /// </summary>
        /// <param name="color">Color value to add new item</param>
        public void AddItem(vdColor color)
        {
            ColorItem colorItem;
            vdColor vdColor;
            // Builds a new vdColor instead of storing the argument. An index colour keeps only its
            // index and is named "ByIndex N". Any other colour becomes a true colour from its red,
            // green and blue and is named "R,G,B", so 10, 20, 30 gives "10,20,30".
            if (color.ByColorIndex)
            {
                vdColor = new vdColor(vdColor.ColorType.ctByColorIndex); 
                vdColor.ColorIndex = color.ColorIndex;
                colorItem = new ColorItem("ByIndex " + color.ColorIndex.ToString(), vdColor);
            }
            else
            {
                vdColor = new vdColor(Color.FromArgb(color.Red, color.Green, color.Blue)); 
                vdColor.ColorFlag = vdColor.ColorType.ctByTrueColor;
                colorItem = new ColorItem(string.Format("{0},{1},{2}", color.Red.ToString(), color.Green.ToString(), color.Blue.ToString()), vdColor);
            }

            // An entry whose value compares equal under vdColor's == operator is selected instead
            // of being added a second time.
            bool find = false;
            for (int i = 0; i < m_Items.Count; i++)
            {
                if (m_Items[i].Value == vdColor)
                {
                    find = true;
                    m_SelectedItemIndex = i;
                    UpdateSelectedItem();
                    break;
                }
            }

            ButtonColor item;
            if (!find)
            {
                // Index colours take their swatch from the document palette. True colours, and any
                // colour when no document is set, use their own red, green and blue.
                if (m_CADDocument != null)
                {
                    if (vdColor.ByColorIndex)
                        item = new ButtonColor(Color.FromArgb(m_CADDocument.Palette[vdColor.ColorIndex].Red, 
                            m_CADDocument.Palette[vdColor.ColorIndex].Green, m_CADDocument.Palette[vdColor.ColorIndex].Blue));
                    else
                        item = new ButtonColor(Color.FromArgb(vdColor.Red, vdColor.Green, vdColor.Blue));
                }
                else 
                    item = new ButtonColor(Color.FromArgb(vdColor.Red, vdColor.Green, vdColor.Blue));

                // The entry and its button are appended together so their positions still match.
                // With the nine defaults, the new entry gets Tag and index 9.
                m_Items.Add(colorItem);
                item.Image = MIRITIA.Components.Properties.Resources.EmptyColor;
                item.OptionGroup = "ColorRadioGroup";
                item.Tag = m_Items.Count - 1;
                item.Checked = true;
                item.ButtonStyle = eButtonStyle.ImageAndText;
                item.Text = colorItem.ColorName;
                item.FixedSize = new Size(0, m_ItemHeight);
                item.Click += new EventHandler(this.Item_Click);
                this.m_ItemPanelColor.Items.Insert(this.m_ItemPanelColor.Items.Count, item);
                // Selecting the new entry unchecks the previous one and raises ChangeItemIndex.
                m_SelectedItemIndex = m_Items.Count - 1;
                UpdateSelectedItem();
            }
        }
        public void EnsureVisible(int itemIndex)
        {
            // itemIndex is a button position and must lie within the panel's item count.
            this.m_ItemPanelColor.EnsureVisible(this.m_ItemPanelColor.Items[itemIndex]);
        }
        public void RefreshItems()
        {
            // Only updates the layer on the first button; the other buttons are not rebuilt.
            UpdateButtonFromLayer();
        }

        public void SelectColorByColorIndex(int colorIndex)
        {
            // Starts at 2 to skip the ByLayer and ByBlock entries, and picks the first entry with
            // a matching ColorIndex. With the defaults, colorIndex 3 selects position 5 (Green).
            // If nothing matches, the selection stays unchanged and no event is raised.
            for (int i = 2; i < m_Items.Count; i++)
            {
                if (m_Items[i].Value.ColorIndex == colorIndex)
                {
                    m_SelectedItemIndex = i;
                    UpdateSelectedItem();
                    return;
                }
            }
        }
        #endregion

        #region Public Properties
        public vdColor SelectedColor
        {
            get
            {
                // Reading requires a selected entry, because m_SelectedItemIndex is used as a list
                // index without a check. A ByLayer selection resolves to the active layer's pen
                // colour when a document and an active layer exist; otherwise the stored value is
                // returned.
                if (m_Items[m_SelectedItemIndex].Value.ByLayer)
                {
                    if (m_CADDocument != null)
                    {
                        if (m_CADDocument.ActiveLayer != null)
                            return m_CADDocument.ActiveLayer.PenColor;
                        else
                            return m_Items[m_SelectedItemIndex].Value;
                    }
                }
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
                // Values equal to the current index, or outside 0 to the entry count minus one,
                // are ignored, so -1 cannot be used to clear the selection.
                if (m_SelectedItemIndex != value)
                {
                    if (value > -1 && value < m_Items.Count)
                    {
                        m_SelectedItemIndex = value;
                        RefreshItems();
                        UpdateSelectedItem();
                    }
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
                    m_ItemHeight = value; UpdateItemSize();
                }
            }
        }
        public vdDocument CADDocument
        {
            get
            {
                return this.m_CADDocument;
            }
            set {
                // The layer button is updated only when a different document is assigned, but the
                // repaint happens on every assignment. Other buttons keep their colours because
                // LoadItems is not rerun.
                if (m_CADDocument != value)
                {
                    m_CADDocument = value;
                    UpdateButtonFromLayer();
                }
                this.Invalidate();
            }
        }
        public List<ColorItem> ColorItems
        {
            get
            {
                // Returns the live list, not a copy. Changes made through it do not update the
                // buttons.
                return this.m_Items;
            }
        }
        #endregion
    }
}
