/*
 * Shows each layer of a VectorDraw document as one row of an AdvTree grid. Each row holds the
 * layer name, a frozen toggle, a lock toggle, a color button, and text cells for line type and
 * line weight. Assigning CADDocument rebuilds all rows through LoadLayers, and tags every node and
 * hosted button with its vdLayer so later handlers can find the layer by reference. When a click
 * lands on a hosted button cell, OnClick copies the tree's multi-selection into m_SelectedNodes.
 * The button handlers change those layers, raise CommandButtonClick and then empty the list.
 * Double-clicking a plain cell makes that row's layer the document's active layer and raises
 * ChangeCurrentLayer.
 */
using System;
using System.Collections.Generic;
using VectorDraw.Professional.vdObjects;
using DevComponents.AdvTree;
using VectorDraw.Professional.vdPrimaries;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Drawing;
using ColumnHeader = DevComponents.AdvTree.ColumnHeader;

namespace MIRITIA.Components.CAD.Controls
{
    /// <summary>
    /// LayerControl is an outline-style control that is used for displaying the layers of a drawing.
    /// </summary>
    public class LayerControl : AdvTree
    {
        #region Private Variables

        /// <summary>
        /// The normal style is the default row look, the active style shows the document's active
        /// layer in bold, and the selected style gives selected rows an orange back color with
        /// white text.
        /// </summary>
        ElementStyle elementStyleNormal;
        ElementStyle elementStyleActive;
        ElementStyle elementStyleSelected;

        /// <summary>
        /// Column order fixes cell indexes: the node's own text is cell 0, then frozen, lock and
        /// color are Cells[1], Cells[2] and Cells[3], which RefreshItem and the button handlers
        /// read by position.
        /// </summary>
        ColumnHeader colLayerName;
        ColumnHeader colLayerVis;
        ColumnHeader colLayerLock;
        ColumnHeader colLayerColor;
        /// <summary>
        /// The line type and line weight columns start hidden and only ever get plain text cells,
        /// never buttons.
        /// </summary>
        ColumnHeader colLayerLType;
        ColumnHeader colLayerLW;

        RadialMenuContainer menuContainer;
        ContextMenuBar m_ContextMenuBar;

        /// <summary>
        /// Null until CADDocument is assigned; the document-dependent handlers do nothing while it
        /// is null.
        /// </summary>
        vdDocument m_CADDocument;
        /// <summary>
        /// A snapshot of the tree's selection taken in OnClick when a hosted button cell is
        /// clicked; the button handlers act on it and then clear it.
        /// </summary>
        List<Node> m_SelectedNodes;

        #endregion

        #region Constructor, Destructor

