using DevComponents.DotNetBar;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValbeRel
{
    public partial class MainForm : Office2007RibbonForm
    {
        void InitializeComponentPart7()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));

            this.lbDescrUploadTPS.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lbDescrUploadTPS, "lbDescrUploadTPS");
            this.lbDescrUploadTPS.Name = "lbDescrUploadTPS";
            this.lbDescrUploadTPS.PaddingLeft = 36;
            this.lbDescrUploadTPS.TextLineAlignment = StringAlignment.Near;
            this.lbDescrUploadTPS.WordWrap = true;
            this.lbTitleUploadTPS.BackColor = Color.Transparent;
            this.lbTitleUploadTPS.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lbTitleUploadTPS, "lbTitleUploadTPS");
            this.lbTitleUploadTPS.ForeColor = Color.FromArgb(244, 121, 32);
            this.lbTitleUploadTPS.Name = "lbTitleUploadTPS";
            this.lbTitleUploadTPS.PaddingLeft = 36;


            // 
            // btnUploadTPS
            // 
            this.btnUploadTPS.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUploadTPS.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnUploadTPS.Command = cmdCADCommands;
            resources.ApplyResources(this.btnUploadTPS, "btnUploadTPS");
            this.btnUploadTPS.Image = global::ValbeRel.Properties.Resources.TPS32;
            this.btnUploadTPS.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnUploadTPS.Name = "btnUploadTPS";
            this.btnUploadTPS.ShowSubItems = false;
            this.btnUploadTPS.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnUploadTPS.Tag = "ExTPSXPAD";
            // 
            // tabitemUploadTPS
            // 
            this.tabitemUploadTPS.AttachedControl = this.tabpanelUploadTPS;
            this.tabitemUploadTPS.GlobalItem = false;
            this.tabitemUploadTPS.Name = "tabitemUploadTPS";
            resources.ApplyResources(this.tabitemUploadTPS, "tabitemUploadTPS");
            // 
            // tabpanelInstFormat
            // 
            this.tabpanelInstFormat.Controls.Add(this.labelX17);
            this.tabpanelInstFormat.Controls.Add(this.lbTitleExportStrum);
            this.tabpanelInstFormat.Controls.Add(this.btnExportInstFormat);
            resources.ApplyResources(this.tabpanelInstFormat, "tabpanelInstFormat");
            this.tabpanelInstFormat.Name = "tabpanelInstFormat";
            this.tabpanelInstFormat.TabItem = this.tabitemInstFormat;
            // 
            // labelX17
            // 
            this.labelX17.BackColor = Color.Transparent;
            this.labelX17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX17, "labelX17");
            this.labelX17.Name = "labelX17";
            this.labelX17.PaddingLeft = 36;
            this.labelX17.TextLineAlignment = StringAlignment.Near;
            this.labelX17.WordWrap = true;
            // 
            // lbTitleExportStrum
            // 
            this.lbTitleExportStrum.BackColor = Color.Transparent;
            this.lbTitleExportStrum.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lbTitleExportStrum, "lbTitleExportStrum");
            this.lbTitleExportStrum.ForeColor = Color.FromArgb(244, 121, 32);
            this.lbTitleExportStrum.Name = "lbTitleExportStrum";
            this.lbTitleExportStrum.PaddingLeft = 36;
            // 
            // btnExportInstFormat
            // 
            this.btnExportInstFormat.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExportInstFormat.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnExportInstFormat.Command = cmdCADCommands;
            resources.ApplyResources(this.btnExportInstFormat, "btnExportInstFormat");
            this.btnExportInstFormat.Image = ((System.Drawing.Image)(resources.GetObject("btnExportInstFormat.Image")));
            this.btnExportInstFormat.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnExportInstFormat.Name = "btnExportInstFormat";
            this.btnExportInstFormat.ShowSubItems = false;
            this.btnExportInstFormat.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnExportInstFormat.Tag = "ExInstFormat";
            // 
            // tabitemInstFormat
            // 
            this.tabitemInstFormat.AttachedControl = this.tabpanelInstFormat;
            this.tabitemInstFormat.GlobalItem = false;
            this.tabitemInstFormat.Name = "tabitemInstFormat";
            resources.ApplyResources(this.tabitemInstFormat, "tabitemInstFormat");
            // 
            // tabpanelPregeo
            // 
            this.tabpanelPregeo.Controls.Add(this.labelX16);
            this.tabpanelPregeo.Controls.Add(this.lbTitleExportDAT);
            this.tabpanelPregeo.Controls.Add(this.btnExportDat);
            resources.ApplyResources(this.tabpanelPregeo, "tabpanelPregeo");
            this.tabpanelPregeo.Name = "tabpanelPregeo";
            this.tabpanelPregeo.TabItem = this.tabitemPregeo;
            // 
            // labelX16
            // 
            this.labelX16.BackColor = Color.Transparent;
            this.labelX16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX16, "labelX16");
            this.labelX16.Name = "labelX16";
            this.labelX16.PaddingLeft = 36;
            this.labelX16.TextLineAlignment = StringAlignment.Near;
            this.labelX16.WordWrap = true;
            // 
            // lbTitleExportDAT
            // 
            this.lbTitleExportDAT.BackColor = Color.Transparent;
            this.lbTitleExportDAT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lbTitleExportDAT, "lbTitleExportDAT");
            this.lbTitleExportDAT.ForeColor = Color.FromArgb(244, 121, 32);
            this.lbTitleExportDAT.Name = "lbTitleExportDAT";
            this.lbTitleExportDAT.PaddingLeft = 36;
            // 
            // btnExportDat
            // 
            this.btnExportDat.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExportDat.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnExportDat.Command = cmdCADCommands;
            resources.ApplyResources(this.btnExportDat, "btnExportDat");
            this.btnExportDat.Image = ((System.Drawing.Image)(resources.GetObject("btnExportDat.Image")));
            this.btnExportDat.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnExportDat.Name = "btnExportDat";
            this.btnExportDat.ShowSubItems = false;
            this.btnExportDat.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnExportDat.Tag = "ExPregeoDat";
            // 
            // tabitemPregeo
            // 
            this.tabitemPregeo.AttachedControl = this.tabpanelPregeo;
            this.tabitemPregeo.GlobalItem = false;
            this.tabitemPregeo.Name = "tabitemPregeo";
            resources.ApplyResources(this.tabitemPregeo, "tabitemPregeo");
            // 
            // tabpanelASCII
            // 
            this.tabpanelASCII.Controls.Add(this.labelX15);
            this.tabpanelASCII.Controls.Add(this.lbTitleExportTXT);
            this.tabpanelASCII.Controls.Add(this.btnExportTXT);
            resources.ApplyResources(this.tabpanelASCII, "tabpanelASCII");
            this.tabpanelASCII.Name = "tabpanelASCII";
            this.tabpanelASCII.TabItem = this.tabItemExportASCII;
            // 
            // labelX15
            // 
            this.labelX15.BackColor = Color.Transparent;
            this.labelX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX15, "labelX15");
            this.labelX15.Name = "labelX15";
            this.labelX15.PaddingLeft = 36;
            this.labelX15.TextLineAlignment = StringAlignment.Near;
            this.labelX15.WordWrap = true;
            // 
            // lbTitleExportTXT
            // 
            this.lbTitleExportTXT.BackColor = Color.Transparent;
            this.lbTitleExportTXT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lbTitleExportTXT, "lbTitleExportTXT");
            this.lbTitleExportTXT.ForeColor = Color.FromArgb(244, 121, 32);
            this.lbTitleExportTXT.Name = "lbTitleExportTXT";
            this.lbTitleExportTXT.PaddingLeft = 36;
            // 
            // btnExportTXT
            // 
            this.btnExportTXT.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExportTXT.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnExportTXT.Command = cmdCADCommands;
            resources.ApplyResources(this.btnExportTXT, "btnExportTXT");
            this.btnExportTXT.Image = ((System.Drawing.Image)(resources.GetObject("btnExportTXT.Image")));
            this.btnExportTXT.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnExportTXT.Name = "btnExportTXT";
            this.btnExportTXT.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnExportTXT.Tag = "ExASCII";
            // 
            // tabItemExportASCII
            // 
            this.tabItemExportASCII.AttachedControl = this.tabpanelASCII;
            this.tabItemExportASCII.GlobalItem = false;
            this.tabItemExportASCII.Name = "tabItemExportASCII";
            resources.ApplyResources(this.tabItemExportASCII, "tabItemExportASCII");


            // 
            // itemPanelExport
            // 
            this.itemPanelExport.BackgroundStyle.BorderColor = Color.Transparent;
            this.itemPanelExport.BackgroundStyle.Class = "";
            this.itemPanelExport.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanelExport.ContainerControlProcessDialogKey = true;
            resources.ApplyResources(this.itemPanelExport, "itemPanelExport");
            this.itemPanelExport.ForeColor = Color.FromArgb(64, 64, 64);
            this.itemPanelExport.Images = this.imageList32x32;
            this.itemPanelExport.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnItemExportDXF,
            this.btnItemExportASCII,
            this.btnItemExportPregeo,
            this.btnItemExportInstFormat,
            this.btnItemUploadTPS,
            this.btnItemUploadController});
            this.itemPanelExport.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanelExport.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanelExport.Name = "itemPanelExport";
            this.itemPanelExport.SelectedIndexChanged += new System.EventHandler(this.itemPanelExport_SelectedIndexChanged);
            // 
            // btnItemExportDXF
            // 
            this.btnItemExportDXF.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnItemExportDXF.FixedSize = new Size(0, 40);
            this.btnItemExportDXF.ImageIndex = 5;
            this.btnItemExportDXF.ImagePaddingHorizontal = 16;
            this.btnItemExportDXF.ImagePaddingVertical = 20;
            this.btnItemExportDXF.Name = "btnItemExportDXF";
            this.btnItemExportDXF.OptionGroup = "options";
            resources.ApplyResources(this.btnItemExportDXF, "btnItemExportDXF");
            // 
            // btnItemExportASCII
            // 
            this.btnItemExportASCII.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnItemExportASCII.FixedSize = new Size(0, 40);
            this.btnItemExportASCII.ImageIndex = 6;
            this.btnItemExportASCII.ImagePaddingHorizontal = 16;
            this.btnItemExportASCII.ImagePaddingVertical = 20;
            this.btnItemExportASCII.Name = "btnItemExportASCII";
            this.btnItemExportASCII.OptionGroup = "options";
            resources.ApplyResources(this.btnItemExportASCII, "btnItemExportASCII");
            // 
            // btnItemExportPregeo
            // 
            this.btnItemExportPregeo.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnItemExportPregeo.FixedSize = new Size(0, 40);
            this.btnItemExportPregeo.ImageIndex = 4;
            this.btnItemExportPregeo.ImagePaddingHorizontal = 16;
            this.btnItemExportPregeo.ImagePaddingVertical = 20;
            this.btnItemExportPregeo.Name = "btnItemExportPregeo";
            this.btnItemExportPregeo.OptionGroup = "options";
            resources.ApplyResources(this.btnItemExportPregeo, "btnItemExportPregeo");
            // 
            // btnItemExportInstFormat
            // 
            this.btnItemExportInstFormat.BeginGroup = true;
            this.btnItemExportInstFormat.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnItemExportInstFormat.FixedSize = new Size(0, 40);
            this.btnItemExportInstFormat.ImageIndex = 11;
            this.btnItemExportInstFormat.ImagePaddingHorizontal = 16;
            this.btnItemExportInstFormat.ImagePaddingVertical = 20;
            this.btnItemExportInstFormat.Name = "btnItemExportInstFormat";
            this.btnItemExportInstFormat.OptionGroup = "options";
            resources.ApplyResources(this.btnItemExportInstFormat, "btnItemExportInstFormat");
            // 
            // btnItemUploadTPS
            // 
            this.btnItemUploadTPS.BeginGroup = true;
            this.btnItemUploadTPS.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnItemUploadTPS.FixedSize = new Size(0, 40);
            this.btnItemUploadTPS.ImageIndex = 2;
            this.btnItemUploadTPS.ImagePaddingHorizontal = 16;
            this.btnItemUploadTPS.ImagePaddingVertical = 20;
            this.btnItemUploadTPS.Name = "btnItemUploadTPS";
            this.btnItemUploadTPS.OptionGroup = "options";
            resources.ApplyResources(this.btnItemUploadTPS, "btnItemUploadTPS");
            // 
            // btnItemUploadController
            // 
            this.btnItemUploadController.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnItemUploadController.FixedSize = new Size(0, 40);
            this.btnItemUploadController.ImageIndex = 3;
            this.btnItemUploadController.ImagePaddingHorizontal = 16;
            this.btnItemUploadController.ImagePaddingVertical = 20;
            this.btnItemUploadController.Name = "btnItemUploadController";
            this.btnItemUploadController.OptionGroup = "options";
            resources.ApplyResources(this.btnItemUploadController, "btnItemUploadController");
            // 
            // lblExport
            // 
            this.lblExport.BackColor = Color.Transparent;
            this.lblExport.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lblExport, "lblExport");
            this.lblExport.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblExport.Name = "lblExport";
            // 
            // tabItemExport
            // 
            this.tabItemExport.AttachedControl = this.tabPanelExport;
            this.tabItemExport.GlobalItem = false;
            this.tabItemExport.Name = "tabItemExport";
            resources.ApplyResources(this.tabItemExport, "tabItemExport");

            // 
            // tabPanelPrint
            // 
            this.tabPanelPrint.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.PositionStretched;
            this.tabPanelPrint.Controls.Add(this.lblPrint);
            resources.ApplyResources(this.tabPanelPrint, "tabPanelPrint");
            this.tabPanelPrint.Name = "tabPanelPrint";
            this.tabPanelPrint.TabItem = this.tabItemPrint;
            // 
            // lblPrint
            // 
            this.lblPrint.BackColor = Color.Transparent;
            this.lblPrint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lblPrint, "lblPrint");
            this.lblPrint.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblPrint.Name = "lblPrint";
            // 
            // tabItemPrint
            // 
            this.tabItemPrint.AttachedControl = this.tabPanelPrint;
            this.tabItemPrint.GlobalItem = false;
            this.tabItemPrint.KeyTips = "4";
            this.tabItemPrint.Name = "tabItemPrint";
            resources.ApplyResources(this.tabItemPrint, "tabItemPrint");
            this.tabItemPrint.Visible = false;

            // 
            // tabPanelShare
            // 
            this.tabPanelShare.Controls.Add(this.lblShare);
            resources.ApplyResources(this.tabPanelShare, "tabPanelShare");
            this.tabPanelShare.Name = "tabPanelShare";
            this.tabPanelShare.TabItem = this.tabItemShare;
            // 
            // lblShare
            // 
            this.lblShare.BackColor = Color.Transparent;
            this.lblShare.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lblShare, "lblShare");
            this.lblShare.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblShare.Name = "lblShare";
            // 
            // tabItemShare
            // 
            this.tabItemShare.AttachedControl = this.tabPanelShare;
            this.tabItemShare.GlobalItem = false;
            this.tabItemShare.Name = "tabItemShare";
            resources.ApplyResources(this.tabItemShare, "tabItemShare");
            this.tabItemShare.Visible = false;

            // 
            // tabItemClose2
            // 
            this.tabItemClose2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.tabItemClose2.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.tabItemClose2.Command = this.AppCommandClose;
            this.tabItemClose2.ImagePaddingHorizontal = 18;
            this.tabItemClose2.ImagePaddingVertical = 10;
            this.tabItemClose2.Name = "tabItemClose2";
            this.tabItemClose2.Stretch = true;
            resources.ApplyResources(this.tabItemClose2, "tabItemClose2");
            // 
            // AppCommandClose
            // 
            this.AppCommandClose.Name = "AppCommandClose";
            this.AppCommandClose.Executed += new System.EventHandler(this.AppCommandClose_Executed);
            // 
            // tabItemExit
            // 
            this.tabItemExit.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tabItemExit.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.tabItemExit.Command = this.AppCommandExit;
            this.tabItemExit.FixedSize = new Size(0, 50);
            this.tabItemExit.ImagePaddingHorizontal = 18;
            this.tabItemExit.ImagePaddingVertical = 10;
            this.tabItemExit.Name = "tabItemExit";
            this.tabItemExit.Stretch = true;
            resources.ApplyResources(this.tabItemExit, "tabItemExit");
            // 
            // AppCommandExit
            // 
            this.AppCommandExit.Name = "AppCommandExit";
            this.AppCommandExit.Executed += new System.EventHandler(this.AppCommandExit_Executed);
            // 
            // ribbonTabHome
            // 
            this.ribbonTabHome.Name = "ribbonTabHome";
            this.ribbonTabHome.Panel = this.ribbonPanel1;
            resources.ApplyResources(this.ribbonTabHome, "ribbonTabHome");
            // 
            // ribbonTabInsert
            // 
            this.ribbonTabInsert.Name = "ribbonTabInsert";
            this.ribbonTabInsert.Panel = this.ribbonPnlInsert;
            resources.ApplyResources(this.ribbonTabInsert, "ribbonTabInsert");

            // 
            // ribbonTabTopo
            // 
            this.ribbonTabTopo.Checked = true;
            this.ribbonTabTopo.Name = "ribbonTabTopo";
            this.ribbonTabTopo.Panel = this.ribbonPnlTopo;
            resources.ApplyResources(this.ribbonTabTopo, "ribbonTabTopo");
            // 
            // ribbonTabKat
            // 
            this.ribbonTabKat.Name = "ribbonTabKat";
            this.ribbonTabKat.Panel = this.ribbonPnlKat;
            resources.ApplyResources(this.ribbonTabKat, "ribbonTabKat");
            // 
            // ribbonTabParcel
            // 
            this.ribbonTabParcel.ColorTable = eRibbonTabColor.Magenta;
            this.ribbonTabParcel.Group = this.ribbonTabItemGroup1;
            this.ribbonTabParcel.Name = "ribbonTabParcel";
            this.ribbonTabParcel.Panel = this.ribbonPnlParcel;
            resources.ApplyResources(this.ribbonTabParcel, "ribbonTabParcel");
            this.ribbonTabParcel.Visible = false;
            // 
            // ribbonTabItemGroup1
            // 
            this.ribbonTabItemGroup1.Color = DevComponents.DotNetBar.eRibbonTabGroupColor.Magenta;
            resources.ApplyResources(this.ribbonTabItemGroup1, "ribbonTabItemGroup1");
            this.ribbonTabItemGroup1.Name = "ribbonTabItemGroup1";
            this.ribbonTabItemGroup1.Style.BackColor = Color.FromArgb(174, 109, 148);
            this.ribbonTabItemGroup1.Style.BackColor2 = Color.FromArgb(144, 72, 123);
            this.ribbonTabItemGroup1.Style.BackColorGradientAngle = 90;
            this.ribbonTabItemGroup1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ribbonTabItemGroup1.Style.BorderBottomWidth = 1;
            this.ribbonTabItemGroup1.Style.BorderColor = Color.FromArgb(154, 58, 59);
            this.ribbonTabItemGroup1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ribbonTabItemGroup1.Style.BorderLeftWidth = 1;
            this.ribbonTabItemGroup1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ribbonTabItemGroup1.Style.BorderRightWidth = 1;
            this.ribbonTabItemGroup1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ribbonTabItemGroup1.Style.BorderTopWidth = 1;
            this.ribbonTabItemGroup1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonTabItemGroup1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.ribbonTabItemGroup1.Style.TextColor = Color.White;
            this.ribbonTabItemGroup1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.ribbonTabItemGroup1.Style.TextShadowColor = Color.Black;
            this.ribbonTabItemGroup1.Style.TextShadowOffset = new Point(1, 1);
            // 
            // btnRibbonState
            // 
            this.btnRibbonState.ButtonHeight = 20;
            this.btnRibbonState.ButtonWidth = 62;
            this.btnRibbonState.Command = this.RibbonStateCommand;
            this.btnRibbonState.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnRibbonState.Margin.Bottom = 2;
            this.btnRibbonState.Margin.Left = 4;
            this.btnRibbonState.Name = "btnRibbonState";
            resources.ApplyResources(this.btnRibbonState, "btnRibbonState");
            // 
            // RibbonStateCommand
            // 
            this.RibbonStateCommand.Name = "RibbonStateCommand";
            this.RibbonStateCommand.Executed += new System.EventHandler(this.RibbonStateCommand_Executed);
            // 
            // btnNew
            // 
            this.btnNew.Command = this.AppCommandNew;
            this.btnNew.ImageIndex = 19;
            this.btnNew.Name = "btnNew";
            this.btnNew.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlN);
            this.superTooltip1.SetSuperTooltip(this.btnNew, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnNew.SuperTooltip"), resources.GetString("btnNew.SuperTooltip1"), resources.GetString("btnNew.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnNew.SuperTooltip3")))));
            resources.ApplyResources(this.btnNew, "btnNew");
            // 
            // btnSave
            // 
            this.btnSave.Command = this.AppCommandSave;
            this.btnSave.ImageIndex = 18;
            this.btnSave.Name = "btnSave";
            this.superTooltip1.SetSuperTooltip(this.btnSave, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnSave.SuperTooltip"), resources.GetString("btnSave.SuperTooltip1"), resources.GetString("btnSave.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnSave.SuperTooltip3")))));
            resources.ApplyResources(this.btnSave, "btnSave");
            // 
            // btnUndo
            // 
            this.btnUndo.Command = this.cmdCADCommands;
            this.btnUndo.ImageIndex = 17;
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
            this.superTooltip1.SetSuperTooltip(this.btnUndo, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnUndo.SuperTooltip"), resources.GetString("btnUndo.SuperTooltip1"), resources.GetString("btnUndo.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnUndo.SuperTooltip3")))));
            resources.ApplyResources(this.btnUndo, "btnUndo");
            // 
            // btnRedo
            // 
            this.btnRedo.Command = this.cmdCADCommands;
            this.btnRedo.ImageIndex = 16;
            this.btnRedo.Name = "btnRedo";
            this.superTooltip1.SetSuperTooltip(this.btnRedo, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnRedo.SuperTooltip"), resources.GetString("btnRedo.SuperTooltip1"), resources.GetString("btnRedo.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnRedo.SuperTooltip3")))));
            resources.ApplyResources(this.btnRedo, "btnRedo");
            // 
            // qatCustomizeItem1
            // 
            this.qatCustomizeItem1.Name = "qatCustomizeItem1";
            this.qatCustomizeItem1.Visible = false;
            // 
            // AppCommandOpen
            // 
            this.AppCommandOpen.Name = "AppCommandOpen";
            this.AppCommandOpen.Executed += new System.EventHandler(this.AppCommandOpen_Executed);
            // 
            // AppCommandSaveToDropBox
            // 
            this.AppCommandSaveToDropBox.Name = "AppCommandSaveToDropBox";
            this.AppCommandSaveToDropBox.Executed += new System.EventHandler(this.AppCommandSaveToDropBox_Executed);
            // 
            // AppCommandSaveToSkyDrive
            // 
            this.AppCommandSaveToSkyDrive.Name = "AppCommandSaveToSkyDrive";
            this.AppCommandSaveToSkyDrive.Executed += new System.EventHandler(this.AppCommandSaveToSkyDrive_Executed);
            // 
            // AppCommandSaveToGoogleDrive
            // 
            this.AppCommandSaveToGoogleDrive.Name = "AppCommandSaveToGoogleDrive";
            this.AppCommandSaveToGoogleDrive.Executed += new System.EventHandler(this.AppCommandSaveToGoogleDrive_Executed);
            // 
            // AppCommandOpenXPADFtp
            // 
            this.AppCommandOpenXPADFtp.Name = "AppCommandOpenXPADFtp";
            this.AppCommandOpenXPADFtp.Executed += new System.EventHandler(this.AppCommandOpenXPADFtp_Executed);
            // 
            // AppCommandOpenDropBox
            // 
            this.AppCommandOpenDropBox.Name = "AppCommandOpenDropBox";
            this.AppCommandOpenDropBox.Executed += new System.EventHandler(this.AppCommandOpenDropBox_Executed);
            // 
            // AppCommandOpenSkyDrive
            // 
            this.AppCommandOpenSkyDrive.Name = "AppCommandOpenSkyDrive";
            this.AppCommandOpenSkyDrive.Executed += new System.EventHandler(this.AppCommandOpenSkyDrive_Executed);
            // 
            // AppCommandOpenGoogleDrive
            // 
            this.AppCommandOpenGoogleDrive.Name = "AppCommandOpenGoogleDrive";
            this.AppCommandOpenGoogleDrive.Executed += new System.EventHandler(this.AppCommandOpenGoogleDrive_Executed);
            // 
            // AppCommandOpenRecentFileDropBox
            // 
            this.AppCommandOpenRecentFileDropBox.Name = "AppCommandOpenRecentFileDropBox";
            this.AppCommandOpenRecentFileDropBox.Executed += new System.EventHandler(this.AppCommandOpenRecentFileDropBox_Executed);
            // 
            // AppCommandOpenRecentFileSkyDrive
            // 
            this.AppCommandOpenRecentFileSkyDrive.Name = "AppCommandOpenRecentFileSkyDrive";
            this.AppCommandOpenRecentFileSkyDrive.Executed += new System.EventHandler(this.AppCommandOpenRecentFileSkyDrive_Executed);
            // 
            // AppCommandOpenRecentFileGoogleDrive
            // 
            this.AppCommandOpenRecentFileGoogleDrive.Name = "AppCommandOpenRecentFileGoogleDrive";
            this.AppCommandOpenRecentFileGoogleDrive.Executed += new System.EventHandler(this.AppCommandOpenRecentFileGoogleDrive_Executed);
            // 
            // comboItem1
            // 
            resources.ApplyResources(this.comboItem1, "comboItem1");
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultFont = new Font(resources.GetString("superTooltip1.DefaultFont"), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.superTooltip1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.superTooltip1.MinimumTooltipSize = new Size(200, 50);
            // 
            // styleManager
            // 
            this.styleManager.ManagerStyle = DevComponents.DotNetBar.eStyle.Metro;
            this.styleManager.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(Color.FromArgb(230, 230, 230), Color.FromArgb(191, 4, 4));
            // 
            // AppCommandOpenRecent
            // 
            this.AppCommandOpenRecent.Name = "AppCommandOpenRecent";
            this.AppCommandOpenRecent.Executed += new System.EventHandler(this.AppCommandOpenRecent_Executed);
            // 
            // labelItem3
            // 
            this.labelItem3.BeginGroup = true;
            this.labelItem3.Font = new Font(resources.GetString("labelItem3.Font"), 27.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelItem3.ForeColor = Color.FromArgb(64, 64, 64);
            this.labelItem3.Name = "labelItem3";
            this.labelItem3.PaddingBottom = 16;
            this.labelItem3.PaddingTop = 4;
            resources.ApplyResources(this.labelItem3, "labelItem3");
            // 
            // labelItem4
            // 
            this.labelItem4.BeginGroup = true;
            this.labelItem4.Font = new Font(resources.GetString("labelItem4.Font"), 27.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelItem4.ForeColor = Color.FromArgb(64, 64, 64);
            this.labelItem4.Name = "labelItem4";
            this.labelItem4.PaddingBottom = 16;
            this.labelItem4.PaddingTop = 4;
            resources.ApplyResources(this.labelItem4, "labelItem4");
            // 
            // labelItem9
            // 
            this.labelItem9.BeginGroup = true;
            this.labelItem9.Font = new Font(resources.GetString("labelItem9.Font"), 27.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelItem9.ForeColor = Color.FromArgb(64, 64, 64);
            this.labelItem9.Name = "labelItem9";
            this.labelItem9.PaddingBottom = 16;
            this.labelItem9.PaddingTop = 4;
            resources.ApplyResources(this.labelItem9, "labelItem9");
            // 
            // itemsNewDocs2
            // 
            this.itemsNewDocs2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemsNewDocs2.ItemSpacing = 32;
            this.itemsNewDocs2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemsNewDocs2.Name = "itemsNewDocs2";
            this.itemsNewDocs2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnNewDocEmpty2});
            this.itemsNewDocs2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnNewDocEmpty2
            // 
            this.btnNewDocEmpty2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnNewDocEmpty2.Command = this.AppCommandNew;
            this.btnNewDocEmpty2.Image = global::ValbeRel.Properties.Resources.NewDocH;
            this.btnNewDocEmpty2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnNewDocEmpty2.Name = "btnNewDocEmpty2";
            resources.ApplyResources(this.btnNewDocEmpty2, "btnNewDocEmpty2");
            // 
            // itemContainer2
            // 
            this.itemContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer2.ItemSpacing = 32;
            this.itemContainer2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer2.Name = "itemContainer2";
            this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem4});
            this.itemContainer2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItem4
            // 
            this.buttonItem4.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem4.Command = this.AppCommandNew;
            this.buttonItem4.Image = global::ValbeRel.Properties.Resources.NewDocH;
            this.buttonItem4.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem4.Name = "buttonItem4";
            resources.ApplyResources(this.buttonItem4, "buttonItem4");
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // labelItem2
            // 
            this.labelItem2.Font = new Font(resources.GetString("labelItem2.Font"), 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelItem2.ForeColor = Color.FromArgb(244, 121, 32);
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.PaddingBottom = 4;
            this.labelItem2.PaddingTop = 4;
            resources.ApplyResources(this.labelItem2, "labelItem2");
            // 
            // command1
            // 
            this.command1.Name = "command1";
            // 
            // backWorkerCloud
            // 
            this.backWorkerCloud.DoWork += new DoWorkEventHandler(this.backWorkerCloud_DoWork);
            // 
            // backWorkerUpdate
            // 
            this.backWorkerUpdate.WorkerSupportsCancellation = true;
            this.backWorkerUpdate.DoWork += new DoWorkEventHandler(this.backWorkerUpdate_DoWork);
            // 
            // backWorkerDownloadUpdate
            // 
            this.backWorkerDownloadUpdate.WorkerSupportsCancellation = true;
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = Color.FromArgb(255, 255, 255);
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tabFile);
            this.Controls.Add(this.tabStripMDIClient);
            this.Controls.Add(this.ribbonMain);
            this.Controls.Add(this.barStatusBar);
            this.Controls.Add(this.mdiClient);
            this.EnableGlass = false;
            this.IsMdiContainer = true;
            this.Name = "MainForm";
            this.TransparencyKey = Color.FromArgb(255, 192, 192);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Deactivate += new System.EventHandler(this.MainForm_Deactivate);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.MdiChildActivate += new System.EventHandler(this.MdiChildActivated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.ResizeEnd += new System.EventHandler(this.MainForm_ResizeEnd);
            ((System.ComponentModel.ISupportInitialize)(this.barStatusBar)).EndInit();
            this.ribbonMain.ResumeLayout(false);
            this.ribbonMain.PerformLayout();
            this.ribbonPnlTopo.ResumeLayout(false);
            this.ribbonPanel1.ResumeLayout(false);
            this.ribbonPnlKat.ResumeLayout(false);
            this.ribbonPnlParcel.ResumeLayout(false);
            this.ribbonPnlInsert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabFile)).EndInit();
            this.tabFile.ResumeLayout(false);
            this.tabPanelWelcome.ResumeLayout(false);
            this.tabPanelOptions.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.panelEx6.ResumeLayout(false);
            this.panelEx7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabOptions)).EndInit();
            this.tabOptions.ResumeLayout(false);
            this.superTabControlPanelOption.ResumeLayout(false);
            this.superTabControlPanelXPAD.ResumeLayout(false);
            this.superTabControlPanelXCloud.ResumeLayout(false);
            this.pnlOptionBtnApply.ResumeLayout(false);
            this.superTabControlPanel5.ResumeLayout(false);
            this.superTabControlPanel5.PerformLayout();
            this.tabPanelOpen.ResumeLayout(false);
            this.panelOpen.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.tabPanelInfo.ResumeLayout(false);
            this.tabPanelResources.ResumeLayout(false);
            this.tabPanelSupport.ResumeLayout(false);
            this.panelEx9.ResumeLayout(false);
            this.panelEx10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabSupport)).EndInit();
            this.tabSupport.ResumeLayout(false);
            this.superTabControlPanel4.ResumeLayout(false);
            this.superTabControlPanel7.ResumeLayout(false);
            this.panelEx11.ResumeLayout(false);
            this.tabPanelNew.ResumeLayout(false);
            this.pnlNew.ResumeLayout(false);
            this.tabPanelSave.ResumeLayout(false);
            this.panelEx8.ResumeLayout(false);
            this.tabPanelSaveAs.ResumeLayout(false);
            this.panelSaveAs.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.tabPanelExport.ResumeLayout(false);
            this.panelExport.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabExport)).EndInit();
            this.tabExport.ResumeLayout(false);
            this.tabpanelDXF.ResumeLayout(false);
            this.superTabControlPanel6.ResumeLayout(false);
            this.tabpanelUploadTPS.ResumeLayout(false);
            this.tabpanelInstFormat.ResumeLayout(false);
            this.tabpanelPregeo.ResumeLayout(false);
            this.tabpanelASCII.ResumeLayout(false);
            this.tabPanelPrint.ResumeLayout(false);
            this.tabPanelShare.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
