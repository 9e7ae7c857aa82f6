namespace ValbeRel
{
    partial class FormDocument
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDocument));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            DevComponents.DotNetBar.Rendering.SuperTabColorTable superTabColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
            DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn1 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            DevComponents.DotNetBar.SuperGrid.Style.Background background1 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.Padding padding1 = new DevComponents.DotNetBar.SuperGrid.Style.Padding();
            DevComponents.DotNetBar.SuperGrid.Style.Background background2 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            this.CommandCut = new DevComponents.DotNetBar.Command(this.components);
            this.CommandCopy = new DevComponents.DotNetBar.Command(this.components);
            this.CommandPaste = new DevComponents.DotNetBar.Command(this.components);
            this.CommandDelete = new DevComponents.DotNetBar.Command(this.components);
            this.CommandSelectAll = new DevComponents.DotNetBar.Command(this.components);
            this.dataGridViewX1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.pnlTables = new DevComponents.DotNetBar.ExpandablePanel();
            this.tabControlTables = new DevComponents.DotNetBar.SuperTabControl();
            this.tabControlTablePoints = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemTablePoints = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabitemTableParcels = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grdReportCalcSurvey = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.tabitemSurvCalc = new DevComponents.DotNetBar.SuperTabItem();
            this.tabControlTableSurveyCode = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemTableSurveyCode = new DevComponents.DotNetBar.SuperTabItem();
            this.tabControlTableRifPoints = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemTableRifPoints = new DevComponents.DotNetBar.SuperTabItem();
            this.tabControlTableMeasures = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemTableMeasures = new DevComponents.DotNetBar.SuperTabItem();
            this.imageList16x16 = new System.Windows.Forms.ImageList(this.components);
            this.spltTables = new DevComponents.DotNetBar.ExpandableSplitter();
            this.pnlCADMain = new System.Windows.Forms.Panel();
            this.pnlCAD = new System.Windows.Forms.Panel();
            this.contextMenuBar1 = new DevComponents.DotNetBar.ContextMenuBar();
            this.imglst24x24 = new System.Windows.Forms.ImageList(this.components);
            this.popupEntityData = new DevComponents.DotNetBar.ButtonItem();
            this.popupEntityDataPanelTool = new DevComponents.DotNetBar.ItemContainer();
            this.btnPrint = new DevComponents.DotNetBar.ButtonItem();
            this.popupInfoMessage = new DevComponents.DotNetBar.ButtonItem();
            this.popupOsnap = new DevComponents.DotNetBar.ButtonItem();
            this.lblTitleOsnap = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
            this.btnOsnapNode = new DevComponents.DotNetBar.SwitchButtonItem();
            this.btnOsnapExtreme = new DevComponents.DotNetBar.SwitchButtonItem();
            this.btnOsnapMedium = new DevComponents.DotNetBar.SwitchButtonItem();
            this.btnOsnapCenter = new DevComponents.DotNetBar.SwitchButtonItem();
            this.btnOsnapQuad = new DevComponents.DotNetBar.SwitchButtonItem();
            this.btnOsnapInter = new DevComponents.DotNetBar.SwitchButtonItem();
            this.itemContainer4 = new DevComponents.DotNetBar.ItemContainer();
            this.btnOsnapExtend = new DevComponents.DotNetBar.SwitchButtonItem();
            this.btnOsnapInsert = new DevComponents.DotNetBar.SwitchButtonItem();
            this.btnOsnapPerp = new DevComponents.DotNetBar.SwitchButtonItem();
            this.btnOsnapTang = new DevComponents.DotNetBar.SwitchButtonItem();
            this.btnOsnapNear = new DevComponents.DotNetBar.SwitchButtonItem();
            this.btnOsnapInterApp = new DevComponents.DotNetBar.SwitchButtonItem();
            this.btnOsnapSettings = new DevComponents.DotNetBar.ButtonItem();
            this.cmdCADCommands = new DevComponents.DotNetBar.Command(this.components);
            this.popupTopoPoint = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.btnEditTopoPoint = new DevComponents.DotNetBar.ButtonItem();
            this.btnDistTopoPoint = new DevComponents.DotNetBar.ButtonItem();
            this.btnDistObjTopoPoint = new DevComponents.DotNetBar.ButtonItem();
            this.btnDelTopoPoint = new DevComponents.DotNetBar.ButtonItem();
            this.popupMeasure = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer5 = new DevComponents.DotNetBar.ItemContainer();
            this.btnEditMeasure = new DevComponents.DotNetBar.ButtonItem();
            this.btnDelMeasure = new DevComponents.DotNetBar.ButtonItem();
            this.m_cad = new vdScrollableControl.vdScrollableControl();
            this.spltCAD = new DevComponents.DotNetBar.ExpandableSplitter();
            this.m_cadCmdLine = new VectorDraw.Professional.vdCommandLine.vdCommandLine();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.imageList32x32 = new System.Windows.Forms.ImageList(this.components);
            this.btnZoomExt = new DevComponents.DotNetBar.ButtonItem();
            this.btnZoomWin = new DevComponents.DotNetBar.ButtonItem();
            this.btnZoomPrev = new DevComponents.DotNetBar.ButtonItem();
            this.btn3DView = new DevComponents.DotNetBar.ButtonItem();
            this.btnTopView = new DevComponents.DotNetBar.ButtonItem();
            this.btnObsDisplayMode = new DevComponents.DotNetBar.ButtonItem();
            this.btnMapDisplayMode = new DevComponents.DotNetBar.ButtonItem();
            this.spltSideBar = new DevComponents.DotNetBar.ExpandableSplitter();
            this.navPaneMain = new DevComponents.DotNetBar.NavigationPane();
            this.navPanePanelProject = new DevComponents.DotNetBar.NavigationPanePanel();
            this.treePrjMan = new DevComponents.AdvTree.AdvTree();
            this.columnHeader1 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader2 = new DevComponents.AdvTree.ColumnHeader();
            this.elementStyle4 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle6 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle5 = new DevComponents.DotNetBar.ElementStyle();
            this.btnProject = new DevComponents.DotNetBar.ButtonItem();
            this.navPanePanelProperties = new DevComponents.DotNetBar.NavigationPanePanel();
            this.vdPropertyGrid1 = new vdPropertyGrid.vdPropertyGrid();
            this.btnProperties = new DevComponents.DotNetBar.ButtonItem();
            this.navPanePanelLayers = new DevComponents.DotNetBar.NavigationPanePanel();
            this.treeLayersControl = new MIRITIA.Components.CAD.Controls.LayerControl();
            this.node1 = new DevComponents.AdvTree.Node();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle3 = new DevComponents.DotNetBar.ElementStyle();
            this.bar2 = new DevComponents.DotNetBar.Bar();
            this.btnLayerActivate = new DevComponents.DotNetBar.ButtonItem();
            this.btnLayerNew = new DevComponents.DotNetBar.ButtonItem();
            this.btnLayerDel = new DevComponents.DotNetBar.ButtonItem();
            this.btnLayerIsolate = new DevComponents.DotNetBar.ButtonItem();
            this.btnLayerAllOn = new DevComponents.DotNetBar.ButtonItem();
            this.btnLayerAllOff = new DevComponents.DotNetBar.ButtonItem();
            this.btnLayers = new DevComponents.DotNetBar.ButtonItem();
            this.tmPopup = new System.Windows.Forms.Timer(this.components);
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            this.pnlTables.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlTables)).BeginInit();
            this.tabControlTables.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            this.pnlCADMain.SuspendLayout();
            this.pnlCAD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.navPaneMain.SuspendLayout();
            this.navPanePanelProject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treePrjMan)).BeginInit();
            this.navPanePanelProperties.SuspendLayout();
            this.navPanePanelLayers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeLayersControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).BeginInit();
            this.SuspendLayout();
            // 
            // CommandCut
            // 
            this.CommandCut.Name = "CommandCut";
            this.CommandCut.Executed += new System.EventHandler(this.CommandCut_Executed);
            // 
            // CommandCopy
            // 
            this.CommandCopy.Name = "CommandCopy";
            this.CommandCopy.Executed += new System.EventHandler(this.CommandCopy_Executed);
            // 
            // CommandPaste
            // 
            this.CommandPaste.Name = "CommandPaste";
            this.CommandPaste.Executed += new System.EventHandler(this.CommandPaste_Executed);
            // 
            // CommandDelete
            // 
            this.CommandDelete.Name = "CommandDelete";
            this.CommandDelete.Executed += new System.EventHandler(this.CommandDelete_Executed);
            // 
            // CommandSelectAll
            // 
            this.CommandSelectAll.Name = "CommandSelectAll";
            this.CommandSelectAll.Executed += new System.EventHandler(this.CommandSelectAll_Executed);
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewX1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewX1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewX1.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dataGridViewX1, "dataGridViewX1");
            this.dataGridViewX1.EnableHeadersVisualStyles = false;
            this.dataGridViewX1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(145)))), ((int)(((byte)(145)))));
            this.dataGridViewX1.Name = "dataGridViewX1";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewX1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle2
            // 
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // pnlTables
            // 
            this.pnlTables.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlTables.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.RightToLeft;
            this.pnlTables.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlTables.Controls.Add(this.tabControlTables);
            resources.ApplyResources(this.pnlTables, "pnlTables");
            this.pnlTables.Name = "pnlTables";
            this.pnlTables.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlTables.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlTables.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlTables.Style.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlTables.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pnlTables.Style.GradientAngle = 90;
            this.pnlTables.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlTables.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBackground;
            this.pnlTables.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.pnlTables.TitleStyle.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlTables.TitleStyle.ForeColor.Color = System.Drawing.Color.White;
            this.pnlTables.TitleStyle.GradientAngle = 90;
            // 
            // tabControlTables
            // 
            this.tabControlTables.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(220)))));
            // 
            // 
            // 
            // 
            // 
            // 
            this.tabControlTables.ControlBox.CloseBox.Name = "";
            // 
            // 
            // 
            this.tabControlTables.ControlBox.MenuBox.Name = "";
            this.tabControlTables.ControlBox.Name = "";
            this.tabControlTables.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabControlTables.ControlBox.MenuBox,
            this.tabControlTables.ControlBox.CloseBox});
            this.tabControlTables.Controls.Add(this.tabControlTablePoints);
            this.tabControlTables.Controls.Add(this.superTabControlPanel1);
            this.tabControlTables.Controls.Add(this.superTabControlPanel2);
            this.tabControlTables.Controls.Add(this.tabControlTableSurveyCode);
            this.tabControlTables.Controls.Add(this.tabControlTableRifPoints);
            this.tabControlTables.Controls.Add(this.tabControlTableMeasures);
            resources.ApplyResources(this.tabControlTables, "tabControlTables");
            this.tabControlTables.ForeColor = System.Drawing.Color.Black;
            this.tabControlTables.ImageList = this.imageList16x16;
            this.tabControlTables.Name = "tabControlTables";
            this.tabControlTables.ReorderTabsEnabled = true;
            this.tabControlTables.SelectedTabIndex = 0;
            this.tabControlTables.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Left;
            this.tabControlTables.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabItemTablePoints,
            this.tabItemTableMeasures,
            this.tabItemTableRifPoints,
            this.tabItemTableSurveyCode,
            this.tabitemTableParcels,
            this.tabitemSurvCalc});
            superTabLinearGradientColorTable1.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.Gray};
            superTabColorTable1.Background = superTabLinearGradientColorTable1;
            this.tabControlTables.TabStripColor = superTabColorTable1;
            this.tabControlTables.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Office2010BackstageBlue;
            this.tabControlTables.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.tabControlTables_SelectedTabChanged);
            // 
            // tabControlTablePoints
            // 
            resources.ApplyResources(this.tabControlTablePoints, "tabControlTablePoints");
            this.tabControlTablePoints.Name = "tabControlTablePoints";
            this.tabControlTablePoints.TabItem = this.tabItemTablePoints;
            // 
            // tabItemTablePoints
            // 
            this.tabItemTablePoints.AttachedControl = this.tabControlTablePoints;
            this.tabItemTablePoints.GlobalItem = false;
            this.tabItemTablePoints.ImageIndex = 0;
            this.tabItemTablePoints.Name = "tabItemTablePoints";
            this.superTooltip1.SetSuperTooltip(this.tabItemTablePoints, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("tabItemTablePoints.SuperTooltip"), resources.GetString("tabItemTablePoints.SuperTooltip1"), resources.GetString("tabItemTablePoints.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("tabItemTablePoints.SuperTooltip3")))));
            resources.ApplyResources(this.tabItemTablePoints, "tabItemTablePoints");
            // 
            // superTabControlPanel1
            // 
            resources.ApplyResources(this.superTabControlPanel1, "superTabControlPanel1");
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.TabItem = this.tabitemTableParcels;
            // 
            // tabitemTableParcels
            // 
            this.tabitemTableParcels.AttachedControl = this.superTabControlPanel1;
            this.tabitemTableParcels.GlobalItem = false;
            this.tabitemTableParcels.ImageIndex = 4;
            this.tabitemTableParcels.Name = "tabitemTableParcels";
            this.superTooltip1.SetSuperTooltip(this.tabitemTableParcels, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("tabitemTableParcels.SuperTooltip"), resources.GetString("tabitemTableParcels.SuperTooltip1"), resources.GetString("tabitemTableParcels.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("tabitemTableParcels.SuperTooltip3")))));
            resources.ApplyResources(this.tabitemTableParcels, "tabitemTableParcels");
            this.tabitemTableParcels.Visible = false;
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.grdReportCalcSurvey);
            resources.ApplyResources(this.superTabControlPanel2, "superTabControlPanel2");
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.TabItem = this.tabitemSurvCalc;
            // 
            // grdReportCalcSurvey
            // 
            this.grdReportCalcSurvey.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.grdReportCalcSurvey, "grdReportCalcSurvey");
            // 
            // 
            // 
            this.grdReportCalcSurvey.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.grdReportCalcSurvey.ForeColor = System.Drawing.Color.Black;
            this.grdReportCalcSurvey.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.grdReportCalcSurvey.Name = "grdReportCalcSurvey";
            // 
            // 
            // 
            this.grdReportCalcSurvey.PrimaryGrid.ColumnHeader.Visible = false;
            this.grdReportCalcSurvey.PrimaryGrid.ColumnHeaderClickBehavior = DevComponents.DotNetBar.SuperGrid.ColumnHeaderClickBehavior.None;
            gridColumn1.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            gridColumn1.Name = "Value";
            gridColumn1.ReadOnly = true;
            this.grdReportCalcSurvey.PrimaryGrid.Columns.Add(gridColumn1);
            background1.Color1 = System.Drawing.Color.White;
            this.grdReportCalcSurvey.PrimaryGrid.DefaultVisualStyles.CellStyles.Default.Background = background1;
            padding1.Left = 4;
            padding1.Right = 4;
            this.grdReportCalcSurvey.PrimaryGrid.DefaultVisualStyles.CellStyles.Default.Padding = padding1;
            this.grdReportCalcSurvey.PrimaryGrid.DefaultVisualStyles.CellStyles.ReadOnly.TextColor = System.Drawing.SystemColors.WindowText;
            background2.Color1 = System.Drawing.Color.White;
            this.grdReportCalcSurvey.PrimaryGrid.DefaultVisualStyles.GridPanelStyle.Background = background2;
            this.grdReportCalcSurvey.PrimaryGrid.MultiSelect = false;
            this.grdReportCalcSurvey.PrimaryGrid.ReadOnly = true;
            this.grdReportCalcSurvey.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Cell;
            this.grdReportCalcSurvey.PrimaryGrid.ShowColumnHeader = false;
            this.grdReportCalcSurvey.PrimaryGrid.ShowRowHeaders = false;
            this.grdReportCalcSurvey.PrimaryGrid.UseAlternateRowStyle = true;
            // 
            // tabitemSurvCalc
            // 
            this.tabitemSurvCalc.AttachedControl = this.superTabControlPanel2;
            this.tabitemSurvCalc.GlobalItem = false;
            this.tabitemSurvCalc.ImageIndex = 6;
            this.tabitemSurvCalc.Name = "tabitemSurvCalc";
            this.superTooltip1.SetSuperTooltip(this.tabitemSurvCalc, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("tabitemSurvCalc.SuperTooltip"), resources.GetString("tabitemSurvCalc.SuperTooltip1"), resources.GetString("tabitemSurvCalc.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("tabitemSurvCalc.SuperTooltip3")))));
            resources.ApplyResources(this.tabitemSurvCalc, "tabitemSurvCalc");
            this.tabitemSurvCalc.Visible = false;
            // 
            // tabControlTableSurveyCode
            // 
            resources.ApplyResources(this.tabControlTableSurveyCode, "tabControlTableSurveyCode");
            this.tabControlTableSurveyCode.Name = "tabControlTableSurveyCode";
            this.tabControlTableSurveyCode.TabItem = this.tabItemTableSurveyCode;
            // 
            // tabItemTableSurveyCode
            // 
            this.tabItemTableSurveyCode.AttachedControl = this.tabControlTableSurveyCode;
            this.tabItemTableSurveyCode.GlobalItem = false;
            this.tabItemTableSurveyCode.ImageIndex = 5;
            this.tabItemTableSurveyCode.Name = "tabItemTableSurveyCode";
            this.superTooltip1.SetSuperTooltip(this.tabItemTableSurveyCode, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("tabItemTableSurveyCode.SuperTooltip"), resources.GetString("tabItemTableSurveyCode.SuperTooltip1"), resources.GetString("tabItemTableSurveyCode.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("tabItemTableSurveyCode.SuperTooltip3")))));
            resources.ApplyResources(this.tabItemTableSurveyCode, "tabItemTableSurveyCode");
            // 
            // tabControlTableRifPoints
            // 
            resources.ApplyResources(this.tabControlTableRifPoints, "tabControlTableRifPoints");
            this.tabControlTableRifPoints.Name = "tabControlTableRifPoints";
            this.tabControlTableRifPoints.TabItem = this.tabItemTableRifPoints;
            // 
            // tabItemTableRifPoints
            // 
            this.tabItemTableRifPoints.AttachedControl = this.tabControlTableRifPoints;
            this.tabItemTableRifPoints.GlobalItem = false;
            this.tabItemTableRifPoints.ImageIndex = 2;
            this.tabItemTableRifPoints.Name = "tabItemTableRifPoints";
            this.superTooltip1.SetSuperTooltip(this.tabItemTableRifPoints, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("tabItemTableRifPoints.SuperTooltip"), resources.GetString("tabItemTableRifPoints.SuperTooltip1"), resources.GetString("tabItemTableRifPoints.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("tabItemTableRifPoints.SuperTooltip3")))));
            resources.ApplyResources(this.tabItemTableRifPoints, "tabItemTableRifPoints");
            // 
            // tabControlTableMeasures
            // 
            resources.ApplyResources(this.tabControlTableMeasures, "tabControlTableMeasures");
            this.tabControlTableMeasures.Name = "tabControlTableMeasures";
            this.tabControlTableMeasures.TabItem = this.tabItemTableMeasures;
            // 
            // tabItemTableMeasures
            // 
            this.tabItemTableMeasures.AttachedControl = this.tabControlTableMeasures;
            this.tabItemTableMeasures.GlobalItem = false;
            this.tabItemTableMeasures.ImageIndex = 1;
            this.tabItemTableMeasures.Name = "tabItemTableMeasures";
            this.superTooltip1.SetSuperTooltip(this.tabItemTableMeasures, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("tabItemTableMeasures.SuperTooltip"), resources.GetString("tabItemTableMeasures.SuperTooltip1"), resources.GetString("tabItemTableMeasures.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("tabItemTableMeasures.SuperTooltip3")))));
            resources.ApplyResources(this.tabItemTableMeasures, "tabItemTableMeasures");
            // 
            // imageList16x16
            // 
            this.imageList16x16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList16x16.ImageStream")));
            this.imageList16x16.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList16x16.Images.SetKeyName(0, "points");
            this.imageList16x16.Images.SetKeyName(1, "measures");
            this.imageList16x16.Images.SetKeyName(2, "rifpoints");
            this.imageList16x16.Images.SetKeyName(3, "chiusure");
            this.imageList16x16.Images.SetKeyName(4, "parcels");
            this.imageList16x16.Images.SetKeyName(5, "code");
            this.imageList16x16.Images.SetKeyName(6, "survey");
            // 
            // spltTables
            // 
            this.spltTables.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.spltTables.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.spltTables.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.spltTables.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            resources.ApplyResources(this.spltTables, "spltTables");
            this.spltTables.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.spltTables.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.spltTables.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(135)))), ((int)(((byte)(135)))));
            this.spltTables.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.spltTables.ForeColor = System.Drawing.Color.Black;
            this.spltTables.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(135)))), ((int)(((byte)(135)))));
            this.spltTables.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.spltTables.GripLightColor = System.Drawing.Color.White;
            this.spltTables.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
            this.spltTables.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.spltTables.HotBackColor2 = System.Drawing.Color.Empty;
            this.spltTables.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBackground;
            this.spltTables.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.spltTables.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.spltTables.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.spltTables.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(135)))), ((int)(((byte)(135)))));
            this.spltTables.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.spltTables.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.spltTables.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.spltTables.HotGripLightColor = System.Drawing.Color.White;
            this.spltTables.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
            this.spltTables.Name = "spltTables";
            this.spltTables.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.spltTables.TabStop = false;
            // 
            // pnlCADMain
            // 
            this.pnlCADMain.Controls.Add(this.pnlCAD);
            this.pnlCADMain.Controls.Add(this.spltSideBar);
            this.pnlCADMain.Controls.Add(this.navPaneMain);
            resources.ApplyResources(this.pnlCADMain, "pnlCADMain");
            this.pnlCADMain.Name = "pnlCADMain";
            // 
            // pnlCAD
            // 
            this.pnlCAD.Controls.Add(this.contextMenuBar1);
            this.pnlCAD.Controls.Add(this.m_cad);
            this.pnlCAD.Controls.Add(this.spltCAD);
            this.pnlCAD.Controls.Add(this.m_cadCmdLine);
            this.pnlCAD.Controls.Add(this.bar1);
            resources.ApplyResources(this.pnlCAD, "pnlCAD");
            this.pnlCAD.Name = "pnlCAD";
            // 
            // contextMenuBar1
            // 
            this.contextMenuBar1.AntiAlias = true;
            this.contextMenuBar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            resources.ApplyResources(this.contextMenuBar1, "contextMenuBar1");
            this.contextMenuBar1.Images = this.imglst24x24;
            this.contextMenuBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.popupEntityData,
            this.popupInfoMessage,
            this.popupOsnap,
            this.popupTopoPoint,
            this.popupMeasure});
            this.contextMenuBar1.Name = "contextMenuBar1";
            this.contextMenuBar1.Stretch = true;
            this.contextMenuBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.contextMenuBar1.TabStop = false;
            // 
            // imglst24x24
            // 
            this.imglst24x24.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglst24x24.ImageStream")));
            this.imglst24x24.TransparentColor = System.Drawing.Color.Transparent;
            this.imglst24x24.Images.SetKeyName(0, "print");
            this.imglst24x24.Images.SetKeyName(1, "home");
            this.imglst24x24.Images.SetKeyName(2, "properties");
            this.imglst24x24.Images.SetKeyName(3, "whitecursor");
            this.imglst24x24.Images.SetKeyName(4, "layers");
            this.imglst24x24.Images.SetKeyName(5, "startmove");
            this.imglst24x24.Images.SetKeyName(6, "projectsicon");
            this.imglst24x24.Images.SetKeyName(7, "propertiesicon");
            this.imglst24x24.Images.SetKeyName(8, "layersicon");
            this.imglst24x24.Images.SetKeyName(9, "osnap");
            this.imglst24x24.Images.SetKeyName(10, "wipeout");
            this.imglst24x24.Images.SetKeyName(11, "selectentity");
            this.imglst24x24.Images.SetKeyName(12, "selectwindow");
            this.imglst24x24.Images.SetKeyName(13, "editpoint");
            this.imglst24x24.Images.SetKeyName(14, "point2point");
            this.imglst24x24.Images.SetKeyName(15, "point2line");
            this.imglst24x24.Images.SetKeyName(16, "midpoint");
            this.imglst24x24.Images.SetKeyName(17, "project-active");
            this.imglst24x24.Images.SetKeyName(18, "calc");
            this.imglst24x24.Images.SetKeyName(19, "calc-cs");
            this.imglst24x24.Images.SetKeyName(20, "layer-active");
            this.imglst24x24.Images.SetKeyName(21, "layer-new");
            this.imglst24x24.Images.SetKeyName(22, "layer-del");
            this.imglst24x24.Images.SetKeyName(23, "layer-isolate");
            this.imglst24x24.Images.SetKeyName(24, "ip");
            // 
            // popupEntityData
            // 
            this.popupEntityData.AutoExpandOnClick = true;
            this.popupEntityData.Name = "popupEntityData";
            this.popupEntityData.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.popupEntityDataPanelTool});
            resources.ApplyResources(this.popupEntityData, "popupEntityData");
            this.popupEntityData.PopupClose += new System.EventHandler(this.popupEntityData_PopupClose);
            // 
            // popupEntityDataPanelTool
            // 
            this.popupEntityDataPanelTool.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.popupEntityDataPanelTool.Name = "popupEntityDataPanelTool";
            this.popupEntityDataPanelTool.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnPrint});
            this.popupEntityDataPanelTool.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.popupEntityDataPanelTool.Visible = false;
            // 
            // btnPrint
            // 
            this.btnPrint.ImageIndex = 23;
            this.btnPrint.Name = "btnPrint";
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // popupInfoMessage
            // 
            this.popupInfoMessage.AutoExpandOnClick = true;
            this.popupInfoMessage.Name = "popupInfoMessage";
            resources.ApplyResources(this.popupInfoMessage, "popupInfoMessage");
            this.popupInfoMessage.PopupClose += new System.EventHandler(this.popupInfoMessage_PopupClose);
            // 
            // popupOsnap
            // 
            this.popupOsnap.AutoExpandOnClick = true;
            this.popupOsnap.Name = "popupOsnap";
            this.popupOsnap.PopupOffset = new System.Drawing.Point(8, 8);
            this.popupOsnap.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblTitleOsnap,
            this.itemContainer2,
            this.btnOsnapSettings});
            resources.ApplyResources(this.popupOsnap, "popupOsnap");
            this.popupOsnap.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.popupOsnap_PopupOpen);
            this.popupOsnap.PopupClose += new System.EventHandler(this.popupOsnap_PopupClose);
            // 
            // lblTitleOsnap
            // 
            this.lblTitleOsnap.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblTitleOsnap.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblTitleOsnap.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleOsnap.Name = "lblTitleOsnap";
            this.lblTitleOsnap.PaddingBottom = 4;
            this.lblTitleOsnap.PaddingLeft = 4;
            this.lblTitleOsnap.PaddingRight = 4;
            this.lblTitleOsnap.PaddingTop = 4;
            this.lblTitleOsnap.TextAlignment = System.Drawing.StringAlignment.Center;
            resources.ApplyResources(this.lblTitleOsnap, "lblTitleOsnap");
            // 
            // itemContainer2
            // 
            this.itemContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer2.ItemSpacing = 6;
            this.itemContainer2.Name = "itemContainer2";
            this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer3,
            this.itemContainer4});
            this.itemContainer2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer3
            // 
            this.itemContainer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer3.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer3.Name = "itemContainer3";
            this.itemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnOsnapNode,
            this.btnOsnapExtreme,
            this.btnOsnapMedium,
            this.btnOsnapCenter,
            this.btnOsnapQuad,
            this.btnOsnapInter});
            this.itemContainer3.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnOsnapNode
            // 
            this.btnOsnapNode.Margin.Bottom = 2;
            this.btnOsnapNode.Margin.Left = 2;
            this.btnOsnapNode.Margin.Right = 2;
            this.btnOsnapNode.Margin.Top = 4;
            this.btnOsnapNode.Name = "btnOsnapNode";
            resources.ApplyResources(this.btnOsnapNode, "btnOsnapNode");
            this.btnOsnapNode.ValueChanged += new System.EventHandler(this.btnOsnapNode_ValueChanged);
            // 
            // btnOsnapExtreme
            // 
            this.btnOsnapExtreme.Margin.Bottom = 2;
            this.btnOsnapExtreme.Margin.Left = 2;
            this.btnOsnapExtreme.Margin.Right = 2;
            this.btnOsnapExtreme.Margin.Top = 2;
            this.btnOsnapExtreme.Name = "btnOsnapExtreme";
            resources.ApplyResources(this.btnOsnapExtreme, "btnOsnapExtreme");
            this.btnOsnapExtreme.ValueChanged += new System.EventHandler(this.btnOsnapNode_ValueChanged);
            // 
            // btnOsnapMedium
            // 
            this.btnOsnapMedium.Margin.Bottom = 2;
            this.btnOsnapMedium.Margin.Left = 2;
            this.btnOsnapMedium.Margin.Right = 2;
            this.btnOsnapMedium.Margin.Top = 2;
            this.btnOsnapMedium.Name = "btnOsnapMedium";
            resources.ApplyResources(this.btnOsnapMedium, "btnOsnapMedium");
            this.btnOsnapMedium.ValueChanged += new System.EventHandler(this.btnOsnapNode_ValueChanged);
            // 
            // btnOsnapCenter
            // 
            this.btnOsnapCenter.Margin.Bottom = 2;
            this.btnOsnapCenter.Margin.Left = 2;
            this.btnOsnapCenter.Margin.Right = 2;
            this.btnOsnapCenter.Margin.Top = 2;
            this.btnOsnapCenter.Name = "btnOsnapCenter";
            resources.ApplyResources(this.btnOsnapCenter, "btnOsnapCenter");
            this.btnOsnapCenter.ValueChanged += new System.EventHandler(this.btnOsnapNode_ValueChanged);
            // 
            // btnOsnapQuad
            // 
            this.btnOsnapQuad.Margin.Bottom = 2;
            this.btnOsnapQuad.Margin.Left = 2;
            this.btnOsnapQuad.Margin.Right = 2;
            this.btnOsnapQuad.Margin.Top = 2;
            this.btnOsnapQuad.Name = "btnOsnapQuad";
            resources.ApplyResources(this.btnOsnapQuad, "btnOsnapQuad");
            this.btnOsnapQuad.ValueChanged += new System.EventHandler(this.btnOsnapNode_ValueChanged);
            // 
            // btnOsnapInter
            // 
            this.btnOsnapInter.Margin.Bottom = 4;
            this.btnOsnapInter.Margin.Left = 2;
            this.btnOsnapInter.Margin.Right = 2;
            this.btnOsnapInter.Margin.Top = 2;
            this.btnOsnapInter.Name = "btnOsnapInter";
            resources.ApplyResources(this.btnOsnapInter, "btnOsnapInter");
            this.btnOsnapInter.ValueChanged += new System.EventHandler(this.btnOsnapNode_ValueChanged);
            // 
            // itemContainer4
            // 
            this.itemContainer4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer4.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer4.Name = "itemContainer4";
            this.itemContainer4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnOsnapExtend,
            this.btnOsnapInsert,
            this.btnOsnapPerp,
            this.btnOsnapTang,
            this.btnOsnapNear,
            this.btnOsnapInterApp});
            this.itemContainer4.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnOsnapExtend
            // 
            this.btnOsnapExtend.Margin.Bottom = 2;
            this.btnOsnapExtend.Margin.Left = 2;
            this.btnOsnapExtend.Margin.Right = 2;
            this.btnOsnapExtend.Margin.Top = 4;
            this.btnOsnapExtend.Name = "btnOsnapExtend";
            resources.ApplyResources(this.btnOsnapExtend, "btnOsnapExtend");
            this.btnOsnapExtend.ValueChanged += new System.EventHandler(this.btnOsnapNode_ValueChanged);
            // 
            // btnOsnapInsert
            // 
            this.btnOsnapInsert.Margin.Bottom = 2;
            this.btnOsnapInsert.Margin.Left = 2;
            this.btnOsnapInsert.Margin.Right = 2;
            this.btnOsnapInsert.Margin.Top = 2;
            this.btnOsnapInsert.Name = "btnOsnapInsert";
            resources.ApplyResources(this.btnOsnapInsert, "btnOsnapInsert");
            this.btnOsnapInsert.ValueChanged += new System.EventHandler(this.btnOsnapNode_ValueChanged);
            // 
            // btnOsnapPerp
            // 
            this.btnOsnapPerp.Margin.Bottom = 2;
            this.btnOsnapPerp.Margin.Left = 2;
            this.btnOsnapPerp.Margin.Right = 2;
            this.btnOsnapPerp.Margin.Top = 2;
            this.btnOsnapPerp.Name = "btnOsnapPerp";
            resources.ApplyResources(this.btnOsnapPerp, "btnOsnapPerp");
            this.btnOsnapPerp.ValueChanged += new System.EventHandler(this.btnOsnapNode_ValueChanged);
            // 
            // btnOsnapTang
            // 
            this.btnOsnapTang.Margin.Bottom = 2;
            this.btnOsnapTang.Margin.Left = 2;
            this.btnOsnapTang.Margin.Right = 2;
            this.btnOsnapTang.Margin.Top = 2;
            this.btnOsnapTang.Name = "btnOsnapTang";
            resources.ApplyResources(this.btnOsnapTang, "btnOsnapTang");
            this.btnOsnapTang.ValueChanged += new System.EventHandler(this.btnOsnapNode_ValueChanged);
            // 
            // btnOsnapNear
            // 
            this.btnOsnapNear.Margin.Bottom = 2;
            this.btnOsnapNear.Margin.Left = 2;
            this.btnOsnapNear.Margin.Right = 2;
            this.btnOsnapNear.Margin.Top = 2;
            this.btnOsnapNear.Name = "btnOsnapNear";
            resources.ApplyResources(this.btnOsnapNear, "btnOsnapNear");
            this.btnOsnapNear.ValueChanged += new System.EventHandler(this.btnOsnapNode_ValueChanged);
            // 
            // btnOsnapInterApp
            // 
            this.btnOsnapInterApp.Margin.Bottom = 4;
            this.btnOsnapInterApp.Margin.Left = 2;
            this.btnOsnapInterApp.Margin.Right = 2;
            this.btnOsnapInterApp.Margin.Top = 2;
            this.btnOsnapInterApp.Name = "btnOsnapInterApp";
            resources.ApplyResources(this.btnOsnapInterApp, "btnOsnapInterApp");
            this.btnOsnapInterApp.ValueChanged += new System.EventHandler(this.btnOsnapNode_ValueChanged);
            // 
            // btnOsnapSettings
            // 
            this.btnOsnapSettings.BeginGroup = true;
            this.btnOsnapSettings.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.btnOsnapSettings.Command = this.cmdCADCommands;
            this.btnOsnapSettings.Name = "btnOsnapSettings";
            resources.ApplyResources(this.btnOsnapSettings, "btnOsnapSettings");
            // 
            // cmdCADCommands
            // 
            this.cmdCADCommands.Name = "cmdCADCommands";
            this.cmdCADCommands.Executed += new System.EventHandler(this.cmdCADCommands_Executed);
            // 
            // popupTopoPoint
            // 
            this.popupTopoPoint.AutoExpandOnClick = true;
            this.popupTopoPoint.Name = "popupTopoPoint";
            this.popupTopoPoint.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer1});
            resources.ApplyResources(this.popupTopoPoint, "popupTopoPoint");
            this.popupTopoPoint.PopupClose += new System.EventHandler(this.popupEntityData_PopupClose);
            // 
            // itemContainer1
            // 
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnEditTopoPoint,
            this.btnDistTopoPoint,
            this.btnDistObjTopoPoint,
            this.btnDelTopoPoint});
            this.itemContainer1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnEditTopoPoint
            // 
            this.btnEditTopoPoint.ImageIndex = 13;
            this.btnEditTopoPoint.Name = "btnEditTopoPoint";
            this.superTooltip1.SetSuperTooltip(this.btnEditTopoPoint, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnEditTopoPoint.SuperTooltip"), resources.GetString("btnEditTopoPoint.SuperTooltip1"), resources.GetString("btnEditTopoPoint.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnEditTopoPoint.SuperTooltip3")))));
            resources.ApplyResources(this.btnEditTopoPoint, "btnEditTopoPoint");
            this.btnEditTopoPoint.Click += new System.EventHandler(this.btnEditTopoPoint_Click);
            // 
            // btnDistTopoPoint
            // 
            this.btnDistTopoPoint.BeginGroup = true;
            this.btnDistTopoPoint.ImageIndex = 14;
            this.btnDistTopoPoint.Name = "btnDistTopoPoint";
            this.superTooltip1.SetSuperTooltip(this.btnDistTopoPoint, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnDistTopoPoint.SuperTooltip"), resources.GetString("btnDistTopoPoint.SuperTooltip1"), resources.GetString("btnDistTopoPoint.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnDistTopoPoint.SuperTooltip3")))));
            resources.ApplyResources(this.btnDistTopoPoint, "btnDistTopoPoint");
            this.btnDistTopoPoint.Click += new System.EventHandler(this.btnDistTopoPoint_Click);
            // 
            // btnDistObjTopoPoint
            // 
            this.btnDistObjTopoPoint.ImageIndex = 15;
            this.btnDistObjTopoPoint.Name = "btnDistObjTopoPoint";
            this.superTooltip1.SetSuperTooltip(this.btnDistObjTopoPoint, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnDistObjTopoPoint.SuperTooltip"), resources.GetString("btnDistObjTopoPoint.SuperTooltip1"), resources.GetString("btnDistObjTopoPoint.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnDistObjTopoPoint.SuperTooltip3")))));
            resources.ApplyResources(this.btnDistObjTopoPoint, "btnDistObjTopoPoint");
            this.btnDistObjTopoPoint.Click += new System.EventHandler(this.btnDistTopoPoint_Click);
            // 
            // btnDelTopoPoint
            // 
            this.btnDelTopoPoint.BeginGroup = true;
            this.btnDelTopoPoint.ImageIndex = 22;
            this.btnDelTopoPoint.Name = "btnDelTopoPoint";
            this.superTooltip1.SetSuperTooltip(this.btnDelTopoPoint, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnDelTopoPoint.SuperTooltip"), resources.GetString("btnDelTopoPoint.SuperTooltip1"), resources.GetString("btnDelTopoPoint.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnDelTopoPoint.SuperTooltip3")))));
            resources.ApplyResources(this.btnDelTopoPoint, "btnDelTopoPoint");
            this.btnDelTopoPoint.Click += new System.EventHandler(this.btnDelTopoPoint_Click);
            // 
            // popupMeasure
            // 
            this.popupMeasure.AutoExpandOnClick = true;
            this.popupMeasure.Name = "popupMeasure";
            this.popupMeasure.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer5});
            resources.ApplyResources(this.popupMeasure, "popupMeasure");
            this.popupMeasure.PopupClose += new System.EventHandler(this.popupEntityData_PopupClose);
            // 
            // itemContainer5
            // 
            this.itemContainer5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer5.Name = "itemContainer5";
            this.itemContainer5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnEditMeasure,
            this.btnDelMeasure});
            this.itemContainer5.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnEditMeasure
            // 
            this.btnEditMeasure.ImageIndex = 13;
            this.btnEditMeasure.Name = "btnEditMeasure";
            this.superTooltip1.SetSuperTooltip(this.btnEditMeasure, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnEditMeasure.SuperTooltip"), resources.GetString("btnEditMeasure.SuperTooltip1"), resources.GetString("btnEditMeasure.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnEditMeasure.SuperTooltip3")))));
            this.btnEditMeasure.Click += new System.EventHandler(this.btnEditMeasure_Click);
            // 
            // btnDelMeasure
            // 
            this.btnDelMeasure.BeginGroup = true;
            this.btnDelMeasure.ImageIndex = 22;
            this.btnDelMeasure.Name = "btnDelMeasure";
            this.superTooltip1.SetSuperTooltip(this.btnDelMeasure, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnDelMeasure.SuperTooltip"), resources.GetString("btnDelMeasure.SuperTooltip1"), resources.GetString("btnDelMeasure.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnDelMeasure.SuperTooltip3")))));
            resources.ApplyResources(this.btnDelMeasure, "btnDelMeasure");
            this.btnDelMeasure.Click += new System.EventHandler(this.btnDelMeasure_Click);
            // 
            // m_cad
            // 
            this.m_cad.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_cad, "m_cad");
            this.m_cad.Name = "m_cad";
            this.m_cad.ShowLayoutPopupMenu = true;
            this.m_cad.DragEnter += new System.Windows.Forms.DragEventHandler(this.m_cad_DragEnter);
            // 
            // spltCAD
            // 
            this.spltCAD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.spltCAD.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.spltCAD.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.spltCAD.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            resources.ApplyResources(this.spltCAD, "spltCAD");
            this.spltCAD.Expandable = false;
            this.spltCAD.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.spltCAD.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.spltCAD.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(135)))), ((int)(((byte)(135)))));
            this.spltCAD.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.spltCAD.ForeColor = System.Drawing.Color.Black;
            this.spltCAD.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(135)))), ((int)(((byte)(135)))));
            this.spltCAD.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.spltCAD.GripLightColor = System.Drawing.Color.White;
            this.spltCAD.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
            this.spltCAD.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.spltCAD.HotBackColor2 = System.Drawing.Color.Empty;
            this.spltCAD.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBackground;
            this.spltCAD.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.spltCAD.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.spltCAD.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.spltCAD.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(135)))), ((int)(((byte)(135)))));
            this.spltCAD.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.spltCAD.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.spltCAD.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.spltCAD.HotGripLightColor = System.Drawing.Color.White;
            this.spltCAD.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
            this.spltCAD.Name = "spltCAD";
            this.spltCAD.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.spltCAD.TabStop = false;
            // 
            // m_cadCmdLine
            // 
            this.m_cadCmdLine.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
            resources.ApplyResources(this.m_cadCmdLine, "m_cadCmdLine");
            this.m_cadCmdLine.ForeColor = System.Drawing.Color.White;
            this.m_cadCmdLine.Name = "m_cadCmdLine";
            this.m_cadCmdLine.ProcessKeyMessages = true;
            // 
            // bar1
            // 
            this.bar1.AntiAlias = true;
            this.bar1.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Center;
            this.bar1.CanUndock = false;
            resources.ApplyResources(this.bar1, "bar1");
            this.bar1.DockOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.bar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.bar1.Images = this.imageList32x32;
            this.bar1.ImageSize = DevComponents.DotNetBar.eBarImageSize.Medium;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnZoomExt,
            this.btnZoomWin,
            this.btnZoomPrev,
            this.btn3DView,
            this.btnTopView,
            this.btnObsDisplayMode,
            this.btnMapDisplayMode});
            this.bar1.Name = "bar1";
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar1.TabStop = false;
            // 
            // imageList32x32
            // 
            this.imageList32x32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList32x32.ImageStream")));
            this.imageList32x32.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList32x32.Images.SetKeyName(0, "sketch_command_32.bmp");
            this.imageList32x32.Images.SetKeyName(1, "sketch_windowzoom_32.bmp");
            this.imageList32x32.Images.SetKeyName(2, "sketch_previous_32.bmp");
            this.imageList32x32.Images.SetKeyName(3, "3dview_32.bmp");
            this.imageList32x32.Images.SetKeyName(4, "topview_32.bmp");
            this.imageList32x32.Images.SetKeyName(5, "font_A_white_small.bmp");
            this.imageList32x32.Images.SetKeyName(6, "2d.png");
            this.imageList32x32.Images.SetKeyName(7, "3d.png");
            this.imageList32x32.Images.SetKeyName(8, "layout.png");
            this.imageList32x32.Images.SetKeyName(9, "model.png");
            // 
            // btnZoomExt
            // 
            this.btnZoomExt.Command = this.cmdCADCommands;
            this.btnZoomExt.ImageIndex = 0;
            this.btnZoomExt.Name = "btnZoomExt";
            this.superTooltip1.SetSuperTooltip(this.btnZoomExt, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnZoomExt.SuperTooltip"), resources.GetString("btnZoomExt.SuperTooltip1"), resources.GetString("btnZoomExt.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnZoomExt.SuperTooltip3")))));
            resources.ApplyResources(this.btnZoomExt, "btnZoomExt");
            // 
            // btnZoomWin
            // 
            this.btnZoomWin.Command = this.cmdCADCommands;
            this.btnZoomWin.ImageIndex = 1;
            this.btnZoomWin.Name = "btnZoomWin";
            this.superTooltip1.SetSuperTooltip(this.btnZoomWin, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnZoomWin.SuperTooltip"), resources.GetString("btnZoomWin.SuperTooltip1"), resources.GetString("btnZoomWin.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnZoomWin.SuperTooltip3")))));
            resources.ApplyResources(this.btnZoomWin, "btnZoomWin");
            // 
            // btnZoomPrev
            // 
            this.btnZoomPrev.Command = this.cmdCADCommands;
            this.btnZoomPrev.ImageIndex = 2;
            this.btnZoomPrev.Name = "btnZoomPrev";
            this.superTooltip1.SetSuperTooltip(this.btnZoomPrev, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnZoomPrev.SuperTooltip"), resources.GetString("btnZoomPrev.SuperTooltip1"), resources.GetString("btnZoomPrev.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnZoomPrev.SuperTooltip3")))));
            resources.ApplyResources(this.btnZoomPrev, "btnZoomPrev");
            // 
            // btn3DView
            // 
            this.btn3DView.BeginGroup = true;
            this.btn3DView.Command = this.cmdCADCommands;
            this.btn3DView.ImageIndex = 3;
            this.btn3DView.Name = "btn3DView";
            this.superTooltip1.SetSuperTooltip(this.btn3DView, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btn3DView.SuperTooltip"), resources.GetString("btn3DView.SuperTooltip1"), resources.GetString("btn3DView.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btn3DView.SuperTooltip3")))));
            resources.ApplyResources(this.btn3DView, "btn3DView");
            // 
            // btnTopView
            // 
            this.btnTopView.Command = this.cmdCADCommands;
            this.btnTopView.ImageIndex = 4;
            this.btnTopView.Name = "btnTopView";
            this.superTooltip1.SetSuperTooltip(this.btnTopView, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnTopView.SuperTooltip"), resources.GetString("btnTopView.SuperTooltip1"), resources.GetString("btnTopView.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnTopView.SuperTooltip3")))));
            resources.ApplyResources(this.btnTopView, "btnTopView");
            // 
            // btnObsDisplayMode
            // 
            this.btnObsDisplayMode.Command = this.cmdCADCommands;
            this.btnObsDisplayMode.ImageIndex = 9;
            this.btnObsDisplayMode.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnObsDisplayMode.Name = "btnObsDisplayMode";
            this.btnObsDisplayMode.OptionGroup = "ovr";
            this.btnObsDisplayMode.ShowSubItems = false;
            this.superTooltip1.SetSuperTooltip(this.btnObsDisplayMode, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnObsDisplayMode.SuperTooltip"), resources.GetString("btnObsDisplayMode.SuperTooltip1"), resources.GetString("btnObsDisplayMode.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnObsDisplayMode.SuperTooltip3")))));
            resources.ApplyResources(this.btnObsDisplayMode, "btnObsDisplayMode");
            // 
            // btnMapDisplayMode
            // 
            this.btnMapDisplayMode.Command = this.cmdCADCommands;
            this.btnMapDisplayMode.ImageIndex = 8;
            this.btnMapDisplayMode.Name = "btnMapDisplayMode";
            this.btnMapDisplayMode.OptionGroup = "ovr";
            this.superTooltip1.SetSuperTooltip(this.btnMapDisplayMode, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnMapDisplayMode.SuperTooltip"), resources.GetString("btnMapDisplayMode.SuperTooltip1"), resources.GetString("btnMapDisplayMode.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnMapDisplayMode.SuperTooltip3")))));
            resources.ApplyResources(this.btnMapDisplayMode, "btnMapDisplayMode");
            // 
            // spltSideBar
            // 
            this.spltSideBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.spltSideBar.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.spltSideBar.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.spltSideBar.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.spltSideBar.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.spltSideBar.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.spltSideBar.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(135)))), ((int)(((byte)(135)))));
            this.spltSideBar.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.spltSideBar.ForeColor = System.Drawing.Color.Black;
            this.spltSideBar.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(135)))), ((int)(((byte)(135)))));
            this.spltSideBar.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.spltSideBar.GripLightColor = System.Drawing.Color.White;
            this.spltSideBar.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
            this.spltSideBar.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.spltSideBar.HotBackColor2 = System.Drawing.Color.Empty;
            this.spltSideBar.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBackground;
            this.spltSideBar.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.spltSideBar.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.spltSideBar.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.spltSideBar.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(135)))), ((int)(((byte)(135)))));
            this.spltSideBar.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.spltSideBar.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.spltSideBar.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.spltSideBar.HotGripLightColor = System.Drawing.Color.White;
            this.spltSideBar.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
            resources.ApplyResources(this.spltSideBar, "spltSideBar");
            this.spltSideBar.Name = "spltSideBar";
            this.spltSideBar.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.spltSideBar.TabStop = false;
            // 
            // navPaneMain
            // 
            this.navPaneMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(220)))));
            this.navPaneMain.CanCollapse = true;
            this.navPaneMain.ConfigureAddRemoveVisible = false;
            this.navPaneMain.ConfigureItemVisible = false;
            this.navPaneMain.ConfigureNavOptionsVisible = false;
            this.navPaneMain.ConfigureShowHideVisible = false;
            this.navPaneMain.Controls.Add(this.navPanePanelProject);
            this.navPaneMain.Controls.Add(this.navPanePanelProperties);
            this.navPaneMain.Controls.Add(this.navPanePanelLayers);
            resources.ApplyResources(this.navPaneMain, "navPaneMain");
            this.navPaneMain.ForeColor = System.Drawing.Color.Black;
            this.navPaneMain.Images = this.imageList32x32;
            this.navPaneMain.ItemPaddingBottom = 2;
            this.navPaneMain.ItemPaddingTop = 2;
            this.navPaneMain.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnProject,
            this.btnLayers,
            this.btnProperties});
            this.navPaneMain.Name = "navPaneMain";
            this.navPaneMain.NavigationBarHeight = 119;
            this.navPaneMain.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // 
            // 
            this.navPaneMain.TitlePanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.navPaneMain.TitlePanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("navPaneMain.TitlePanel.Dock")));
            this.navPaneMain.TitlePanel.Font = ((System.Drawing.Font)(resources.GetObject("navPaneMain.TitlePanel.Font")));
            this.navPaneMain.TitlePanel.Location = ((System.Drawing.Point)(resources.GetObject("navPaneMain.TitlePanel.Location")));
            this.navPaneMain.TitlePanel.Name = "panelTitle";
            this.navPaneMain.TitlePanel.Size = ((System.Drawing.Size)(resources.GetObject("navPaneMain.TitlePanel.Size")));
            // 
            // 
            // 
            this.navPaneMain.TitlePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.navPaneMain.TitlePanel.Style.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.navPaneMain.TitlePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.navPaneMain.TitlePanel.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.navPaneMain.TitlePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.navPaneMain.TitlePanel.Style.GradientAngle = 90;
            this.navPaneMain.TitlePanel.Style.MarginLeft = 4;
            this.navPaneMain.TitlePanel.TabIndex = ((int)(resources.GetObject("navPaneMain.TitlePanel.TabIndex")));
            this.navPaneMain.TitlePanel.Text = resources.GetString("navPaneMain.TitlePanel.Text");
            // 
            // navPanePanelProject
            // 
            this.navPanePanelProject.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.navPanePanelProject.Controls.Add(this.treePrjMan);
            resources.ApplyResources(this.navPanePanelProject, "navPanePanelProject");
            this.navPanePanelProject.Name = "navPanePanelProject";
            this.navPanePanelProject.ParentItem = this.btnProject;
            this.navPanePanelProject.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.navPanePanelProject.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.navPanePanelProject.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.navPanePanelProject.Style.GradientAngle = 90;
            // 
            // treePrjMan
            // 
            this.treePrjMan.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.treePrjMan.AllowDrop = true;
            this.treePrjMan.BackColor = System.Drawing.SystemColors.Window;
            this.treePrjMan.BackgroundStyle.Class = "TreeBorderKey";
            this.treePrjMan.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.treePrjMan.Columns.Add(this.columnHeader1);
            this.treePrjMan.Columns.Add(this.columnHeader2);
            resources.ApplyResources(this.treePrjMan, "treePrjMan");
            this.treePrjMan.DoubleClickTogglesNode = false;
            this.treePrjMan.ExpandBackColor = System.Drawing.Color.Black;
            this.treePrjMan.ExpandBorderColor = System.Drawing.Color.Black;
            this.treePrjMan.ExpandButtonSize = new System.Drawing.Size(12, 12);
            this.treePrjMan.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Triangle;
            this.treePrjMan.ExpandWidth = 16;
            this.treePrjMan.ImageList = this.imglst24x24;
            this.treePrjMan.Indent = 24;
            this.treePrjMan.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.treePrjMan.Name = "treePrjMan";
            this.treePrjMan.NodeStyle = this.elementStyle4;
            this.treePrjMan.NodeStyleSelected = this.elementStyle6;
            this.treePrjMan.PathSeparator = "/";
            this.treePrjMan.Styles.Add(this.elementStyle4);
            this.treePrjMan.Styles.Add(this.elementStyle5);
            this.treePrjMan.Styles.Add(this.elementStyle6);
            this.treePrjMan.Resize += new System.EventHandler(this.treePrjMan_Resize);
            this.treePrjMan.NodeClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.treePrjMan_NodeClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Name = "columnHeader1";
            this.columnHeader1.StretchToFill = true;
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            this.columnHeader1.Width.Absolute = 150;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Name = "columnHeader2";
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            this.columnHeader2.Width.Absolute = 32;
            // 
            // elementStyle4
            // 
            this.elementStyle4.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle4.Name = "elementStyle4";
            this.elementStyle4.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle6
            // 
            this.elementStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(121)))), ((int)(((byte)(32)))));
            this.elementStyle6.BackColorGradientAngle = 90;
            this.elementStyle6.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle6.BorderBottomWidth = 1;
            this.elementStyle6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.elementStyle6.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle6.BorderLeftWidth = 1;
            this.elementStyle6.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle6.BorderRightWidth = 1;
            this.elementStyle6.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle6.BorderTopWidth = 1;
            this.elementStyle6.CornerDiameter = 4;
            this.elementStyle6.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle6.Description = "Orange";
            this.elementStyle6.Name = "elementStyle6";
            this.elementStyle6.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(83)))), ((int)(((byte)(2)))));
            // 
            // elementStyle5
            // 
            this.elementStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(233)))), ((int)(((byte)(217)))));
            this.elementStyle5.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(176)))), ((int)(((byte)(120)))));
            this.elementStyle5.BackColorGradientAngle = 90;
            this.elementStyle5.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle5.BorderBottomWidth = 1;
            this.elementStyle5.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle5.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle5.BorderLeftWidth = 1;
            this.elementStyle5.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle5.BorderRightWidth = 1;
            this.elementStyle5.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle5.BorderTopWidth = 1;
            this.elementStyle5.CornerDiameter = 4;
            this.elementStyle5.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle5.Description = "Peach";
            this.elementStyle5.Name = "elementStyle5";
            this.elementStyle5.PaddingBottom = 1;
            this.elementStyle5.PaddingLeft = 1;
            this.elementStyle5.PaddingRight = 1;
            this.elementStyle5.PaddingTop = 1;
            this.elementStyle5.TextColor = System.Drawing.Color.Black;
            // 
            // btnProject
            // 
            this.btnProject.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnProject.Checked = true;
            this.btnProject.ImageIndex = 6;
            this.btnProject.Name = "btnProject";
            this.btnProject.OptionGroup = "subgrid";
            this.superTooltip1.SetSuperTooltip(this.btnProject, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnProject.SuperTooltip"), resources.GetString("btnProject.SuperTooltip1"), resources.GetString("btnProject.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnProject.SuperTooltip3")))));
            resources.ApplyResources(this.btnProject, "btnProject");
            // 
            // navPanePanelProperties
            // 
            this.navPanePanelProperties.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.navPanePanelProperties.Controls.Add(this.vdPropertyGrid1);
            resources.ApplyResources(this.navPanePanelProperties, "navPanePanelProperties");
            this.navPanePanelProperties.Name = "navPanePanelProperties";
            this.navPanePanelProperties.ParentItem = this.btnProperties;
            this.navPanePanelProperties.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.navPanePanelProperties.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.navPanePanelProperties.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.navPanePanelProperties.Style.GradientAngle = 90;
            // 
            // vdPropertyGrid1
            // 
            resources.ApplyResources(this.vdPropertyGrid1, "vdPropertyGrid1");
            this.vdPropertyGrid1.Name = "vdPropertyGrid1";
            this.vdPropertyGrid1.ReadOnly = false;
            this.vdPropertyGrid1.SelectedObject = null;
            this.vdPropertyGrid1.ShowSelectedItemComboBox = true;
            // 
            // btnProperties
            // 
            this.btnProperties.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.btnProperties.ImageIndex = 7;
            this.btnProperties.Name = "btnProperties";
            this.btnProperties.OptionGroup = "subgrid";
            resources.ApplyResources(this.btnProperties, "btnProperties");
            this.btnProperties.Visible = false;
            // 
            // navPanePanelLayers
            // 
            this.navPanePanelLayers.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.navPanePanelLayers.Controls.Add(this.treeLayersControl);
            this.navPanePanelLayers.Controls.Add(this.bar2);
            resources.ApplyResources(this.navPanePanelLayers, "navPanePanelLayers");
            this.navPanePanelLayers.Name = "navPanePanelLayers";
            this.navPanePanelLayers.ParentItem = this.btnLayers;
            this.navPanePanelLayers.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.navPanePanelLayers.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.navPanePanelLayers.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.navPanePanelLayers.Style.GradientAngle = 90;
            // 
            // treeLayersControl
            // 
            this.treeLayersControl.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.treeLayersControl.AllowDrop = true;
            this.treeLayersControl.BackColor = System.Drawing.SystemColors.Window;
            this.treeLayersControl.BackgroundStyle.Class = "TreeBorderKey";
            this.treeLayersControl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.treeLayersControl.CADDocument = null;
            resources.ApplyResources(this.treeLayersControl, "treeLayersControl");
            this.treeLayersControl.DoubleClickTogglesNode = false;
            this.treeLayersControl.DragDropEnabled = false;
            this.treeLayersControl.DragDropNodeCopyEnabled = false;
            this.treeLayersControl.ExpandWidth = 0;
            this.treeLayersControl.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.treeLayersControl.MultiSelect = true;
            this.treeLayersControl.Name = "treeLayersControl";
            this.treeLayersControl.NodesConnector = this.nodeConnector1;
            this.treeLayersControl.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node1});
            this.treeLayersControl.PathSeparator = "/";
            this.treeLayersControl.Styles.Add(this.elementStyle3);
            this.treeLayersControl.Resize += new System.EventHandler(this.treeLayersControl_Resize);
            this.treeLayersControl.CommandButtonClick += new MIRITIA.Components.CAD.Controls.LayerControl.EventHandler_OnCommandButtonClick(this.treeLayersControl_CommandButtonClick);
            // 
            // node1
            // 
            this.node1.Expanded = true;
            this.node1.Name = "node1";
            resources.ApplyResources(this.node1, "node1");
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle3
            // 
            this.elementStyle3.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle3.Name = "elementStyle3";
            this.elementStyle3.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // bar2
            // 
            this.bar2.AntiAlias = true;
            this.bar2.CanAutoHide = false;
            this.bar2.CanDockLeft = false;
            this.bar2.CanDockRight = false;
            this.bar2.CanDockTab = false;
            this.bar2.CanDockTop = false;
            this.bar2.CanMove = false;
            this.bar2.CanUndock = false;
            resources.ApplyResources(this.bar2, "bar2");
            this.bar2.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.bar2.Images = this.imglst24x24;
            this.bar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnLayerActivate,
            this.btnLayerNew,
            this.btnLayerDel,
            this.btnLayerIsolate,
            this.btnLayerAllOn,
            this.btnLayerAllOff});
            this.bar2.Name = "bar2";
            this.bar2.Stretch = true;
            this.bar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar2.TabStop = false;
            // 
            // btnLayerActivate
            // 
            this.btnLayerActivate.ImageIndex = 4;
            this.btnLayerActivate.Name = "btnLayerActivate";
            resources.ApplyResources(this.btnLayerActivate, "btnLayerActivate");
            // 
            // btnLayerNew
            // 
            this.btnLayerNew.BeginGroup = true;
            this.btnLayerNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnLayerNew.ImageIndex = 7;
            this.btnLayerNew.Name = "btnLayerNew";
            resources.ApplyResources(this.btnLayerNew, "btnLayerNew");
            this.btnLayerNew.Click += new System.EventHandler(this.btnLayerNew_Click);
            // 
            // btnLayerDel
            // 
            this.btnLayerDel.ImageIndex = 8;
            this.btnLayerDel.Name = "btnLayerDel";
            resources.ApplyResources(this.btnLayerDel, "btnLayerDel");
            // 
            // btnLayerIsolate
            // 
            this.btnLayerIsolate.BeginGroup = true;
            this.btnLayerIsolate.ImageIndex = 2;
            this.btnLayerIsolate.Name = "btnLayerIsolate";
            resources.ApplyResources(this.btnLayerIsolate, "btnLayerIsolate");
            // 
            // btnLayerAllOn
            // 
            this.btnLayerAllOn.ImageIndex = 2;
            this.btnLayerAllOn.Name = "btnLayerAllOn";
            resources.ApplyResources(this.btnLayerAllOn, "btnLayerAllOn");
            // 
            // btnLayerAllOff
            // 
            this.btnLayerAllOff.ImageIndex = 2;
            this.btnLayerAllOff.Name = "btnLayerAllOff";
            resources.ApplyResources(this.btnLayerAllOff, "btnLayerAllOff");
            // 
            // btnLayers
            // 
            this.btnLayers.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnLayers.ImageIndex = 5;
            this.btnLayers.Name = "btnLayers";
            this.btnLayers.OptionGroup = "subgrid";
            this.superTooltip1.SetSuperTooltip(this.btnLayers, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnLayers.SuperTooltip"), resources.GetString("btnLayers.SuperTooltip1"), resources.GetString("btnLayers.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnLayers.SuperTooltip3")))));
            resources.ApplyResources(this.btnLayers, "btnLayers");
            // 
            // tmPopup
            // 
            this.tmPopup.Interval = 500;
            this.tmPopup.Tick += new System.EventHandler(this.tmPopup_Tick);
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultFont = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.superTooltip1.MinimumTooltipSize = new System.Drawing.Size(200, 24);
            // 
            // FormDocument
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlCADMain);
            this.Controls.Add(this.spltTables);
            this.Controls.Add(this.pnlTables);
            this.DoubleBuffered = true;
            this.Name = "FormDocument";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmDocument_Load);
            this.Closed += new System.EventHandler(this.frmDocument_Closed);
            this.Activated += new System.EventHandler(this.frmDocument_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmDocument_Closing);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FormDocument_DragEnter);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            this.pnlTables.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlTables)).EndInit();
            this.tabControlTables.ResumeLayout(false);
            this.superTabControlPanel2.ResumeLayout(false);
            this.pnlCADMain.ResumeLayout(false);
            this.pnlCAD.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.navPaneMain.ResumeLayout(false);
            this.navPanePanelProject.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treePrjMan)).EndInit();
            this.navPanePanelProperties.ResumeLayout(false);
            this.navPanePanelLayers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeLayersControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
