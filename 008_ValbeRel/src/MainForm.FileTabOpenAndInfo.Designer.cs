#pragma warning disable 1591

namespace ValbeRel
{
    partial class MainForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            // 
            // btnOptXPadCloud
            // 
            this.btnOptXPadCloud.Name = "btnOptXPadCloud";
            this.btnOptXPadCloud.OptionGroup = "options1";
            resources.ApplyResources(this.btnOptXPadCloud, "btnOptXPadCloud");
            this.btnOptXPadCloud.CheckedChanged += new System.EventHandler(this.btnOptXPadCloud_CheckedChanged);
            //
            // btnOptAbout
            //
            this.btnOptAbout.BeginGroup = true;
            this.btnOptAbout.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnOptAbout.ImageIndex = 35;
            this.btnOptAbout.ImagePaddingHorizontal = 16;
            this.btnOptAbout.ImagePaddingVertical = 20;
            this.btnOptAbout.Name = "btnOptAbout";
            this.btnOptAbout.OptionGroup = "options1";
            resources.ApplyResources(this.btnOptAbout, "btnOptAbout");
            this.btnOptAbout.CheckedChanged += new System.EventHandler(this.btnOptXPadCloud_CheckedChanged);

            //
            // btnXPad
            //
            this.btnXPad.BeginGroup = true;
            this.btnXPad.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnXPad.Image = global::ValbeRel.Properties.Resources.ico_smarttaf;
            this.btnXPad.ImagePaddingHorizontal = 16;
            this.btnXPad.ImagePaddingVertical = 20;
            this.btnXPad.Name = "btnXPad";
            this.btnXPad.OptionGroup = "options1";
            resources.ApplyResources(this.btnXPad, "btnXPad");
            this.btnXPad.CheckedChanged += new System.EventHandler(this.btnOptXPadCloud_CheckedChanged);

            // 
            // btnSmartTAF
            // 
            this.btnSmartTAF.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSmartTAF.Image = global::ValbeRel.Properties.Resources.ico_smarttaf;
            this.btnSmartTAF.ImagePaddingHorizontal = 16;
            this.btnSmartTAF.ImagePaddingVertical = 20;
            this.btnSmartTAF.Name = "btnSmartTAF";
            this.btnSmartTAF.OptionGroup = "options1";
            resources.ApplyResources(this.btnSmartTAF, "btnSmartTAF");
            this.btnSmartTAF.CheckedChanged += new System.EventHandler(this.btnOptXPadCloud_CheckedChanged);
            // 
            // btnMisurate
            // 
            this.btnMisurate.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMisurate.Image = global::ValbeRel.Properties.Resources.ico_misurate;
            this.btnMisurate.ImagePaddingHorizontal = 16;
            this.btnMisurate.ImagePaddingVertical = 20;
            this.btnMisurate.Name = "btnMisurate";
            this.btnMisurate.OptionGroup = "options1";
            resources.ApplyResources(this.btnMisurate, "btnMisurate");
            this.btnMisurate.CheckedChanged += new System.EventHandler(this.btnOptXPadCloud_CheckedChanged);
            //
            // labelX4
            //
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelX4.Name = "labelX4";
            // 
            // tabItem5
            // 
            this.tabItemOptions.AttachedControl = this.tabPanelOptions;
            this.tabItemOptions.GlobalItem = false;
            this.tabItemOptions.Name = "tabItem5";
            resources.ApplyResources(this.tabItemOptions, "tabItem5");
            // 
            // tabPanelOpen
            // 
            this.tabPanelOpen.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Tile;
            this.tabPanelOpen.Controls.Add(this.panelOpen);
            this.tabPanelOpen.Controls.Add(this.labelX3);
            resources.ApplyResources(this.tabPanelOpen, "tabPanelOpen");
            this.tabPanelOpen.Name = "tabPanelOpen";
            this.tabPanelOpen.TabItem = this.tabItemOpen;
            // 
            // panelOpen
            // 
            this.panelOpen.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelOpen.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelOpen.Controls.Add(this.panelEx2);
            this.panelOpen.Controls.Add(this.itemPanelOpenPlaces);
            resources.ApplyResources(this.panelOpen, "panelOpen");
            this.panelOpen.Name = "panelOpen";
            this.panelOpen.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelOpen.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelOpen.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelOpen.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.MenuText;
            this.panelOpen.Style.GradientAngle = 90;
            //
            //panelex2 - sub menu 
            //
            this.panelEx2.CanvasColor = System.Drawing.Color.Transparent;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx2.Controls.Add(this.itemPanelOpenSub);
            resources.ApplyResources(this.panelEx2, "panelEx2");
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.DockSiteBackColor;
            this.panelEx2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.MenuText;
            this.panelEx2.Style.GradientAngle = 90;
            
