/*
 * Shows a settings dialog for the active drawing of a VectorDraw control, with tabs for snap and
 * grid, polar tracking and object snap. The constructor builds the controls, then FillForm copies
 * the drawing's current values and the document's axis names and angle units into them. The
 * ValueChanged handlers turn dependent inputs on or off to follow their switches. Values go back
 * to the drawing only in btnOK_Click, so closing with Cancel leaves the drawing as it was. Each
 * object-snap switch carries its OsnapMode flag in Tag, and FillForm, the bulk buttons and
 * btnOK_Click all walk pnlOsnap.Controls to find them.
 */
#region Imports

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar.SuperGrid;
using MIRITIA.Components;
using MultiLang;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VectorDraw.Professional.Control;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Geometry;
using VectorDraw.Render;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.CommandLines;
using VectorDraw.Serialize;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.Utilities;
using VectorDraw.Professional.Dialogs;
using VectorDraw.Professional.dlgs;
using LorleTor;
using MIRITIA;
using ValbeRel.Document;
using VectorDraw.Professional.Extensions;

#endregion

namespace ValbeRel.Document.CAD
{
	public class DialogCADSettings : MetroForm
	{
		private IContainer components;
		private SuperTabControl tabMain;
		private SuperTabControlPanel ctrlpnlSnapGrid;
		private SuperTabItem tabSnapGrid;
		private ButtonX btnOK;
		private ButtonX btnCancel;
		private SuperTabControlPanel ctrlpnlOsnap;
		private SuperTabItem tabOsnap;
		private SuperTabControlPanel ctrlpnlTrack;
		private SuperTabItem tabPolarTracking;
		private GroupPanel pnlSnap;
		private GroupPanel pnlGrid;
		private LabelX lblSnapX;
		private DoubleEditInput edtSnapX;
		private StyleManagerAmbient styleManagerAmbient1;
		private LabelX labelX1;
		private OnOffButton onoffSnap;
		private DoubleEditInput edtSnapY;
		private LabelX lblSnapY;
		private DoubleEditInput edtGridY;
		private LabelX lblGridY;
		private LabelX labelX5;
		private OnOffButton onoffGrid;
		private DoubleEditInput edtGridX;
		private LabelX lblGridX;
		private AzimuthEditField edtAngleSnap;
		private LabelX lblAngleSnap;
		private LabelX lblGridStyle;
		private AdvanceComboBoxDialog cbGridStyle;
		private GroupPanel pnlDrawingGrid;
		private LabelX lblAutoGrid;
		private OnOffButton onoffAutoGrid;
		private DoubleEditInput edtDrawGridStep;
		private LabelX lblDrawGridStep;
		private LabelX labelX10;
		private OnOffButton onoffDrawGrid;
		private GroupPanel pnlTrack;
		private AzimuthEditField edtTrackStep;
		private LabelX lblTrackStep;
		private LabelX labelX13;
		private OnOffButton onoffTrack;
		private LabelX lblTrackLocked;
		private OnOffButton onoffTrackLocked;
		private GroupPanel pnlOsnap;
		private LabelX lblOsnap;
		private OnOffButton onoffOsnap;
		private LabelX labelX22;
		private OnOffButton onoffPerp;
		private LabelX labelX21;
		private OnOffButton onoffInsert;
		private LabelX labelX20;
		private OnOffButton onoffIntersection;
		private LabelX labelX19;
		private OnOffButton onoffQuadrant;
		private LabelX labelX18;
		private OnOffButton onoffCenter;
		private LabelX labelX17;
		private OnOffButton onoffMedium;
		private LabelX labelX15;
		private OnOffButton onoffExtreme;
		private LabelX labelX14;
		private OnOffButton onoffNode;
		private ButtonX btnOsnapClearAll;
		private ButtonX btnOsnapSelAll;
		private LabelX labelX25;
		private OnOffButton onoffIntersectApp;
		private LabelX labelX24;
		private OnOffButton onoffNear;
		private LabelX labelX23;
		private OnOffButton onoffTang;
		private LabelX labelX2;
		private OnOffButton onoffExtension;

		/// <summary>
		/// Supplies the east and north axis names, angle direction and type, and angle precision
		/// that FillForm uses for labels and angle editors.
		/// </summary>
		private OfficeDocument m_doc;

		/// <summary>
		/// Source and target of every setting, always through ActiveDocument: FillForm reads from
		/// it and btnOK_Click writes to it.
		/// </summary>
		private VectorDrawBaseControl m_cadMain;

		/// <summary>
		/// Order matters here: both fields must be set, and InitializeComponent must create the
		/// controls, before FillForm uses them. iPage is meant to be one of the PAGE_ constants.
		/// </summary>
		public DialogCADSettings(VectorDrawBaseControl cad,OfficeDocument doc, int iPage)	
		{
			m_cadMain=cad;
			m_doc = doc;
			InitializeComponent();
			FillForm();
			tabMain.SelectedTabIndex=iPage;
		}

	
		#region Tabbing stuffs
		/// <summary>
		/// These indices follow the order in which InitializeComponent adds the tabs to
		/// tabMain.Tabs: snap and grid, then polar tracking, then object snap.
		/// </summary>
		public static int PAGE_SNAPGRID=0;
		public static int PAGE_POLARTRACK=1;
		public static int PAGE_OSNAP=2;

