namespace ValbeRel.Document.Survey
{
    partial class FormEditTopoPoint
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditTopoPoint));
            this.pnlButton = new DevComponents.DotNetBar.PanelEx();
            this.lblContinue = new DevComponents.DotNetBar.LabelX();
            this.onoffContinue = new MIRITIA.Components.OnOffButton();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.tabMain = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.pnlDati = new MIRITIA.Components.PanelGroup();
            this.cbCodice = new MIRITIA.Components.AdvanceComboBoxDialog();
            this.lbCodice = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.pnlGroupGPS = new MIRITIA.Components.PanelGroup();
            this.edtH = new MIRITIA.Components.DistanceEditInput();
            this.edtLon = new MIRITIA.Components.LatLongEditField();
            this.edtLat = new MIRITIA.Components.LatLongEditField();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.pnlGroupNEZ = new MIRITIA.Components.PanelGroup();
            this.edtZ = new MIRITIA.Components.DistanceEditInput();
            this.edtN = new MIRITIA.Components.DistanceEditInput();
            this.edtE = new MIRITIA.Components.DistanceEditInput();
            this.lbZ = new DevComponents.DotNetBar.LabelX();
            this.lbN = new DevComponents.DotNetBar.LabelX();
            this.lbE = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.edtDescr = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tabDati = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelGroup3 = new MIRITIA.Components.PanelGroup();
            this.btnDelMessage = new DevComponents.DotNetBar.ButtonX();
            this.btnPlayMessage = new DevComponents.DotNetBar.ButtonX();
            this.lblMessage = new DevComponents.DotNetBar.LabelX();
            this.pnlPhoto = new MIRITIA.Components.PanelGroup();
            this.pageGallery = new DevComponents.DotNetBar.Controls.PageSlider();
            this.tabAltro = new DevComponents.DotNetBar.SuperTabItem();
            this.styleManagerAmbient1 = new DevComponents.DotNetBar.StyleManagerAmbient(this.components);
            this.edtNome = new ValbeRel.Document.Survey.TopoPointEditInput();
            this.pnlButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
            this.tabMain.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.pnlDati.SuspendLayout();
            this.pnlGroupGPS.SuspendLayout();
            this.pnlGroupNEZ.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            this.panelGroup3.SuspendLayout();
            this.pnlPhoto.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButton
            // 
            this.pnlButton.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlButton.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlButton.Controls.Add(this.lblContinue);
            this.pnlButton.Controls.Add(this.onoffContinue);
            this.pnlButton.Controls.Add(this.btnClose);
            this.pnlButton.Controls.Add(this.btnOK);
            resources.ApplyResources(this.pnlButton, "pnlButton");
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlButton.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.pnlButton.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.pnlButton.Style.GradientAngle = 90;
            // 
            // lblContinue
            // 
            this.lblContinue.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblContinue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblContinue.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblContinue, "lblContinue");
            this.lblContinue.Name = "lblContinue";
            // 
            // onoffContinue
            // 
            // 
            // 
            // 
            this.onoffContinue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.onoffContinue.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.onoffContinue, "onoffContinue");
            this.onoffContinue.Name = "onoffContinue";
            this.onoffContinue.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.onoffContinue.Value = true;
            this.onoffContinue.ValueObject = "Y";
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tabMain
            // 
            this.tabMain.BackColor = System.Drawing.Color.White;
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
            this.tabMain.Controls.Add(this.superTabControlPanel1);
            this.tabMain.Controls.Add(this.superTabControlPanel2);
            resources.ApplyResources(this.tabMain, "tabMain");
            this.tabMain.FixedTabSize = new System.Drawing.Size(140, 36);
            this.tabMain.ForeColor = System.Drawing.Color.Black;
            this.tabMain.Name = "tabMain";
            this.tabMain.ReorderTabsEnabled = true;
            this.tabMain.SelectedTabIndex = 0;
            this.tabMain.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Top;
            this.tabMain.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabDati,
            this.tabAltro});
            this.tabMain.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Office2010BackstageBlue;
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.pnlDati);
            resources.ApplyResources(this.superTabControlPanel1, "superTabControlPanel1");
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.TabItem = this.tabDati;
            // 
            // pnlDati
            // 
            this.pnlDati.BackColor = System.Drawing.Color.White;
            this.pnlDati.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlDati.Controls.Add(this.cbCodice);
            this.pnlDati.Controls.Add(this.labelX1);
            this.pnlDati.Controls.Add(this.edtNome);
            this.pnlDati.Controls.Add(this.pnlGroupGPS);
            this.pnlDati.Controls.Add(this.pnlGroupNEZ);
            this.pnlDati.Controls.Add(this.lbCodice);
            this.pnlDati.Controls.Add(this.labelX3);
            this.pnlDati.Controls.Add(this.edtDescr);
            resources.ApplyResources(this.pnlDati, "pnlDati");
            this.pnlDati.Name = "pnlDati";
            // 
            // 
            // 
            this.pnlDati.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlDati.Style.BackColorGradientAngle = 90;
            this.pnlDati.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlDati.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlDati.Style.BorderBottomWidth = 1;
            this.pnlDati.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlDati.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlDati.Style.BorderLeftWidth = 1;
            this.pnlDati.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlDati.Style.BorderRightWidth = 1;
            this.pnlDati.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlDati.Style.BorderTopWidth = 1;
            this.pnlDati.Style.CornerDiameter = 4;
            this.pnlDati.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pnlDati.Style.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlDati.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlDati.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.pnlDati.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.pnlDati.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // cbCodice
            // 
            this.cbCodice.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.cbCodice.Border.Class = "TextBoxBorder";
            this.cbCodice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.cbCodice.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("cbCodice.ButtonCustom.Image")));
            this.cbCodice.ButtonCustom.Visible = true;
            this.cbCodice.DialogTitle = this.lbCodice;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.cbCodice, DevComponents.DotNetBar.eAmbientSettings.Enable);
            this.cbCodice.ForeColor = System.Drawing.Color.Black;
            this.cbCodice.ItemIndex = -1;
            this.cbCodice.LargeFont = false;
            resources.ApplyResources(this.cbCodice, "cbCodice");
            this.cbCodice.Name = "cbCodice";
            this.cbCodice.ReturnGoToNextControl = true;
            this.cbCodice.Style = MIRITIA.Components.EditInputStyle.Mini;
            this.cbCodice.ToolTipText = "";
            this.cbCodice.SelectedIndexChanged += new MIRITIA.Components.EventHandler_OnSelectedIndexChanged(this.cbCodice_SelectedIndexChanged);
            // 
            // lbCodice
            // 
            this.lbCodice.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbCodice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbCodice.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lbCodice, "lbCodice");
            this.lbCodice.Name = "lbCodice";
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
            // pnlGroupGPS
            // 
            this.pnlGroupGPS.BackColor = System.Drawing.Color.Transparent;
            this.pnlGroupGPS.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.pnlGroupGPS.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlGroupGPS.Controls.Add(this.edtH);
            this.pnlGroupGPS.Controls.Add(this.edtLon);
            this.pnlGroupGPS.Controls.Add(this.edtLat);
            this.pnlGroupGPS.Controls.Add(this.labelX5);
            this.pnlGroupGPS.Controls.Add(this.labelX6);
            this.pnlGroupGPS.Controls.Add(this.labelX7);
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.pnlGroupGPS, DevComponents.DotNetBar.eAmbientSettings.Enable);
            resources.ApplyResources(this.pnlGroupGPS, "pnlGroupGPS");
            this.pnlGroupGPS.Name = "pnlGroupGPS";
            // 
            // 
            // 
            this.pnlGroupGPS.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlGroupGPS.Style.BackColorGradientAngle = 90;
            this.pnlGroupGPS.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
            this.pnlGroupGPS.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlGroupGPS.Style.BorderBottomWidth = 1;
            this.pnlGroupGPS.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlGroupGPS.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlGroupGPS.Style.BorderLeftWidth = 1;
            this.pnlGroupGPS.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlGroupGPS.Style.BorderRightWidth = 1;
            this.pnlGroupGPS.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlGroupGPS.Style.BorderTopWidth = 1;
            this.pnlGroupGPS.Style.CornerDiameter = 4;
            this.pnlGroupGPS.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pnlGroupGPS.Style.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlGroupGPS.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlGroupGPS.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.pnlGroupGPS.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.pnlGroupGPS.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pnlGroupGPS.TitleImage = ((System.Drawing.Image)(resources.GetObject("pnlGroupGPS.TitleImage")));
            // 
            // edtH
            // 
            this.edtH.AcceptBlankField = false;
            this.edtH.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.edtH.Border.Class = "TextBoxBorder";
            this.edtH.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.edtH.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtH.ButtonCustom.Image")));
            this.edtH.DecDigits = 3;
            this.edtH.DistanceUnits = LorleTor.TDistanceUnits.distMt;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtH, DevComponents.DotNetBar.eAmbientSettings.Enable);
            this.edtH.ForeColor = System.Drawing.Color.Black;
            this.edtH.LargeFont = false;
            resources.ApplyResources(this.edtH, "edtH");
            this.edtH.Name = "edtH";
            this.edtH.ReturnGoToNextControl = true;
            this.edtH.Style = MIRITIA.Components.EditInputStyle.Mini;
            this.edtH.ToolTipText = "";
            this.edtH.Value = 0D;
            this.edtH.Leave += new System.EventHandler(this.edtLat_Leave);
            // 
            // edtLon
            // 
            this.edtLon.AngleDirection = LorleTor.TAngleDirection.angDirNorth;
            this.edtLon.AngleType = LorleTor.TAngleType.angGeoSys;
            this.edtLon.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.edtLon.Border.Class = "TextBoxBorder";
            this.edtLon.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.edtLon.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtLon.ButtonCustom.Image")));
            this.edtLon.DecDigits = 4;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtLon, DevComponents.DotNetBar.eAmbientSettings.Disable);
            this.edtLon.ForeColor = System.Drawing.Color.Black;
            this.edtLon.LargeFont = false;
            this.edtLon.LatitudeInput = false;
            resources.ApplyResources(this.edtLon, "edtLon");
            this.edtLon.LongitudeInput = true;
            this.edtLon.Name = "edtLon";
            this.edtLon.ReturnGoToNextControl = true;
            this.edtLon.Style = MIRITIA.Components.EditInputStyle.Mini;
            this.edtLon.ToolTipText = "";
            this.edtLon.Value = 0D;
            this.edtLon.Leave += new System.EventHandler(this.edtLat_Leave);
            // 
            // edtLat
            // 
            this.edtLat.AngleDirection = LorleTor.TAngleDirection.angDirNorth;
            this.edtLat.AngleType = LorleTor.TAngleType.angGeoSys;
            this.edtLat.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.edtLat.Border.Class = "TextBoxBorder";
            this.edtLat.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.edtLat.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtLat.ButtonCustom.Image")));
            this.edtLat.DecDigits = 4;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtLat, DevComponents.DotNetBar.eAmbientSettings.Disable);
            this.edtLat.ForeColor = System.Drawing.Color.Black;
            this.edtLat.LargeFont = false;
            this.edtLat.LatitudeInput = true;
            resources.ApplyResources(this.edtLat, "edtLat");
            this.edtLat.LongitudeInput = false;
            this.edtLat.Name = "edtLat";
            this.edtLat.ReturnGoToNextControl = true;
            this.edtLat.Style = MIRITIA.Components.EditInputStyle.Mini;
            this.edtLat.ToolTipText = "";
            this.edtLat.Value = 0D;
            this.edtLat.Leave += new System.EventHandler(this.edtLat_Leave);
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
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX6, "labelX6");
            this.labelX6.Name = "labelX6";
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX7, "labelX7");
            this.labelX7.Name = "labelX7";
            // 
            // pnlGroupNEZ
            // 
            this.pnlGroupNEZ.BackColor = System.Drawing.Color.Transparent;
            this.pnlGroupNEZ.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.pnlGroupNEZ.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlGroupNEZ.Controls.Add(this.edtZ);
            this.pnlGroupNEZ.Controls.Add(this.edtN);
            this.pnlGroupNEZ.Controls.Add(this.edtE);
            this.pnlGroupNEZ.Controls.Add(this.lbZ);
            this.pnlGroupNEZ.Controls.Add(this.lbN);
            this.pnlGroupNEZ.Controls.Add(this.lbE);
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.pnlGroupNEZ, DevComponents.DotNetBar.eAmbientSettings.Enable);
            resources.ApplyResources(this.pnlGroupNEZ, "pnlGroupNEZ");
            this.pnlGroupNEZ.Name = "pnlGroupNEZ";
            // 
            // 
            // 
            this.pnlGroupNEZ.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlGroupNEZ.Style.BackColorGradientAngle = 90;
            this.pnlGroupNEZ.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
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
            this.pnlGroupNEZ.Style.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlGroupNEZ.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlGroupNEZ.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.pnlGroupNEZ.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.pnlGroupNEZ.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pnlGroupNEZ.TitleImage = ((System.Drawing.Image)(resources.GetObject("pnlGroupNEZ.TitleImage")));
            // 
            // edtZ
            // 
            this.edtZ.AcceptBlankField = true;
            this.edtZ.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.edtZ.Border.Class = "TextBoxBorder";
            this.edtZ.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.edtZ.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtZ.ButtonCustom.Image")));
            this.edtZ.DecDigits = 3;
            this.edtZ.DistanceUnits = LorleTor.TDistanceUnits.distMt;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtZ, DevComponents.DotNetBar.eAmbientSettings.Enable);
            this.edtZ.ForeColor = System.Drawing.Color.Black;
            this.edtZ.LargeFont = false;
            resources.ApplyResources(this.edtZ, "edtZ");
            this.edtZ.Name = "edtZ";
            this.edtZ.ReturnGoToNextControl = true;
            this.edtZ.Style = MIRITIA.Components.EditInputStyle.Mini;
            this.edtZ.ToolTipText = "";
            this.edtZ.Value = 0D;
            this.edtZ.Leave += new System.EventHandler(this.edtE_Leave);
            // 
            // edtN
            // 
            this.edtN.AcceptBlankField = false;
            this.edtN.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.edtN.Border.Class = "TextBoxBorder";
            this.edtN.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.edtN.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtN.ButtonCustom.Image")));
            this.edtN.DecDigits = 3;
            this.edtN.DistanceUnits = LorleTor.TDistanceUnits.distMt;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtN, DevComponents.DotNetBar.eAmbientSettings.Enable);
            this.edtN.ForeColor = System.Drawing.Color.Black;
            this.edtN.LargeFont = false;
            resources.ApplyResources(this.edtN, "edtN");
            this.edtN.Name = "edtN";
            this.edtN.ReturnGoToNextControl = true;
            this.edtN.Style = MIRITIA.Components.EditInputStyle.Mini;
            this.edtN.ToolTipText = "";
            this.edtN.Value = 0D;
            this.edtN.Leave += new System.EventHandler(this.edtE_Leave);
            // 
            // edtE
            // 
            this.edtE.AcceptBlankField = false;
            this.edtE.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.edtE.Border.Class = "TextBoxBorder";
            this.edtE.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.edtE.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtE.ButtonCustom.Image")));
            this.edtE.DecDigits = 3;
            this.edtE.DistanceUnits = LorleTor.TDistanceUnits.distMt;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtE, DevComponents.DotNetBar.eAmbientSettings.Enable);
            this.edtE.ForeColor = System.Drawing.Color.Black;
            this.edtE.LargeFont = false;
            resources.ApplyResources(this.edtE, "edtE");
            this.edtE.Name = "edtE";
            this.edtE.ReturnGoToNextControl = true;
            this.edtE.Style = MIRITIA.Components.EditInputStyle.Mini;
            this.edtE.ToolTipText = "";
            this.edtE.Value = 0D;
            this.edtE.Leave += new System.EventHandler(this.edtE_Leave);
            // 
            // lbZ
            // 
            this.lbZ.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbZ.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbZ.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lbZ, "lbZ");
            this.lbZ.Name = "lbZ";
            // 
            // lbN
            // 
            this.lbN.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbN.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbN.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lbN, "lbN");
            this.lbN.Name = "lbN";
            // 
            // lbE
            // 
            this.lbE.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbE.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbE.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lbE, "lbE");
            this.lbE.Name = "lbE";
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // 
            // edtDescr
            // 
            this.edtDescr.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.edtDescr.Border.Class = "TextBoxBorder";
            this.edtDescr.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtDescr, DevComponents.DotNetBar.eAmbientSettings.Disable);
            this.edtDescr.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.edtDescr, "edtDescr");
            this.edtDescr.Name = "edtDescr";
            // 
            // tabDati
            // 
            this.tabDati.AttachedControl = this.superTabControlPanel1;
            this.tabDati.GlobalItem = false;
            this.tabDati.Name = "tabDati";
            resources.ApplyResources(this.tabDati, "tabDati");
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.panelGroup3);
            this.superTabControlPanel2.Controls.Add(this.pnlPhoto);
            resources.ApplyResources(this.superTabControlPanel2, "superTabControlPanel2");
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.TabItem = this.tabAltro;
            // 
            // panelGroup3
            // 
            this.panelGroup3.BackColor = System.Drawing.Color.White;
            this.panelGroup3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelGroup3.Controls.Add(this.btnDelMessage);
            this.panelGroup3.Controls.Add(this.btnPlayMessage);
            this.panelGroup3.Controls.Add(this.lblMessage);
            resources.ApplyResources(this.panelGroup3, "panelGroup3");
            this.panelGroup3.Name = "panelGroup3";
            // 
            // 
            // 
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
            this.panelGroup3.Style.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelGroup3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelGroup3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.panelGroup3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.panelGroup3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnDelMessage
            // 
            this.btnDelMessage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelMessage.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelMessage.Image = global::ValbeRel.Properties.Resources.Delete18;
            resources.ApplyResources(this.btnDelMessage, "btnDelMessage");
            this.btnDelMessage.Name = "btnDelMessage";
            this.btnDelMessage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDelMessage.Click += new System.EventHandler(this.btnDelMessage_Click);
            // 
            // btnPlayMessage
            // 
            this.btnPlayMessage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPlayMessage.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPlayMessage.Image = global::ValbeRel.Properties.Resources.Play18;
            resources.ApplyResources(this.btnPlayMessage, "btnPlayMessage");
            this.btnPlayMessage.Name = "btnPlayMessage";
            this.btnPlayMessage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnPlayMessage.Click += new System.EventHandler(this.btnPlayMessage_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblMessage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.lblMessage.ForeColor = System.Drawing.Color.Black;
            this.lblMessage.Name = "lblMessage";
            // 
            // pnlPhoto
            // 
            this.pnlPhoto.BackColor = System.Drawing.Color.White;
            this.pnlPhoto.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlPhoto.Controls.Add(this.pageGallery);
            resources.ApplyResources(this.pnlPhoto, "pnlPhoto");
            this.pnlPhoto.Name = "pnlPhoto";
            // 
            // 
            // 
            this.pnlPhoto.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlPhoto.Style.BackColorGradientAngle = 90;
            this.pnlPhoto.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlPhoto.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlPhoto.Style.BorderBottomWidth = 1;
            this.pnlPhoto.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlPhoto.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlPhoto.Style.BorderLeftWidth = 1;
            this.pnlPhoto.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlPhoto.Style.BorderRightWidth = 1;
            this.pnlPhoto.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlPhoto.Style.BorderTopWidth = 1;
            this.pnlPhoto.Style.CornerDiameter = 4;
            this.pnlPhoto.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pnlPhoto.Style.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPhoto.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlPhoto.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.pnlPhoto.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.pnlPhoto.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // pageGallery
            // 
            this.pageGallery.AnimationTime = 250;
            this.pageGallery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            resources.ApplyResources(this.pageGallery, "pageGallery");
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.pageGallery, DevComponents.DotNetBar.eAmbientSettings.Enable);
            this.pageGallery.ForeColor = System.Drawing.Color.Black;
            this.pageGallery.IndicatorVisible = false;
            this.pageGallery.Name = "pageGallery";
            this.pageGallery.ScrollBarVisibility = DevComponents.DotNetBar.Controls.eScrollBarVisibility.Hidden;
            // 
            // tabAltro
            // 
            this.tabAltro.AttachedControl = this.superTabControlPanel2;
            this.tabAltro.GlobalItem = false;
            this.tabAltro.Name = "tabAltro";
            resources.ApplyResources(this.tabAltro, "tabAltro");
            // 
            // edtNome
            // 
            this.edtNome.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.edtNome.Border.Class = "TextBoxBorder";
            this.edtNome.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.edtNome.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtNome.ButtonCustom.Image")));
            this.edtNome.ButtonCustom.Visible = true;
            this.edtNome.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtNome, DevComponents.DotNetBar.eAmbientSettings.Disable);
            this.edtNome.ForeColor = System.Drawing.Color.Black;
            this.edtNome.LargeFont = false;
            resources.ApplyResources(this.edtNome, "edtNome");
            this.edtNome.Name = "edtNome";
            this.edtNome.PointSelected = null;
            this.edtNome.ReturnGoToNextControl = false;
            this.edtNome.Style = MIRITIA.Components.EditInputStyle.Mini;
            this.edtNome.ToolTipText = "";
            // 
            // FormEditTopoPoint
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.pnlButton);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEditTopoPoint";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TitleText = "Nuovo vertice";
            this.Shown += new System.EventHandler(this.FormEditTopoPoint_Shown);
            this.pnlButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.pnlDati.ResumeLayout(false);
            this.pnlGroupGPS.ResumeLayout(false);
            this.pnlGroupNEZ.ResumeLayout(false);
            this.superTabControlPanel2.ResumeLayout(false);
            this.panelGroup3.ResumeLayout(false);
            this.pnlPhoto.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx pnlButton;
        private DevComponents.DotNetBar.ButtonX btnClose;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.SuperTabControl tabMain;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabItem tabDati;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.SuperTabItem tabAltro;
        private DevComponents.DotNetBar.StyleManagerAmbient styleManagerAmbient1;
        private MIRITIA.Components.PanelGroup pnlPhoto;
        private MIRITIA.Components.PanelGroup panelGroup3;
        private MIRITIA.Components.PanelGroup pnlDati;
        private MIRITIA.Components.AdvanceComboBoxDialog cbCodice;
        private DevComponents.DotNetBar.LabelX labelX1;
        private TopoPointEditInput edtNome;
        private MIRITIA.Components.PanelGroup pnlGroupGPS;
        private MIRITIA.Components.LatLongEditField edtLon;
        private MIRITIA.Components.LatLongEditField edtLat;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX7;
        private MIRITIA.Components.PanelGroup pnlGroupNEZ;
        private DevComponents.DotNetBar.LabelX lbZ;
        private DevComponents.DotNetBar.LabelX lbN;
        private DevComponents.DotNetBar.LabelX lbE;
        private DevComponents.DotNetBar.LabelX lbCodice;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.TextBoxX edtDescr;
        private MIRITIA.Components.DistanceEditInput edtH;
        private MIRITIA.Components.DistanceEditInput edtZ;
        private MIRITIA.Components.DistanceEditInput edtN;
        private MIRITIA.Components.DistanceEditInput edtE;
        private DevComponents.DotNetBar.ButtonX btnDelMessage;
        private DevComponents.DotNetBar.ButtonX btnPlayMessage;
        private DevComponents.DotNetBar.LabelX lblMessage;
        private DevComponents.DotNetBar.LabelX lblContinue;
        private MIRITIA.Components.OnOffButton onoffContinue;
        private DevComponents.DotNetBar.Controls.PageSlider pageGallery;
    }
}