        /// <summary>
        /// Builds the columns and styles only; no rows exist until CADDocument is set.
        /// </summary>
        public LayerControl()
        {
            InitializeComponent();

            m_CADDocument = null;

            ChangeCurrentLayer = null;
            CommandButtonClick = null;
            m_SelectedNodes = new List<Node>();           
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised after a double-click has already made the node's layer the active layer.
        /// </summary>
        public event EventHandler_OnChangeCurrentLayer ChangeCurrentLayer;
        /// <summary>
        /// activeLayer is the layer of the clicked row; layers is the captured selection, or just
        /// that one layer when nothing was captured.
        /// </summary>
        public delegate void EventHandler_OnCommandButtonClick(object sender, EventArgs e, vdLayer activeLayer, List<vdLayer> layers, LayerButton button);
        public event EventHandler_OnCommandButtonClick CommandButtonClick;

        #endregion

        #region Initialize designer component

        /// <summary>
        /// Creates the three styles and six columns inside BeginInit/EndInit, adding the columns in
        /// the fixed order name, frozen, lock, color, line type, line weight. Double-click toggling
        /// is turned off so a double-click only changes the active layer, and the double-click and
        /// mouse-down handlers are wired here.
        /// </summary>
        void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.elementStyleNormal = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyleSelected = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyleActive = new DevComponents.DotNetBar.ElementStyle();
            this.colLayerName = new DevComponents.AdvTree.ColumnHeader();
            this.colLayerVis = new DevComponents.AdvTree.ColumnHeader();
            this.colLayerLock = new DevComponents.AdvTree.ColumnHeader();
            this.colLayerColor = new DevComponents.AdvTree.ColumnHeader();
            this.colLayerLType = new DevComponents.AdvTree.ColumnHeader();
            this.colLayerLW = new DevComponents.AdvTree.ColumnHeader();
            // 
            // colLayerName
            // 
            this.colLayerName.MinimumWidth = 150;
            this.colLayerName.Name = "colLayerName";
            this.colLayerName.StretchToFill = true;
            this.colLayerName.Width.Absolute = 150;
            // 
            // colLayerVis
            // 
            this.colLayerVis.MinimumWidth = 28;
            this.colLayerVis.Name = "colLayerVis";
            this.colLayerVis.Width.Absolute = 28;
            // 
            // colLayerLock
            // 
            this.colLayerLock.MinimumWidth = 28;
            this.colLayerLock.Name = "colLayerLock";
            this.colLayerLock.Width.Absolute = 28;
            // 
            // colLayerColor
            // 
            this.colLayerColor.MinimumWidth = 28;
            this.colLayerColor.Name = "colLayerColor";
            this.colLayerColor.Width.Absolute = 28;
            // 
            // colLayerLType
            // 
            this.colLayerLType.MinimumWidth = 40;
            this.colLayerLType.Name = "colLayerLType";
            this.colLayerLType.Visible = false;
            this.colLayerLType.Width.Absolute = 100;
            // 
            // colLayerLW
            // 
            this.colLayerLW.MinimumWidth = 40;
            this.colLayerLW.Name = "colLayerLW";
            this.colLayerLW.Visible = false;
            this.colLayerLW.Width.Absolute = 100;
            // 
            // elementStyleNormal
            // 
            this.elementStyleNormal.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyleNormal.Name = "elementStyleNormal";
            this.elementStyleNormal.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyleSelected
            // 
            this.elementStyleSelected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(121)))), ((int)(((byte)(32)))));
            this.elementStyleSelected.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyleSelected.Name = "elementStyleSelected";
            this.elementStyleSelected.TextColor = System.Drawing.Color.White;
            // 
            // elementStyleActive
            // 
            this.elementStyleActive.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyleActive.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.elementStyleActive.Name = "elementStyleActive";
            // 
            // LayerControl
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.AllowDrop = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.DoubleClickTogglesNode = false;
            this.ExpandWidth = 0;
            this.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.MultiSelect = true;
            this.NodeStyle = this.elementStyleNormal;
            this.NodeStyleSelected = this.elementStyleSelected;
            this.PathSeparator = ";";
            this.Styles.Add(this.elementStyleNormal);
            this.Styles.Add(this.elementStyleActive);
            this.Styles.Add(this.elementStyleSelected);
            this.DragDropEnabled = false;
            this.DragDropNodeCopyEnabled = false;
            this.Columns.Add(this.colLayerName);
            this.Columns.Add(this.colLayerVis);
            this.Columns.Add(this.colLayerLock);
            this.Columns.Add(this.colLayerColor);
            this.Columns.Add(this.colLayerLType);
            this.Columns.Add(this.colLayerLW);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

            this.NodeDoubleClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(LayerControl_NodeDoubleClick);
            this.MouseDown += new MouseEventHandler(LayerControl_MouseDown);

            this.Nodes.Clear();
        }

        /// <summary>
        /// Returns a radial menu item carrying the given text and symbol.
        /// </summary>
        private BaseItem CreateItem(string text, string symbol)
        {
            RadialMenuItem item = new RadialMenuItem();
            item.Text = text;
            item.Symbol = symbol;

            return item;
        }

        /// <summary>
        /// Builds a stretched context menu bar parented to this control, holding a radial menu
        /// container 200 pixels across.
        /// </summary>
        void CreateRadialMenu()
        {
            m_ContextMenuBar = new ContextMenuBar();
            m_ContextMenuBar.Stretch = true;
            m_ContextMenuBar.Parent = this;
            m_ContextMenuBar.Style = eDotNetBarStyle.VS2005;

            menuContainer = new RadialMenuContainer();

            menuContainer.Diameter = 200;            

            m_ContextMenuBar.Items.Add(menuContainer);
        }

        private void LayerControl_MouseDown(object sender, MouseEventArgs e)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// The getter returns the assigned document; the setter stores it and rebuilds the rows.
        /// </summary>
        public vdDocument CADDocument
        {
            get
            {
                return m_CADDocument;
            }
            set
            {
                if (m_CADDocument != value)
                {
                    m_CADDocument = value;
                }

                // The rebuild runs even when the same document is assigned again, so re-assigning
                // refreshes every row; assigning null leaves an empty tree.
                LoadLayers();
            }
        }

        /// <summary>
        /// Read-only access to the name, frozen, lock and color column headers lets a host resize
        /// or hide them; the line type and line weight headers are not exposed.
        /// </summary>
        public ColumnHeader ColumnLayerName
        {
            get
            {
                return colLayerName;
            }
        }

        public ColumnHeader ColumnLayerVis
        {
            get
            {
                return colLayerVis;
            }
        }

        public ColumnHeader ColumnLayerLock
        {
            get
            {
                return colLayerLock;
            }
        }

        public ColumnHeader ColumnLayerColor
        {
            get
            {
                return colLayerColor;
            }
        }

        #endregion

        #region Public functions

        // LoadLayers()
        //		: Load the layers
        private void LoadLayers()
        {
            // Batches the clear and the row additions into one repaint, ended by EndUpdate below.
            this.BeginUpdate();

            this.Nodes.Clear();

            Node pSelNode = null;

            if (m_CADDocument != null)
            {
                Node pNode;
                Cell pCell;

                vdLayer pLayer;
                ButtonItem button;

                // One node is added per layer in collection order, so right after loading, node
                // index i is layer i; Update(itemIndex) relies on that index.
                for (int i = 0; i < m_CADDocument.Layers.Count; i++)
                {
                    pLayer = m_CADDocument.Layers[i];
                    pNode = new Node();

                    // The node and each of its buttons carry the same vdLayer, which handlers
                    // compare by reference.
                    pNode.Tag = pLayer;
                    pNode.Text = pLayer.Name;
                    pNode.Image = Properties.Resources.Layer24;

                    // Cell [Frozen]
                    pCell = new Cell();
                    button = new ButtonItem();

                    // A frozen layer shows the Off image and any other layer shows On, so this
                    // column reads as visibility.
                    if (pLayer.Frozen)
                    {
                        button.Image = Properties.Resources.Off24;
                    }
                    else
                    {
                        button.Image = Properties.Resources.On24;
                    }

                    button.Tag = pLayer;
                    button.FixedSize = new Size(28, 24);
                    button.Click += new EventHandler(OnOfButton_Click);

                    pCell.HostedItem = button;
                    pNode.Cells.Add(pCell);

                    // Cell [Lock]
                    pCell = new Cell();
                    button = new ButtonItem();

                    if (pLayer.Lock)
                    {
                        button.Image = Properties.Resources.lock24;
                    }
                    else
                    {
                        button.Image = Properties.Resources.unlock24;
                    }

                    button.Tag = pLayer;
                    button.FixedSize = new Size(28, 24);
                    button.Click += new EventHandler(LockButton_Click);

                    pCell.HostedItem = button;
                    pNode.Cells.Add(pCell);

                    // Cell[Color]
                    pCell = new Cell();
                    // ButtonColor is built from the layer so it can draw that layer's color;
                    // RefreshItem later calls its Refresh to redraw the swatch.
                    button = new ButtonColor(pLayer);

                    button.Tag = pLayer;
                    button.FixedSize = new Size(24, 24);
                    button.Click += new EventHandler(ColorButton_Click);

                    pCell.HostedItem = button;
                    pNode.Cells.Add(pCell);

                    // Cell[Line Type]
                    pCell = new Cell();
                    // Plain text cells have no hosted item, so a double-click on them is not
                    // ignored and can change the active layer.
                    pCell.Text = pLayer.LineType.Name;
                    pNode.Cells.Add(pCell);

                    // Cell[Line Weight]
                    pCell = new Cell();
                    pCell.Text = pLayer.LineWeight.ToString();
                    pNode.Cells.Add(pCell);

                    // The active layer's row gets the bold style and the selected image, and is
                    // remembered so it can be scrolled into view.
                    if (m_CADDocument.ActiveLayer == pLayer)
                    {
                        pNode.Style = elementStyleActive;
                        pSelNode = pNode;

                        pNode.Image = Properties.Resources.LayerSel24;
                    }

                    this.Nodes.Add(pNode);
                }
            }

            this.EndUpdate();

            // After EndUpdate, the active row is scrolled into view; with no active layer among
            // the rows, the first row is used instead.
            if (pSelNode != null)
            {
                pSelNode.EnsureVisible();
            }
            else
            {
                if (this.Nodes.Count > 0)
                {
                    this.Nodes[0].EnsureVisible();
                }
            }
        }

        /// <summary>
        /// Always repaints first via Control.Update. Only when the index lies inside the node list
        /// and a document is set does it move the active marking. For example, with five nodes,
        /// node 0 active and itemIndex 2: node 0 returns to normal, node 2 turns bold and becomes
        /// ActiveLayer, and if layer 2 was frozen it is unfrozen and the drawing is invalidated.
        /// For index -1 or 5, only the repaint happens.
        /// </summary>
        public void Update(int itemIndex)
        {
            Update();

            if (itemIndex > -1)
            {
                if ((itemIndex < this.Nodes.Count) && (m_CADDocument != null))
                {
                    bool b = false;

                    this.BeginUpdate();

                    for (int i = 0; i < this.Nodes.Count; i++)
                    {
                        // This search must run before ActiveLayer is reassigned below, because it
                        // finds the old active row through the current ActiveLayer.
                        if (this.Nodes[i].Tag == m_CADDocument.ActiveLayer)
                        {
                            this.Nodes[i].Style = elementStyleNormal;
                            this.Nodes[i].Image = Properties.Resources.Layer24;
                            break;
                        }
                    }

                    this.Nodes[itemIndex].Style = elementStyleActive;
                    this.Nodes[itemIndex].Image = Properties.Resources.LayerSel24;

                    vdLayer pCur = this.Nodes[itemIndex].Tag as vdLayer;

                    if (pCur != null)
                    {
                        // The new active layer cannot stay frozen, so it is thawed and the redraw
                        // flag is set.
                        if (pCur.Frozen)
                        {
                            pCur.Frozen = false;
                            b = true;
                        }

                        m_CADDocument.ActiveLayer = pCur;
                    }

                    this.EndUpdate();

                    this.Nodes[itemIndex].EnsureVisible();

                    // The drawing is redrawn only when a freeze state actually changed.
                    if (b)
                    {
                        m_CADDocument.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Finds the node or nodes tagged with this exact layer and resyncs the frozen and lock
        /// images and the color swatch from the layer's current state. A layer not shown in the
        /// tree, or a null argument, changes nothing.
        /// </summary>
        public void RefreshItem(vdLayer layer)
        {
            vdLayer pCur;

            for (int i = 0; i < this.Nodes.Count; i++)
            {
                pCur = this.Nodes[i].Tag as vdLayer;

                if (pCur != null)
                {
                    if (pCur == layer)
                    {
                        if (this.Nodes[i].Cells[1].HostedItem != null)
                        {
                            if (pCur.Frozen)
                            {
                                ((ButtonItem)this.Nodes[i].Cells[1].HostedItem).Image = Properties.Resources.Off24;
                            }
                            else
                            {
                                ((ButtonItem)this.Nodes[i].Cells[1].HostedItem).Image = Properties.Resources.On24;
                            }
                        }

                        if (this.Nodes[i].Cells[2].HostedItem != null)
                        {
                            if (pCur.Lock)
                            {
                                ((ButtonItem)this.Nodes[i].Cells[2].HostedItem).Image = Properties.Resources.lock24;
                            }
                            else
                            {
                                ((ButtonItem)this.Nodes[i].Cells[2].HostedItem).Image = Properties.Resources.unlock24;
                            }
                        }

                        if (this.Nodes[i].Cells[3].HostedItem != null)
                        {
                            ((ButtonColor)this.Nodes[i].Cells[3].HostedItem).Refresh();
                        }
                    }
                }
            }
        }

        #endregion

        #region Private functions

        /// <summary>
        /// Maps each captured node to its tagged layer. An empty capture falls back to just
        /// currentLayer: two captured rows give both layers, no captured rows give the clicked one.
        /// The handlers call it before clearing m_SelectedNodes, so it reports the set they
        /// changed.
        /// </summary>
        private List<vdLayer> GetSelectedLayer(vdLayer currentLayer)
        {
            List<vdLayer> layers = new List<vdLayer>();
            vdLayer pCur;

            for (int i = 0; i < m_SelectedNodes.Count; i++)
            {
                pCur = m_SelectedNodes[i].Tag as vdLayer;
                layers.Add(pCur);
            }

            if (layers.Count <= 0)
            {
                layers.Add(currentLayer);
            }

            return layers;
        }

        /// <summary>
        /// When nothing was captured, captures the node tagged with the clicked layer.
        /// </summary>
        private void CaptureClickedLayer(vdLayer layer)
        {
            // A non-empty capture wins even when it lacks the clicked layer, so a button on an
            // unselected row acts on the current selection.
            if (m_SelectedNodes.Count > 0)
            {
                return;
            }

            for (int i = 0; i < this.Nodes.Count; i++)
            {
                if (this.Nodes[i].Tag == layer)
                {
                    m_SelectedNodes.Add(this.Nodes[i]);
                    break;
                }
            }
        }

        #endregion

        #region Button event

        // OnOfButton_Click()
        //		: To handle on of layer button
        private void OnOfButton_Click(object sender, EventArgs e)
        {
            vdLayer pCur;
            vdLayer pLayer = (sender as ButtonItem).Tag as vdLayer;
            // The clicked layer's old state decides the new one: every captured layer is set to
            // its opposite. For example, clicking a visible layer while a frozen one is also
            // selected leaves both frozen.
            bool bOld = pLayer.Frozen;

            if (pLayer != null)
            {
                if (m_CADDocument != null)
                {
                    // Undo recording and the double-click handler are suspended until the matching
                    // PopEnable and re-attach at the end; each push must stay paired with its pop.
                    m_CADDocument.UndoHistory.PushEnable(false);
                    this.NodeDoubleClick -= new TreeNodeMouseEventHandler(LayerControl_NodeDoubleClick);
                    CaptureClickedLayer(pLayer);

                    this.BeginUpdate();

                    for (int i = 0; i < m_SelectedNodes.Count; i++)
                    {
                        Node pNode = m_SelectedNodes[i];
                        pCur = pNode.Tag as vdLayer;

                        if (pCur != null)
                        {
                            // The active layer is skipped, so this button never freezes the active
                            // layer.
                            if (pCur != m_CADDocument.ActiveLayer)
                            {
                                pCur.Frozen = !bOld;

                                if (pNode.Cells[1].HostedItem != null)
                                {
                                    if (pCur.Frozen)
                                    {
                                        ((ButtonItem)pNode.Cells[1].HostedItem).Image = Properties.Resources.Off24;
                                    }
                                    else
                                    {
                                        ((ButtonItem)pNode.Cells[1].HostedItem).Image = Properties.Resources.On24;
                                    }
                                }
                            }
                        }
                    }

                    this.EndUpdate();

                    // Redraws the drawing so the changed visibility shows.
                    m_CADDocument.Invalidate();

                    if (CommandButtonClick != null)
                    {
                        // Subscribers receive the same layer set that was just toggled, since the
                        // capture is cleared only afterwards.
                        CommandButtonClick(sender, e, pLayer, GetSelectedLayer(pLayer), LayerButton.lbFrozen);
                    }

                    // Emptying the capture makes the next button click start from a fresh OnClick
                    // snapshot or the clicked layer alone.
                    m_SelectedNodes.Clear();

                    this.NodeDoubleClick += new TreeNodeMouseEventHandler(LayerControl_NodeDoubleClick);
                    m_CADDocument.UndoHistory.PopEnable();
                }
            }
        }

        // LockButton_Click()
        //		: To handle lock layer button
        private void LockButton_Click(object sender, EventArgs e)
        {
            vdLayer pCur;
            vdLayer pLayer = (sender as ButtonItem).Tag as vdLayer;
            // Same rule as the frozen toggle: every captured layer gets the opposite of the
            // clicked layer's old lock state.
            bool bOld = pLayer.Lock;

            if (pLayer != null)
            {
                if (m_CADDocument != null)
                {
                    m_CADDocument.UndoHistory.PushEnable(false);
                    this.NodeDoubleClick -= new TreeNodeMouseEventHandler(LayerControl_NodeDoubleClick);
                    CaptureClickedLayer(pLayer);

                    this.BeginUpdate();

                    for (int i = 0; i < m_SelectedNodes.Count; i++)
                    {
                        Node pNode = m_SelectedNodes[i];
                        pCur = pNode.Tag as vdLayer;

                        if (pCur != null)
                        {
                            // Unlike the frozen toggle, the active layer is included here and can
                            // be locked.
                            pCur.Lock = !bOld;

                            if (pNode.Cells[2].HostedItem != null)
                            {
                                if (pCur.Lock)
                                {
                                    ((ButtonItem)pNode.Cells[2].HostedItem).Image = Properties.Resources.lock24;
                                }
                                else
                                {
                                    ((ButtonItem)pNode.Cells[2].HostedItem).Image = Properties.Resources.unlock24;
                                }
                            }
                        }
                    }

                    this.EndUpdate();

                    m_CADDocument.Invalidate();

                    if (CommandButtonClick != null)
                    {
                        CommandButtonClick(sender, e, pLayer, GetSelectedLayer(pLayer), LayerButton.lbLock);
                    }

                    m_SelectedNodes.Clear();

                    this.NodeDoubleClick += new TreeNodeMouseEventHandler(LayerControl_NodeDoubleClick);
                    m_CADDocument.UndoHistory.PopEnable();
                }
            }
        }

        // ColorButton_Click()
        //		: To handle color button
        private void ColorButton_Click(object sender, EventArgs e)
        {
            // This handler does not change the color itself; it leaves that to CommandButtonClick
            // subscribers, with no document check or undo suspension.
            vdLayer pLayer = (sender as ButtonItem).Tag as vdLayer;

            if (pLayer != null)
            {
                this.NodeDoubleClick -= new TreeNodeMouseEventHandler(LayerControl_NodeDoubleClick);
                this.BeginUpdate();

                // The focused node is remembered so the tree selection can be put back after the
                // event.
                Node pNode = this.SelectedNode;

                // The captured nodes are added back to the tree's selection so they stay
                // highlighted while subscribers run.
                for (int i = 0; i < m_SelectedNodes.Count; i++)
                {
                    this.SelectedNodes.Add(m_SelectedNodes[i]);
                }

                this.EndUpdate();

                if (CommandButtonClick != null)
                {
                    CommandButtonClick(sender, e, pLayer, GetSelectedLayer(pLayer), LayerButton.lbColor);
                }

                // Afterwards the selection shrinks to the remembered node, or to nothing if there
                // was none.
                this.SelectedNodes.Clear();

                if (pNode != null)
                {
                    this.SelectedNodes.Add(pNode);
                }

                m_SelectedNodes.Clear();
                this.NodeDoubleClick += new TreeNodeMouseEventHandler(LayerControl_NodeDoubleClick);
            }
        }

        #endregion

        #region Tree event

        // LayerControl_NodeDoubleClick()
        //		: To handle the current layer event
        private void LayerControl_NodeDoubleClick(object sender, TreeNodeMouseEventArgs e)
        {
            if (m_CADDocument != null)
            {
                // A double-click on a cell hosting a button is ignored, so only the name and text
                // cells change the active layer.
                Cell pCell = e.Node.GetCellAt(e.X, e.Y);

                if (pCell != null)
                {
                    if (pCell.HostedItem != null)
                    {
                        return;
                    }
                }

                // Undo recording is off while Update moves the active layer and possibly thaws it.
                m_CADDocument.UndoHistory.PushEnable(false);
                Update(e.Node.Index);
                m_CADDocument.UndoHistory.PopEnable();

                if (ChangeCurrentLayer != null)
                {
                    // Subscribers get the layer tagged on the double-clicked node, which is now
                    // the active layer.
                    vdLayer pLayer = e.Node.Tag as vdLayer;
                    ChangeCurrentLayer(sender, e, pLayer);
                }
            }
        }

        /// <summary>
        /// When the click hits a cell hosting a button, the tree's current selection replaces the
        /// capture in m_SelectedNodes. Clicks elsewhere leave the capture as it was.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            MouseEventArgs eMouse = e as MouseEventArgs;

            Cell pCell = this.GetCellAt(eMouse.X, eMouse.Y);

            if (pCell != null)
            {
                if (pCell.HostedItem != null)
                {
                    m_SelectedNodes.Clear();

                    for (int i = 0; i < this.SelectedNodes.Count; i++)
                    {
                        m_SelectedNodes.Add(this.SelectedNodes[i]);
                    }
                }
            }
        }

        #endregion

    }

    /// <summary>
    /// Tells CommandButtonClick subscribers which button fired. Color is an alias of lbColor, so
    /// both are 2 and compare equal.
    /// </summary>
    public enum LayerButton
    {
        lbFrozen = 0,
        lbLock   = 1,
        lbColor  = 2,
        Color    = lbColor
    }

    /// <summary>
    /// Signature of ChangeCurrentLayer: the double-click arguments plus the layer that became
    /// active.
    /// </summary>
    public delegate void EventHandler_OnChangeCurrentLayer(object sender, TreeNodeMouseEventArgs e, vdLayer layer);
    public delegate void EventHandler_OnChangeItemIndex(object sender, EventArgs e, int itemIndex);
    public delegate void EventHandler_OnColorButtonClick(object sender, EventArgs e, vdLayer layer);
}