            // 
            // itemPanelOpenSub
            // 
            resources.ApplyResources(this.itemPanelOpenSub, "itemPanelOpenSub");
            this.itemPanelOpenSub.BackgroundStyle.BorderBottomColor = System.Drawing.Color.Transparent;
            this.itemPanelOpenSub.BackgroundStyle.BorderColor = System.Drawing.Color.Transparent;
            this.itemPanelOpenSub.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelOpenSub.BackgroundStyle.BorderLeftColor = System.Drawing.Color.FromArgb(
                ((int)(((byte)(198)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))
                );
            this.itemPanelOpenSub.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanelOpenSub.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelOpenSub.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelOpenSub.BackgroundStyle.Class = "ItemContainer";
            this.itemPanelOpenSub.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanelOpenSub.ContainerControlProcessDialogKey = true;
            
            this.itemPanelOpenSub.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));

            this.itemPanelOpenSub.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                        this.lblOpenSub
                        });
            this.itemPanelOpenSub.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanelOpenSub.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanelOpenSub.Name = "itemPanelOpenSub";
            this.itemPanelOpenSub.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // lblOpenSub
            // 
            this.lblOpenSub.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpenSub.ForeColor = System.Drawing.Color.FromArgb(
                ((int)(((byte)(244)))), ((int)(((byte)(121)))), ((int)(((byte)(32))))
                );
            this.lblOpenSub.Name = "lblOpenSub";
            this.lblOpenSub.PaddingBottom = 4;
            this.lblOpenSub.PaddingTop = 4;
            resources.ApplyResources(this.lblOpenSub, "lblOpenSub");
            // 
            // itemPanelOpenPlaces
            // 
            resources.ApplyResources(this.itemPanelOpenPlaces, "itemPanelOpenPlaces");
            this.itemPanelOpenPlaces.BackgroundStyle.BorderColor = System.Drawing.Color.Transparent;
            this.itemPanelOpenPlaces.BackgroundStyle.Class = "ItemContainer";
            this.itemPanelOpenPlaces.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanelOpenPlaces.ContainerControlProcessDialogKey = true;
            this.itemPanelOpenPlaces.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.itemPanelOpenPlaces.Images = this.imageList32x32;
            this.itemPanelOpenPlaces.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                        this.lblPlaces,
                        this.btnRecentDocs,
                        this.btnComputer,
                        this.btnOpenXPADCloud,
                        this.btnOpenDropBox,
                        this.btnOpenSkyDrive,
                        this.btnOpenGoogleDrive
                        });
            this.itemPanelOpenPlaces.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanelOpenPlaces.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanelOpenPlaces.Name = "itemPanelOpenPlaces";
            this.itemPanelOpenPlaces.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // lblPlaces
            // 
            this.lblPlaces.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlaces.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(53)))), ((int)(((byte)(66)))));
            this.lblPlaces.Name = "lblPlaces";
            this.lblPlaces.PaddingBottom = 4;
            this.lblPlaces.PaddingTop = 4;
            resources.ApplyResources(this.lblPlaces, "lblPlaces");
            // 
            // btnRecentDocs
            // 
            this.btnRecentDocs.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnRecentDocs.FixedSize = new System.Drawing.Size(0, 40);
            this.btnRecentDocs.Image = global::ValbeRel.Properties.Resources.RecDocs1;
            this.btnRecentDocs.ImagePaddingHorizontal = 16;
            this.btnRecentDocs.ImagePaddingVertical = 20;
            this.btnRecentDocs.Name = "btnRecentDocs";
            this.btnRecentDocs.OptionGroup = "options1";
            resources.ApplyResources(this.btnRecentDocs, "btnRecentDocs");
            this.btnRecentDocs.CheckedChanged += new System.EventHandler(this.btnRecentDocs_CheckedChanged);
            // 
            // btnComputer
            //
            this.btnComputer.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnComputer.FixedSize = new System.Drawing.Size(0, 40);
            this.btnComputer.Image = global::ValbeRel.Properties.Resources.PC;
            this.btnComputer.ImagePaddingHorizontal = 16;
            this.btnComputer.ImagePaddingVertical = 20;
            this.btnComputer.Name = "btnComputer";
            this.btnComputer.OptionGroup = "options1";
            resources.ApplyResources(this.btnComputer, "btnComputer");
            this.btnComputer.CheckedChanged += new System.EventHandler(this.btnComputer_CheckedChanged);
            // 
            // btnOpenXPADCloud
            // 
            this.btnOpenXPADCloud.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnOpenXPADCloud.FixedSize = new System.Drawing.Size(0, 40);
            this.btnOpenXPADCloud.Image = (global::System.Drawing.Bitmap)resources.GetObject("btnOpenXPADCloud.Image");
            this.btnOpenXPADCloud.ImagePaddingHorizontal = 16;
            this.btnOpenXPADCloud.ImagePaddingVertical = 20;
            this.btnOpenXPADCloud.Name = "btnOpenXPADCloud";
            this.btnOpenXPADCloud.OptionGroup = "options1";
            resources.ApplyResources(this.btnOpenXPADCloud, "btnOpenXPADCloud");
            this.btnOpenXPADCloud.CheckedChanged += new System.EventHandler(this.btnOpenCloud_CheckedChanged);
            // 
            // btnOpenDropBox
            // 
            this.btnOpenDropBox.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnOpenDropBox.FixedSize = new System.Drawing.Size(0, 40);
            this.btnOpenDropBox.Image = global::ValbeRel.Properties.Resources.DropBox32;
            this.btnOpenDropBox.ImagePaddingHorizontal = 16;
            this.btnOpenDropBox.ImagePaddingVertical = 20;
            this.btnOpenDropBox.Name = "btnOpenDropBox";
            this.btnOpenDropBox.OptionGroup = "options1";
            resources.ApplyResources(this.btnOpenDropBox, "btnOpenDropBox");
            this.btnOpenDropBox.Visible = false;
            this.btnOpenDropBox.CheckedChanged += new System.EventHandler(this.btnOpenDropBox_CheckedChanged);
            // 
            // btnOpenSkyDrive
            // 
            this.btnOpenSkyDrive.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnOpenSkyDrive.FixedSize = new System.Drawing.Size(0, 40);
            this.btnOpenSkyDrive.Image = global::ValbeRel.Properties.Resources.SkyDrive32;
            this.btnOpenSkyDrive.ImagePaddingHorizontal = 16;
            this.btnOpenSkyDrive.ImagePaddingVertical = 20;
            this.btnOpenSkyDrive.Name = "btnOpenSkyDrive";
            this.btnOpenSkyDrive.OptionGroup = "options1";
            resources.ApplyResources(this.btnOpenSkyDrive, "btnOpenSkyDrive");
            this.btnOpenSkyDrive.Visible = false;
            this.btnOpenSkyDrive.CheckedChanged += new System.EventHandler(this.btnOpenSkyDrive_CheckedChanged);
            // 
            // btnOpenGoogleDrive
            // 
            this.btnOpenGoogleDrive.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnOpenGoogleDrive.FixedSize = new System.Drawing.Size(0, 40);
            this.btnOpenGoogleDrive.Image = global::ValbeRel.Properties.Resources.GoogleDrive32;
            this.btnOpenGoogleDrive.ImagePaddingHorizontal = 16;
            this.btnOpenGoogleDrive.ImagePaddingVertical = 20;
            this.btnOpenGoogleDrive.Name = "btnOpenGoogleDrive";
            this.btnOpenGoogleDrive.OptionGroup = "options1";
            resources.ApplyResources(this.btnOpenGoogleDrive, "btnOpenGoogleDrive");
            this.btnOpenGoogleDrive.Visible = false;
            this.btnOpenGoogleDrive.CheckedChanged += new System.EventHandler(this.btnOpenGoogleDrive_CheckedChanged);
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelX3.Name = "labelX3";
            // 
            // tabItem1
            // 
            this.tabItemOpen.AttachedControl = this.tabPanelOpen;
            this.tabItemOpen.GlobalItem = false;
            this.tabItemOpen.KeyTips = "T";
            this.tabItemOpen.Name = "tabItem1";
            resources.ApplyResources(this.tabItemOpen, "tabItem1");
            // 
            // tabPanelInfo
            //
            this.tabPanelInfo.Controls.Add(this.itemPanelDocInfo);
            this.tabPanelInfo.Controls.Add(this.lbInfo);
            resources.ApplyResources(this.tabPanelInfo, "tabPanelInfo");
            this.tabPanelInfo.Name = "tabPanelInfo";
            this.tabPanelInfo.TabItem = this.tabItemInfo;
            //
            //itemPanelDocInfo
            //
            this.itemPanelDocInfo.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBorder;
            this.itemPanelDocInfo.BackgroundStyle.Class = "ItemContainer";
            this.itemPanelDocInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanelDocInfo.ContainerControlProcessDialogKey = true;
            resources.ApplyResources(this.itemPanelDocInfo, "itemPanelDocInfo");
            this.itemPanelDocInfo.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer11,
            this.labelItem6,
            this.itemContainer15,
            this.itemContainer17
        });
            this.itemPanelDocInfo.ItemTemplate = this.buttonItem5;
            this.itemPanelDocInfo.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanelDocInfo.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanelDocInfo.Name = "itemPanelDocInfo";
            //
            // itemContainer11
            //
            this.itemContainer11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer11.ItemSpacing = 16;
            this.itemContainer11.Name = "itemContainer11";
            this.itemContainer11.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnInfo});
            this.itemContainer11.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            //
            // btnInfo
            //
            this.btnInfo.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnInfo.FixedSize = new System.Drawing.Size(80, 0);
            this.btnInfo.Image = global::ValbeRel.Properties.Resources.NewDocH;
            this.btnInfo.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnInfo.Name = "btnInfo";
            //
            //labelItem6
            //
            this.labelItem6.BackColor = System.Drawing.Color.Transparent;
            this.labelItem6.BorderSide = DevComponents.DotNetBar.eBorderSide.Right;
            this.labelItem6.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem6.Name = "labelItem6";
            //
            //itemContainer15
            //
            this.itemContainer15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer15.Name = "itemContainer15";
            this.itemContainer15.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem20,
            this.itemContainer14,
            this.itemContainer16});
            this.itemContainer15.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            //
            //labelItem20
            //
            this.labelItem20.Name = "labelItem20";
            this.labelItem20.Width = 8;
            //
            //itemContainer14
            //
            this.itemContainer14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer14.FixedSize = new System.Drawing.Size(150, 0);
            this.itemContainer14.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer14.Name = "itemContainer14";
            this.itemContainer14.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem5,
            this.labelItem7,
            this.labelItem12,
            this.labelItem1});
            this.itemContainer14.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            //
            //labelItem5
            //
            this.labelItem5.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelItem5.Name = "labelItem5";
            this.labelItem5.PaddingBottom = 16;
            this.labelItem5.PaddingTop = 16;
            resources.ApplyResources(this.labelItem5, "labelItem5");
            //
            //labelItem7
            //
            this.labelItem7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem7.Name = "labelItem7";
            this.labelItem7.PaddingBottom = 14;
            resources.ApplyResources(this.labelItem7, "labelItem7");
            //
            //labelItem12
            //
            this.labelItem12.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelItem12.Name = "labelItem12";
            this.labelItem12.PaddingBottom = 14;
            resources.ApplyResources(this.labelItem12, "labelItem12");
            //
            //labelItem1
            //
            this.labelItem1.Name = "labelItem1";
            resources.ApplyResources(this.labelItem1, "labelItem1");
            //
            //itemContainer16
            //
            this.itemContainer16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer16.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer16.Name = "itemContainer16";
            this.itemContainer16.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem10,
            this.lbDocSize,
            this.lbDocDescr,
            this.lbWorkingTime});
            this.itemContainer16.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            //
            //labelItem10
            //
            this.labelItem10.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelItem10.Name = "labelItem10";
            this.labelItem10.PaddingBottom = 16;
            this.labelItem10.PaddingTop = 16;
            resources.ApplyResources(this.labelItem10, "labelItem10");
            //
            //lbDocSize
            //
            this.lbDocSize.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbDocSize.Name = "lbDocSize";
            this.lbDocSize.PaddingBottom = 14;
            resources.ApplyResources(this.lbDocSize, "lbDocSize");
            //
            //lbDocDescr
            //
            this.lbDocDescr.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbDocDescr.Name = "lbDocDescr";
            this.lbDocDescr.PaddingBottom = 14;
            //
            //lbWorkingTime
            //
            this.lbWorkingTime.Name = "lbWorkingTime";
            resources.ApplyResources(this.lbWorkingTime, "lbWorkingTime");
            //
            //itemContainer17
            //
            this.itemContainer17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer17.Name = "itemContainer17";
            this.itemContainer17.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem21,
            this.itemContainer18,
            this.itemContainer19});
            this.itemContainer17.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            //
            //labelItem21
            //
            this.labelItem21.Name = "labelItem21";
            this.labelItem21.Width = 8;
            //
            //itemContainer18
            //
            this.itemContainer18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer18.FixedSize = new System.Drawing.Size(150, 0);
            this.itemContainer18.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer18.Name = "itemContainer18";
            this.itemContainer18.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem13,
            this.labelItem14,
            this.labelItem15});
            this.itemContainer18.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            //
            //labelItem13
            //
            this.labelItem13.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelItem13.Name = "labelItem13";
            this.labelItem13.PaddingBottom = 16;
            this.labelItem13.PaddingTop = 16;
            resources.ApplyResources(this.labelItem13, "labelItem13");
            //
            //labelItem14
            //
            this.labelItem14.Name = "labelItem14";
            this.labelItem14.PaddingBottom = 14;
            resources.ApplyResources(this.labelItem14, "labelItem14");
            //
            //labelItem15
            //
            this.labelItem15.Name = "labelItem15";
            this.labelItem15.PaddingBottom = 14;
            resources.ApplyResources(this.labelItem15, "labelItem15");
            //
            //itemContainer19
            //
            this.itemContainer19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer19.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer19.Name = "itemContainer19";
            this.itemContainer19.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem16,
            this.lbDocDtaLastChange,
            this.lbDocDtaCreate});
            this.itemContainer19.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            //
            //labelItem16
            //
            this.labelItem16.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelItem16.Name = "labelItem16";
            this.labelItem16.PaddingBottom = 16;
            this.labelItem16.PaddingTop = 16;
            this.lbDocDtaLastChange.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbDocDtaLastChange.Name = "lbDocDtaLastChange";
            this.lbDocDtaLastChange.PaddingBottom = 14;
            this.lbDocDtaCreate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbDocDtaCreate.Name = "lbDocDtaCreate";
            // 
            // labelX1
            // 
            this.lbInfo.BackColor = System.Drawing.Color.Transparent;
            this.lbInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lbInfo, "labelX1");
            this.lbInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lbInfo.Name = "labelX1";
            // 
            // tabItem8
            // 
            this.tabItemInfo.AttachedControl = this.tabPanelInfo;
            this.tabItemInfo.GlobalItem = false;
            this.tabItemInfo.Name = "tabItem8";
            resources.ApplyResources(this.tabItemInfo, "tabItem8");
            // 
            // tabPanelResources
            // 
            this.tabPanelResources.Controls.Add(this.resourcesManager);
            this.tabPanelResources.Controls.Add(this.lblResources);
            resources.ApplyResources(this.tabPanelResources, "tabPanelResources");
            this.tabPanelResources.Name = "tabPanelResources";
            this.tabPanelResources.TabItem = this.tabItemResources;
            // 
            // resourcesManager
            // 
            this.resourcesManager.AnimationEnabled = true;
            this.resourcesManager.CanvasColor = System.Drawing.SystemColors.Control;
            this.resourcesManager.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            resources.ApplyResources(this.resourcesManager, "resourcesManager");
            this.resourcesManager.FileName = "";
            this.resourcesManager.Name = "resourcesManager";
            this.resourcesManager.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.resourcesManager.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.resourcesManager.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.resourcesManager.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.resourcesManager.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.MenuText;
            this.resourcesManager.Style.GradientAngle = 90;
            
            // 
            // lblResources
            // 
            this.lblResources.BackColor = System.Drawing.Color.Transparent;
            this.lblResources.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lblResources, "lblResources");
            this.lblResources.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblResources.Name = "lblResources";
            // 
            // tabItem9
            // 
            this.tabItemResources.AttachedControl = this.tabPanelResources;
            this.tabItemResources.GlobalItem = false;
            this.tabItemResources.Name = "tabItem9";
            resources.ApplyResources(this.tabItemResources, "tabItem9");
            this.tabItemResources.Visible = false;
            //
            // tabPanelSupport
            //
            this.tabPanelSupport.Controls.Add(this.panelEx9);
            this.tabPanelSupport.Controls.Add(this.lblSupport);
            resources.ApplyResources(this.tabPanelSupport, "tabPanelSupport");
            this.tabPanelSupport.Name = "tabPanelSupport";
            this.tabPanelSupport.TabItem = this.tabItemSupport;
            // 
            //panelEx9
            this.panelEx9.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx9.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx9.Controls.Add(this.panelEx10);
            this.panelEx9.Controls.Add(this.itemPanelSupport);
            resources.ApplyResources(this.panelEx9, "panelEx9");
            this.panelEx9.Name = "panelEx9";
            this.panelEx9.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx9.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground2;
            this.panelEx9.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.TabItemText;
            this.panelEx9.Style.GradientAngle = 90;
            //panelEx10
            //
            this.panelEx10.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx10.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx10.Controls.Add(this.tabSupport);
            resources.ApplyResources(this.panelEx10, "panelEx10");
            this.panelEx10.Name = "panelEx10";
            this.panelEx10.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx10.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelEx10.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx10.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.DockSiteBackColor;
            this.panelEx10.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left;
            this.panelEx10.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.MenuText;
            this.panelEx10.Style.GradientAngle = 90;
            // 
            //tabSupport
            //
            this.tabSupport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.tabSupport.ControlBox.CloseBox.Name = "";
            this.tabSupport.ControlBox.MenuBox.Name = "";
            this.tabSupport.ControlBox.Name = "";
            this.tabSupport.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabSupport.ControlBox.MenuBox,
            this.tabSupport.ControlBox.CloseBox});
            this.tabSupport.Controls.Add(this.superTabControlPanel4);
            this.tabSupport.Controls.Add(this.superTabControlPanel7);
            resources.ApplyResources(this.tabSupport, "tabSupport_Local");
            this.tabSupport.ForeColor = System.Drawing.Color.Black;
            this.tabSupport.Name = "tabSupport_Local";
            this.tabSupport.ReorderTabsEnabled = true;
            this.tabSupport.SelectedTabIndex = 0;
            this.tabSupport.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.TabItemAsk,
            this.TabItemTips});
            this.tabSupport.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Flat;
            this.tabSupport.TabsVisible = false;
            //
            // superTabControlPanel4
            //
            this.superTabControlPanel4.Controls.Add(this.onoffSupportAddOtherFiles);
            this.superTabControlPanel4.Controls.Add(this.edtSupportSubject);
            this.superTabControlPanel4.Controls.Add(this.onoffSupportAddCurrJob);
            this.superTabControlPanel4.Controls.Add(this.edtSupportMessage);
            this.superTabControlPanel4.Controls.Add(this.btnSupportAddFile);
            this.superTabControlPanel4.Controls.Add(this.lbSupportFiles);
            this.superTabControlPanel4.Controls.Add(this.btnSupportDelFile);
            this.superTabControlPanel4.Controls.Add(this.labelX23);
            this.superTabControlPanel4.Controls.Add(this.labelX20);
            this.superTabControlPanel4.Controls.Add(this.lblSupportMessage);
            this.superTabControlPanel4.Controls.Add(this.labelX22);
            this.superTabControlPanel4.Controls.Add(this.labelX21);
            this.superTabControlPanel4.Controls.Add(this.btnSupportSend);
            this.superTabControlPanel4.Controls.Add(this.onOffButton1);
            this.superTabControlPanel4.Controls.Add(this.lblSupportSubject);
            this.superTabControlPanel4.Controls.Add(this.textEditInput1);
            resources.ApplyResources(this.superTabControlPanel4, "superTabControlPanel4");
            this.superTabControlPanel4.Name = "superTabControlPanel4";
            this.superTabControlPanel4.TabItem = this.TabItemAsk;
            //
            // onoffSupportAddOtherFiles
            //
            this.onoffSupportAddOtherFiles.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.onoffSupportAddOtherFiles, "onoffSupportAddOtherFiles");
            this.onoffSupportAddOtherFiles.Name = "onoffSupportAddOtherFiles";
            this.onoffSupportAddOtherFiles.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.onoffSupportAddOtherFiles.ValueChanged += new System.EventHandler(this.onoffSupportAddOtherFiles_ValueChanged);
            //
            // edtSupportSubject
            //
            this.edtSupportSubject.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.edtSupportSubject.Border.Class = "TextBoxBorder";
            this.edtSupportSubject.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtSupportSubject.ButtonCustom.Image = (global::System.Drawing.Bitmap)resources.GetObject("edtSupportSubject.ButtonCustom.Image");
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtSupportSubject, DevComponents.DotNetBar.eAmbientSettings.BackColor);
            this.edtSupportSubject.ForeColor = System.Drawing.Color.Black;
            this.edtSupportSubject.LargeFont = false;
            resources.ApplyResources(this.edtSupportSubject, "edtSupportSubject");
            this.edtSupportSubject.Name = "edtSupportSubject";
            this.edtSupportSubject.ReturnGoToNextControl = false;
            this.edtSupportSubject.Style = MIRITIA.Components.EditInputStyle.TypeCustomIconRounded;
            this.edtSupportSubject.ToolTipText = "";
            //
            //onoffSupportAddCurrJob
            //
            this.onoffSupportAddCurrJob.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.onoffSupportAddCurrJob, "onoffSupportAddCurrJob");
            this.onoffSupportAddCurrJob.Name = "onoffSupportAddCurrJob";
            this.onoffSupportAddCurrJob.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            //
            // edtSupportMessage
            //
            this.edtSupportMessage.BackgroundStyle.Class = "TextBoxBorder";
            this.edtSupportMessage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.edtSupportMessage, "edtSupportMessage");
            this.edtSupportMessage.Name = "edtSupportMessage";
            //
            // btnSupportAddFile
            //
            this.btnSupportAddFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSupportAddFile.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnSupportAddFile, "btnSupportAddFile");
            this.btnSupportAddFile.Name = "btnSupportAddFile";
            this.btnSupportAddFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnSupportAddFile.Click += new System.EventHandler(this.btnSupportAddFile_Click);
            //
            // lbSupportFiles
            //
            resources.ApplyResources(this.lbSupportFiles, "lbSupportFiles");
            this.lbSupportFiles.BackColor = System.Drawing.Color.White;
            this.lbSupportFiles.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lbSupportFiles.BackgroundStyle.Class = "ItemContainer";
            this.lbSupportFiles.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbSupportFiles.ContainerControlProcessDialogKey = true;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.lbSupportFiles, DevComponents.DotNetBar.eAmbientSettings.BackColor);
            this.lbSupportFiles.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.lbSupportFiles.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.lbSupportFiles.Name = "lbSupportFiles";
            this.lbSupportFiles.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lbSupportFiles.SelectedIndexChanged += new System.EventHandler(this.lbSupportFiles_SelectedIndexChanged);
            //
            // btnSupportDelFile
            //
            this.btnSupportDelFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSupportDelFile.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnSupportDelFile, "btnSupportDelFile");
            this.btnSupportDelFile.Name = "btnSupportDelFile";
            this.btnSupportDelFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnSupportDelFile.Click += new System.EventHandler(this.btnSupportDelFile_Click);
            // 
            // labelX23
            // 
            this.labelX23.BackColor = System.Drawing.Color.Transparent;
            this.labelX23.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX23, "labelX23");
            this.labelX23.Name = "labelX23";
            // 
            // labelX20
            // 
            this.labelX20.BackColor = System.Drawing.Color.Transparent;
            this.labelX20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX20, "labelX20");
            this.labelX20.Name = "labelX20";
            //
            // lblSupportMessage
            //
            this.lblSupportMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblSupportMessage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lblSupportMessage, "lblSupportMessage");
            this.lblSupportMessage.Name = "lblSupportMessage";
            //
            // labelX22
            //
            this.labelX22.BackColor = System.Drawing.Color.Transparent;
            this.labelX22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX22, "labelX22");
            this.labelX22.Name = "labelX22";
            this.labelX22.PaddingLeft = 36;
            this.labelX22.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX22.WordWrap = true;
            //
            // labelX21
            //
            this.labelX21.BackColor = System.Drawing.Color.Transparent;
            this.labelX21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX21, "labelX21");
            this.labelX21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(121)))), ((int)(((byte)(32)))));
            this.labelX21.Name = "labelX21";
            this.labelX21.PaddingLeft = 36;
            //
            // btnSupportSend
            //
            this.btnSupportSend.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSupportSend.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSupportSend.Image = global::ValbeRel.Properties.Resources.Send;
            this.btnSupportSend.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            resources.ApplyResources(this.btnSupportSend, "btnSupportSend");
            this.btnSupportSend.Name = "btnSupportSend";
            this.btnSupportSend.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnSupportSend.Click += new System.EventHandler(this.btnSupportSend_Click);
            //
            // onOffButton1
            //
            this.onOffButton1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.onOffButton1, "onOffButton1");
            this.onOffButton1.Name = "onOffButton1";
            this.onOffButton1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            // 
            // lblSupportSubject
            //
            this.lblSupportSubject.BackColor = System.Drawing.Color.Transparent;
        }

        #endregion
    }
}

#pragma warning restore 1591