		#endregion
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogCADSettings));
			this.tabMain = new DevComponents.DotNetBar.SuperTabControl();
			this.ctrlpnlSnapGrid = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.pnlDrawingGrid = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.lblAutoGrid = new DevComponents.DotNetBar.LabelX();
			this.onoffAutoGrid = new MIRITIA.Components.OnOffButton();
			this.edtDrawGridStep = new MIRITIA.Components.DoubleEditInput();
			this.lblDrawGridStep = new DevComponents.DotNetBar.LabelX();
			this.labelX10 = new DevComponents.DotNetBar.LabelX();
			this.onoffDrawGrid = new MIRITIA.Components.OnOffButton();
			this.pnlGrid = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.lblGridStyle = new DevComponents.DotNetBar.LabelX();
			this.cbGridStyle = new MIRITIA.Components.AdvanceComboBoxDialog();
			this.edtGridY = new MIRITIA.Components.DoubleEditInput();
			this.lblGridY = new DevComponents.DotNetBar.LabelX();
			this.labelX5 = new DevComponents.DotNetBar.LabelX();
			this.onoffGrid = new MIRITIA.Components.OnOffButton();
			this.edtGridX = new MIRITIA.Components.DoubleEditInput();
			this.lblGridX = new DevComponents.DotNetBar.LabelX();
			this.pnlSnap = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.edtAngleSnap = new MIRITIA.Components.AzimuthEditField();
			this.lblAngleSnap = new DevComponents.DotNetBar.LabelX();
			this.edtSnapY = new MIRITIA.Components.DoubleEditInput();
			this.lblSnapY = new DevComponents.DotNetBar.LabelX();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.onoffSnap = new MIRITIA.Components.OnOffButton();
			this.edtSnapX = new MIRITIA.Components.DoubleEditInput();
			this.lblSnapX = new DevComponents.DotNetBar.LabelX();
			this.tabSnapGrid = new DevComponents.DotNetBar.SuperTabItem();
			this.ctrlpnlOsnap = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.pnlOsnap = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.labelX2 = new DevComponents.DotNetBar.LabelX();
			this.onoffExtension = new MIRITIA.Components.OnOffButton();
			this.btnOsnapClearAll = new DevComponents.DotNetBar.ButtonX();
			this.btnOsnapSelAll = new DevComponents.DotNetBar.ButtonX();
			this.labelX25 = new DevComponents.DotNetBar.LabelX();
			this.onoffIntersectApp = new MIRITIA.Components.OnOffButton();
			this.labelX24 = new DevComponents.DotNetBar.LabelX();
			this.onoffNear = new MIRITIA.Components.OnOffButton();
			this.labelX23 = new DevComponents.DotNetBar.LabelX();
			this.onoffTang = new MIRITIA.Components.OnOffButton();
			this.labelX22 = new DevComponents.DotNetBar.LabelX();
			this.onoffPerp = new MIRITIA.Components.OnOffButton();
			this.labelX21 = new DevComponents.DotNetBar.LabelX();
			this.onoffInsert = new MIRITIA.Components.OnOffButton();
			this.labelX20 = new DevComponents.DotNetBar.LabelX();
			this.onoffIntersection = new MIRITIA.Components.OnOffButton();
			this.labelX19 = new DevComponents.DotNetBar.LabelX();
			this.onoffQuadrant = new MIRITIA.Components.OnOffButton();
			this.labelX18 = new DevComponents.DotNetBar.LabelX();
			this.onoffCenter = new MIRITIA.Components.OnOffButton();
			this.labelX17 = new DevComponents.DotNetBar.LabelX();
			this.onoffMedium = new MIRITIA.Components.OnOffButton();
			this.labelX15 = new DevComponents.DotNetBar.LabelX();
			this.onoffExtreme = new MIRITIA.Components.OnOffButton();
			this.labelX14 = new DevComponents.DotNetBar.LabelX();
			this.onoffNode = new MIRITIA.Components.OnOffButton();
			this.lblOsnap = new DevComponents.DotNetBar.LabelX();
			this.onoffOsnap = new MIRITIA.Components.OnOffButton();
			this.tabOsnap = new DevComponents.DotNetBar.SuperTabItem();
			this.ctrlpnlTrack = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.pnlTrack = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.lblTrackLocked = new DevComponents.DotNetBar.LabelX();
			this.onoffTrackLocked = new MIRITIA.Components.OnOffButton();
			this.edtTrackStep = new MIRITIA.Components.AzimuthEditField();
			this.lblTrackStep = new DevComponents.DotNetBar.LabelX();
			this.labelX13 = new DevComponents.DotNetBar.LabelX();
			this.onoffTrack = new MIRITIA.Components.OnOffButton();
			this.tabPolarTracking = new DevComponents.DotNetBar.SuperTabItem();
			this.btnOK = new DevComponents.DotNetBar.ButtonX();
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.styleManagerAmbient1 = new DevComponents.DotNetBar.StyleManagerAmbient(this.components);
			((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
			this.tabMain.SuspendLayout();
			this.ctrlpnlSnapGrid.SuspendLayout();
			this.pnlDrawingGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edtDrawGridStep)).BeginInit();
			this.pnlGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edtGridY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtGridX)).BeginInit();
			this.pnlSnap.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edtSnapY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSnapX)).BeginInit();
			this.ctrlpnlOsnap.SuspendLayout();
			this.pnlOsnap.SuspendLayout();
			this.ctrlpnlTrack.SuspendLayout();
			this.pnlTrack.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabMain
			// 
			this.tabMain.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			// 
			// 
			// 
			this.tabMain.ControlBox.CloseBox.Name = "";
			// 
			// 
			// 
			this.tabMain.ControlBox.MenuBox.Name = "";
			this.tabMain.ControlBox.Name = "";
			this.tabMain.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabMain.ControlBox.MenuBox,
            this.tabMain.ControlBox.CloseBox});
			this.tabMain.ControlBox.Visible = false;
			this.tabMain.Controls.Add(this.ctrlpnlOsnap);
			this.tabMain.Controls.Add(this.ctrlpnlTrack);
			this.tabMain.Controls.Add(this.ctrlpnlSnapGrid);
			this.tabMain.FixedTabSize = new System.Drawing.Size(125, 24);
			this.tabMain.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.tabMain, "tabMain");
			this.tabMain.Name = "tabMain";
			this.tabMain.ReorderTabsEnabled = true;
			this.tabMain.SelectedTabIndex = 0;
			this.tabMain.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Top;
			this.tabMain.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabSnapGrid,
            this.tabPolarTracking,
            this.tabOsnap});
			this.tabMain.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Office2010BackstageBlue;
			// 
			// ctrlpnlSnapGrid
			// 
			this.ctrlpnlSnapGrid.Controls.Add(this.pnlDrawingGrid);
			this.ctrlpnlSnapGrid.Controls.Add(this.pnlGrid);
			this.ctrlpnlSnapGrid.Controls.Add(this.pnlSnap);
			resources.ApplyResources(this.ctrlpnlSnapGrid, "ctrlpnlSnapGrid");
			this.ctrlpnlSnapGrid.Name = "ctrlpnlSnapGrid";
			this.ctrlpnlSnapGrid.TabItem = this.tabSnapGrid;
			// 
			// pnlDrawingGrid
			// 
			this.pnlDrawingGrid.BackColor = System.Drawing.Color.White;
			this.pnlDrawingGrid.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.pnlDrawingGrid.Controls.Add(this.lblAutoGrid);
			this.pnlDrawingGrid.Controls.Add(this.onoffAutoGrid);
			this.pnlDrawingGrid.Controls.Add(this.edtDrawGridStep);
			this.pnlDrawingGrid.Controls.Add(this.lblDrawGridStep);
			this.pnlDrawingGrid.Controls.Add(this.labelX10);
			this.pnlDrawingGrid.Controls.Add(this.onoffDrawGrid);
			resources.ApplyResources(this.pnlDrawingGrid, "pnlDrawingGrid");
			this.pnlDrawingGrid.Name = "pnlDrawingGrid";
			// 
			// 
			// 
			this.pnlDrawingGrid.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.pnlDrawingGrid.Style.BackColorGradientAngle = 90;
			this.pnlDrawingGrid.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.pnlDrawingGrid.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlDrawingGrid.Style.BorderBottomWidth = 1;
			this.pnlDrawingGrid.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.pnlDrawingGrid.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlDrawingGrid.Style.BorderLeftWidth = 1;
			this.pnlDrawingGrid.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlDrawingGrid.Style.BorderRightWidth = 1;
			this.pnlDrawingGrid.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlDrawingGrid.Style.BorderTopWidth = 1;
			this.pnlDrawingGrid.Style.CornerDiameter = 4;
			this.pnlDrawingGrid.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.pnlDrawingGrid.Style.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlDrawingGrid.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.pnlDrawingGrid.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pnlDrawingGrid.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// lblAutoGrid
			// 
			this.lblAutoGrid.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.lblAutoGrid.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.lblAutoGrid, "lblAutoGrid");
			this.lblAutoGrid.ForeColor = System.Drawing.Color.Black;
			this.lblAutoGrid.Name = "lblAutoGrid";
			// 
			// onoffAutoGrid
			// 
			this.onoffAutoGrid.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.onoffAutoGrid.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.onoffAutoGrid, "onoffAutoGrid");
			this.onoffAutoGrid.ForeColor = System.Drawing.Color.Black;
			this.onoffAutoGrid.Name = "onoffAutoGrid";
			this.onoffAutoGrid.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.onoffAutoGrid.ValueChanged += new System.EventHandler(this.onoffAutoGrid_ValueChanged);
			// 
			// edtDrawGridStep
			// 
			this.edtDrawGridStep.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.edtDrawGridStep.BackgroundStyle.BackColor = System.Drawing.Color.White;
			this.edtDrawGridStep.BackgroundStyle.Class = "DateTimeInputBackground";
			this.edtDrawGridStep.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtDrawGridStep.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.edtDrawGridStep.ButtonType = MIRITIA.Components.EditInputdButtonType.Input;
			this.edtDrawGridStep.CheckMaxValue = false;
			this.edtDrawGridStep.CheckMinValue = false;
			this.edtDrawGridStep.DecDigits = 3;
			this.edtDrawGridStep.DisplayFormat = "0.000";
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtDrawGridStep, DevComponents.DotNetBar.eAmbientSettings.Style | DevComponents.DotNetBar.eAmbientSettings.Colors);
			resources.ApplyResources(this.edtDrawGridStep, "edtDrawGridStep");
			this.edtDrawGridStep.ForeColor = System.Drawing.Color.Black;
			this.edtDrawGridStep.Increment = 1;
			this.edtDrawGridStep.LargeFont = false;
			this.edtDrawGridStep.Name = "edtDrawGridStep";
			this.edtDrawGridStep.ReadOnly = false;
			this.edtDrawGridStep.ReturnGoToNextControl = false;
			this.edtDrawGridStep.ShowUpDown = true;
			this.edtDrawGridStep.Style = MIRITIA.Components.EditInputStyle.Normal;
			// 
			// lblDrawGridStep
			// 
			this.lblDrawGridStep.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.lblDrawGridStep.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.lblDrawGridStep, "lblDrawGridStep");
			this.lblDrawGridStep.ForeColor = System.Drawing.Color.Black;
			this.lblDrawGridStep.Name = "lblDrawGridStep";
			// 
			// labelX10
			// 
			this.labelX10.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX10.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.labelX10, "labelX10");
			this.labelX10.Name = "labelX10";
			// 
			// onoffDrawGrid
			// 
			this.onoffDrawGrid.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.onoffDrawGrid.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.onoffDrawGrid.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.onoffDrawGrid, "onoffDrawGrid");
			this.onoffDrawGrid.Name = "onoffDrawGrid";
			this.onoffDrawGrid.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.onoffDrawGrid.ValueChanged += new System.EventHandler(this.onoffDrawGrid_ValueChanged);
			// 
			// pnlGrid
			// 
			this.pnlGrid.BackColor = System.Drawing.Color.White;
			this.pnlGrid.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.pnlGrid.Controls.Add(this.lblGridStyle);
			this.pnlGrid.Controls.Add(this.cbGridStyle);
			this.pnlGrid.Controls.Add(this.edtGridY);
			this.pnlGrid.Controls.Add(this.lblGridY);
			this.pnlGrid.Controls.Add(this.labelX5);
			this.pnlGrid.Controls.Add(this.onoffGrid);
			this.pnlGrid.Controls.Add(this.edtGridX);
			this.pnlGrid.Controls.Add(this.lblGridX);
			resources.ApplyResources(this.pnlGrid, "pnlGrid");
			this.pnlGrid.Name = "pnlGrid";
			// 
			// 
			// 
			this.pnlGrid.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.pnlGrid.Style.BackColorGradientAngle = 90;
			this.pnlGrid.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.pnlGrid.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlGrid.Style.BorderBottomWidth = 1;
			this.pnlGrid.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.pnlGrid.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlGrid.Style.BorderLeftWidth = 1;
			this.pnlGrid.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlGrid.Style.BorderRightWidth = 1;
			this.pnlGrid.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlGrid.Style.BorderTopWidth = 1;
			this.pnlGrid.Style.CornerDiameter = 4;
			this.pnlGrid.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.pnlGrid.Style.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlGrid.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.pnlGrid.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pnlGrid.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// lblGridStyle
			// 
			this.lblGridStyle.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.lblGridStyle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.lblGridStyle, "lblGridStyle");
			this.lblGridStyle.ForeColor = System.Drawing.Color.Black;
			this.lblGridStyle.Name = "lblGridStyle";
			// 
			// cbGridStyle
			// 
			this.cbGridStyle.BackColor = System.Drawing.Color.LightGray;
			// 
			// 
			// 
			this.cbGridStyle.Border.Class = "TextBoxBorder";
			this.cbGridStyle.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.cbGridStyle.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("cbGridStyle.ButtonCustom.Image")));
			this.cbGridStyle.ButtonCustom.Visible = true;
			this.cbGridStyle.DialogTitle = null;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.cbGridStyle, DevComponents.DotNetBar.eAmbientSettings.Style | DevComponents.DotNetBar.eAmbientSettings.Colors);
			resources.ApplyResources(this.cbGridStyle, "cbGridStyle");
			this.cbGridStyle.ForeColor = System.Drawing.Color.Black;
			this.cbGridStyle.ItemIndex = -1;
			this.cbGridStyle.LargeFont = false;
			this.cbGridStyle.Name = "cbGridStyle";
			this.cbGridStyle.ReadOnly = true;
			this.cbGridStyle.ReturnGoToNextControl = false;
			this.cbGridStyle.Style = MIRITIA.Components.EditInputStyle.Normal;
			this.cbGridStyle.ToolTipText = "";
			// 
			// edtGridY
			// 
			this.edtGridY.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.edtGridY.BackgroundStyle.BackColor = System.Drawing.Color.White;
			this.edtGridY.BackgroundStyle.Class = "DateTimeInputBackground";
			this.edtGridY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtGridY.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.edtGridY.ButtonType = MIRITIA.Components.EditInputdButtonType.Input;
			this.edtGridY.CheckMaxValue = false;
			this.edtGridY.CheckMinValue = false;
			this.edtGridY.DecDigits = 3;
			this.edtGridY.DisplayFormat = "0.000";
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtGridY, DevComponents.DotNetBar.eAmbientSettings.Style | DevComponents.DotNetBar.eAmbientSettings.Colors);
			resources.ApplyResources(this.edtGridY, "edtGridY");
			this.edtGridY.ForeColor = System.Drawing.Color.Black;
			this.edtGridY.Increment = 1;
			this.edtGridY.LargeFont = false;
			this.edtGridY.Name = "edtGridY";
			this.edtGridY.ReadOnly = false;
			this.edtGridY.ReturnGoToNextControl = false;
			this.edtGridY.ShowUpDown = true;
			this.edtGridY.Style = MIRITIA.Components.EditInputStyle.Normal;
			// 
			// lblGridY
			// 
			this.lblGridY.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.lblGridY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.lblGridY, "lblGridY");
			this.lblGridY.ForeColor = System.Drawing.Color.Black;
			this.lblGridY.Name = "lblGridY";
			// 
			// labelX5
			// 
			this.labelX5.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX5.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.labelX5, "labelX5");
			this.labelX5.Name = "labelX5";
			// 
			// onoffGrid
			// 
			this.onoffGrid.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.onoffGrid.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.onoffGrid.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.onoffGrid, "onoffGrid");
			this.onoffGrid.Name = "onoffGrid";
			this.onoffGrid.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.onoffGrid.ValueChanged += new System.EventHandler(this.onoffGrid_ValueChanged);
			// 
			// edtGridX
			// 
			this.edtGridX.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.edtGridX.BackgroundStyle.BackColor = System.Drawing.Color.White;
			this.edtGridX.BackgroundStyle.Class = "DateTimeInputBackground";
			this.edtGridX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtGridX.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.edtGridX.ButtonType = MIRITIA.Components.EditInputdButtonType.Input;
			this.edtGridX.CheckMaxValue = false;
			this.edtGridX.CheckMinValue = false;
			this.edtGridX.DecDigits = 3;
			this.edtGridX.DisplayFormat = "0.000";
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtGridX, DevComponents.DotNetBar.eAmbientSettings.Style | DevComponents.DotNetBar.eAmbientSettings.Colors);
			resources.ApplyResources(this.edtGridX, "edtGridX");
			this.edtGridX.ForeColor = System.Drawing.Color.Black;
			this.edtGridX.Increment = 1;
			this.edtGridX.LargeFont = false;
			this.edtGridX.Name = "edtGridX";
			this.edtGridX.ReadOnly = false;
			this.edtGridX.ReturnGoToNextControl = false;
			this.edtGridX.ShowUpDown = true;
			this.edtGridX.Style = MIRITIA.Components.EditInputStyle.Normal;
			// 
			// lblGridX
			// 
			this.lblGridX.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.lblGridX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.lblGridX, "lblGridX");
			this.lblGridX.ForeColor = System.Drawing.Color.Black;
			this.lblGridX.Name = "lblGridX";
			// 
			// pnlSnap
			// 
			this.pnlSnap.BackColor = System.Drawing.Color.White;
			this.pnlSnap.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.pnlSnap.Controls.Add(this.edtAngleSnap);
			this.pnlSnap.Controls.Add(this.lblAngleSnap);
			this.pnlSnap.Controls.Add(this.edtSnapY);
			this.pnlSnap.Controls.Add(this.lblSnapY);
			this.pnlSnap.Controls.Add(this.labelX1);
			this.pnlSnap.Controls.Add(this.onoffSnap);
			this.pnlSnap.Controls.Add(this.edtSnapX);
			this.pnlSnap.Controls.Add(this.lblSnapX);
			resources.ApplyResources(this.pnlSnap, "pnlSnap");
			this.pnlSnap.Name = "pnlSnap";
			// 
			// 
			// 
			this.pnlSnap.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.pnlSnap.Style.BackColorGradientAngle = 90;
			this.pnlSnap.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.pnlSnap.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlSnap.Style.BorderBottomWidth = 1;
			this.pnlSnap.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.pnlSnap.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlSnap.Style.BorderLeftWidth = 1;
			this.pnlSnap.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlSnap.Style.BorderRightWidth = 1;
			this.pnlSnap.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlSnap.Style.BorderTopWidth = 1;
			this.pnlSnap.Style.CornerDiameter = 4;
			this.pnlSnap.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.pnlSnap.Style.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlSnap.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.pnlSnap.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pnlSnap.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// edtAngleSnap
			// 
			this.edtAngleSnap.AngleDirection = LorleTor.TAngleDirection.Azimuth;
			this.edtAngleSnap.AngleType = LorleTor.TAngleType.Decimal;
			this.edtAngleSnap.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.edtAngleSnap.Border.Class = "TextBoxBorder";
			this.edtAngleSnap.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtAngleSnap.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtAngleSnap.ButtonCustom.Image")));
			this.edtAngleSnap.DecDigits = 4;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtAngleSnap, DevComponents.DotNetBar.eAmbientSettings.Style | DevComponents.DotNetBar.eAmbientSettings.Colors);
			resources.ApplyResources(this.edtAngleSnap, "edtAngleSnap");
			this.edtAngleSnap.ForeColor = System.Drawing.Color.Black;
			this.edtAngleSnap.LargeFont = false;
			this.edtAngleSnap.Name = "edtAngleSnap";
			this.edtAngleSnap.ReturnGoToNextControl = false;
			this.edtAngleSnap.Style = MIRITIA.Components.EditInputStyle.Normal;
			this.edtAngleSnap.ToolTipText = "";
			this.edtAngleSnap.Value = 0;
			// 
			// lblAngleSnap
			// 
			this.lblAngleSnap.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.lblAngleSnap.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.lblAngleSnap, "lblAngleSnap");
			this.lblAngleSnap.ForeColor = System.Drawing.Color.Black;
			this.lblAngleSnap.Name = "lblAngleSnap";
			// 
			// edtSnapY
			// 
			this.edtSnapY.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.edtSnapY.BackgroundStyle.BackColor = System.Drawing.Color.White;
			this.edtSnapY.BackgroundStyle.Class = "DateTimeInputBackground";
			this.edtSnapY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtSnapY.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.edtSnapY.ButtonType = MIRITIA.Components.EditInputdButtonType.Input;
			this.edtSnapY.CheckMaxValue = false;
			this.edtSnapY.CheckMinValue = false;
			this.edtSnapY.DecDigits = 3;
			this.edtSnapY.DisplayFormat = "0.000";
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtSnapY, DevComponents.DotNetBar.eAmbientSettings.Style | DevComponents.DotNetBar.eAmbientSettings.Colors);
			resources.ApplyResources(this.edtSnapY, "edtSnapY");
			this.edtSnapY.ForeColor = System.Drawing.Color.Black;
			this.edtSnapY.Increment = 1;
			this.edtSnapY.LargeFont = false;
			this.edtSnapY.Name = "edtSnapY";
			this.edtSnapY.ReadOnly = false;
			this.edtSnapY.ReturnGoToNextControl = false;
			this.edtSnapY.ShowUpDown = true;
			this.edtSnapY.Style = MIRITIA.Components.EditInputStyle.Normal;
			// 
			// lblSnapY
			// 
			this.lblSnapY.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.lblSnapY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.lblSnapY, "lblSnapY");
			this.lblSnapY.ForeColor = System.Drawing.Color.Black;
			this.lblSnapY.Name = "lblSnapY";
			// 
			// labelX1
			// 
			this.labelX1.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX1.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.labelX1, "labelX1");
			this.labelX1.Name = "labelX1";
			// 
			// onoffSnap
			// 
			this.onoffSnap.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.onoffSnap.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.onoffSnap.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.onoffSnap, "onoffSnap");
			this.onoffSnap.Name = "onoffSnap";
			this.onoffSnap.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.onoffSnap.ValueChanged += new System.EventHandler(this.onoffSnap_ValueChanged);
			// 
			// edtSnapX
			// 
			this.edtSnapX.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.edtSnapX.BackgroundStyle.BackColor = System.Drawing.Color.White;
			this.edtSnapX.BackgroundStyle.Class = "DateTimeInputBackground";
			this.edtSnapX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtSnapX.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.edtSnapX.ButtonType = MIRITIA.Components.EditInputdButtonType.Input;
			this.edtSnapX.CheckMaxValue = false;
			this.edtSnapX.CheckMinValue = false;
			this.edtSnapX.DecDigits = 3;
			this.edtSnapX.DisplayFormat = "0.000";
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtSnapX, DevComponents.DotNetBar.eAmbientSettings.Style | DevComponents.DotNetBar.eAmbientSettings.Colors);
			resources.ApplyResources(this.edtSnapX, "edtSnapX");
			this.edtSnapX.ForeColor = System.Drawing.Color.Black;
			this.edtSnapX.Increment = 1;
			this.edtSnapX.LargeFont = false;
			this.edtSnapX.Name = "edtSnapX";
			this.edtSnapX.ReadOnly = false;
			this.edtSnapX.ReturnGoToNextControl = false;
			this.edtSnapX.ShowUpDown = true;
			this.edtSnapX.Style = MIRITIA.Components.EditInputStyle.Normal;
			// 
			// lblSnapX
			// 
			this.lblSnapX.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.lblSnapX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.lblSnapX, "lblSnapX");
			this.lblSnapX.ForeColor = System.Drawing.Color.Black;
			this.lblSnapX.Name = "lblSnapX";
			// 
			// tabSnapGrid
			// 
			this.tabSnapGrid.AttachedControl = this.ctrlpnlSnapGrid;
			this.tabSnapGrid.FixedTabSize = new System.Drawing.Size(0, 36);
			this.tabSnapGrid.GlobalItem = false;
			this.tabSnapGrid.Name = "tabSnapGrid";
			resources.ApplyResources(this.tabSnapGrid, "tabSnapGrid");
			// 
			// ctrlpnlOsnap
			// 
			this.ctrlpnlOsnap.Controls.Add(this.pnlOsnap);
			resources.ApplyResources(this.ctrlpnlOsnap, "ctrlpnlOsnap");
			this.ctrlpnlOsnap.Name = "ctrlpnlOsnap";
			this.ctrlpnlOsnap.TabItem = this.tabOsnap;
			// 
			// pnlOsnap
			// 
			this.pnlOsnap.BackColor = System.Drawing.Color.White;
			this.pnlOsnap.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.pnlOsnap.Controls.Add(this.labelX2);
			this.pnlOsnap.Controls.Add(this.onoffExtension);
			this.pnlOsnap.Controls.Add(this.btnOsnapClearAll);
			this.pnlOsnap.Controls.Add(this.btnOsnapSelAll);
			this.pnlOsnap.Controls.Add(this.labelX25);
			this.pnlOsnap.Controls.Add(this.onoffIntersectApp);
			this.pnlOsnap.Controls.Add(this.labelX24);
			this.pnlOsnap.Controls.Add(this.onoffNear);
			this.pnlOsnap.Controls.Add(this.labelX23);
			this.pnlOsnap.Controls.Add(this.onoffTang);
			this.pnlOsnap.Controls.Add(this.labelX22);
			this.pnlOsnap.Controls.Add(this.onoffPerp);
			this.pnlOsnap.Controls.Add(this.labelX21);
			this.pnlOsnap.Controls.Add(this.onoffInsert);
			this.pnlOsnap.Controls.Add(this.labelX20);
			this.pnlOsnap.Controls.Add(this.onoffIntersection);
			this.pnlOsnap.Controls.Add(this.labelX19);
			this.pnlOsnap.Controls.Add(this.onoffQuadrant);
			this.pnlOsnap.Controls.Add(this.labelX18);
			this.pnlOsnap.Controls.Add(this.onoffCenter);
			this.pnlOsnap.Controls.Add(this.labelX17);
			this.pnlOsnap.Controls.Add(this.onoffMedium);
			this.pnlOsnap.Controls.Add(this.labelX15);
			this.pnlOsnap.Controls.Add(this.onoffExtreme);
			this.pnlOsnap.Controls.Add(this.labelX14);
			this.pnlOsnap.Controls.Add(this.onoffNode);
			this.pnlOsnap.Controls.Add(this.lblOsnap);
			this.pnlOsnap.Controls.Add(this.onoffOsnap);
			resources.ApplyResources(this.pnlOsnap, "pnlOsnap");
			this.pnlOsnap.Name = "pnlOsnap";
			// 
			// 
			// 
			this.pnlOsnap.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.pnlOsnap.Style.BackColorGradientAngle = 90;
			this.pnlOsnap.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.pnlOsnap.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlOsnap.Style.BorderBottomWidth = 1;
			this.pnlOsnap.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.pnlOsnap.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlOsnap.Style.BorderLeftWidth = 1;
			this.pnlOsnap.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlOsnap.Style.BorderRightWidth = 1;
			this.pnlOsnap.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlOsnap.Style.BorderTopWidth = 1;
			this.pnlOsnap.Style.CornerDiameter = 4;
			this.pnlOsnap.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.pnlOsnap.Style.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlOsnap.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.pnlOsnap.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pnlOsnap.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// labelX2
			// 
			this.labelX2.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.labelX2, "labelX2");
			this.labelX2.ForeColor = System.Drawing.Color.Black;
			this.labelX2.Name = "labelX2";
			// 
			// onoffExtension
			// 
			this.onoffExtension.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.onoffExtension.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.onoffExtension, "onoffExtension");
			this.onoffExtension.ForeColor = System.Drawing.Color.Black;
			this.onoffExtension.Name = "onoffExtension";
			this.onoffExtension.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			// 
			// btnOsnapClearAll
			// 
			// 
			// 
			// 
			this.btnOsnapClearAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOsnapClearAll.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
			resources.ApplyResources(this.btnOsnapClearAll, "btnOsnapClearAll");
			this.btnOsnapClearAll.Name = "btnOsnapClearAll";
			this.btnOsnapClearAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.btnOsnapClearAll.Click += new System.EventHandler(this.btnOsnapSelAll_Click);
			// 
			// btnOsnapSelAll
			// 
			// 
			// 
			// 
			this.btnOsnapSelAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOsnapSelAll.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
			resources.ApplyResources(this.btnOsnapSelAll, "btnOsnapSelAll");
			this.btnOsnapSelAll.Name = "btnOsnapSelAll";
			this.btnOsnapSelAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.btnOsnapSelAll.Click += new System.EventHandler(this.btnOsnapSelAll_Click);
			// 
			// labelX25
			// 
			this.labelX25.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelX25.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.labelX25, "labelX25");
			this.labelX25.ForeColor = System.Drawing.Color.Black;
			this.labelX25.Name = "labelX25";
			this.labelX25.WordWrap = true;
			// 
			// onoffIntersectApp
			// 
			this.onoffIntersectApp.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.onoffIntersectApp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.onoffIntersectApp, "onoffIntersectApp");
			this.onoffIntersectApp.ForeColor = System.Drawing.Color.Black;
			this.onoffIntersectApp.Name = "onoffIntersectApp";
			this.onoffIntersectApp.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			// 
			// labelX24
			// 
			this.labelX24.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelX24.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.labelX24, "labelX24");
			this.labelX24.ForeColor = System.Drawing.Color.Black;
			this.labelX24.Name = "labelX24";
			// 
			// onoffNear
			// 
			this.onoffNear.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.onoffNear.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.onoffNear, "onoffNear");
			this.onoffNear.ForeColor = System.Drawing.Color.Black;
			this.onoffNear.Name = "onoffNear";
			this.onoffNear.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			// 
			// labelX23
			// 
			this.labelX23.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelX23.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.labelX23, "labelX23");
			this.labelX23.ForeColor = System.Drawing.Color.Black;
			this.labelX23.Name = "labelX23";
			// 
			// onoffTang
			// 
			this.onoffTang.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.onoffTang.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.onoffTang, "onoffTang");
			this.onoffTang.ForeColor = System.Drawing.Color.Black;
			this.onoffTang.Name = "onoffTang";
			this.onoffTang.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			// 
			// labelX22
			// 
			this.labelX22.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelX22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.labelX22, "labelX22");
			this.labelX22.ForeColor = System.Drawing.Color.Black;
			this.labelX22.Name = "labelX22";
			// 
			// onoffPerp
			// 
			this.onoffPerp.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.onoffPerp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.onoffPerp, "onoffPerp");
			this.onoffPerp.ForeColor = System.Drawing.Color.Black;
			this.onoffPerp.Name = "onoffPerp";
			this.onoffPerp.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			// 
			// labelX21
			// 
			this.labelX21.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelX21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.labelX21, "labelX21");
			this.labelX21.ForeColor = System.Drawing.Color.Black;
			this.labelX21.Name = "labelX21";
			// 
			// onoffInsert
			// 
			this.onoffInsert.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.onoffInsert.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.onoffInsert, "onoffInsert");
			this.onoffInsert.ForeColor = System.Drawing.Color.Black;
			this.onoffInsert.Name = "onoffInsert";
			this.onoffInsert.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			// 
			// labelX20
			// 
			this.labelX20.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelX20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.labelX20, "labelX20");
			this.labelX20.ForeColor = System.Drawing.Color.Black;
			this.labelX20.Name = "labelX20";
			// 
			// onoffIntersection
			// 
			this.onoffIntersection.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.onoffIntersection.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.onoffIntersection, "onoffIntersection");
			this.onoffIntersection.ForeColor = System.Drawing.Color.Black;
			this.onoffIntersection.Name = "onoffIntersection";
			this.onoffIntersection.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			// 
			// labelX19
			// 
			this.labelX19.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelX19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.labelX19, "labelX19");
			this.labelX19.ForeColor = System.Drawing.Color.Black;
			this.labelX19.Name = "labelX19";
			// 
			// onoffQuadrant
			// 
			this.onoffQuadrant.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.onoffQuadrant.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.onoffQuadrant, "onoffQuadrant");
			this.onoffQuadrant.ForeColor = System.Drawing.Color.Black;
			this.onoffQuadrant.Name = "onoffQuadrant";
			this.onoffQuadrant.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			// 
			// labelX18
			// 
			this.labelX18.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelX18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.labelX18, "labelX18");
			this.labelX18.ForeColor = System.Drawing.Color.Black;
			this.labelX18.Name = "labelX18";
			// 
			// onoffCenter
			// 
			this.onoffCenter.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.onoffCenter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.onoffCenter, "onoffCenter");
			this.onoffCenter.ForeColor = System.Drawing.Color.Black;
			this.onoffCenter.Name = "onoffCenter";
			this.onoffCenter.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			// 
			// labelX17
			// 
			this.labelX17.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelX17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.labelX17, "labelX17");
			this.labelX17.ForeColor = System.Drawing.Color.Black;
			this.labelX17.Name = "labelX17";
			// 
			// onoffMedium
			// 
			this.onoffMedium.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.onoffMedium.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.onoffMedium, "onoffMedium");
			this.onoffMedium.ForeColor = System.Drawing.Color.Black;
			this.onoffMedium.Name = "onoffMedium";
			this.onoffMedium.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			// 
			// labelX15
			// 
			this.labelX15.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.labelX15, "labelX15");
			this.labelX15.ForeColor = System.Drawing.Color.Black;
			this.labelX15.Name = "labelX15";
			// 
			// onoffExtreme
			// 
			this.onoffExtreme.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.onoffExtreme.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.onoffExtreme, "onoffExtreme");
			this.onoffExtreme.ForeColor = System.Drawing.Color.Black;
			this.onoffExtreme.Name = "onoffExtreme";
			this.onoffExtreme.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			// 
			// labelX14
			// 
			this.labelX14.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.labelX14, "labelX14");
			this.labelX14.ForeColor = System.Drawing.Color.Black;
			this.labelX14.Name = "labelX14";
			// 
			// onoffNode
			// 
			this.onoffNode.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.onoffNode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.onoffNode, "onoffNode");
			this.onoffNode.ForeColor = System.Drawing.Color.Black;
			this.onoffNode.Name = "onoffNode";
			this.onoffNode.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			// 
			// lblOsnap
			// 
			this.lblOsnap.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.lblOsnap.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblOsnap.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.lblOsnap, "lblOsnap");
			this.lblOsnap.Name = "lblOsnap";
			// 
			// onoffOsnap
			// 
			this.onoffOsnap.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.onoffOsnap.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.onoffOsnap.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.onoffOsnap, "onoffOsnap");
			this.onoffOsnap.Name = "onoffOsnap";
			this.onoffOsnap.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.onoffOsnap.ValueChanged += new System.EventHandler(this.onOffButton8_ValueChanged);
			// 
			// tabOsnap
			// 
			this.tabOsnap.AttachedControl = this.ctrlpnlOsnap;
			this.tabOsnap.FixedTabSize = new System.Drawing.Size(0, 36);
			this.tabOsnap.GlobalItem = false;
			this.tabOsnap.Name = "tabOsnap";
			resources.ApplyResources(this.tabOsnap, "tabOsnap");
			// 
			// ctrlpnlTrack
			// 
			this.ctrlpnlTrack.Controls.Add(this.pnlTrack);
			resources.ApplyResources(this.ctrlpnlTrack, "ctrlpnlTrack");
			this.ctrlpnlTrack.Name = "ctrlpnlTrack";
			this.ctrlpnlTrack.TabItem = this.tabPolarTracking;
			// 
			// pnlTrack
			// 
			this.pnlTrack.BackColor = System.Drawing.Color.White;
			this.pnlTrack.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.pnlTrack.Controls.Add(this.lblTrackLocked);
			this.pnlTrack.Controls.Add(this.onoffTrackLocked);
			this.pnlTrack.Controls.Add(this.edtTrackStep);
			this.pnlTrack.Controls.Add(this.lblTrackStep);
			this.pnlTrack.Controls.Add(this.labelX13);
			this.pnlTrack.Controls.Add(this.onoffTrack);
			resources.ApplyResources(this.pnlTrack, "pnlTrack");
			this.pnlTrack.Name = "pnlTrack";
			// 
			// 
			// 
			this.pnlTrack.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.pnlTrack.Style.BackColorGradientAngle = 90;
			this.pnlTrack.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.pnlTrack.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlTrack.Style.BorderBottomWidth = 1;
			this.pnlTrack.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.pnlTrack.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlTrack.Style.BorderLeftWidth = 1;
			this.pnlTrack.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlTrack.Style.BorderRightWidth = 1;
			this.pnlTrack.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlTrack.Style.BorderTopWidth = 1;
			this.pnlTrack.Style.CornerDiameter = 4;
			this.pnlTrack.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.pnlTrack.Style.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlTrack.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.pnlTrack.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pnlTrack.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// lblTrackLocked
			// 
			this.lblTrackLocked.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.lblTrackLocked.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.lblTrackLocked, "lblTrackLocked");
			this.lblTrackLocked.ForeColor = System.Drawing.Color.Black;
			this.lblTrackLocked.Name = "lblTrackLocked";
			// 
			// onoffTrackLocked
			// 
			this.onoffTrackLocked.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.onoffTrackLocked.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.onoffTrackLocked, "onoffTrackLocked");
			this.onoffTrackLocked.ForeColor = System.Drawing.Color.Black;
			this.onoffTrackLocked.Name = "onoffTrackLocked";
			this.onoffTrackLocked.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			// 
			// edtTrackStep
			// 
			this.edtTrackStep.AngleDirection = LorleTor.TAngleDirection.Azimuth;
			this.edtTrackStep.AngleType = LorleTor.TAngleType.Decimal;
			this.edtTrackStep.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.edtTrackStep.Border.Class = "TextBoxBorder";
			this.edtTrackStep.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtTrackStep.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtTrackStep.ButtonCustom.Image")));
			this.edtTrackStep.DecDigits = 4;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtTrackStep, DevComponents.DotNetBar.eAmbientSettings.Style | DevComponents.DotNetBar.eAmbientSettings.Colors);
			resources.ApplyResources(this.edtTrackStep, "edtTrackStep");
			this.edtTrackStep.ForeColor = System.Drawing.Color.Black;
			this.edtTrackStep.LargeFont = false;
			this.edtTrackStep.Name = "edtTrackStep";
			this.edtTrackStep.ReturnGoToNextControl = false;
			this.edtTrackStep.Style = MIRITIA.Components.EditInputStyle.Normal;
			this.edtTrackStep.ToolTipText = "";
			this.edtTrackStep.Value = 0;
			// 
			// lblTrackStep
			// 
			this.lblTrackStep.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.lblTrackStep.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.lblTrackStep, "lblTrackStep");
			this.lblTrackStep.ForeColor = System.Drawing.Color.Black;
			this.lblTrackStep.Name = "lblTrackStep";
			// 
			// labelX13
			// 
			this.labelX13.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX13.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.labelX13, "labelX13");
			this.labelX13.Name = "labelX13";
			// 
			// onoffTrack
			// 
			this.onoffTrack.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.onoffTrack.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.onoffTrack.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.onoffTrack, "onoffTrack");
			this.onoffTrack.Name = "onoffTrack";
			this.onoffTrack.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.onoffTrack.ValueChanged += new System.EventHandler(this.onoffTrack_ValueChanged);
			// 
			// tabPolarTracking
			// 
			this.tabPolarTracking.AttachedControl = this.ctrlpnlTrack;
			this.tabPolarTracking.FixedTabSize = new System.Drawing.Size(0, 36);
			this.tabPolarTracking.GlobalItem = false;
			this.tabPolarTracking.Name = "tabPolarTracking";
			resources.ApplyResources(this.tabPolarTracking, "tabPolarTracking");
			// 
			// btnOK
			// 
			// 
			// 
			// 
			this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			// 
			// 
			// 
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			// 
			// DialogCADSettings
			// 
			this.AcceptButton = this.btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tabMain);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DialogCADSettings";
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
			this.tabMain.ResumeLayout(false);
			this.ctrlpnlSnapGrid.ResumeLayout(false);
			this.pnlDrawingGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.edtDrawGridStep)).EndInit();
			this.pnlGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.edtGridY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtGridX)).EndInit();
			this.pnlSnap.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.edtSnapY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSnapX)).EndInit();
			this.ctrlpnlOsnap.ResumeLayout(false);
			this.pnlOsnap.ResumeLayout(false);
			this.ctrlpnlTrack.ResumeLayout(false);
			this.pnlTrack.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void FillForm()
		{

			/* FIRST TAB SnapGrid */
			lblSnapX.Text = ml.ml_string(776, "Snap ") + m_doc.DocumentSettings.Coordinates.EastName;
			// Each label is the localized "Snap " prefix followed by the document's axis name, so
			// the captions follow the document's coordinate naming.
			lblSnapY.Text = ml.ml_string(776, "Snap ") + m_doc.DocumentSettings.Coordinates.NorthName;
			onoffSnap.Value=m_cadMain.ActiveDocument.SnapMode;
       
			this.edtAngleSnap.AngleDirection = m_doc.DocumentSettings.Units.AngleDirection;
			this.edtAngleSnap.AngleType = m_doc.DocumentSettings.Units.AngleType;
			this.edtAngleSnap.DecDigits = (int)m_doc.DocumentSettings.Precision.AngleDecs;
			this.edtAngleSnap.Value=m_cadMain.ActiveDocument.SnapAngle;
			this.edtSnapX.Value=m_cadMain.ActiveDocument.SnapSpaceX;
			this.edtSnapY.Value=m_cadMain.ActiveDocument.SnapSpaceY;

			lblGridX.Text = ml.ml_string(776, "Snap ") + m_doc.DocumentSettings.Coordinates.EastName;
			lblGridY.Text = ml.ml_string(776, "Snap ") + m_doc.DocumentSettings.Coordinates.NorthName;
			onoffGrid.Value=m_cadMain.ActiveDocument.GridMode;
			this.edtGridX.Value=m_cadMain.ActiveDocument.GridSpaceX;
			this.edtGridY.Value=m_cadMain.ActiveDocument.GridSpaceY;

			// Passes the label to the combo, which can then use it as the title of its item
			// dialog.
			cbGridStyle.DialogTitle = lblGridStyle;	
			// The order of the items sets the index mapping used here and in btnOK_Click: 0 is
			// Line, 1 is Dotted and 2 is Cross.
			cbGridStyle.AddItem(ml.ml_string(410,"Line"));
			cbGridStyle.AddItem(ml.ml_string(777,"Dotted"));
			cbGridStyle.AddItem(ml.ml_string(778,"Cross"));

			// Any grid style other than dotted or cross is shown as Line, at index 0.
			if (m_cadMain.ActiveDocument.GridStyle == vdRender.GridDrawingStyle.GridDotted)
			{
				cbGridStyle.ItemIndex=1;
			}
			else if (m_cadMain.ActiveDocument.GridStyle == vdRender.GridDrawingStyle.GridCross)
			{
				cbGridStyle.ItemIndex=2;
			}
			else
			{
				cbGridStyle.ItemIndex=0;
			}

			onoffDrawGrid.Value=m_cadMain.ActiveDocument.GridMeasure.Visible;
			// The auto-grid switch has no field of its own and is derived from the distance. For
			// example, a distance of 0 shows the switch off, and a distance of 5 shows it on with
			// 5 in the step field.
			onoffAutoGrid.Value=m_cadMain.ActiveDocument.GridMeasure.LockGridLineDistance>0;
			this.edtDrawGridStep.Value = m_cadMain.ActiveDocument.GridMeasure.LockGridLineDistance;

			/* SECOND TAB POLAR TRACKING */
			onoffTrack.Value=m_cadMain.ActiveDocument.PolarTrack;
			// The tracking angle always uses azimuth direction, while the snap angle above follows
			// the document's own angle direction.
			this.edtTrackStep.AngleDirection = TAngleDirection.Azimuth;
			this.edtTrackStep.AngleType = m_doc.DocumentSettings.Units.AngleType;
			this.edtTrackStep.DecDigits = (int)m_doc.DocumentSettings.Precision.AngleDecs;
			this.edtTrackStep.Value = m_cadMain.ActiveDocument.PolarTrackAngle;
			onoffTrackLocked.Value = m_cadMain.ActiveDocument.PolarTrackLock;

			/* THIRD TAB OSNAP */
			onoffOsnap.Value=((m_cadMain.ActiveDocument.osnapMode & OsnapMode.NoSnap)==OsnapMode.NoSnap)==false;

			// Every OnOffButton in pnlOsnap other than onoffOsnap needs a Tag set here. The loops
			// below unbox Tag to OsnapMode, and that cast throws on a null Tag.
			onoffNode.Tag=OsnapMode.Node;
			onoffExtreme.Tag=OsnapMode.EndPoint;
			onoffMedium.Tag=OsnapMode.MidPoint;
			onoffCenter.Tag=OsnapMode.Center;
			onoffQuadrant.Tag=OsnapMode.Quadrant;
			onoffIntersection.Tag=OsnapMode.Intersection;
			onoffExtension.Tag=OsnapMode.Extension;
			onoffInsert.Tag=OsnapMode.Insertion;
			onoffPerp.Tag=OsnapMode.Perpendicular;
			onoffTang.Tag=OsnapMode.Tangent;
			onoffNear.Tag=OsnapMode.Nearest;
			onoffIntersectApp.Tag=OsnapMode.ApparentIntersection;

			for(int i=0;i<this.pnlOsnap.Controls.Count;i++)
			{
				MIRITIA.Components.OnOffButton btn=pnlOsnap.Controls[i] as MIRITIA.Components.OnOffButton;
				if(btn !=null && btn != onoffOsnap)
				{
					OsnapMode flag=(OsnapMode)btn.Tag ;					
					// A switch shows as on only when all bits of its flag are set in osnapMode.
					btn.Value = ((m_cadMain.ActiveDocument.osnapMode & flag)==flag);
				}
			}
		}

		/// <summary>
		/// Enables the snap angle and snap spacing inputs only while snap is on. The cast reads the
		/// Value of the SwitchButton base.
		/// </summary>
		private void onoffSnap_ValueChanged(object sender, EventArgs e)
		{
		
			lblAngleSnap.Enabled = ((DevComponents.DotNetBar.Controls.SwitchButton)(onoffSnap)).Value;
			edtAngleSnap.Enabled = ((DevComponents.DotNetBar.Controls.SwitchButton)(onoffSnap)).Value;
			lblSnapX.Enabled = ((DevComponents.DotNetBar.Controls.SwitchButton)(onoffSnap)).Value;
			edtSnapX.Enabled = ((DevComponents.DotNetBar.Controls.SwitchButton)(onoffSnap)).Value;
			lblSnapY.Enabled = ((DevComponents.DotNetBar.Controls.SwitchButton)(onoffSnap)).Value;
			edtSnapY.Enabled = ((DevComponents.DotNetBar.Controls.SwitchButton)(onoffSnap)).Value;
		}

		private void onoffGrid_ValueChanged(object sender, EventArgs e)
		{
			lblGridStyle.Enabled = ((DevComponents.DotNetBar.Controls.SwitchButton)(onoffGrid)).Value;
			cbGridStyle.Enabled = ((DevComponents.DotNetBar.Controls.SwitchButton)(onoffGrid)).Value;
			lblGridX.Enabled = ((DevComponents.DotNetBar.Controls.SwitchButton)(onoffGrid)).Value;
			edtGridX.Enabled = ((DevComponents.DotNetBar.Controls.SwitchButton)(onoffGrid)).Value;
			lblGridY.Enabled = ((DevComponents.DotNetBar.Controls.SwitchButton)(onoffGrid)).Value;
			edtGridY.Enabled = ((DevComponents.DotNetBar.Controls.SwitchButton)(onoffGrid)).Value;
		}

		/// <summary>
		/// Enables the auto-grid switch only while the drawing grid is on. It then re-runs the
		/// auto-grid handler, which ignores its arguments, so that the step field follows both
		/// switches.
		/// </summary>
		private void onoffDrawGrid_ValueChanged(object sender, EventArgs e)
		{
			onoffAutoGrid.Enabled =((DevComponents.DotNetBar.Controls.SwitchButton)(onoffDrawGrid)).Value;
			lblAutoGrid.Enabled= ((DevComponents.DotNetBar.Controls.SwitchButton)(onoffDrawGrid)).Value;
			onoffAutoGrid_ValueChanged(null, null);
		}

		private void onoffAutoGrid_ValueChanged(object sender, EventArgs e)
		{
			// The step field is editable only when both the drawing grid and auto grid are on.
			lblDrawGridStep.Enabled = ((DevComponents.DotNetBar.Controls.SwitchButton)(onoffAutoGrid)).Value && ((DevComponents.DotNetBar.Controls.SwitchButton)(onoffDrawGrid)).Value;
			edtDrawGridStep.Enabled = ((DevComponents.DotNetBar.Controls.SwitchButton)(onoffAutoGrid)).Value && ((DevComponents.DotNetBar.Controls.SwitchButton)(onoffDrawGrid)).Value;
		}

		private void onoffTrack_ValueChanged(object sender, EventArgs e)
		{
			lblTrackStep.Enabled =((DevComponents.DotNetBar.Controls.SwitchButton)(onoffTrack)).Value;
			edtTrackStep.Enabled=((DevComponents.DotNetBar.Controls.SwitchButton)(onoffTrack)).Value;
			lblTrackLocked.Enabled=((DevComponents.DotNetBar.Controls.SwitchButton)(onoffTrack)).Value;
			onoffTrackLocked.Enabled=((DevComponents.DotNetBar.Controls.SwitchButton)(onoffTrack)).Value;
		}
	
		/// <summary>
		/// Both the Select All and Clear All buttons are wired to this handler. Only btnOsnapSelAll
		/// turns the switches on, and any other sender turns them off. Labels and buttons fail the
		/// as-cast and are skipped, and the master switch is left alone.
		/// </summary>
		private void btnOsnapSelAll_Click(object sender, EventArgs e)
		{
			bool setValue=false;
			if(sender==btnOsnapSelAll)
			{
				setValue=true;
			}
			for(int i=0;i<this.pnlOsnap.Controls.Count;i++)
			{
				MIRITIA.Components.OnOffButton btn=pnlOsnap.Controls[i] as MIRITIA.Components.OnOffButton;
				if(btn!=null && btn!=onoffOsnap)
				{
					btn.Value=setValue;
				}
			}
		}

		/// <summary>
		/// Enables or disables every control in the object-snap panel to follow the master switch,
		/// including both bulk buttons. The master switch and its own label are the only
		/// exceptions.
		/// </summary>
		private void onOffButton8_ValueChanged(object sender, EventArgs e)
		{
			for(int i=0;i<this.pnlOsnap.Controls.Count;i++)
			{
				if(pnlOsnap.Controls[i]!=onoffOsnap)
				{
					if(pnlOsnap.Controls[i]!=lblOsnap)
					{
						pnlOsnap.Controls[i].Enabled=((DevComponents.DotNetBar.Controls.SwitchButton)(onoffOsnap)).Value;
					}
				}
			}
		}
		/// <summary>
		/// Writes every setting back to the active drawing. Because btnOK has DialogResult OK, the
		/// form closes after this handler runs.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			m_cadMain.ActiveDocument.SnapMode=((DevComponents.DotNetBar.Controls.SwitchButton)(onoffSnap)).Value ;
			m_cadMain.ActiveDocument.SnapAngle=this.edtAngleSnap.Value;
			m_cadMain.ActiveDocument.SnapSpaceX=this.edtSnapX.Value;
			m_cadMain.ActiveDocument.SnapSpaceY=this.edtSnapY.Value;
			m_cadMain.ActiveDocument.GridMode =((DevComponents.DotNetBar.Controls.SwitchButton)(onoffGrid)).Value ;
			m_cadMain.ActiveDocument.GridSpaceX= this.edtGridX.Value;
			m_cadMain.ActiveDocument.GridSpaceY=this.edtGridY.Value;

			// Uses the same index mapping as FillForm. An index of -1, or any other value outside
			// 1 and 2, stores GridLine.
			if(cbGridStyle.ItemIndex==1)
				m_cadMain.ActiveDocument.GridStyle = vdRender.GridDrawingStyle.GridDotted;
			else if(cbGridStyle.ItemIndex==2)
				m_cadMain.ActiveDocument.GridStyle = vdRender.GridDrawingStyle.GridCross;
			else 
				m_cadMain.ActiveDocument.GridStyle = vdRender.GridDrawingStyle.GridLine;
			
			m_cadMain.ActiveDocument.GridMeasure.Visible =((DevComponents.DotNetBar.Controls.SwitchButton)(onoffDrawGrid)).Value;
           
			// With auto grid off, the distance is stored as 0, which FillForm later reads back as
			// auto grid off.
			if(((DevComponents.DotNetBar.Controls.SwitchButton)(onoffAutoGrid)).Value)
			{
				m_cadMain.ActiveDocument.GridMeasure.LockGridLineDistance=this.edtDrawGridStep.Value;
			}
			else
			{
				m_cadMain.ActiveDocument.GridMeasure.LockGridLineDistance=0;
			}
			
			m_cadMain.ActiveDocument.PolarTrack=((DevComponents.DotNetBar.Controls.SwitchButton)(onoffTrack)).Value;
			m_cadMain.ActiveDocument.PolarTrack=((DevComponents.DotNetBar.Controls.SwitchButton)(onoffTrack)).Value;
			
			m_cadMain.ActiveDocument.PolarTrackAngle=this.edtTrackStep.Value;
			m_cadMain.ActiveDocument.PolarTrackLock=((DevComponents.DotNetBar.Controls.SwitchButton)(onoffTrackLocked)).Value;
          
			// The master switch toggles only the NoSnap bit. The individual flags are still
			// written below even when snap is off, so they survive until it is turned back on.
			if(((DevComponents.DotNetBar.Controls.SwitchButton)(onoffOsnap)).Value==true)
			{
				m_cadMain.ActiveDocument.osnapMode=m_cadMain.ActiveDocument.osnapMode & ~OsnapMode.NoSnap;
			}
			else
			{
				m_cadMain.ActiveDocument.osnapMode=m_cadMain.ActiveDocument.osnapMode | OsnapMode.NoSnap;
			}

			// Each tagged switch sets or clears only its own flag, so bits not tied to any switch
			// are kept. For example, if osnapMode is EndPoint|Center, Center is off and Node is
			// on, the result is EndPoint|Node.
			for(int i=0;i<this.pnlOsnap.Controls.Count;i++)
			{
				MIRITIA.Components.OnOffButton btn=pnlOsnap.Controls[i] as MIRITIA.Components.OnOffButton;
				if(btn != null && btn != onoffOsnap)
				{
					OsnapMode flag=(OsnapMode)btn.Tag ;					
					if(btn.Value==true)
					{
						m_cadMain.ActiveDocument.osnapMode=m_cadMain.ActiveDocument.osnapMode | flag;
					}
					else
					{
						m_cadMain.ActiveDocument.osnapMode=m_cadMain.ActiveDocument.osnapMode & ~flag;
					}
				}
			}
		}

	}
}
