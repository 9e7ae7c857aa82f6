/*
 * Builds the layout of a dialog for editing a survey measure: a tab control with TPS, GPS, offset,
 * coordinate, advanced GPS and other pages. It wires OK, tab-change, leave and code-selection
 * handlers.
 */
using ExtraMethods;
using MIRITIA.Components;
using LorleTor;
using ElsaRix;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using VectorDraw.Geometry;
using VectorDraw.Professional.ConstantCollection;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using ValbeRel.Document;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace ValbeRel.Document.Survey
{
    public partial class FormEditMeasure : MIRITIAOfficeForm
    {
        /// <summary>
        /// Creates the controls and suspends their layout before setting properties. The setup then
        /// continues in InitializeComponentPart2 through InitializeComponentPart6, which are called
        /// in that order.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValbeRel.Document.Survey.FormEditMeasure));
            this.pnlButton = new DevComponents.DotNetBar.PanelEx();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.tabMain = new DevComponents.DotNetBar.SuperTabControl();
            this.tabctrlTPSData = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.pnlTPSData = new MIRITIA.Components.PanelGroup();
            this.edtHorizDist = new MIRITIA.Components.DistanceEditInput();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.edtVertDist = new MIRITIA.Components.DistanceEditInput();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.edtTPSStation = new ValbeRel.Document.Survey.TopoPointEditInput();
            this.edtTPSVA = new MIRITIA.Components.AzimuthEditField();
            this.edtTPSHA = new MIRITIA.Components.AzimuthEditField();
            this.lblTPSVA = new DevComponents.DotNetBar.LabelX();
            this.lblTPSHA = new DevComponents.DotNetBar.LabelX();
            this.edtTPSSD = new MIRITIA.Components.DistanceEditInput();
            this.lblTPSSD = new DevComponents.DotNetBar.LabelX();
            this.edtTPSCode = new MIRITIA.Components.AdvanceComboBoxDialog();
            this.lbTPSCode = new DevComponents.DotNetBar.LabelX();
            this.edtTPSHTarget = new MIRITIA.Components.DistanceEditInput();
            this.lblTPSHTarget = new DevComponents.DotNetBar.LabelX();
            this.lblTPSPoint = new DevComponents.DotNetBar.LabelX();
            this.edtTPSPoint = new MIRITIA.Components.TextEditInput();
            this.edtTPSHStrum = new MIRITIA.Components.DistanceEditInput();
            this.lblTPSHStrum = new DevComponents.DotNetBar.LabelX();
            this.lblTPSStation = new DevComponents.DotNetBar.LabelX();
            this.lbTPSDescr = new DevComponents.DotNetBar.LabelX();
            this.edtTPSDescr = new MIRITIA.Components.TextEditInput();
            this.tabTPSData = new DevComponents.DotNetBar.SuperTabItem();
            this.tabctrlGPSData = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.pnlGPSData = new MIRITIA.Components.PanelGroup();
            this.edtGPSBase = new ValbeRel.Document.Survey.TopoPointEditInput();
            this.edtGPSPointHeight = new MIRITIA.Components.DistanceEditInput();
            this.edtGPSPointLon = new MIRITIA.Components.LatLongEditField();
            this.edtGPSPointLat = new MIRITIA.Components.LatLongEditField();
            this.edtGPSPointDZ = new MIRITIA.Components.DistanceEditInput();
            this.edtGPSPointDY = new MIRITIA.Components.DistanceEditInput();
            this.edtGPSPointDX = new MIRITIA.Components.DistanceEditInput();
            this.lblGPSPointDZ = new DevComponents.DotNetBar.LabelX();
            this.lblGPSPointDY = new DevComponents.DotNetBar.LabelX();
            this.lblGPSPointDX = new DevComponents.DotNetBar.LabelX();
            this.onoffLatLongH = new MIRITIA.Components.OnOffButton();
            this.edtGPSHRover = new MIRITIA.Components.DistanceEditInput();
            this.lblGPSHRover = new DevComponents.DotNetBar.LabelX();
            this.edtGPSHBase = new MIRITIA.Components.DistanceEditInput();
            this.lblGPSHBase = new DevComponents.DotNetBar.LabelX();
            this.edtGPSCode = new MIRITIA.Components.AdvanceComboBoxDialog();
            this.lblGPSCode = new DevComponents.DotNetBar.LabelX();
            this.lblGPSPoint = new DevComponents.DotNetBar.LabelX();
            this.edtGPSPoint = new MIRITIA.Components.TextEditInput();
            this.lblGPSDesc = new DevComponents.DotNetBar.LabelX();
            this.edtGPSDesc = new MIRITIA.Components.TextEditInput();
            this.lblGPSBase = new DevComponents.DotNetBar.LabelX();
            this.lblBaseRover = new DevComponents.DotNetBar.LabelX();
            this.onoffBaseRover = new MIRITIA.Components.OnOffButton();
            this.tabGPSData = new DevComponents.DotNetBar.SuperTabItem();
            this.tabctrlOthers = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelGroup3 = new MIRITIA.Components.PanelGroup();
            this.btnDelMessage = new DevComponents.DotNetBar.ButtonX();
            this.btnPlayMessage = new DevComponents.DotNetBar.ButtonX();
            this.lblMessage = new DevComponents.DotNetBar.LabelX();
            this.pnlSketch = new MIRITIA.Components.PanelGroup();
            this.pageGallery = new DevComponents.DotNetBar.Controls.PageSlider();
            this.tabOthers = new DevComponents.DotNetBar.SuperTabItem();
            this.tabctrlGPSAdvanced = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.pnlGPSCov = new MIRITIA.Components.PanelGroup();
            this.edtZZ = new MIRITIA.Components.DoubleEditInput();
            this.edtYZ = new MIRITIA.Components.DoubleEditInput();
            this.edtYY = new MIRITIA.Components.DoubleEditInput();
            this.labelX30 = new DevComponents.DotNetBar.LabelX();
            this.labelX34 = new DevComponents.DotNetBar.LabelX();
            this.labelX35 = new DevComponents.DotNetBar.LabelX();
            this.edtXZ = new MIRITIA.Components.DoubleEditInput();
            this.edtXY = new MIRITIA.Components.DoubleEditInput();
            this.edtXX = new MIRITIA.Components.DoubleEditInput();
            this.labelX31 = new DevComponents.DotNetBar.LabelX();
            this.labelX32 = new DevComponents.DotNetBar.LabelX();
            this.labelX33 = new DevComponents.DotNetBar.LabelX();
            this.pnlGPSSat = new MIRITIA.Components.PanelGroup();
            this.edtGlonass = new MIRITIA.Components.IntegerEditInput();
            this.labelX29 = new DevComponents.DotNetBar.LabelX();
            this.edtGPS = new MIRITIA.Components.IntegerEditInput();
            this.labelX28 = new DevComponents.DotNetBar.LabelX();
            this.pnlGPSDOP = new MIRITIA.Components.PanelGroup();
            this.edtPDOP = new MIRITIA.Components.DoubleEditInput();
            this.edtGDOP = new MIRITIA.Components.DoubleEditInput();
            this.edtVDOP = new MIRITIA.Components.DoubleEditInput();
            this.edtHDOP = new MIRITIA.Components.DoubleEditInput();
            this.labelX24 = new DevComponents.DotNetBar.LabelX();
            this.labelX25 = new DevComponents.DotNetBar.LabelX();
            this.labelX26 = new DevComponents.DotNetBar.LabelX();
            this.labelX27 = new DevComponents.DotNetBar.LabelX();
            this.pnlGPSQuality = new MIRITIA.Components.PanelGroup();
            this.edtVRMS = new MIRITIA.Components.DistanceEditInput();
            this.edtHRMS = new MIRITIA.Components.DistanceEditInput();
            this.edtEpoche = new MIRITIA.Components.IntegerEditInput();
            this.labelX23 = new DevComponents.DotNetBar.LabelX();
            this.labelX22 = new DevComponents.DotNetBar.LabelX();
            this.labelX21 = new DevComponents.DotNetBar.LabelX();
            this.edtSolution = new MIRITIA.Components.AdvanceComboBoxDialog();
            this.lbSolution = new DevComponents.DotNetBar.LabelX();
            this.tabGPSAdvanced = new DevComponents.DotNetBar.SuperTabItem();
            this.tabctrlPointCoords = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.pnlPointCoords = new MIRITIA.Components.PanelGroup();
            this.pnlPointLLH = new MIRITIA.Components.PanelGroup();
            this.edtHPoint = new MIRITIA.Components.DistanceEditInput();
            this.edtLonPoint = new MIRITIA.Components.LatLongEditField();
            this.edtLatPoint = new MIRITIA.Components.LatLongEditField();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.pnlPointENZ = new MIRITIA.Components.PanelGroup();
            this.edtZPoint = new MIRITIA.Components.DistanceEditInput();
            this.edtNPoint = new MIRITIA.Components.DistanceEditInput();
            this.edtEPoint = new MIRITIA.Components.DistanceEditInput();
            this.lbZPoint = new DevComponents.DotNetBar.LabelX();
            this.lbNPoint = new DevComponents.DotNetBar.LabelX();
            this.lbEPoint = new DevComponents.DotNetBar.LabelX();
            this.tabPointCoords = new DevComponents.DotNetBar.SuperTabItem();
            this.tabctrlBaseCoords = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.pnlBaseCoords = new MIRITIA.Components.PanelGroup();
            this.pnlBaseLLH = new MIRITIA.Components.PanelGroup();
            this.edtHBase = new MIRITIA.Components.DistanceEditInput();
            this.edtLonBase = new MIRITIA.Components.LatLongEditField();
            this.edtLatBase = new MIRITIA.Components.LatLongEditField();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.pnlBaseENZ = new MIRITIA.Components.PanelGroup();
            this.edtZBase = new MIRITIA.Components.DistanceEditInput();
            this.edtNBase = new MIRITIA.Components.DistanceEditInput();
            this.edtEBase = new MIRITIA.Components.DistanceEditInput();
            this.lbZBase = new DevComponents.DotNetBar.LabelX();
            this.lbNBase = new DevComponents.DotNetBar.LabelX();
            this.lbEBase = new DevComponents.DotNetBar.LabelX();
            this.tabBaseCoords = new DevComponents.DotNetBar.SuperTabItem();
            this.tabctrlTPSOffset = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.pnlTPSOffset = new MIRITIA.Components.PanelGroup();
            this.pnlF2 = new MIRITIA.Components.PanelGroup();
            this.lbSDF2 = new DevComponents.DotNetBar.LabelX();
            this.edtSDF2 = new MIRITIA.Components.DistanceEditInput();
            this.edtVAF2 = new MIRITIA.Components.AzimuthEditField();
            this.lbVAF2 = new DevComponents.DotNetBar.LabelX();
            this.edtHAF2 = new MIRITIA.Components.AzimuthEditField();
            this.lbHAF2 = new DevComponents.DotNetBar.LabelX();
            this.pnlF1 = new MIRITIA.Components.PanelGroup();
            this.lbSDF1 = new DevComponents.DotNetBar.LabelX();
            this.edtSDF1 = new MIRITIA.Components.DistanceEditInput();
            this.edtVAF1 = new MIRITIA.Components.AzimuthEditField();
            this.lbVAF1 = new DevComponents.DotNetBar.LabelX();
            this.edtHAF1 = new MIRITIA.Components.AzimuthEditField();
            this.lbHAF1 = new DevComponents.DotNetBar.LabelX();
            this.edtSq = new MIRITIA.Components.DistanceEditInput();
            this.cbVDist = new MIRITIA.Components.OnOffButton();
            this.edtVDist = new MIRITIA.Components.DistanceEditInput();
            this.cbSq = new MIRITIA.Components.OnOffButton();
            this.edtHDist = new MIRITIA.Components.DistanceEditInput();
            this.cbHDist = new MIRITIA.Components.OnOffButton();
            this.edtOffsetHAVA = new MIRITIA.Components.AzimuthEditField();
            this.lbOffset = new DevComponents.DotNetBar.LabelX();
            this.tabTPSOffset = new DevComponents.DotNetBar.SuperTabItem();
            this.tabctrlGPSOffset = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.pnlGPSOffset = new MIRITIA.Components.PanelGroup();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.edtGPSOffsetDesc = new MIRITIA.Components.TextEditInput();
            this.edtGPSOffsetCode = new MIRITIA.Components.AdvanceComboBoxDialog();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.pnlGPSOffset2 = new DevComponents.DotNetBar.PanelEx();
            this.edtAOPointB = new ValbeRel.Document.Survey.TopoPointEditInput();
            this.edtAOPointA = new ValbeRel.Document.Survey.TopoPointEditInput();
            this.cbAllOffRif = new MIRITIA.Components.OnOffButton();
            this.labelX47 = new DevComponents.DotNetBar.LabelX();
            this.labelX45 = new DevComponents.DotNetBar.LabelX();
            this.edtAllOffOffset = new MIRITIA.Components.DistanceEditInput();
            this.lblAllOffDislA = new DevComponents.DotNetBar.LabelX();
            this.edtAllOffDislA = new MIRITIA.Components.DistanceEditInput();
            this.labelX43 = new DevComponents.DotNetBar.LabelX();
            this.lblAllOffDistA = new DevComponents.DotNetBar.LabelX();
            this.edtAllOffDistA = new MIRITIA.Components.DistanceEditInput();
            this.labelX46 = new DevComponents.DotNetBar.LabelX();
            this.edtGPSOffsetPoint = new MIRITIA.Components.TextEditInput();
            this.pnlGPSOffsetDistDist = new DevComponents.DotNetBar.PanelEx();
            this.edtDDPuntoB = new ValbeRel.Document.Survey.TopoPointEditInput();
            this.edtDDPuntoA = new ValbeRel.Document.Survey.TopoPointEditInput();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.cbDDSolution = new MIRITIA.Components.OnOffButton();
            this.labelX39 = new DevComponents.DotNetBar.LabelX();
            this.edtDDDislB = new MIRITIA.Components.DistanceEditInput();
            this.labelX40 = new DevComponents.DotNetBar.LabelX();
            this.labelX41 = new DevComponents.DotNetBar.LabelX();
            this.edtDDDistB = new MIRITIA.Components.DistanceEditInput();
            this.labelX38 = new DevComponents.DotNetBar.LabelX();
            this.edtDDDislA = new MIRITIA.Components.DistanceEditInput();
            this.labelX37 = new DevComponents.DotNetBar.LabelX();
            this.labelX36 = new DevComponents.DotNetBar.LabelX();
            this.edtDDDistA = new MIRITIA.Components.DistanceEditInput();
            this.tabGPSOffset = new DevComponents.DotNetBar.SuperTabItem();
            this.pnlDataOra = new DevComponents.DotNetBar.PanelEx();
            this.lblContinue = new DevComponents.DotNetBar.LabelX();
            this.onoffContinue = new MIRITIA.Components.OnOffButton();
            this.edtData = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            ((System.Windows.Forms.Control)(this.pnlButton)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
            ((System.Windows.Forms.Control)(this.tabMain)).SuspendLayout();
            ((System.Windows.Forms.Control)(this.tabctrlTPSData)).SuspendLayout();
            ((System.Windows.Forms.Control)(this.pnlTPSData)).SuspendLayout();
            ((System.Windows.Forms.Control)(this.tabctrlGPSData)).SuspendLayout();
            ((System.Windows.Forms.Control)(this.pnlGPSData)).SuspendLayout();
            ((System.Windows.Forms.Control)(this.tabctrlOthers)).SuspendLayout();
            ((System.Windows.Forms.Control)(this.panelGroup3)).SuspendLayout();
            ((System.Windows.Forms.Control)(this.pnlSketch)).SuspendLayout();
            ((System.Windows.Forms.Control)(this.tabctrlGPSAdvanced)).SuspendLayout();
            ((System.Windows.Forms.Control)(this.pnlGPSCov)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtZZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtYZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtYY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtXZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtXY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtXX)).BeginInit();
            ((System.Windows.Forms.Control)(this.pnlGPSSat)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtGlonass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtGPS)).BeginInit();
            ((System.Windows.Forms.Control)(this.pnlGPSDOP)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtPDOP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtGDOP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtVDOP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtHDOP)).BeginInit();
            ((System.Windows.Forms.Control)(this.pnlGPSQuality)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtEpoche)).BeginInit();
            ((System.Windows.Forms.Control)(this.tabctrlPointCoords)).SuspendLayout();
            ((System.Windows.Forms.Control)(this.pnlPointCoords)).SuspendLayout();
            ((System.Windows.Forms.Control)(this.pnlPointLLH)).SuspendLayout();
            ((System.Windows.Forms.Control)(this.pnlPointENZ)).SuspendLayout();
            ((System.Windows.Forms.Control)(this.tabctrlBaseCoords)).SuspendLayout();
            ((System.Windows.Forms.Control)(this.pnlBaseCoords)).SuspendLayout();
            ((System.Windows.Forms.Control)(this.pnlBaseLLH)).SuspendLayout();
            ((System.Windows.Forms.Control)(this.pnlBaseENZ)).SuspendLayout();
            ((System.Windows.Forms.Control)(this.tabctrlTPSOffset)).SuspendLayout();
            ((System.Windows.Forms.Control)(this.pnlTPSOffset)).SuspendLayout();
            ((System.Windows.Forms.Control)(this.pnlF2)).SuspendLayout();
            ((System.Windows.Forms.Control)(this.pnlF1)).SuspendLayout();
            ((System.Windows.Forms.Control)(this.tabctrlGPSOffset)).SuspendLayout();
            ((System.Windows.Forms.Control)(this.pnlGPSOffset)).SuspendLayout();
            ((System.Windows.Forms.Control)(this.pnlGPSOffset2)).SuspendLayout();
            ((System.Windows.Forms.Control)(this.pnlGPSOffsetDistDist)).SuspendLayout();
            ((System.Windows.Forms.Control)(this.pnlDataOra)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtData)).BeginInit();
            ((System.Windows.Forms.Control)(this)).SuspendLayout();
            // 
            // pnlButton
            // 
            this.pnlButton.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlButton.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            ((System.Windows.Forms.Control)(this.pnlButton)).Controls.Add((System.Windows.Forms.Control)(this.btnClose));
            ((System.Windows.Forms.Control)(this.pnlButton)).Controls.Add((System.Windows.Forms.Control)(this.btnOK));
            resources.ApplyResources(this.pnlButton, "pnlButton");
            ((System.Windows.Forms.Control)(this.pnlButton)).Name = "pnlButton";
            this.pnlButton.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlButton.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlButton.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlButton.Style.GradientAngle = 90;
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            ((System.Windows.Forms.Control)(this.btnClose)).Name = "btnClose";
            ((DevComponents.DotNetBar.PopupItemControl)(this.btnClose)).Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            ((System.Windows.Forms.Control)(this.btnOK)).Name = "btnOK";
            ((DevComponents.DotNetBar.PopupItemControl)(this.btnOK)).Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            ((System.Windows.Forms.Control)(this.btnOK)).Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tabMain
            // 
            ((System.Windows.Forms.Control)(this.tabMain)).BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            // 
            // tabMain.ControlBox
            // 
            ((DevComponents.DotNetBar.BaseItem)(this.tabMain.ControlBox.CloseBox)).Name = "";
            ((DevComponents.DotNetBar.BaseItem)(this.tabMain.ControlBox.MenuBox)).Name = "";
            ((DevComponents.DotNetBar.BaseItem)(this.tabMain.ControlBox)).Name = "";
            ((DevComponents.DotNetBar.BaseItem)(this.tabMain.ControlBox)).SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabMain.ControlBox.MenuBox,
            this.tabMain.ControlBox.CloseBox});
            ((DevComponents.DotNetBar.BaseItem)(this.tabMain.ControlBox)).Visible = false;
            ((System.Windows.Forms.Control)(this.tabMain)).Controls.Add((System.Windows.Forms.Control)(this.tabctrlTPSData));
            ((System.Windows.Forms.Control)(this.tabMain)).Controls.Add((System.Windows.Forms.Control)(this.tabctrlGPSData));
            ((System.Windows.Forms.Control)(this.tabMain)).Controls.Add((System.Windows.Forms.Control)(this.tabctrlOthers));
            ((System.Windows.Forms.Control)(this.tabMain)).Controls.Add((System.Windows.Forms.Control)(this.tabctrlGPSAdvanced));
            ((System.Windows.Forms.Control)(this.tabMain)).Controls.Add((System.Windows.Forms.Control)(this.tabctrlPointCoords));
            ((System.Windows.Forms.Control)(this.tabMain)).Controls.Add((System.Windows.Forms.Control)(this.tabctrlBaseCoords));
            ((System.Windows.Forms.Control)(this.tabMain)).Controls.Add((System.Windows.Forms.Control)(this.tabctrlTPSOffset));
            ((System.Windows.Forms.Control)(this.tabMain)).Controls.Add((System.Windows.Forms.Control)(this.tabctrlGPSOffset));
            resources.ApplyResources(this.tabMain, "tabMain");
            this.tabMain.FixedTabSize = new System.Drawing.Size(160, 36);
            ((System.Windows.Forms.Control)(this.tabMain)).ForeColor = System.Drawing.Color.Black;
            ((System.Windows.Forms.Control)(this.tabMain)).Name = "tabMain";
            this.tabMain.ReorderTabsEnabled = false;
            this.tabMain.SelectedTabIndex = 0;
            this.tabMain.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Top;
            this.tabMain.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabTPSData,
            this.tabGPSData,
            this.tabTPSOffset,
            this.tabGPSOffset,
            this.tabBaseCoords,
            this.tabPointCoords,
            this.tabGPSAdvanced,
            this.tabOthers});
            this.tabMain.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Office2010BackstageBlue;
            this.tabMain.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.tabMain_SelectedTabChanged);
            // 
            // tabctrlTPSData
            // 
            ((System.Windows.Forms.Control)(this.tabctrlTPSData)).Controls.Add((System.Windows.Forms.Control)(this.pnlTPSData));
            resources.ApplyResources(this.tabctrlTPSData, "tabctrlTPSData");
            ((System.Windows.Forms.Control)(this.tabctrlTPSData)).Name = "tabctrlTPSData";
            this.tabctrlTPSData.TabItem = this.tabTPSData;
            // 
            // pnlTPSData
            // 
            ((System.Windows.Forms.Control)(this.pnlTPSData)).BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.pnlTPSData.CanvasColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.pnlTPSData.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            ((System.Windows.Forms.Control)(this.pnlTPSData)).Controls.Add((System.Windows.Forms.Control)(this.edtHorizDist));
            ((System.Windows.Forms.Control)(this.pnlTPSData)).Controls.Add((System.Windows.Forms.Control)(this.labelX6));
            ((System.Windows.Forms.Control)(this.pnlTPSData)).Controls.Add((System.Windows.Forms.Control)(this.edtVertDist));
            ((System.Windows.Forms.Control)(this.pnlTPSData)).Controls.Add((System.Windows.Forms.Control)(this.labelX5));
            ((System.Windows.Forms.Control)(this.pnlTPSData)).Controls.Add((System.Windows.Forms.Control)(this.edtTPSStation));
            ((System.Windows.Forms.Control)(this.pnlTPSData)).Controls.Add((System.Windows.Forms.Control)(this.edtTPSVA));
            ((System.Windows.Forms.Control)(this.pnlTPSData)).Controls.Add((System.Windows.Forms.Control)(this.edtTPSHA));
            ((System.Windows.Forms.Control)(this.pnlTPSData)).Controls.Add((System.Windows.Forms.Control)(this.lblTPSVA));
            ((System.Windows.Forms.Control)(this.pnlTPSData)).Controls.Add((System.Windows.Forms.Control)(this.lblTPSHA));
            ((System.Windows.Forms.Control)(this.pnlTPSData)).Controls.Add((System.Windows.Forms.Control)(this.edtTPSSD));
            ((System.Windows.Forms.Control)(this.pnlTPSData)).Controls.Add((System.Windows.Forms.Control)(this.lblTPSSD));
            ((System.Windows.Forms.Control)(this.pnlTPSData)).Controls.Add((System.Windows.Forms.Control)(this.edtTPSCode));
            ((System.Windows.Forms.Control)(this.pnlTPSData)).Controls.Add((System.Windows.Forms.Control)(this.edtTPSHTarget));
            ((System.Windows.Forms.Control)(this.pnlTPSData)).Controls.Add((System.Windows.Forms.Control)(this.lblTPSHTarget));
            ((System.Windows.Forms.Control)(this.pnlTPSData)).Controls.Add((System.Windows.Forms.Control)(this.lblTPSPoint));
            ((System.Windows.Forms.Control)(this.pnlTPSData)).Controls.Add((System.Windows.Forms.Control)(this.edtTPSPoint));
            ((System.Windows.Forms.Control)(this.pnlTPSData)).Controls.Add((System.Windows.Forms.Control)(this.edtTPSHStrum));
            ((System.Windows.Forms.Control)(this.pnlTPSData)).Controls.Add((System.Windows.Forms.Control)(this.lblTPSHStrum));
            ((System.Windows.Forms.Control)(this.pnlTPSData)).Controls.Add((System.Windows.Forms.Control)(this.lblTPSStation));
            ((System.Windows.Forms.Control)(this.pnlTPSData)).Controls.Add((System.Windows.Forms.Control)(this.lbTPSCode));
            ((System.Windows.Forms.Control)(this.pnlTPSData)).Controls.Add((System.Windows.Forms.Control)(this.lbTPSDescr));
            ((System.Windows.Forms.Control)(this.pnlTPSData)).Controls.Add((System.Windows.Forms.Control)(this.edtTPSDescr));
            resources.ApplyResources(this.pnlTPSData, "pnlTPSData");
            ((System.Windows.Forms.Control)(this.pnlTPSData)).Name = "pnlTPSData";
            this.pnlTPSData.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.RibbonBackstage;
            this.pnlTPSData.Style.BackColorGradientAngle = 90;
            this.pnlTPSData.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.RibbonBackstageWindow;
            this.pnlTPSData.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlTPSData.Style.BorderBottomWidth = 1;
            this.pnlTPSData.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.RibbonTabGroupBorder;
            this.pnlTPSData.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlTPSData.Style.BorderLeftWidth = 1;
            this.pnlTPSData.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlTPSData.Style.BorderRightWidth = 1;
            this.pnlTPSData.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlTPSData.Style.BorderTopWidth = 1;
            this.pnlTPSData.Style.CornerDiameter = 4;
            this.pnlTPSData.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pnlTPSData.Style.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlTPSData.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.RibbonTabBackstageText;
            this.pnlTPSData.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.pnlTPSData.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pnlTPSData.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // edtHorizDist
            // 
            this.edtHorizDist.AcceptBlankField = false;
            ((System.Windows.Forms.Control)(this.edtHorizDist)).BackColor = System.Drawing.Color.LightGray;
            ((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtHorizDist)).Border.Class = "TextBoxBorder";
            ((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtHorizDist)).Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtHorizDist)).ButtonCustom, "edtHorizDist.ButtonCustom");
            this.edtHorizDist.DecDigits = 3;
            this.edtHorizDist.DistanceUnits = LorleTor.TDistanceUnits.EMeters;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtHorizDist, (DevComponents.DotNetBar.eAmbientSettings)5);
            ((System.Windows.Forms.Control)(this.edtHorizDist)).ForeColor = System.Drawing.Color.Black;
            this.edtHorizDist.LargeFont = false;
            resources.ApplyResources(this.edtHorizDist, "edtHorizDist");
            ((System.Windows.Forms.Control)(this.edtHorizDist)).Name = "edtHorizDist";
            ((System.Windows.Forms.TextBoxBase)(this.edtHorizDist)).ReadOnly = true;
            this.edtHorizDist.ReturnGoToNextControl = false;
            this.edtHorizDist.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.edtHorizDist.ToolTipText = "";
            this.edtHorizDist.Value = 0d;
            // 
            // labelX6
            // 
            ((System.Windows.Forms.Control)(this.labelX6)).BackColor = System.Drawing.Color.Transparent;
            ((DevComponents.DotNetBar.BaseItemControl)(this.labelX6)).BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ((System.Windows.Forms.Control)(this.labelX6)).ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX6, "labelX6");
            ((System.Windows.Forms.Control)(this.labelX6)).Name = "labelX6";
            // 
            // edtVertDist
            // 
            this.edtVertDist.AcceptBlankField = false;
            ((System.Windows.Forms.Control)(this.edtVertDist)).BackColor = System.Drawing.Color.LightGray;
            ((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtVertDist)).Border.Class = "TextBoxBorder";
            ((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtVertDist)).Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtVertDist)).ButtonCustom, "edtVertDist.ButtonCustom");
            this.edtVertDist.DecDigits = 3;
            this.edtVertDist.DistanceUnits = LorleTor.TDistanceUnits.EMeters;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtVertDist, (DevComponents.DotNetBar.eAmbientSettings)5);
            ((System.Windows.Forms.Control)(this.edtVertDist)).ForeColor = System.Drawing.Color.Black;
            this.edtVertDist.LargeFont = false;
            resources.ApplyResources(this.edtVertDist, "edtVertDist");
            ((System.Windows.Forms.Control)(this.edtVertDist)).Name = "edtVertDist";
            ((System.Windows.Forms.TextBoxBase)(this.edtVertDist)).ReadOnly = true;
            this.edtVertDist.ReturnGoToNextControl = false;
            this.edtVertDist.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.edtVertDist.ToolTipText = "";
            this.edtVertDist.Value = 0d;
            // 
            // labelX5
            // 
            ((System.Windows.Forms.Control)(this.labelX5)).BackColor = System.Drawing.Color.Transparent;
            ((DevComponents.DotNetBar.BaseItemControl)(this.labelX5)).BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ((System.Windows.Forms.Control)(this.labelX5)).ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX5, "labelX5");
            ((System.Windows.Forms.Control)(this.labelX5)).Name = "labelX5";
            // 
            // edtTPSStation
            // 
            ((System.Windows.Forms.Control)(this.edtTPSStation)).BackColor = System.Drawing.Color.LightGray;
            ((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtTPSStation)).Border.Class = "TextBoxBorder";
            ((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtTPSStation)).Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtTPSStation)).ButtonCustom, "edtTPSStation.ButtonCustom");
            ((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtTPSStation)).ButtonCustom.Visible = true;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtTPSStation, (DevComponents.DotNetBar.eAmbientSettings)4);
            ((System.Windows.Forms.Control)(this.edtTPSStation)).ForeColor = System.Drawing.Color.Black;
            this.edtTPSStation.LargeFont = false;
            resources.ApplyResources(this.edtTPSStation, "edtTPSStation");
            ((System.Windows.Forms.Control)(this.edtTPSStation)).Name = "edtTPSStation";
            this.edtTPSStation.PointSelected = null;
            ((System.Windows.Forms.TextBoxBase)(this.edtTPSStation)).ReadOnly = true;
            this.edtTPSStation.ReturnGoToNextControl = false;
            this.edtTPSStation.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.edtTPSStation.ToolTipText = "";
            // 
            // edtTPSVA
            // 
            this.edtTPSVA.AngleDirection = LorleTor.TAngleDirection.CGeodesicRelativeToNorth;
            this.edtTPSVA.AngleType = LorleTor.TAngleType.ADecimalDegree;
            ((System.Windows.Forms.Control)(this.edtTPSVA)).BackColor = System.Drawing.Color.White;
            ((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtTPSVA)).Border.Class = "TextBoxBorder";
            ((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtTPSVA)).Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtTPSVA)).ButtonCustom, "edtTPSVA.ButtonCustom");
            this.edtTPSVA.DecDigits = 4;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtTPSVA, (DevComponents.DotNetBar.eAmbientSettings)4);
            ((System.Windows.Forms.Control)(this.edtTPSVA)).ForeColor = System.Drawing.Color.Black;
            this.edtTPSVA.LargeFont = false;
            resources.ApplyResources(this.edtTPSVA, "edtTPSVA");
            ((System.Windows.Forms.Control)(this.edtTPSVA)).Name = "edtTPSVA";
            this.edtTPSVA.ReturnGoToNextControl = false;
            this.edtTPSVA.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.edtTPSVA.ToolTipText = "";
            this.edtTPSVA.Value = 0d;
            ((System.Windows.Forms.Control)(this.edtTPSVA)).Leave += new System.EventHandler(this.edtTPSVA_Leave);
            // 
            // edtTPSHA
            // 
            this.edtTPSHA.AngleDirection = LorleTor.TAngleDirection.CGeodesicRelativeToNorth;
            this.edtTPSHA.AngleType = LorleTor.TAngleType.ADecimalDegree;
            ((System.Windows.Forms.Control)(this.edtTPSHA)).BackColor = System.Drawing.Color.White;
            ((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtTPSHA)).Border.Class = "TextBoxBorder";
            ((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtTPSHA)).Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtTPSHA)).ButtonCustom, "edtTPSHA.ButtonCustom");
            this.edtTPSHA.DecDigits = 4;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtTPSHA, (DevComponents.DotNetBar.eAmbientSettings)4);
            ((System.Windows.Forms.Control)(this.edtTPSHA)).ForeColor = System.Drawing.Color.Black;
            this.edtTPSHA.LargeFont = false;
            resources.ApplyResources(this.edtTPSHA, "edtTPSHA");
            ((System.Windows.Forms.Control)(this.edtTPSHA)).Name = "edtTPSHA";
            this.edtTPSHA.ReturnGoToNextControl = false;
            this.edtTPSHA.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.edtTPSHA.ToolTipText = "";
            this.edtTPSHA.Value = 0d;
            // 
            // lblTPSVA
            // 
            ((System.Windows.Forms.Control)(this.lblTPSVA)).BackColor = System.Drawing.Color.Transparent;
            ((DevComponents.DotNetBar.BaseItemControl)(this.lblTPSVA)).BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ((System.Windows.Forms.Control)(this.lblTPSVA)).ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblTPSVA, "lblTPSVA");
            ((System.Windows.Forms.Control)(this.lblTPSVA)).Name = "lblTPSVA";
            // 
            // lblTPSHA
            // 
            ((System.Windows.Forms.Control)(this.lblTPSHA)).BackColor = System.Drawing.Color.Transparent;
            ((DevComponents.DotNetBar.BaseItemControl)(this.lblTPSHA)).BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ((System.Windows.Forms.Control)(this.lblTPSHA)).ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblTPSHA, "lblTPSHA");
            ((System.Windows.Forms.Control)(this.lblTPSHA)).Name = "lblTPSHA";
            // 
            // edtTPSSD
            // 
            this.edtTPSSD.AcceptBlankField = false;
            ((System.Windows.Forms.Control)(this.edtTPSSD)).BackColor = System.Drawing.Color.White;
            ((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtTPSSD)).Border.Class = "TextBoxBorder";
            ((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtTPSSD)).Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtTPSSD)).ButtonCustom, "edtTPSSD.ButtonCustom");
            this.edtTPSSD.DecDigits = 3;
            this.edtTPSSD.DistanceUnits = LorleTor.TDistanceUnits.EMeters;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtTPSSD, (DevComponents.DotNetBar.eAmbientSettings)5);
            ((System.Windows.Forms.Control)(this.edtTPSSD)).ForeColor = System.Drawing.Color.Black;
            this.edtTPSSD.LargeFont = false;
            resources.ApplyResources(this.edtTPSSD, "edtTPSSD");
            ((System.Windows.Forms.Control)(this.edtTPSSD)).Name = "edtTPSSD";
            this.edtTPSSD.ReturnGoToNextControl = false;
            this.edtTPSSD.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.edtTPSSD.ToolTipText = "";
            this.edtTPSSD.Value = 0d;
            ((System.Windows.Forms.Control)(this.edtTPSSD)).Leave += new System.EventHandler(this.edtTPSVA_Leave);
            // 
            // lblTPSSD
            // 
            ((System.Windows.Forms.Control)(this.lblTPSSD)).BackColor = System.Drawing.Color.Transparent;
            ((DevComponents.DotNetBar.BaseItemControl)(this.lblTPSSD)).BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ((System.Windows.Forms.Control)(this.lblTPSSD)).ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblTPSSD, "lblTPSSD");
            ((System.Windows.Forms.Control)(this.lblTPSSD)).Name = "lblTPSSD";
            // 
            // edtTPSCode
            // 
            ((System.Windows.Forms.Control)(this.edtTPSCode)).BackColor = System.Drawing.Color.White;
            ((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtTPSCode)).Border.Class = "TextBoxBorder";
            ((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtTPSCode)).Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtTPSCode)).ButtonCustom, "edtTPSCode.ButtonCustom");
            ((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtTPSCode)).ButtonCustom.Visible = true;
            this.edtTPSCode.DialogTitle = this.lbTPSCode;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtTPSCode, (DevComponents.DotNetBar.eAmbientSettings)4);
            ((System.Windows.Forms.Control)(this.edtTPSCode)).ForeColor = System.Drawing.Color.Black;
            this.edtTPSCode.ItemIndex = -1;
            this.edtTPSCode.LargeFont = false;
            resources.ApplyResources(this.edtTPSCode, "edtTPSCode");
            ((System.Windows.Forms.Control)(this.edtTPSCode)).Name = "edtTPSCode";
            this.edtTPSCode.ReturnGoToNextControl = false;
            this.edtTPSCode.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.edtTPSCode.ToolTipText = "";
            this.edtTPSCode.SelectedIndexChanged += new MIRITIA.Components.EventHandler_OnSelectedIndexChanged(this.edtTPSCode_SelectedIndexChanged);
            // 
            // lbTPSCode
            // 
            ((System.Windows.Forms.Control)(this.lbTPSCode)).BackColor = System.Drawing.Color.Transparent;
            ((DevComponents.DotNetBar.BaseItemControl)(this.lbTPSCode)).BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ((System.Windows.Forms.Control)(this.lbTPSCode)).ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lbTPSCode, "lbTPSCode");
            ((System.Windows.Forms.Control)(this.lbTPSCode)).Name = "lbTPSCode";
            // 
            // edtTPSHTarget
            // 
            this.edtTPSHTarget.AcceptBlankField = false;
            ((System.Windows.Forms.Control)(this.edtTPSHTarget)).BackColor = System.Drawing.Color.White;
            ((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtTPSHTarget)).Border.Class = "TextBoxBorder";
            ((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtTPSHTarget)).Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtTPSHTarget)).ButtonCustom, "edtTPSHTarget.ButtonCustom");
            this.edtTPSHTarget.DecDigits = 3;
            this.edtTPSHTarget.DistanceUnits = LorleTor.TDistanceUnits.EMeters;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtTPSHTarget, (DevComponents.DotNetBar.eAmbientSettings)5);
            ((System.Windows.Forms.Control)(this.edtTPSHTarget)).ForeColor = System.Drawing.Color.Black;
            this.edtTPSHTarget.LargeFont = false;
            resources.ApplyResources(this.edtTPSHTarget, "edtTPSHTarget");
            ((System.Windows.Forms.Control)(this.edtTPSHTarget)).Name = "edtTPSHTarget";
            this.edtTPSHTarget.ReturnGoToNextControl = false;
            this.edtTPSHTarget.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.edtTPSHTarget.ToolTipText = "";
            this.edtTPSHTarget.Value = 0d;
            // 
            // lblTPSHTarget
            // 
            ((System.Windows.Forms.Control)(this.lblTPSHTarget)).BackColor = System.Drawing.Color.Transparent;
            ((DevComponents.DotNetBar.BaseItemControl)(this.lblTPSHTarget)).BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ((System.Windows.Forms.Control)(this.lblTPSHTarget)).ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblTPSHTarget, "lblTPSHTarget");
            ((System.Windows.Forms.Control)(this.lblTPSHTarget)).Name = "lblTPSHTarget";
            // 
            // lblTPSPoint
            // 
            ((System.Windows.Forms.Control)(this.lblTPSPoint)).BackColor = System.Drawing.Color.Transparent;
            ((DevComponents.DotNetBar.BaseItemControl)(this.lblTPSPoint)).BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ((System.Windows.Forms.Control)(this.lblTPSPoint)).ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblTPSPoint, "lblTPSPoint");
            ((System.Windows.Forms.Control)(this.lblTPSPoint)).Name = "lblTPSPoint";
            // 
            // edtTPSPoint
            // 
            ((System.Windows.Forms.Control)(this.edtTPSPoint)).BackColor = System.Drawing.Color.White;
            ((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtTPSPoint)).Border.Class = "TextBoxBorder";
            ((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtTPSPoint)).Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtTPSPoint)).ButtonCustom, "edtTPSPoint.ButtonCustom");
            ((System.Windows.Forms.TextBox)(this.edtTPSPoint)).CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtTPSPoint, (DevComponents.DotNetBar.eAmbientSettings)5);
            ((System.Windows.Forms.Control)(this.edtTPSPoint)).ForeColor = System.Drawing.Color.Black;
            this.edtTPSPoint.LargeFont = false;
            resources.ApplyResources(this.edtTPSPoint, "edtTPSPoint");
            ((System.Windows.Forms.Control)(this.edtTPSPoint)).Name = "edtTPSPoint";
            this.edtTPSPoint.ReturnGoToNextControl = false;
            this.edtTPSPoint.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.edtTPSPoint.ToolTipText = "";
            // 
            // edtTPSHStrum
            // 
            this.edtTPSHStrum.AcceptBlankField = false;
            ((System.Windows.Forms.TextBoxBase)(this.edtTPSHStrum)).AcceptsTab = true;
            ((System.Windows.Forms.Control)(this.edtTPSHStrum)).BackColor = System.Drawing.Color.White;
            ((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtTPSHStrum)).Border.Class = "TextBoxBorder";
            ((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtTPSHStrum)).Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtTPSHStrum)).ButtonCustom, "edtTPSHStrum.ButtonCustom");
            this.edtTPSHStrum.DecDigits = 3;
            this.edtTPSHStrum.DistanceUnits = LorleTor.TDistanceUnits.EMeters;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtTPSHStrum, (DevComponents.DotNetBar.eAmbientSettings)5);
            ((System.Windows.Forms.Control)(this.edtTPSHStrum)).ForeColor = System.Drawing.Color.Black;
            this.edtTPSHStrum.LargeFont = false;
            resources.ApplyResources(this.edtTPSHStrum, "edtTPSHStrum");
            ((System.Windows.Forms.Control)(this.edtTPSHStrum)).Name = "edtTPSHStrum";
            this.edtTPSHStrum.ReturnGoToNextControl = false;
            this.edtTPSHStrum.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.edtTPSHStrum.ToolTipText = "";
            this.edtTPSHStrum.Value = 0d;
            // 
            // lblTPSHStrum
            // 
            ((System.Windows.Forms.Control)(this.lblTPSHStrum)).BackColor = System.Drawing.Color.Transparent;
            ((DevComponents.DotNetBar.BaseItemControl)(this.lblTPSHStrum)).BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ((System.Windows.Forms.Control)(this.lblTPSHStrum)).ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblTPSHStrum, "lblTPSHStrum");
            ((System.Windows.Forms.Control)(this.lblTPSHStrum)).Name = "lblTPSHStrum";
            // 
            // lblTPSStation
            // 
            ((System.Windows.Forms.Control)(this.lblTPSStation)).BackColor = System.Drawing.Color.Transparent;
            ((DevComponents.DotNetBar.BaseItemControl)(this.lblTPSStation)).BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ((System.Windows.Forms.Control)(this.lblTPSStation)).ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblTPSStation, "lblTPSStation");
            ((System.Windows.Forms.Control)(this.lblTPSStation)).Name = "lblTPSStation";
            // 
            // lbTPSDescr
            // 
            ((System.Windows.Forms.Control)(this.lbTPSDescr)).BackColor = System.Drawing.Color.Transparent;
            ((DevComponents.DotNetBar.BaseItemControl)(this.lbTPSDescr)).BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ((System.Windows.Forms.Control)(this.lbTPSDescr)).ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lbTPSDescr, "lbTPSDescr");
            ((System.Windows.Forms.Control)(this.lbTPSDescr)).Name = "lbTPSDescr";
            // 
            // edtTPSDescr
            // 
            ((System.Windows.Forms.Control)(this.edtTPSDescr)).BackColor = System.Drawing.Color.White;
            ((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtTPSDescr)).Border.Class = "TextBoxBorder";
            ((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtTPSDescr)).Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(((DevComponents.DotNetBar.Controls.TextBoxX)(this.edtTPSDescr)).ButtonCustom, "edtTPSDescr.ButtonCustom");
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtTPSDescr, (DevComponents.DotNetBar.eAmbientSettings)5);
            ((System.Windows.Forms.Control)(this.edtTPSDescr)).ForeColor = System.Drawing.Color.Black;
            this.edtTPSDescr.LargeFont = false;
            resources.ApplyResources(this.edtTPSDescr, "edtTPSDescr");
            ((System.Windows.Forms.Control)(this.edtTPSDescr)).Name = "edtTPSDescr";
            this.edtTPSDescr.ReturnGoToNextControl = false;
            this.edtTPSDescr.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.edtTPSDescr.ToolTipText = "";
            // 
            // tabTPSData
            // 
            this.tabTPSData.AttachedControl = this.tabctrlTPSData;
            this.tabTPSData.GlobalItem = false;
            this.tabTPSData.Name = "tabTPSData";
            resources.ApplyResources(this.tabTPSData, "tabTPSData");
            // 
            // tabctrlGPSData
            // 
            ((System.Windows.Forms.Control)(this.tabctrlGPSData)).Controls.Add((System.Windows.Forms.Control)(this.pnlGPSData));
            resources.ApplyResources(this.tabctrlGPSData, "tabctrlGPSData");
            ((System.Windows.Forms.Control)(this.tabctrlGPSData)).Name = "tabctrlGPSData";
            this.tabctrlGPSData.TabItem = this.tabGPSData;
            // 
            // pnlGPSData
            // 
            ((System.Windows.Forms.Control)(this.pnlGPSData)).BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.pnlGPSData.CanvasColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.pnlGPSData.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            ((System.Windows.Forms.Control)(this.pnlGPSData)).Controls.Add((System.Windows.Forms.Control)(this.edtGPSBase));
            ((System.Windows.Forms.Control)(this.pnlGPSData)).Controls.Add((System.Windows.Forms.Control)(this.edtGPSPointHeight));
            ((System.Windows.Forms.Control)(this.pnlGPSData)).Controls.Add((System.Windows.Forms.Control)(this.edtGPSPointLon));
            ((System.Windows.Forms.Control)(this.pnlGPSData)).Controls.Add((System.Windows.Forms.Control)(this.edtGPSPointLat));
            ((System.Windows.Forms.Control)(this.pnlGPSData)).Controls.Add((System.Windows.Forms.Control)(this.edtGPSPointDZ));
            ((System.Windows.Forms.Control)(this.pnlGPSData)).Controls.Add((System.Windows.Forms.Control)(this.edtGPSPointDY));
            ((System.Windows.Forms.Control)(this.pnlGPSData)).Controls.Add((System.Windows.Forms.Control)(this.edtGPSPointDX));
            ((System.Windows.Forms.Control)(this.pnlGPSData)).Controls.Add((System.Windows.Forms.Control)(this.lblGPSPointDZ));
            ((System.Windows.Forms.Control)(this.pnlGPSData)).Controls.Add((System.Windows.Forms.Control)(this.lblGPSPointDY));
            ((System.Windows.Forms.Control)(this.pnlGPSData)).Controls.Add((System.Windows.Forms.Control)(this.lblGPSPointDX));
            ((System.Windows.Forms.Control)(this.pnlGPSData)).Controls.Add((System.Windows.Forms.Control)(this.onoffLatLongH));
            ((System.Windows.Forms.Control)(this.pnlGPSData)).Controls.Add((System.Windows.Forms.Control)(this.edtGPSHRover));
            ((System.Windows.Forms.Control)(this.pnlGPSData)).Controls.Add((System.Windows.Forms.Control)(this.lblGPSHRover));
            ((System.Windows.Forms.Control)(this.pnlGPSData)).Controls.Add((System.Windows.Forms.Control)(this.edtGPSHBase));
            ((System.Windows.Forms.Control)(this.pnlGPSData)).Controls.Add((System.Windows.Forms.Control)(this.lblGPSHBase));
            ((System.Windows.Forms.Control)(this.pnlGPSData)).Controls.Add((System.Windows.Forms.Control)(this.edtGPSCode));
            ((System.Windows.Forms.Control)(this.pnlGPSData)).Controls.Add((System.Windows.Forms.Control)(this.lblGPSPoint));
            ((System.Windows.Forms.Control)(this.pnlGPSData)).Controls.Add((System.Windows.Forms.Control)(this.edtGPSPoint));
            ((System.Windows.Forms.Control)(this.pnlGPSData)).Controls.Add((System.Windows.Forms.Control)(this.lblGPSCode));
            ((System.Windows.Forms.Control)(this.pnlGPSData)).Controls.Add((System.Windows.Forms.Control)(this.lblGPSDesc));
            ((System.Windows.Forms.Control)(this.pnlGPSData)).Controls.Add((System.Windows.Forms.Control)(this.edtGPSDesc));
            ((System.Windows.Forms.Control)(this.pnlGPSData)).Controls.Add((System.Windows.Forms.Control)(this.lblGPSBase));
            ((System.Windows.Forms.Control)(this.pnlGPSData)).Controls.Add((System.Windows.Forms.Control)(this.lblBaseRover));

            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
        }
    }
}
