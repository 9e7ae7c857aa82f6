namespace ValbeRel.Document.ImportExport
{
    partial class DialogImpExpInstrumentFormat
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogImpExpInstrumentFormat));
            DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn1 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            DevComponents.DotNetBar.SuperGrid.Style.Background background1 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.Background background2 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            this.pcImpExp = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel5 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.edtFileName = new MIRITIA.Components.TextEditInput();
            this.cbFormat = new MIRITIA.Components.AdvanceComboBoxDialog();
            this.lbFormat = new DevComponents.DotNetBar.LabelX();
            this.cbBrand = new MIRITIA.Components.AdvanceComboBoxDialog();
            this.lbBrand = new DevComponents.DotNetBar.LabelX();
            this.pnlDataType = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rbData4 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbData2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbData1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.superTabItem5 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel4 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.lbProgress = new DevComponents.DotNetBar.LabelX();
            this.circularProgress1 = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.pnlReport = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.edtRename = new DevComponents.DotNetBar.LabelX();
            this.edtIgnore = new DevComponents.DotNetBar.LabelX();
            this.edtAdd = new DevComponents.DotNetBar.LabelX();
            this.lbRename = new DevComponents.DotNetBar.LabelX();
            this.lbIgnore = new DevComponents.DotNetBar.LabelX();
            this.lbAdd = new DevComponents.DotNetBar.LabelX();
            this.superTabItem4 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel6 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.pnlTitle = new DevComponents.DotNetBar.PanelEx();
            this.lbStep = new DevComponents.DotNetBar.LabelX();
            this.lbSubTitle = new DevComponents.DotNetBar.LabelX();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbTitle = new DevComponents.DotNetBar.LabelX();
            this.pnlPreview = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.grdPreview = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.pnlButton = new DevComponents.DotNetBar.PanelEx();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.btnNext = new DevComponents.DotNetBar.ButtonX();
            this.btnPrior = new DevComponents.DotNetBar.ButtonX();
            this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.dlgSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.styleManagerAmbient1 = new DevComponents.DotNetBar.StyleManagerAmbient(this.components);
            this.edtMeasAdd = new DevComponents.DotNetBar.LabelX();
            this.lbMeasAdd = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.pcImpExp)).BeginInit();
            this.pcImpExp.SuspendLayout();
            this.superTabControlPanel5.SuspendLayout();
            this.pnlDataType.SuspendLayout();
            this.superTabControlPanel4.SuspendLayout();
            this.pnlReport.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlPreview.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // pcImpExp
            // 
            this.pcImpExp.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.pcImpExp.ControlBox.CloseBox.Name = "";
            this.pcImpExp.ControlBox.MenuBox.Name = "";
            this.pcImpExp.ControlBox.Name = "";
            this.pcImpExp.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.pcImpExp.ControlBox.MenuBox,
            this.pcImpExp.ControlBox.CloseBox});
            this.pcImpExp.Controls.Add(this.superTabControlPanel5);
            this.pcImpExp.Controls.Add(this.superTabControlPanel4);
            this.pcImpExp.Controls.Add(this.superTabControlPanel6);
            resources.ApplyResources(this.pcImpExp, "pcImpExp");
            this.pcImpExp.ForeColor = System.Drawing.Color.Black;
            this.pcImpExp.Name = "pcImpExp";
            this.pcImpExp.ReorderTabsEnabled = true;
            this.pcImpExp.SelectedTabIndex = 0;
            this.pcImpExp.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Right;
            this.pcImpExp.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItem5,
            this.superTabItem4});
            this.pcImpExp.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Office2010BackstageBlue;
            this.pcImpExp.TabsVisible = false;
            // 
            // superTabControlPanel5
            // 
            this.superTabControlPanel5.Controls.Add(this.edtFileName);
            this.superTabControlPanel5.Controls.Add(this.cbFormat);
            this.superTabControlPanel5.Controls.Add(this.cbBrand);
            this.superTabControlPanel5.Controls.Add(this.pnlDataType);
            this.superTabControlPanel5.Controls.Add(this.labelX3);
            this.superTabControlPanel5.Controls.Add(this.lbFormat);
            this.superTabControlPanel5.Controls.Add(this.lbBrand);
            resources.ApplyResources(this.superTabControlPanel5, "superTabControlPanel5");
            this.superTabControlPanel5.Name = "superTabControlPanel5";
            this.superTabControlPanel5.TabItem = this.superTabItem5;
            // 
            // edtFileName
            // 
            this.edtFileName.BackColor = System.Drawing.Color.LightGray;
            this.edtFileName.Border.Class = "TextBoxBorder";
            this.edtFileName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtFileName.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtFileName.ButtonCustom.Image")));
            this.edtFileName.ButtonCustom2.Image = global::ValbeRel.Properties.Resources.Open16;
            this.edtFileName.ButtonCustom2.Visible = true;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtFileName, ((DevComponents.DotNetBar.eAmbientSettings)(4)));
            this.edtFileName.ForeColor = System.Drawing.Color.Black;
            this.edtFileName.LargeFont = false;
            resources.ApplyResources(this.edtFileName, "edtFileName");
            this.edtFileName.Name = "edtFileName";
            this.edtFileName.ReadOnly = true;
            this.edtFileName.ReturnGoToNextControl = false;
            this.edtFileName.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.edtFileName.ToolTipText = "";
            this.edtFileName.ButtonCustom2Click += new System.EventHandler(this.edtFileName_ButtonCustomClick);
            this.edtFileName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.edtFileName_MouseDown);
            // 
            // cbFormat
            // 
            this.cbFormat.BackColor = System.Drawing.Color.LightGray;
            this.cbFormat.Border.Class = "TextBoxBorder";
            this.cbFormat.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbFormat.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("cbFormat.ButtonCustom.Image")));
            this.cbFormat.ButtonCustom.Visible = true;
            this.cbFormat.DialogTitle = this.lbFormat;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.cbFormat, ((DevComponents.DotNetBar.eAmbientSettings)(4)));
            this.cbFormat.ForeColor = System.Drawing.Color.Black;
            this.cbFormat.ItemIndex = -1;
            this.cbFormat.LargeFont = false;
            resources.ApplyResources(this.cbFormat, "cbFormat");
            this.cbFormat.Name = "cbFormat";
            this.cbFormat.ReadOnly = true;
            this.cbFormat.ReturnGoToNextControl = false;
            this.cbFormat.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.cbFormat.ToolTipText = "";
            // 
            // lbFormat
            // 
            resources.ApplyResources(this.lbFormat, "lbFormat");
            this.lbFormat.BackColor = System.Drawing.Color.Transparent;
            this.lbFormat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbFormat.ForeColor = System.Drawing.Color.Black;
            this.lbFormat.Name = "lbFormat";
            // 
            // cbBrand
            // 
            this.cbBrand.BackColor = System.Drawing.Color.LightGray;
            this.cbBrand.Border.Class = "TextBoxBorder";
            this.cbBrand.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbBrand.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("cbBrand.ButtonCustom.Image")));
            this.cbBrand.ButtonCustom.Visible = true;
            this.cbBrand.DialogTitle = this.lbBrand;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.cbBrand, ((DevComponents.DotNetBar.eAmbientSettings)(4)));
            this.cbBrand.ForeColor = System.Drawing.Color.Black;
            this.cbBrand.ItemIndex = -1;
            this.cbBrand.LargeFont = false;
            resources.ApplyResources(this.cbBrand, "cbBrand");
            this.cbBrand.Name = "cbBrand";
            this.cbBrand.ReadOnly = true;
            this.cbBrand.ReturnGoToNextControl = false;
            this.cbBrand.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.cbBrand.ToolTipText = "";
            // 
            // lbBrand
            // 
            resources.ApplyResources(this.lbBrand, "lbBrand");
            this.lbBrand.BackColor = System.Drawing.Color.Transparent;
            this.lbBrand.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbBrand.ForeColor = System.Drawing.Color.Black;
            this.lbBrand.Name = "lbBrand";
            // 
            // pnlDataType
            // 
            this.pnlDataType.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.pnlDataType.CanvasColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.pnlDataType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlDataType.Controls.Add(this.rbData4);
            this.pnlDataType.Controls.Add(this.rbData2);
            this.pnlDataType.Controls.Add(this.rbData1);
            resources.ApplyResources(this.pnlDataType, "pnlDataType");
            this.pnlDataType.Name = "pnlDataType";
            this.pnlDataType.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlDataType.Style.BackColorGradientAngle = 90;
            this.pnlDataType.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlDataType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlDataType.Style.BorderBottomWidth = 1;
            this.pnlDataType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlDataType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlDataType.Style.BorderLeftWidth = 1;
            this.pnlDataType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlDataType.Style.BorderRightWidth = 1;
            this.pnlDataType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlDataType.Style.BorderTopWidth = 1;
            this.pnlDataType.Style.CornerDiameter = 4;
            this.pnlDataType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pnlDataType.Style.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlDataType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlDataType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.pnlDataType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pnlDataType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // rbData4
            // 
            resources.ApplyResources(this.rbData4, "rbData4");
            this.rbData4.BackColor = System.Drawing.Color.Transparent;
            this.rbData4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbData4.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbData4.ForeColor = System.Drawing.Color.Black;
            this.rbData4.Name = "rbData4";
            this.rbData4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // rbData2
            // 
            resources.ApplyResources(this.rbData2, "rbData2");
            this.rbData2.BackColor = System.Drawing.Color.Transparent;
            this.rbData2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbData2.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbData2.ForeColor = System.Drawing.Color.Black;
            this.rbData2.Name = "rbData2";
            this.rbData2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbData2.TabStop = false;
            // 
            // rbData1
            // 
            resources.ApplyResources(this.rbData1, "rbData1");
            this.rbData1.BackColor = System.Drawing.Color.Transparent;
            this.rbData1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbData1.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbData1.Checked = true;
            this.rbData1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbData1.CheckValue = "Y";
            this.rbData1.ForeColor = System.Drawing.Color.Black;
            this.rbData1.Name = "rbData1";
            this.rbData1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // labelX3
            // 
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.ForeColor = System.Drawing.Color.Black;
            this.labelX3.Name = "labelX3";
            // 
            // superTabItem5
            // 
            this.superTabItem5.AttachedControl = this.superTabControlPanel5;
            this.superTabItem5.GlobalItem = false;
            this.superTabItem5.Name = "superTabItem5";
            resources.ApplyResources(this.superTabItem5, "superTabItem5");
            // 
            // superTabControlPanel4
            // 
            this.superTabControlPanel4.Controls.Add(this.lbProgress);
            this.superTabControlPanel4.Controls.Add(this.circularProgress1);
            this.superTabControlPanel4.Controls.Add(this.pnlReport);
            resources.ApplyResources(this.superTabControlPanel4, "superTabControlPanel4");
            this.superTabControlPanel4.Name = "superTabControlPanel4";
            this.superTabControlPanel4.TabItem = this.superTabItem4;
            // 
            // lbProgress
            // 
            this.lbProgress.BackColor = System.Drawing.Color.Transparent;
            this.lbProgress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lbProgress, "lbProgress");
            this.lbProgress.ForeColor = System.Drawing.Color.Black;
            this.lbProgress.Name = "lbProgress";
            // 
            // circularProgress1
            // 
            this.circularProgress1.BackColor = System.Drawing.Color.Transparent;
            this.circularProgress1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.circularProgress1, "circularProgress1");
            this.circularProgress1.Name = "circularProgress1";
            this.circularProgress1.ProgressColor = System.Drawing.Color.FromArgb(244, 121, 32);
            this.circularProgress1.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            // 
            // pnlReport
            // 
            this.pnlReport.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.pnlReport.CanvasColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.pnlReport.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlReport.Controls.Add(this.edtMeasAdd);
            this.pnlReport.Controls.Add(this.lbMeasAdd);
            this.pnlReport.Controls.Add(this.edtRename);
            this.pnlReport.Controls.Add(this.edtIgnore);
            this.pnlReport.Controls.Add(this.edtAdd);
            this.pnlReport.Controls.Add(this.lbRename);
            this.pnlReport.Controls.Add(this.lbIgnore);
            this.pnlReport.Controls.Add(this.lbAdd);
            resources.ApplyResources(this.pnlReport, "pnlReport");
            this.pnlReport.Name = "pnlReport";
            this.pnlReport.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlReport.Style.BackColorGradientAngle = 90;
            this.pnlReport.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlReport.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlReport.Style.BorderBottomWidth = 1;
            this.pnlReport.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlReport.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlReport.Style.BorderLeftWidth = 1;
            this.pnlReport.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlReport.Style.BorderRightWidth = 1;
            this.pnlReport.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlReport.Style.BorderTopWidth = 1;
            this.pnlReport.Style.CornerDiameter = 4;
            this.pnlReport.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pnlReport.Style.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlReport.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlReport.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.pnlReport.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pnlReport.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // edtRename
            // 
            this.edtRename.BackColor = System.Drawing.Color.White;
            this.edtRename.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtRename.BackgroundStyle.BorderBottomWidth = 1;
            this.edtRename.BackgroundStyle.BorderColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(6));
            this.edtRename.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtRename.BackgroundStyle.BorderLeftWidth = 1;
            this.edtRename.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtRename.BackgroundStyle.BorderRightWidth = 1;
            this.edtRename.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtRename.BackgroundStyle.BorderTopWidth = 1;
            this.edtRename.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtRename, ((DevComponents.DotNetBar.eAmbientSettings)(5)));
            resources.ApplyResources(this.edtRename, "edtRename");
            this.edtRename.ForeColor = System.Drawing.Color.Black;
            this.edtRename.Name = "edtRename";
            this.edtRename.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // edtIgnore
            // 
            this.edtIgnore.BackColor = System.Drawing.Color.White;
            this.edtIgnore.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtIgnore.BackgroundStyle.BorderBottomWidth = 1;
            this.edtIgnore.BackgroundStyle.BorderColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(6));
            this.edtIgnore.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtIgnore.BackgroundStyle.BorderLeftWidth = 1;
            this.edtIgnore.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtIgnore.BackgroundStyle.BorderRightWidth = 1;
            this.edtIgnore.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtIgnore.BackgroundStyle.BorderTopWidth = 1;
            this.edtIgnore.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtIgnore, ((DevComponents.DotNetBar.eAmbientSettings)(5)));
            resources.ApplyResources(this.edtIgnore, "edtIgnore");
            this.edtIgnore.ForeColor = System.Drawing.Color.Black;
            this.edtIgnore.Name = "edtIgnore";
            this.edtIgnore.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // edtAdd
            // 
            this.edtAdd.BackColor = System.Drawing.Color.White;
            this.edtAdd.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtAdd.BackgroundStyle.BorderBottomWidth = 1;
            this.edtAdd.BackgroundStyle.BorderColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(6));
            this.edtAdd.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtAdd.BackgroundStyle.BorderLeftWidth = 1;
            this.edtAdd.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtAdd.BackgroundStyle.BorderRightWidth = 1;
            this.edtAdd.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtAdd.BackgroundStyle.BorderTopWidth = 1;
            this.edtAdd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtAdd, ((DevComponents.DotNetBar.eAmbientSettings)(5)));
            resources.ApplyResources(this.edtAdd, "edtAdd");
            this.edtAdd.ForeColor = System.Drawing.Color.Black;
            this.edtAdd.Name = "edtAdd";
            this.edtAdd.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lbRename
            // 
            resources.ApplyResources(this.lbRename, "lbRename");
            this.lbRename.BackColor = System.Drawing.Color.Transparent;
            this.lbRename.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbRename.ForeColor = System.Drawing.Color.Black;
            this.lbRename.Name = "lbRename";
            // 
            // lbIgnore
            // 
            resources.ApplyResources(this.lbIgnore, "lbIgnore");
            this.lbIgnore.BackColor = System.Drawing.Color.Transparent;
            this.lbIgnore.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbIgnore.ForeColor = System.Drawing.Color.Black;
            this.lbIgnore.Name = "lbIgnore";
            // 
            // lbAdd
            // 
            resources.ApplyResources(this.lbAdd, "lbAdd");
            this.lbAdd.BackColor = System.Drawing.Color.Transparent;
            this.lbAdd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbAdd.ForeColor = System.Drawing.Color.Black;
            this.lbAdd.Name = "lbAdd";
            // 
            // superTabItem4
            // 
            this.superTabItem4.AttachedControl = this.superTabControlPanel4;
            this.superTabItem4.GlobalItem = false;
            this.superTabItem4.Name = "superTabItem4";
            resources.ApplyResources(this.superTabItem4, "superTabItem4");
            // 
            // superTabControlPanel6
            // 
            resources.ApplyResources(this.superTabControlPanel6, "superTabControlPanel6");
            this.superTabControlPanel6.Name = "superTabControlPanel6";
            // 
            // pnlTitle
            // 
            this.pnlTitle.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlTitle.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlTitle.Controls.Add(this.lbStep);
            this.pnlTitle.Controls.Add(this.lbSubTitle);
            this.pnlTitle.Controls.Add(this.pictureBox1);
            this.pnlTitle.Controls.Add(this.lbTitle);
            resources.ApplyResources(this.pnlTitle, "pnlTitle");
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlTitle.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.pnlTitle.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pnlTitle.Style.GradientAngle = 90;
            // 
            // lbStep
            // 
            resources.ApplyResources(this.lbStep, "lbStep");
            this.lbStep.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbStep.ForeColor = System.Drawing.Color.Black;
            this.lbStep.Name = "lbStep";
            this.lbStep.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lbStep.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lbSubTitle
            // 
            resources.ApplyResources(this.lbSubTitle, "lbSubTitle");
            this.lbSubTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbSubTitle.ForeColor = System.Drawing.Color.Black;
            this.lbSubTitle.Name = "lbSubTitle";
            // 
            // pictureBox1
            // 
            this.pictureBox1.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // lbTitle
            // 
            resources.ApplyResources(this.lbTitle, "lbTitle");
            this.lbTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbTitle.ForeColor = System.Drawing.Color.Black;
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // pnlPreview
            // 
            this.pnlPreview.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.pnlPreview.CanvasColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.pnlPreview.ColorSchemeStyle = ((DevComponents.DotNetBar.eDotNetBarStyle)(7));
            this.pnlPreview.Controls.Add(this.grdPreview);
            resources.ApplyResources(this.pnlPreview, "pnlPreview");
            this.pnlPreview.Name = "pnlPreview";
            this.pnlPreview.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlPreview.Style.BackColorGradientAngle = 90;
            this.pnlPreview.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlPreview.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlPreview.Style.BorderBottomWidth = 1;
            this.pnlPreview.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlPreview.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlPreview.Style.BorderLeftWidth = 1;
            this.pnlPreview.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlPreview.Style.BorderRightWidth = 1;
            this.pnlPreview.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlPreview.Style.BorderTopWidth = 1;
            this.pnlPreview.Style.CornerDiameter = 4;
            this.pnlPreview.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pnlPreview.Style.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPreview.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlPreview.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.pnlPreview.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pnlPreview.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // grdPreview
            // 
            this.grdPreview.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            resources.ApplyResources(this.grdPreview, "grdPreview");
            this.grdPreview.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.grdPreview.ForeColor = System.Drawing.Color.Black;
            this.grdPreview.LicenseKey = "YOUR-LICENSE-KEY";
            this.grdPreview.Name = "grdPreview";
            this.grdPreview.PrimaryGrid.ColumnHeader.Visible = false;
            this.grdPreview.PrimaryGrid.ColumnHeaderClickBehavior = DevComponents.DotNetBar.SuperGrid.ColumnHeaderClickBehavior.None;
            gridColumn1.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.AllCells;
            gridColumn1.Name = "Column1";
            this.grdPreview.PrimaryGrid.Columns.Add(gridColumn1);
            background1.Color1 = System.Drawing.Color.White;
            this.grdPreview.PrimaryGrid.DefaultVisualStyles.CellStyles.Default.Background = background1;
            this.grdPreview.PrimaryGrid.DefaultVisualStyles.CellStyles.ReadOnly.TextColor = System.Drawing.SystemColors.WindowText;
            background2.Color1 = System.Drawing.Color.White;
            this.grdPreview.PrimaryGrid.DefaultVisualStyles.GridPanelStyle.Background = background2;
            this.grdPreview.PrimaryGrid.MultiSelect = false;
            this.grdPreview.PrimaryGrid.ReadOnly = true;
            this.grdPreview.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.grdPreview.PrimaryGrid.ShowColumnHeader = false;
            this.grdPreview.PrimaryGrid.ShowRowHeaders = false;
            this.grdPreview.PrimaryGrid.UseAlternateRowStyle = true;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx1.Style.GradientAngle = 90;
            // 
            // pnlButton
            // 
            this.pnlButton.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlButton.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlButton.Controls.Add(this.btnClose);
            this.pnlButton.Controls.Add(this.btnNext);
            this.pnlButton.Controls.Add(this.btnPrior);
            resources.ApplyResources(this.pnlButton, "pnlButton");
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlButton.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.pnlButton.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pnlButton.Style.GradientAngle = 90;
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnNext
            // 
            this.btnNext.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnNext.Name = "btnNext";
            this.btnNext.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrior
            // 
            this.btnPrior.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnPrior, "btnPrior");
            this.btnPrior.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPrior.Name = "btnPrior";
            this.btnPrior.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnPrior.Click += new System.EventHandler(this.btnPrior_Click);
            // 
            // edtMeasAdd
            // 
            this.edtMeasAdd.BackColor = System.Drawing.Color.White;
            this.edtMeasAdd.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtMeasAdd.BackgroundStyle.BorderBottomWidth = 1;
            this.edtMeasAdd.BackgroundStyle.BorderColorSchemePart = ((DevComponents.DotNetBar.eColorSchemePart)(6));
            this.edtMeasAdd.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtMeasAdd.BackgroundStyle.BorderLeftWidth = 1;
            this.edtMeasAdd.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtMeasAdd.BackgroundStyle.BorderRightWidth = 1;
            this.edtMeasAdd.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtMeasAdd.BackgroundStyle.BorderTopWidth = 1;
            this.edtMeasAdd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtMeasAdd, ((DevComponents.DotNetBar.eAmbientSettings)(5)));
            resources.ApplyResources(this.edtMeasAdd, "edtMeasAdd");
            this.edtMeasAdd.ForeColor = System.Drawing.Color.Black;
            this.edtMeasAdd.Name = "edtMeasAdd";
            this.edtMeasAdd.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lbMeasAdd
            // 
            resources.ApplyResources(this.lbMeasAdd, "lbMeasAdd");
            this.lbMeasAdd.BackColor = System.Drawing.Color.Transparent;
            this.lbMeasAdd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbMeasAdd.ForeColor = System.Drawing.Color.Black;
            this.lbMeasAdd.Name = "lbMeasAdd";
            // 
            // DialogImpExpInstrumentFormat
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ControlBox = false;
            this.Controls.Add(this.pcImpExp);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.pnlPreview);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.pnlButton);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DialogImpExpInstrumentFormat";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.pcImpExp)).EndInit();
            this.pcImpExp.ResumeLayout(false);
            this.superTabControlPanel5.ResumeLayout(false);
            this.superTabControlPanel5.PerformLayout();
            this.pnlDataType.ResumeLayout(false);
            this.pnlDataType.PerformLayout();
            this.superTabControlPanel4.ResumeLayout(false);
            this.pnlReport.ResumeLayout(false);
            this.pnlReport.PerformLayout();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlPreview.ResumeLayout(false);
            this.pnlButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.SuperTabControl pcImpExp;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel5;
        private DevComponents.DotNetBar.SuperTabItem superTabItem5;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel4;
        private DevComponents.DotNetBar.Controls.CircularProgress circularProgress1;
        private DevComponents.DotNetBar.Controls.GroupPanel pnlReport;
        private DevComponents.DotNetBar.LabelX lbRename;
        private DevComponents.DotNetBar.LabelX lbIgnore;
        private DevComponents.DotNetBar.LabelX lbAdd;
        private DevComponents.DotNetBar.LabelX lbProgress;
        private DevComponents.DotNetBar.SuperTabItem superTabItem4;
        private DevComponents.DotNetBar.PanelEx pnlTitle;
        private DevComponents.DotNetBar.LabelX lbStep;
        private DevComponents.DotNetBar.LabelX lbSubTitle;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevComponents.DotNetBar.LabelX lbTitle;
        private DevComponents.DotNetBar.Controls.GroupPanel pnlPreview;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl grdPreview;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.PanelEx pnlButton;
        private DevComponents.DotNetBar.ButtonX btnClose;
        private DevComponents.DotNetBar.ButtonX btnNext;
        private DevComponents.DotNetBar.ButtonX btnPrior;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX lbFormat;
        private DevComponents.DotNetBar.LabelX lbBrand;
        private System.Windows.Forms.OpenFileDialog dlgOpenFile;
        private System.Windows.Forms.SaveFileDialog dlgSaveFile;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel6;
        private DevComponents.DotNetBar.Controls.GroupPanel pnlDataType;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbData4;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbData2;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbData1;
        private DevComponents.DotNetBar.StyleManagerAmbient styleManagerAmbient1;
        private DevComponents.DotNetBar.LabelX edtRename;
        private DevComponents.DotNetBar.LabelX edtIgnore;
        private DevComponents.DotNetBar.LabelX edtAdd;
        private MIRITIA.Components.AdvanceComboBoxDialog cbBrand;
        private MIRITIA.Components.AdvanceComboBoxDialog cbFormat;
        private MIRITIA.Components.TextEditInput edtFileName;
        private DevComponents.DotNetBar.LabelX edtMeasAdd;
        private DevComponents.DotNetBar.LabelX lbMeasAdd;
    }
}
