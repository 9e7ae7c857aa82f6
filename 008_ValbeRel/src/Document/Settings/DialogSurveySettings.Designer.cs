namespace ValbeRel.Document.Settings {
    partial class DialogSurveySettings {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogSurveySettings));
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.tabMain = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel4 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelGroup3 = new MIRITIA.Components.PanelGroup();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.cbParcels = new MIRITIA.Components.OnOffButton();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.cbMeasureTPS = new MIRITIA.Components.OnOffButton();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.cbMeasureGPS = new MIRITIA.Components.OnOffButton();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.cbRefPoints = new MIRITIA.Components.OnOffButton();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.cbPoints = new MIRITIA.Components.OnOffButton();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.cbSurveyVisible = new MIRITIA.Components.OnOffButton();
            this.tabitemDisplay = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelGroup1 = new MIRITIA.Components.PanelGroup();
            this.edtGPSBaseH = new MIRITIA.Components.DistanceEditInput();
            this.edtGPSBaseLon = new MIRITIA.Components.LatLongEditField();
            this.edtGPSBaseLat = new MIRITIA.Components.LatLongEditField();
            this.lblGPSBaseH = new DevComponents.DotNetBar.LabelX();
            this.lblGPSBaseLon = new DevComponents.DotNetBar.LabelX();
            this.lblGPSBaseLat = new DevComponents.DotNetBar.LabelX();
            this.lblGPSBase = new DevComponents.DotNetBar.LabelX();
            this.edtGPSBase = new ValbeRel.Document.Survey.TopoPointEditInput();
            this.edtGPSBaseZ = new MIRITIA.Components.DistanceEditInput();
            this.edtGPSBaseN = new MIRITIA.Components.DistanceEditInput();
            this.edtGPSBaseE = new MIRITIA.Components.DistanceEditInput();
            this.lblGPSBaseZ = new DevComponents.DotNetBar.LabelX();
            this.lblGPSBaseN = new DevComponents.DotNetBar.LabelX();
            this.lblGPSBaseE = new DevComponents.DotNetBar.LabelX();
            this.cbGPSLocalSystem = new MIRITIA.Components.OnOffButton();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cbCalcGPSOffset = new MIRITIA.Components.OnOffButton();
            this.cbCalcGPS = new MIRITIA.Components.OnOffButton();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.tabitemCalcGPS = new DevComponents.DotNetBar.SuperTabItem();
            this.tabctrlPoints = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.pnlLabel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblLabelDesc = new DevComponents.DotNetBar.LabelX();
            this.cbLabelDesc = new MIRITIA.Components.OnOffButton();
            this.lblLabelCode = new DevComponents.DotNetBar.LabelX();
            this.cbLabelCode = new MIRITIA.Components.OnOffButton();
            this.lblLabelElev = new DevComponents.DotNetBar.LabelX();
            this.cbLabelElev = new MIRITIA.Components.OnOffButton();
            this.lblLabelName = new DevComponents.DotNetBar.LabelX();
            this.cbLabelName = new MIRITIA.Components.OnOffButton();
            this.pnlSize = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.edtLabelSize = new DevComponents.Editors.DoubleInput();
            this.edtSymbolSize = new DevComponents.Editors.DoubleInput();
            this.lblLabelSize = new DevComponents.DotNetBar.LabelX();
            this.lblSymbolSize = new DevComponents.DotNetBar.LabelX();
            this.tabitemPoints = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelGroup2 = new MIRITIA.Components.PanelGroup();
            this.lblTPSStartStation = new DevComponents.DotNetBar.LabelX();
            this.edtTPSStartStation = new ValbeRel.Document.Survey.TopoPointEditInput();
            this.cbTPSStartStation = new MIRITIA.Components.OnOffButton();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.edtTPSStationZ = new MIRITIA.Components.DistanceEditInput();
            this.edtTPSStationN = new MIRITIA.Components.DistanceEditInput();
            this.edtTPSStationE = new MIRITIA.Components.DistanceEditInput();
            this.lblTPSStationZ = new DevComponents.DotNetBar.LabelX();
            this.lblTPSStationN = new DevComponents.DotNetBar.LabelX();
            this.lblTPSStationE = new DevComponents.DotNetBar.LabelX();
            this.pnlGroupNEZ = new MIRITIA.Components.PanelGroup();
            this.cbCalcTPS = new MIRITIA.Components.OnOffButton();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.tabitemCalcTPS = new DevComponents.DotNetBar.SuperTabItem();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.styleManagerAmbient1 = new DevComponents.DotNetBar.StyleManagerAmbient(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
            this.tabMain.SuspendLayout();
            this.superTabControlPanel3.SuspendLayout();
            this.panelGroup3.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.panelGroup1.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.tabctrlPoints.SuspendLayout();
            this.pnlLabel.SuspendLayout();
            this.pnlSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtLabelSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSymbolSize)).BeginInit();
            this.superTabControlPanel2.SuspendLayout();
            this.panelGroup2.SuspendLayout();
            this.pnlGroupNEZ.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // buttonItem3
            // 
            this.buttonItem3.GlobalItem = false;
            this.buttonItem3.Name = "buttonItem3";
            // 
            // tabMain
            // 
            this.tabMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.tabMain.ControlBox.CloseBox.Name = "";
            this.tabMain.ControlBox.MenuBox.Name = "";
            this.tabMain.ControlBox.Name = "";
            this.tabMain.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabMain.ControlBox.MenuBox,
            this.tabMain.ControlBox.CloseBox});
            this.tabMain.ControlBox.Visible = false;
            this.tabMain.Controls.Add(this.superTabControlPanel3);
            this.tabMain.Controls.Add(this.superTabControlPanel2);
            this.tabMain.Controls.Add(this.superTabControlPanel4);
            this.tabMain.Controls.Add(this.superTabControlPanel1);
            this.tabMain.Controls.Add(this.tabctrlPoints);
            resources.ApplyResources(this.tabMain, "tabMain");
            this.tabMain.FixedTabSize = new System.Drawing.Size(125, 36);
            this.tabMain.ForeColor = System.Drawing.Color.Black;
            this.tabMain.Name = "tabMain";
            this.tabMain.ReorderTabsEnabled = false;
            this.tabMain.SelectedTabIndex = 1;
            this.tabMain.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Top;
            this.tabMain.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabitemDisplay,
            this.tabitemPoints,
            this.tabitemCalcGPS,
            this.tabitemCalcTPS});
            this.tabMain.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Office2010BackstageBlue;
            // 
            // superTabControlPanel4
            // 
            resources.ApplyResources(this.superTabControlPanel4, "superTabControlPanel4");
            this.superTabControlPanel4.Name = "superTabControlPanel4";
            // 
            // superTabControlPanel3
            // 
            this.superTabControlPanel3.Controls.Add(this.panelGroup3);
            resources.ApplyResources(this.superTabControlPanel3, "superTabControlPanel3");
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            this.superTabControlPanel3.TabItem = this.tabitemDisplay;
            // 
            // panelGroup3
            // 
            this.panelGroup3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.panelGroup3.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.panelGroup3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelGroup3.Controls.Add(this.labelX19);
            this.panelGroup3.Controls.Add(this.cbParcels);
            this.panelGroup3.Controls.Add(this.labelX18);
            this.panelGroup3.Controls.Add(this.cbMeasureTPS);
            this.panelGroup3.Controls.Add(this.labelX9);
            this.panelGroup3.Controls.Add(this.cbMeasureGPS);
            this.panelGroup3.Controls.Add(this.labelX8);
            this.panelGroup3.Controls.Add(this.cbRefPoints);
            this.panelGroup3.Controls.Add(this.labelX7);
            this.panelGroup3.Controls.Add(this.cbPoints);
            this.panelGroup3.Controls.Add(this.labelX6);
            this.panelGroup3.Controls.Add(this.cbSurveyVisible);
            resources.ApplyResources(this.panelGroup3, "panelGroup3");
            this.panelGroup3.Name = "panelGroup3";
            this.panelGroup3.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelGroup3.Style.BackColorGradientAngle = 90;
            this.panelGroup3.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelGroup3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panelGroup3.Style.BorderBottomWidth = 1;
            this.panelGroup3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelGroup3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panelGroup3.Style.BorderLeftWidth = 1;
            this.panelGroup3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panelGroup3.Style.BorderRightWidth = 1;
            this.panelGroup3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panelGroup3.Style.BorderTopWidth = 1;
            this.panelGroup3.Style.CornerDiameter = 4;
            this.panelGroup3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.panelGroup3.Style.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelGroup3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelGroup3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.panelGroup3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelGroup3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelX19
            // 
            this.labelX19.BackColor = System.Drawing.Color.Transparent;
            this.labelX19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX19.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX19, "labelX19");
            this.labelX19.Name = "labelX19";
            // 
            // cbParcels
            // 
            this.cbParcels.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.cbParcels.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbParcels.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.cbParcels, "cbParcels");
            this.cbParcels.Name = "cbParcels";
            this.cbParcels.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // labelX18
            // 
            this.labelX18.BackColor = System.Drawing.Color.Transparent;
            this.labelX18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX18.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX18, "labelX18");
            this.labelX18.Name = "labelX18";
            // 
            // cbMeasureTPS
            // 
            this.cbMeasureTPS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.cbMeasureTPS.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbMeasureTPS.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.cbMeasureTPS, "cbMeasureTPS");
            this.cbMeasureTPS.Name = "cbMeasureTPS";
            this.cbMeasureTPS.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX9, "labelX9");
            this.labelX9.Name = "labelX9";
            // 
            // cbMeasureGPS
            // 
            this.cbMeasureGPS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.cbMeasureGPS.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbMeasureGPS.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.cbMeasureGPS, "cbMeasureGPS");
            this.cbMeasureGPS.Name = "cbMeasureGPS";
            this.cbMeasureGPS.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX8, "labelX8");
            this.labelX8.Name = "labelX8";
            // 
            // cbRefPoints
            // 
            this.cbRefPoints.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.cbRefPoints.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbRefPoints.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.cbRefPoints, "cbRefPoints");
            this.cbRefPoints.Name = "cbRefPoints";
            this.cbRefPoints.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX7, "labelX7");
            this.labelX7.Name = "labelX7";
            // 
            // cbPoints
            // 
            this.cbPoints.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.cbPoints.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbPoints.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.cbPoints, "cbPoints");
            this.cbPoints.Name = "cbPoints";
            this.cbPoints.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX6, "labelX6");
            this.labelX6.Name = "labelX6";
            // 
            // cbSurveyVisible
            // 
            this.cbSurveyVisible.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.cbSurveyVisible.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbSurveyVisible.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.cbSurveyVisible, "cbSurveyVisible");
            this.cbSurveyVisible.Name = "cbSurveyVisible";
            this.cbSurveyVisible.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // tabitemDisplay
            // 
            this.tabitemDisplay.AttachedControl = this.superTabControlPanel3;
            this.tabitemDisplay.GlobalItem = false;
            this.tabitemDisplay.Name = "tabitemDisplay";
            resources.ApplyResources(this.tabitemDisplay, "tabitemDisplay");
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.panelGroup1);
            this.superTabControlPanel1.Controls.Add(this.groupPanel1);
            resources.ApplyResources(this.superTabControlPanel1, "superTabControlPanel1");
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.TabItem = this.tabitemCalcGPS;
            // 
            // panelGroup1
            // 
            this.panelGroup1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.panelGroup1.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.panelGroup1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelGroup1.Controls.Add(this.edtGPSBaseH);
            this.panelGroup1.Controls.Add(this.edtGPSBaseLon);
            this.panelGroup1.Controls.Add(this.edtGPSBaseLat);
            this.panelGroup1.Controls.Add(this.lblGPSBaseH);
            this.panelGroup1.Controls.Add(this.lblGPSBaseLon);
            this.panelGroup1.Controls.Add(this.lblGPSBaseLat);
            this.panelGroup1.Controls.Add(this.lblGPSBase);
            this.panelGroup1.Controls.Add(this.edtGPSBase);
            this.panelGroup1.Controls.Add(this.edtGPSBaseZ);
            this.panelGroup1.Controls.Add(this.edtGPSBaseN);
            this.panelGroup1.Controls.Add(this.edtGPSBaseE);
            this.panelGroup1.Controls.Add(this.lblGPSBaseZ);
            this.panelGroup1.Controls.Add(this.lblGPSBaseN);
            this.panelGroup1.Controls.Add(this.lblGPSBaseE);
            this.panelGroup1.Controls.Add(this.cbGPSLocalSystem);
            this.panelGroup1.Controls.Add(this.labelX3);
            resources.ApplyResources(this.panelGroup1, "panelGroup1");
            this.panelGroup1.Name = "panelGroup1";
            this.panelGroup1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelGroup1.Style.BackColorGradientAngle = 90;
            this.panelGroup1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelGroup1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panelGroup1.Style.BorderBottomWidth = 1;
            this.panelGroup1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelGroup1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panelGroup1.Style.BorderLeftWidth = 1;
            this.panelGroup1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panelGroup1.Style.BorderRightWidth = 1;
            this.panelGroup1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panelGroup1.Style.BorderTopWidth = 1;
            this.panelGroup1.Style.CornerDiameter = 4;
            this.panelGroup1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.panelGroup1.Style.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelGroup1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelGroup1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.panelGroup1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelGroup1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // edtGPSBaseH
            // 
            this.edtGPSBaseH.AcceptBlankField = false;
            this.edtGPSBaseH.BackColor = System.Drawing.Color.White;
            this.edtGPSBaseH.Border.Class = "TextBoxBorder";
            this.edtGPSBaseH.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtGPSBaseH.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtGPSBaseH.ButtonCustom.Image")));
            this.edtGPSBaseH.DecDigits = ((ushort)(3));
            this.edtGPSBaseH.DistanceUnits = LorleTor.TDistanceUnits.Meters;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtGPSBaseH, DevComponents.DotNetBar.eAmbientSettings.None);
            resources.ApplyResources(this.edtGPSBaseH, "edtGPSBaseH");
            this.edtGPSBaseH.ForeColor = System.Drawing.Color.Black;
            this.edtGPSBaseH.LargeFont = false;
            this.edtGPSBaseH.Name = "edtGPSBaseH";
            this.edtGPSBaseH.ReturnGoToNextControl = true;
            this.edtGPSBaseH.Style = MIRITIA.Components.EditInputStyle.Flat;
            this.edtGPSBaseH.ToolTipText = "";
            this.edtGPSBaseH.Value = 0;
            // 
            // edtGPSBaseLon
            // 
            this.edtGPSBaseLon.AngleDirection = LorleTor.TAngleDirection.NE;
            this.edtGPSBaseLon.AngleType = LorleTor.TAngleType.Dms;
            this.edtGPSBaseLon.BackColor = System.Drawing.Color.White;
            this.edtGPSBaseLon.Border.Class = "TextBoxBorder";
            this.edtGPSBaseLon.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtGPSBaseLon.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtGPSBaseLon.ButtonCustom.Image")));
            this.edtGPSBaseLon.DecDigits = ((ushort)(4));
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtGPSBaseLon, ((DevComponents.DotNetBar.eAmbientSettings)((DevComponents.DotNetBar.eAmbientSettings.All | DevComponents.DotNetBar.eAmbientSettings.None))));
            resources.ApplyResources(this.edtGPSBaseLon, "edtGPSBaseLon");
            this.edtGPSBaseLon.ForeColor = System.Drawing.Color.Black;
            this.edtGPSBaseLon.LargeFont = false;
            this.edtGPSBaseLon.LatitudeInput = false;
            this.edtGPSBaseLon.LongitudeInput = true;
            this.edtGPSBaseLon.Name = "edtGPSBaseLon";
            this.edtGPSBaseLon.ReturnGoToNextControl = true;
            this.edtGPSBaseLon.Style = MIRITIA.Components.EditInputStyle.Flat;
            this.edtGPSBaseLon.ToolTipText = "";
            this.edtGPSBaseLon.Value = 0;
            // 
            // edtGPSBaseLat
            // 
            this.edtGPSBaseLat.AngleDirection = LorleTor.TAngleDirection.NE;
            this.edtGPSBaseLat.AngleType = LorleTor.TAngleType.Dms;
            this.edtGPSBaseLat.BackColor = System.Drawing.Color.White;
            this.edtGPSBaseLat.Border.Class = "TextBoxBorder";
            this.edtGPSBaseLat.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtGPSBaseLat.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtGPSBaseLat.ButtonCustom.Image")));
            this.edtGPSBaseLat.DecDigits = ((ushort)(4));
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtGPSBaseLat, ((DevComponents.DotNetBar.eAmbientSettings)((DevComponents.DotNetBar.eAmbientSettings.All | DevComponents.DotNetBar.eAmbientSettings.None))));
            resources.ApplyResources(this.edtGPSBaseLat, "edtGPSBaseLat");
            this.edtGPSBaseLat.ForeColor = System.Drawing.Color.Black;
            this.edtGPSBaseLat.LargeFont = false;
            this.edtGPSBaseLat.LatitudeInput = true;
            this.edtGPSBaseLat.LongitudeInput = false;
            this.edtGPSBaseLat.Name = "edtGPSBaseLat";
            this.edtGPSBaseLat.ReturnGoToNextControl = true;
            this.edtGPSBaseLat.Style = MIRITIA.Components.EditInputStyle.Flat;
            this.edtGPSBaseLat.ToolTipText = "";
            this.edtGPSBaseLat.Value = 0;
            // 
            // lblGPSBaseH
            // 
            this.lblGPSBaseH.BackColor = System.Drawing.Color.Transparent;
            this.lblGPSBaseH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lblGPSBaseH, "lblGPSBaseH");
            this.lblGPSBaseH.ForeColor = System.Drawing.Color.Black;
            this.lblGPSBaseH.Name = "lblGPSBaseH";
            // 
            // lblGPSBaseLon
            // 
            this.lblGPSBaseLon.BackColor = System.Drawing.Color.Transparent;
            this.lblGPSBaseLon.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lblGPSBaseLon, "lblGPSBaseLon");
            this.lblGPSBaseLon.ForeColor = System.Drawing.Color.Black;
            this.lblGPSBaseLon.Name = "lblGPSBaseLon";
            // 
            // lblGPSBaseLat
            // 
            this.lblGPSBaseLat.BackColor = System.Drawing.Color.Transparent;
            this.lblGPSBaseLat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lblGPSBaseLat, "lblGPSBaseLat");
            this.lblGPSBaseLat.ForeColor = System.Drawing.Color.Black;
            this.lblGPSBaseLat.Name = "lblGPSBaseLat";
            // 
            // lblGPSBase
            // 
            this.lblGPSBase.BackColor = System.Drawing.Color.Transparent;
            this.lblGPSBase.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lblGPSBase, "lblGPSBase");
            this.lblGPSBase.ForeColor = System.Drawing.Color.Black;
            this.lblGPSBase.Name = "lblGPSBase";
            // 
            // edtGPSBase
            // 
            this.edtGPSBase.BackColor = System.Drawing.Color.White;
            this.edtGPSBase.Border.Class = "TextBoxBorder";
            this.edtGPSBase.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtGPSBase.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtGPSBase.ButtonCustom.Image")));
            this.edtGPSBase.ButtonCustom.Visible = true;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtGPSBase, DevComponents.DotNetBar.eAmbientSettings.All);
            resources.ApplyResources(this.edtGPSBase, "edtGPSBase");
            this.edtGPSBase.ForeColor = System.Drawing.Color.Black;
            this.edtGPSBase.LargeFont = false;
            this.edtGPSBase.Name = "edtGPSBase";
            this.edtGPSBase.PointSelected = null;
            this.edtGPSBase.PointType = LorleTor.PointType.Topo;
            this.edtGPSBase.ReturnGoToNextControl = false;
            this.edtGPSBase.Style = MIRITIA.Components.EditInputStyle.Flat;
            this.edtGPSBase.ToolTipText = "";
            this.edtGPSBase.OnSelectedPoint += new System.EventHandler(this.edtGPSBase_OnSelectedPoint);
            // 
            // edtGPSBaseZ
            // 
            this.edtGPSBaseZ.AcceptBlankField = true;
            this.edtGPSBaseZ.BackColor = System.Drawing.Color.White;
            this.edtGPSBaseZ.Border.Class = "TextBoxBorder";
            this.edtGPSBaseZ.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtGPSBaseZ.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtGPSBaseZ.ButtonCustom.Image")));
            this.edtGPSBaseZ.DecDigits = ((ushort)(3));
            this.edtGPSBaseZ.DistanceUnits = LorleTor.TDistanceUnits.Meters;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtGPSBaseZ, DevComponents.DotNetBar.eAmbientSettings.All);
            resources.ApplyResources(this.edtGPSBaseZ, "edtGPSBaseZ");
            this.edtGPSBaseZ.ForeColor = System.Drawing.Color.Black;
            this.edtGPSBaseZ.LargeFont = false;
            this.edtGPSBaseZ.Name = "edtGPSBaseZ";
            this.edtGPSBaseZ.ReturnGoToNextControl = true;
            this.edtGPSBaseZ.Style = MIRITIA.Components.EditInputStyle.Flat;
            this.edtGPSBaseZ.ToolTipText = "";
            this.edtGPSBaseZ.Value = 0;
            // 
            // edtGPSBaseN
            // 
            this.edtGPSBaseN.AcceptBlankField = false;
            this.edtGPSBaseN.BackColor = System.Drawing.Color.White;
            this.edtGPSBaseN.Border.Class = "TextBoxBorder";
            this.edtGPSBaseN.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtGPSBaseN.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtGPSBaseN.ButtonCustom.Image")));
            this.edtGPSBaseN.DecDigits = ((ushort)(3));
            this.edtGPSBaseN.DistanceUnits = LorleTor.TDistanceUnits.Meters;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtGPSBaseN, DevComponents.DotNetBar.eAmbientSettings.All);
            resources.ApplyResources(this.edtGPSBaseN, "edtGPSBaseN");
            this.edtGPSBaseN.ForeColor = System.Drawing.Color.Black;
            this.edtGPSBaseN.LargeFont = false;
            this.edtGPSBaseN.Name = "edtGPSBaseN";
            this.edtGPSBaseN.ReturnGoToNextControl = true;
            this.edtGPSBaseN.Style = MIRITIA.Components.EditInputStyle.Flat;
            this.edtGPSBaseN.ToolTipText = "";
            this.edtGPSBaseN.Value = 0;
            // 
            // edtGPSBaseE
            // 
            this.edtGPSBaseE.AcceptBlankField = false;
            this.edtGPSBaseE.BackColor = System.Drawing.Color.White;
            this.edtGPSBaseE.Border.Class = "TextBoxBorder";
            this.edtGPSBaseE.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtGPSBaseE.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtGPSBaseE.ButtonCustom.Image")));
            this.edtGPSBaseE.DecDigits = ((ushort)(3));
            this.edtGPSBaseE.DistanceUnits = LorleTor.TDistanceUnits.Meters;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtGPSBaseE, DevComponents.DotNetBar.eAmbientSettings.All);
            resources.ApplyResources(this.edtGPSBaseE, "edtGPSBaseE");
            this.edtGPSBaseE.ForeColor = System.Drawing.Color.Black;
            this.edtGPSBaseE.LargeFont = false;
            this.edtGPSBaseE.Name = "edtGPSBaseE";
            this.edtGPSBaseE.ReturnGoToNextControl = true;
            this.edtGPSBaseE.Style = MIRITIA.Components.EditInputStyle.Flat;
            this.edtGPSBaseE.ToolTipText = "";
            this.edtGPSBaseE.Value = 0;
            // 
            // lblGPSBaseZ
            // 
            this.lblGPSBaseZ.BackColor = System.Drawing.Color.Transparent;
            this.lblGPSBaseZ.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lblGPSBaseZ, "lblGPSBaseZ");
            this.lblGPSBaseZ.ForeColor = System.Drawing.Color.Black;
            this.lblGPSBaseZ.Name = "lblGPSBaseZ";
            // 
            // lblGPSBaseN
            // 
            this.lblGPSBaseN.BackColor = System.Drawing.Color.Transparent;
            this.lblGPSBaseN.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lblGPSBaseN, "lblGPSBaseN");
            this.lblGPSBaseN.ForeColor = System.Drawing.Color.Black;
            this.lblGPSBaseN.Name = "lblGPSBaseN";
            // 
            // lblGPSBaseE
            // 
            this.lblGPSBaseE.BackColor = System.Drawing.Color.Transparent;
            this.lblGPSBaseE.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lblGPSBaseE, "lblGPSBaseE");
            this.lblGPSBaseE.ForeColor = System.Drawing.Color.Black;
            this.lblGPSBaseE.Name = "lblGPSBaseE";
            // 
            // cbGPSLocalSystem
            // 
            this.cbGPSLocalSystem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.cbGPSLocalSystem.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbGPSLocalSystem.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.cbGPSLocalSystem, "cbGPSLocalSystem");
            this.cbGPSLocalSystem.Name = "cbGPSLocalSystem";
            this.cbGPSLocalSystem.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbGPSLocalSystem.ValueChanged += new System.EventHandler(this.cbGPSLocalSystem_ValueChanged);
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // 
            // groupPanel1
            // 
            this.groupPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.groupPanel1.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.cbCalcGPSOffset);
            this.groupPanel1.Controls.Add(this.cbCalcGPS);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.Controls.Add(this.labelX1);
            resources.ApplyResources(this.groupPanel1, "groupPanel1");
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // cbCalcGPSOffset
            // 
            this.cbCalcGPSOffset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.cbCalcGPSOffset.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbCalcGPSOffset.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.cbCalcGPSOffset, "cbCalcGPSOffset");
            this.cbCalcGPSOffset.Name = "cbCalcGPSOffset";
            this.cbCalcGPSOffset.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // cbCalcGPS
            // 
            this.cbCalcGPS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.cbCalcGPS.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbCalcGPS.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.cbCalcGPS, "cbCalcGPS");
            this.cbCalcGPS.Name = "cbCalcGPS";
            this.cbCalcGPS.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.Name = "labelX4";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // tabitemCalcGPS
            // 
            this.tabitemCalcGPS.AttachedControl = this.superTabControlPanel1;
            this.tabitemCalcGPS.GlobalItem = false;
            this.tabitemCalcGPS.Name = "tabitemCalcGPS";
            resources.ApplyResources(this.tabitemCalcGPS, "tabitemCalcGPS");
            // 
            // tabctrlPoints
            // 
            this.tabctrlPoints.Controls.Add(this.pnlLabel);
            this.tabctrlPoints.Controls.Add(this.pnlSize);
            resources.ApplyResources(this.tabctrlPoints, "tabctrlPoints");
            this.tabctrlPoints.Name = "tabctrlPoints";
            this.tabctrlPoints.TabItem = this.tabitemPoints;
            // 
            // pnlLabel
            // 
            this.pnlLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.pnlLabel.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.pnlLabel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlLabel.Controls.Add(this.lblLabelDesc);
            this.pnlLabel.Controls.Add(this.cbLabelDesc);
            this.pnlLabel.Controls.Add(this.lblLabelCode);
            this.pnlLabel.Controls.Add(this.cbLabelCode);
            this.pnlLabel.Controls.Add(this.lblLabelElev);
            this.pnlLabel.Controls.Add(this.cbLabelElev);
            this.pnlLabel.Controls.Add(this.lblLabelName);
            this.pnlLabel.Controls.Add(this.cbLabelName);
            resources.ApplyResources(this.pnlLabel, "pnlLabel");
            this.pnlLabel.Name = "pnlLabel";
            this.pnlLabel.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlLabel.Style.BackColorGradientAngle = 90;
            this.pnlLabel.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlLabel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlLabel.Style.BorderBottomWidth = 1;
            this.pnlLabel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlLabel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlLabel.Style.BorderLeftWidth = 1;
            this.pnlLabel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlLabel.Style.BorderRightWidth = 1;
            this.pnlLabel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlLabel.Style.BorderTopWidth = 1;
            this.pnlLabel.Style.CornerDiameter = 4;
            this.pnlLabel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pnlLabel.Style.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlLabel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlLabel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.pnlLabel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pnlLabel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // lblLabelDesc
            // 
            this.lblLabelDesc.BackColor = System.Drawing.Color.Transparent;
            this.lblLabelDesc.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLabelDesc.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblLabelDesc, "lblLabelDesc");
            this.lblLabelDesc.Name = "lblLabelDesc";
            // 
            // cbLabelDesc
            // 
            this.cbLabelDesc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.cbLabelDesc.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbLabelDesc.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.cbLabelDesc, "cbLabelDesc");
            this.cbLabelDesc.Name = "cbLabelDesc";
            this.cbLabelDesc.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // lblLabelCode
            // 
            this.lblLabelCode.BackColor = System.Drawing.Color.Transparent;
            this.lblLabelCode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLabelCode.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblLabelCode, "lblLabelCode");
            this.lblLabelCode.Name = "lblLabelCode";
            // 
            // cbLabelCode
            // 
            this.cbLabelCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.cbLabelCode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbLabelCode.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.cbLabelCode, "cbLabelCode");
            this.cbLabelCode.Name = "cbLabelCode";
            this.cbLabelCode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // lblLabelElev
            // 
            this.lblLabelElev.BackColor = System.Drawing.Color.Transparent;
            this.lblLabelElev.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLabelElev.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblLabelElev, "lblLabelElev");
            this.lblLabelElev.Name = "lblLabelElev";
            // 
            // cbLabelElev
            // 
            this.cbLabelElev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.cbLabelElev.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbLabelElev.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.cbLabelElev, "cbLabelElev");
            this.cbLabelElev.Name = "cbLabelElev";
            this.cbLabelElev.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // lblLabelName
            // 
            this.lblLabelName.BackColor = System.Drawing.Color.Transparent;
            this.lblLabelName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLabelName.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblLabelName, "lblLabelName");
            this.lblLabelName.Name = "lblLabelName";
            // 
            // cbLabelName
            // 
            this.cbLabelName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.cbLabelName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbLabelName.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.cbLabelName, "cbLabelName");
            this.cbLabelName.Name = "cbLabelName";
            this.cbLabelName.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // pnlSize
            // 
            this.pnlSize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.pnlSize.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.pnlSize.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlSize.Controls.Add(this.edtLabelSize);
            this.pnlSize.Controls.Add(this.edtSymbolSize);
            this.pnlSize.Controls.Add(this.lblLabelSize);
            this.pnlSize.Controls.Add(this.lblSymbolSize);
            resources.ApplyResources(this.pnlSize, "pnlSize");
            this.pnlSize.Name = "pnlSize";
            this.pnlSize.ShowFocusRectangle = true;
            this.pnlSize.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlSize.Style.BackColorGradientAngle = 90;
            this.pnlSize.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlSize.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlSize.Style.BorderBottomWidth = 1;
            this.pnlSize.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlSize.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlSize.Style.BorderLeftWidth = 1;
            this.pnlSize.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlSize.Style.BorderRightWidth = 1;
            this.pnlSize.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlSize.Style.BorderTopWidth = 1;
            this.pnlSize.Style.CornerDiameter = 4;
            this.pnlSize.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pnlSize.Style.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlSize.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlSize.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.pnlSize.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pnlSize.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // edtLabelSize
            // 
            this.edtLabelSize.AllowEmptyState = false;
            this.edtLabelSize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.edtLabelSize.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.edtLabelSize.BackgroundStyle.Class = "DateTimeInputBackground";
            this.edtLabelSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtLabelSize.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.edtLabelSize.DisplayFormat = "0.00";
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtLabelSize, DevComponents.DotNetBar.eAmbientSettings.None);
            this.edtLabelSize.ForeColor = System.Drawing.Color.Black;
            this.edtLabelSize.Increment = 1;
            resources.ApplyResources(this.edtLabelSize, "edtLabelSize");
            this.edtLabelSize.MaxValue = 100;
            this.edtLabelSize.MinValue = 0;
            this.edtLabelSize.Name = "edtLabelSize";
            this.edtLabelSize.ShowUpDown = true;
            // 
            // edtSymbolSize
            // 
            this.edtSymbolSize.AllowEmptyState = false;
            this.edtSymbolSize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.edtSymbolSize.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.edtSymbolSize.BackgroundStyle.Class = "DateTimeInputBackground";
            this.edtSymbolSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtSymbolSize.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.edtSymbolSize.DisplayFormat = "0.00";
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtSymbolSize, DevComponents.DotNetBar.eAmbientSettings.None);
            this.edtSymbolSize.ForeColor = System.Drawing.Color.Black;
            this.edtSymbolSize.Increment = 1;
            resources.ApplyResources(this.edtSymbolSize, "edtSymbolSize");
            this.edtSymbolSize.MaxValue = 100;
            this.edtSymbolSize.MinValue = 0;
            this.edtSymbolSize.Name = "edtSymbolSize";
            this.edtSymbolSize.ShowUpDown = true;
            // 
            // lblLabelSize
            // 
            this.lblLabelSize.BackColor = System.Drawing.Color.Transparent;
            this.lblLabelSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLabelSize.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblLabelSize, "lblLabelSize");
            this.lblLabelSize.Name = "lblLabelSize";
            // 
            // lblSymbolSize
            // 
            this.lblSymbolSize.BackColor = System.Drawing.Color.Transparent;
            this.lblSymbolSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSymbolSize.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblSymbolSize, "lblSymbolSize");
            this.lblSymbolSize.Name = "lblSymbolSize";
            // 
            // tabitemPoints
            // 
            this.tabitemPoints.AttachedControl = this.tabctrlPoints;
            this.tabitemPoints.GlobalItem = false;
            this.tabitemPoints.Name = "tabitemPoints";
            resources.ApplyResources(this.tabitemPoints, "tabitemPoints");
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.panelGroup2);
            this.superTabControlPanel2.Controls.Add(this.pnlGroupNEZ);
            resources.ApplyResources(this.superTabControlPanel2, "superTabControlPanel2");
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.TabItem = this.tabitemCalcTPS;
            // 
            // panelGroup2
            // 
            this.panelGroup2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.panelGroup2.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.panelGroup2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelGroup2.Controls.Add(this.lblTPSStartStation);
            this.panelGroup2.Controls.Add(this.edtTPSStartStation);
            this.panelGroup2.Controls.Add(this.cbTPSStartStation);
            this.panelGroup2.Controls.Add(this.labelX5);
            this.panelGroup2.Controls.Add(this.edtTPSStationZ);
            this.panelGroup2.Controls.Add(this.edtTPSStationN);
            this.panelGroup2.Controls.Add(this.edtTPSStationE);
            this.panelGroup2.Controls.Add(this.lblTPSStationZ);
            this.panelGroup2.Controls.Add(this.lblTPSStationN);
            this.panelGroup2.Controls.Add(this.lblTPSStationE);
            resources.ApplyResources(this.panelGroup2, "panelGroup2");
            this.panelGroup2.Name = "panelGroup2";
            this.panelGroup2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelGroup2.Style.BackColorGradientAngle = 90;
            this.panelGroup2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelGroup2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panelGroup2.Style.BorderBottomWidth = 1;
            this.panelGroup2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelGroup2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panelGroup2.Style.BorderLeftWidth = 1;
            this.panelGroup2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panelGroup2.Style.BorderRightWidth = 1;
            this.panelGroup2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panelGroup2.Style.BorderTopWidth = 1;
            this.panelGroup2.Style.CornerDiameter = 4;
            this.panelGroup2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.panelGroup2.Style.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelGroup2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelGroup2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.panelGroup2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelGroup2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // lblTPSStartStation
            // 
            this.lblTPSStartStation.BackColor = System.Drawing.Color.Transparent;
            this.lblTPSStartStation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lblTPSStartStation, "lblTPSStartStation");
            this.lblTPSStartStation.ForeColor = System.Drawing.Color.Black;
            this.lblTPSStartStation.Name = "lblTPSStartStation";
            // 
            // edtTPSStartStation
            // 
            this.edtTPSStartStation.BackColor = System.Drawing.Color.White;
            this.edtTPSStartStation.Border.Class = "TextBoxBorder";
            this.edtTPSStartStation.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtTPSStartStation.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtTPSStartStation.ButtonCustom.Image")));
            this.edtTPSStartStation.ButtonCustom.Visible = true;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtTPSStartStation, DevComponents.DotNetBar.eAmbientSettings.All);
            resources.ApplyResources(this.edtTPSStartStation, "edtTPSStartStation");
            this.edtTPSStartStation.ForeColor = System.Drawing.Color.Black;
            this.edtTPSStartStation.LargeFont = false;
            this.edtTPSStartStation.Name = "edtTPSStartStation";
            this.edtTPSStartStation.PointSelected = null;
            this.edtTPSStartStation.PointType = LorleTor.PointType.Topo;
            this.edtTPSStartStation.ReturnGoToNextControl = false;
            this.edtTPSStartStation.Style = MIRITIA.Components.EditInputStyle.Flat;
            this.edtTPSStartStation.ToolTipText = "";
            this.edtTPSStartStation.OnSelectedPoint += new System.EventHandler(this.edtTPSStartStation_OnSelectedPoint);
            // 
            // cbTPSStartStation
            // 
            this.cbTPSStartStation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.cbTPSStartStation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbTPSStartStation.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.cbTPSStartStation, "cbTPSStartStation");
            this.cbTPSStartStation.Name = "cbTPSStartStation";
            this.cbTPSStartStation.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbTPSStartStation.ValueChanged += new System.EventHandler(this.cbTPSStartStation_ValueChanged);
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX5, "labelX5");
            this.labelX5.Name = "labelX5";
            // 
            // edtTPSStationZ
            // 
            this.edtTPSStationZ.AcceptBlankField = true;
            this.edtTPSStationZ.BackColor = System.Drawing.Color.White;
            this.edtTPSStationZ.Border.Class = "TextBoxBorder";
            this.edtTPSStationZ.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtTPSStationZ.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtTPSStationZ.ButtonCustom.Image")));
            this.edtTPSStationZ.DecDigits = ((ushort)(3));
            this.edtTPSStationZ.DistanceUnits = LorleTor.TDistanceUnits.Meters;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtTPSStationZ, DevComponents.DotNetBar.eAmbientSettings.All);
            resources.ApplyResources(this.edtTPSStationZ, "edtTPSStationZ");
            this.edtTPSStationZ.ForeColor = System.Drawing.Color.Black;
            this.edtTPSStationZ.LargeFont = false;
            this.edtTPSStationZ.Name = "edtTPSStationZ";
            this.edtTPSStationZ.ReturnGoToNextControl = true;
            this.edtTPSStationZ.Style = MIRITIA.Components.EditInputStyle.Flat;
            this.edtTPSStationZ.ToolTipText = "";
            this.edtTPSStationZ.Value = 0;
            // 
            // edtTPSStationN
            // 
            this.edtTPSStationN.AcceptBlankField = false;
            this.edtTPSStationN.BackColor = System.Drawing.Color.White;
            this.edtTPSStationN.Border.Class = "TextBoxBorder";
            this.edtTPSStationN.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtTPSStationN.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtTPSStationN.ButtonCustom.Image")));
            this.edtTPSStationN.DecDigits = ((ushort)(3));
            this.edtTPSStationN.DistanceUnits = LorleTor.TDistanceUnits.Meters;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtTPSStationN, DevComponents.DotNetBar.eAmbientSettings.All);
            resources.ApplyResources(this.edtTPSStationN, "edtTPSStationN");
            this.edtTPSStationN.ForeColor = System.Drawing.Color.Black;
            this.edtTPSStationN.LargeFont = false;
            this.edtTPSStationN.Name = "edtTPSStationN";
            this.edtTPSStationN.ReturnGoToNextControl = true;
            this.edtTPSStationN.Style = MIRITIA.Components.EditInputStyle.Flat;
            this.edtTPSStationN.ToolTipText = "";
            this.edtTPSStationN.Value = 0;
            // 
            // edtTPSStationE
            // 
            this.edtTPSStationE.AcceptBlankField = false;
            this.edtTPSStationE.BackColor = System.Drawing.Color.White;
            this.edtTPSStationE.Border.Class = "TextBoxBorder";
            this.edtTPSStationE.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtTPSStationE.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtTPSStationE.ButtonCustom.Image")));
            this.edtTPSStationE.DecDigits = ((ushort)(3));
            this.edtTPSStationE.DistanceUnits = LorleTor.TDistanceUnits.Meters;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtTPSStationE, DevComponents.DotNetBar.eAmbientSettings.All);
            resources.ApplyResources(this.edtTPSStationE, "edtTPSStationE");
            this.edtTPSStationE.ForeColor = System.Drawing.Color.Black;
            this.edtTPSStationE.LargeFont = false;
            this.edtTPSStationE.Name = "edtTPSStationE";
            this.edtTPSStationE.ReturnGoToNextControl = true;
            this.edtTPSStationE.Style = MIRITIA.Components.EditInputStyle.Flat;
            this.edtTPSStationE.ToolTipText = "";
            this.edtTPSStationE.Value = 0;
            // 
            // lblTPSStationZ
            // 
            this.lblTPSStationZ.BackColor = System.Drawing.Color.Transparent;
            this.lblTPSStationZ.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lblTPSStationZ, "lblTPSStationZ");
            this.lblTPSStationZ.ForeColor = System.Drawing.Color.Black;
            this.lblTPSStationZ.Name = "lblTPSStationZ";
            // 
            // lblTPSStationN
            // 
            this.lblTPSStationN.BackColor = System.Drawing.Color.Transparent;
            this.lblTPSStationN.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lblTPSStationN, "lblTPSStationN");
            this.lblTPSStationN.ForeColor = System.Drawing.Color.Black;
            this.lblTPSStationN.Name = "lblTPSStationN";
            // 
            // lblTPSStationE
            // 
            this.lblTPSStationE.BackColor = System.Drawing.Color.Transparent;
            this.lblTPSStationE.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lblTPSStationE, "lblTPSStationE");
            this.lblTPSStationE.ForeColor = System.Drawing.Color.Black;
            this.lblTPSStationE.Name = "lblTPSStationE";
            // 
            // pnlGroupNEZ
            // 
            this.pnlGroupNEZ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.pnlGroupNEZ.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.pnlGroupNEZ.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlGroupNEZ.Controls.Add(this.cbCalcTPS);
            this.pnlGroupNEZ.Controls.Add(this.labelX2);
            resources.ApplyResources(this.pnlGroupNEZ, "pnlGroupNEZ");
            this.pnlGroupNEZ.Name = "pnlGroupNEZ";
            this.pnlGroupNEZ.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlGroupNEZ.Style.BackColorGradientAngle = 90;
            this.pnlGroupNEZ.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlGroupNEZ.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlGroupNEZ.Style.BorderBottomWidth = 1;
            this.pnlGroupNEZ.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlGroupNEZ.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlGroupNEZ.Style.BorderLeftWidth = 1;
            this.pnlGroupNEZ.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlGroupNEZ.Style.BorderRightWidth = 1;
            this.pnlGroupNEZ.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlGroupNEZ.Style.BorderTopWidth = 1;
            this.pnlGroupNEZ.Style.CornerDiameter = 4;
            this.pnlGroupNEZ.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pnlGroupNEZ.Style.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlGroupNEZ.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlGroupNEZ.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.pnlGroupNEZ.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pnlGroupNEZ.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // cbCalcTPS
            // 
            this.cbCalcTPS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.cbCalcTPS.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbCalcTPS.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.cbCalcTPS, "cbCalcTPS");
            this.cbCalcTPS.Name = "cbCalcTPS";
            this.cbCalcTPS.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // tabitemCalcTPS
            // 
            this.tabitemCalcTPS.AttachedControl = this.superTabControlPanel2;
            this.tabitemCalcTPS.GlobalItem = false;
            this.tabitemCalcTPS.Name = "tabitemCalcTPS";
            resources.ApplyResources(this.tabitemCalcTPS, "tabitemCalcTPS");
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // DialogSurveySettings
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.CaptionFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.btnCancel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogSurveySettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.TfrmDocumentSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.superTabControlPanel3.ResumeLayout(false);
            this.panelGroup3.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.panelGroup1.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.tabctrlPoints.ResumeLayout(false);
            this.pnlLabel.ResumeLayout(false);
            this.pnlSize.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtLabelSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSymbolSize)).EndInit();
            this.superTabControlPanel2.ResumeLayout(false);
            this.panelGroup2.ResumeLayout(false);
            this.pnlGroupNEZ.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private DevComponents.DotNetBar.SuperTabControl tabMain;
        private DevComponents.DotNetBar.SuperTabControlPanel tabctrlPoints;
        private DevComponents.DotNetBar.Controls.GroupPanel pnlSize;
        private DevComponents.DotNetBar.LabelX lblLabelSize;
        private DevComponents.DotNetBar.LabelX lblSymbolSize;
        private DevComponents.DotNetBar.SuperTabItem tabitemPoints;
        private DevComponents.DotNetBar.Controls.GroupPanel pnlLabel;
        private DevComponents.DotNetBar.LabelX lblLabelElev;
        private MIRITIA.Components.OnOffButton cbLabelElev;
        private DevComponents.DotNetBar.LabelX lblLabelName;
        private MIRITIA.Components.OnOffButton cbLabelName;
        private DevComponents.DotNetBar.LabelX lblLabelDesc;
        private MIRITIA.Components.OnOffButton cbLabelDesc;
        private DevComponents.DotNetBar.LabelX lblLabelCode;
        private MIRITIA.Components.OnOffButton cbLabelCode;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.Editors.DoubleInput edtLabelSize;
        private DevComponents.Editors.DoubleInput edtSymbolSize;
        private DevComponents.DotNetBar.StyleManagerAmbient styleManagerAmbient1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabItem tabitemCalcGPS;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private MIRITIA.Components.PanelGroup pnlGroupNEZ;
        private DevComponents.DotNetBar.SuperTabItem tabitemCalcTPS;
        private MIRITIA.Components.OnOffButton cbCalcTPS;
        private DevComponents.DotNetBar.LabelX labelX2;
        private MIRITIA.Components.OnOffButton cbCalcGPSOffset;
        private MIRITIA.Components.OnOffButton cbCalcGPS;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel3;
        private DevComponents.DotNetBar.SuperTabItem tabitemDisplay;
        private MIRITIA.Components.PanelGroup panelGroup2;
        private MIRITIA.Components.OnOffButton cbTPSStartStation;
        private DevComponents.DotNetBar.LabelX labelX5;
        private MIRITIA.Components.DistanceEditInput edtTPSStationZ;
        private MIRITIA.Components.DistanceEditInput edtTPSStationN;
        private MIRITIA.Components.DistanceEditInput edtTPSStationE;
        private DevComponents.DotNetBar.LabelX lblTPSStationZ;
        private DevComponents.DotNetBar.LabelX lblTPSStationN;
        private DevComponents.DotNetBar.LabelX lblTPSStationE;
        private MIRITIA.Components.PanelGroup panelGroup1;
        private MIRITIA.Components.OnOffButton cbGPSLocalSystem;
        private DevComponents.DotNetBar.LabelX labelX3;
        private MIRITIA.Components.PanelGroup panelGroup3;
        private DevComponents.DotNetBar.LabelX labelX9;
        private MIRITIA.Components.OnOffButton cbMeasureGPS;
        private DevComponents.DotNetBar.LabelX labelX8;
        private MIRITIA.Components.OnOffButton cbRefPoints;
        private DevComponents.DotNetBar.LabelX labelX7;
        private MIRITIA.Components.OnOffButton cbPoints;
        private DevComponents.DotNetBar.LabelX labelX6;
        private MIRITIA.Components.OnOffButton cbSurveyVisible;
        private Survey.TopoPointEditInput edtTPSStartStation;
        private MIRITIA.Components.DistanceEditInput edtGPSBaseZ;
        private MIRITIA.Components.DistanceEditInput edtGPSBaseN;
        private MIRITIA.Components.DistanceEditInput edtGPSBaseE;
        private DevComponents.DotNetBar.LabelX lblGPSBaseZ;
        private DevComponents.DotNetBar.LabelX lblGPSBaseN;
        private DevComponents.DotNetBar.LabelX lblGPSBaseE;
        private DevComponents.DotNetBar.LabelX lblGPSBase;
        private Survey.TopoPointEditInput edtGPSBase;
        private DevComponents.DotNetBar.LabelX lblTPSStartStation;
        private MIRITIA.Components.DistanceEditInput edtGPSBaseH;
        private MIRITIA.Components.LatLongEditField edtGPSBaseLon;
        private MIRITIA.Components.LatLongEditField edtGPSBaseLat;
        private DevComponents.DotNetBar.LabelX lblGPSBaseH;
        private DevComponents.DotNetBar.LabelX lblGPSBaseLon;
        private DevComponents.DotNetBar.LabelX lblGPSBaseLat;
        private DevComponents.DotNetBar.LabelX labelX19;
        private MIRITIA.Components.OnOffButton cbParcels;
        private DevComponents.DotNetBar.LabelX labelX18;
        private MIRITIA.Components.OnOffButton cbMeasureTPS;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel4;
    }
}
