using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using VectorDraw.Actions;
using VectorDraw.Geometry;
using System.Windows.Forms;
using System.Drawing;

namespace ValbeRel
{
    public partial class MainForm
    {
        /// <summary>
        /// Each control's Name and resource lookup key share one decrypted entry.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            
            
            
            this.rbInsertTopo.ContainerControlProcessDialogKey = true;
            resources.ApplyResources(this.rbInsertTopo, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.ribbonTabInsertTopog));
            this.rbInsertTopo.Images = this.imageList32x32;
            this.rbInsertTopo.ImageSize = DevComponents.DotNetBar.eBarImageSize.Large;
            this.rbInsertTopo.ImagesLarge = this.imageList32x32;
            this.rbInsertTopo.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnAddTopoPoint,
            this.btnAddTopoPointDlg,
            this.btnAddMeasureTPS,
            this.btnAddMeasureGPS,
            this.buttonItem2,
            this.btnAddParcel});
            this.rbInsertTopo.LicenseKey = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.itempanelwelcomelicensekeynt);
            this.rbInsertTopo.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.ribbonTabInsertTopog);
            this.rbInsertTopo.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.rbInsertTopo.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbInsertTopo.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;

            this.btnAddTopoPoint.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAddTopoPoint.Command = this.cmdCADCommands;
            this.btnAddTopoPoint.ImageIndex = 18;
            this.btnAddTopoPoint.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.btnAddTopoPoint.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnAddTopoPoint.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddPointg);
            this.btnAddTopoPoint.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.btnAddTopoPoint, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString(DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddPointt)), resources.GetString(DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddPointft)), resources.GetString(DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddPointh)), ((System.Drawing.Image)(null)), ((System.Drawing.Image)(null)), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject(DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddPointc))))));
            resources.ApplyResources(this.btnAddTopoPoint, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddPointg));

            this.btnAddTopoPointDlg.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAddTopoPointDlg.Command = this.cmdCADCommands;
            this.btnAddTopoPointDlg.ImageIndex = 20;
            this.btnAddTopoPointDlg.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnAddTopoPointDlg.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddPointDlgName);
            this.btnAddTopoPointDlg.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.btnAddTopoPointDlg, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString(DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddPointDlgt)), resources.GetString(DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddPointDlgft)), resources.GetString(DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddPointDlgh)), ((System.Drawing.Image)(null)), ((System.Drawing.Image)(null)), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject(DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddPointDlgc))))));
            resources.ApplyResources(this.btnAddTopoPointDlg, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddPointDlgName));

            this.btnAddMeasureTPS.BeginGroup = true;
            this.btnAddMeasureTPS.Command = this.cmdCADCommands;
            this.btnAddMeasureTPS.ImageIndex = 40;
            this.btnAddMeasureTPS.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnAddMeasureTPS.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddMeasureTPSname);
            this.btnAddMeasureTPS.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.btnAddMeasureTPS, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString(DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddMeasureTPSt)), resources.GetString(DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddMeasureTPSft)), resources.GetString(DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddMeasureTPSh)), ((System.Drawing.Image)(null)), ((System.Drawing.Image)(null)), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject(DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddMeasureTPSc))))));
            resources.ApplyResources(this.btnAddMeasureTPS, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddMeasureTPSname));

            this.btnAddMeasureGPS.Command = this.cmdCADCommands;
            this.btnAddMeasureGPS.ImageIndex = 39;
            this.btnAddMeasureGPS.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnAddMeasureGPS.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddMeasureGPSName);
            this.btnAddMeasureGPS.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.btnAddMeasureGPS, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString(DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddMeasureGPSt)), resources.GetString(DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddMeasureGPSft)), resources.GetString(DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddMeasureGPSh)), ((System.Drawing.Image)(null)), ((System.Drawing.Image)(null)), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject(DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddMeasureGPSc))))));
            resources.ApplyResources(this.btnAddMeasureGPS, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddMeasureGPSName));

            this.buttonItem2.BeginGroup = true;
            this.buttonItem2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem2.Command = this.cmdCADCommands;
            this.buttonItem2.ImageIndex = 32;
            this.buttonItem2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem2.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemItemAddTerrainName);
            this.buttonItem2.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItem2, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString(DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddTerraint)), resources.GetString(DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddTerrainft)), resources.GetString(DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddTerrainh)), ((System.Drawing.Image)(null)), ((System.Drawing.Image)(null)), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject(DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddTerrainc))))));
            resources.ApplyResources(this.buttonItem2, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemItemAddTerrainName));

            this.btnAddParcel.BeginGroup = true;
            this.btnAddParcel.Command = this.cmdCADCommands;
            this.btnAddParcel.FixedSize = new System.Drawing.Size(60, 0);
            this.btnAddParcel.ImageIndex = 17;
            this.btnAddParcel.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnAddParcel.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddParcelName);
            this.btnAddParcel.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.btnAddParcel, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString(DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddParcelt)), resources.GetString(DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddParcelft)), resources.GetString(DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddParceh)), ((System.Drawing.Image)(null)), ((System.Drawing.Image)(null)), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject(DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddParcelc))))));
            resources.ApplyResources(this.btnAddParcel, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemAddParcelName));
            
            this.btnFile.AutoExpandOnClick = true;
            this.btnFile.BackstageTab = this.tabFile;
            this.btnFile.CanCustomize = false;
            this.btnFile.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.btnFile.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.btnFile.ImagePaddingHorizontal = 0;
            this.btnFile.ImagePaddingVertical = 1;
            this.btnFile.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.btnFileName);
            this.btnFile.ShowSubItems = false;
            resources.ApplyResources(this.btnFile, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.btnFileName));
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            
            resources.ApplyResources(this.tabFile, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.tabFilename));
            this.tabFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(220)))));
            this.tabFile.ControlBox.CloseBox.Name = "";
            this.tabFile.ControlBox.MenuBox.Name = "";
            this.tabFile.ControlBox.Name = "";
            this.tabFile.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabFile.ControlBox.MenuBox,
            this.tabFile.ControlBox.CloseBox});
            this.tabFile.ControlBox.Visible = false;
            this.tabFile.Controls.Add(this.tabPanelWelcome);
            this.tabFile.Controls.Add(this.tabPanelOptions);
            this.tabFile.Controls.Add(this.tabPanelOpen);
            this.tabFile.Controls.Add(this.tabPanelInfo);
            this.tabFile.Controls.Add(this.tabPanelResources);
            this.tabFile.Controls.Add(this.tabPanelSupport);
            this.tabFile.Controls.Add(this.tabPanelNew);
            this.tabFile.Controls.Add(this.tabPanelSave);
            this.tabFile.Controls.Add(this.tabPanelSaveAs);
            this.tabFile.Controls.Add(this.tabPanelExport);
            this.tabFile.Controls.Add(this.tabPanelPrint);
            this.tabFile.Controls.Add(this.tabPanelShare);
            this.tabFile.ForeColor = System.Drawing.Color.Black;
            this.tabFile.ItemPadding.Left = 6;
            this.tabFile.ItemPadding.Right = 4;
            this.tabFile.ItemPadding.Top = 4;
            this.tabFile.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.tabFilename);
            this.tabFile.ReorderTabsEnabled = false;
            this.tabFile.SelectedTabIndex = 0;
            this.tabFile.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Left;
            this.tabFile.TabHorizontalSpacing = 16;
            this.tabFile.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabItemWelcome,
            this.tabItemInfo,
            this.tabItemNew,
            this.tabItemOpen,
            this.tabItemSave,
            this.tabItemSaveAs,
            this.tabItemPrint,
            this.tabItemShare,
            this.tabItemExport,
            this.tabItemClose2,
            this.tabItemSupport,
            this.tabItemResources,
            this.tabItemOptions,
            this.tabItemExit});
            this.tabFile.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Office2010BackstageBlue;
            this.tabFile.TabVerticalSpacing = 12;
            this.tabFile.DragEnter += new System.Windows.Forms.DragEventHandler(this.tabFile_DragEnter);
            this.tabFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.tabFile_DragDrop);
            this.tabFile.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.tabFile_SelectedTabChanged);

            this.tabPanelWelcome.Controls.Add(this.itemPanelWelcome);
            resources.ApplyResources(this.tabPanelWelcome, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.tabPanelWelcomename));
            this.tabPanelWelcome.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.tabPanelWelcomename);
            this.tabPanelWelcome.TabItem = this.tabItemWelcome;
            this.itemPanelWelcome.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.itemPanelWelcome.BackgroundStyle.Class = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.Itempanelwelcomebackgroudstyleclass);
            this.itemPanelWelcome.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanelWelcome.ContainerControlProcessDialogKey = true;
            resources.ApplyResources(this.itemPanelWelcome, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.Itempanelwelcomename));
            this.itemPanelWelcome.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblWelcomeNewDoc,
            this.itemsNewDocs,
            this.lblSeparator,
            this.lblWelcomeRecent,
            this.itemsRecentDocs,
            this.lblNoRecentDocs});
            this.itemPanelWelcome.ItemTemplate = this.buttonItem5;
            this.itemPanelWelcome.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanelWelcome.LicenseKey = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.itempanelwelcomelicensekeynt);
            this.itemPanelWelcome.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.Itempanelwelcomename);
            this.itemPanelWelcome.DragEnter += new System.Windows.Forms.DragEventHandler(this.itemPanelWelcome_DragEnter);

            this.lblWelcomeNewDoc.BeginGroup = true;
            this.lblWelcomeNewDoc.Font = new System.Drawing.Font(DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.fontdialoogpenbta), 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWelcomeNewDoc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblWelcomeNewDoc.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.ItempanelwelcomelblwelcomnewdocgName);
            this.lblWelcomeNewDoc.PaddingBottom = 16;
            this.lblWelcomeNewDoc.PaddingTop = 4;
            resources.ApplyResources(this.lblWelcomeNewDoc, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.ItempanelwelcomelblwelcomnewdocgName));

            this.itemsNewDocs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemsNewDocs.ItemSpacing = 16;
            this.itemsNewDocs.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.ItempanelwelcomeItemshewdocsName);
            this.itemsNewDocs.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnNewDocEmpty,
            this.btnNewDocXPAD,
            this.btnNewDocXPADConstr});
            this.itemsNewDocs.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;

            this.btnNewDocEmpty.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnNewDocEmpty.Command = this.AppCommandNew;
            this.btnNewDocEmpty.FixedSize = new System.Drawing.Size(80, 0);
            this.btnNewDocEmpty.Image = global::ValbeRel.Properties.Resources.NewDocHEmpty;
            this.btnNewDocEmpty.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnNewDocEmpty.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.btnNewDocemmptyName);
            resources.ApplyResources(this.btnNewDocEmpty, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.btnNewDocemmptyName));

            this.AppCommandNew.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.AppCommandNewname);
            this.AppCommandNew.Executed += new System.EventHandler(this.AppCommandNew_Executed);

            this.btnNewDocXPAD.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnNewDocXPAD.Command = this.AppCommandNew;
            this.btnNewDocXPAD.FixedSize = new System.Drawing.Size(80, 0);
            this.btnNewDocXPAD.Image = ((System.Drawing.Image)(resources.GetObject(DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.btnNewDocemmptyXPAD))));
            this.btnNewDocXPAD.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnNewDocXPAD.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.btnNewDocemmptyXPAdname);
            resources.ApplyResources(this.btnNewDocXPAD, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.btnNewDocemmptyXPAdname));

            this.btnNewDocXPADConstr.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnNewDocXPADConstr.Command = this.AppCommandNew;
            this.btnNewDocXPADConstr.FixedSize = new System.Drawing.Size(80, 0);
            this.btnNewDocXPADConstr.Image = ((System.Drawing.Image)(resources.GetObject(DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.btnNewDocemptyXPADconstr))));
            this.btnNewDocXPADConstr.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnNewDocXPADConstr.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.btnNewDocemptyXPADconstrname);
            resources.ApplyResources(this.btnNewDocXPADConstr, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.btnNewDocemptyXPADconstrname));

            this.lblSeparator.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItemlblspeatarorname);

            this.lblWelcomeRecent.BeginGroup = true;
            this.lblWelcomeRecent.Font = new System.Drawing.Font(DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.fontdialoogpenbta), 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWelcomeRecent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblWelcomeRecent.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.ItempanelwelcomelblWelcomRecentname);
            this.lblWelcomeRecent.PaddingBottom = 16;
            this.lblWelcomeRecent.PaddingTop = 16;
            resources.ApplyResources(this.lblWelcomeRecent, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.ItempanelwelcomelblWelcomRecentname));

            this.itemsRecentDocs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemsRecentDocs.ItemSpacing = 16;
            this.itemsRecentDocs.MultiLine = true;
            this.itemsRecentDocs.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.ItempanelwelcomeItemsReentsDocsname);
            this.itemsRecentDocs.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;

            this.lblNoRecentDocs.Font = new System.Drawing.Font(DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.fontdialoogpenbta), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoRecentDocs.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.labelitemnorecentdocsname);
            resources.ApplyResources(this.lblNoRecentDocs, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.labelitemnorecentdocsname));
            this.lblNoRecentDocs.Visible = false;
           
            this.buttonItem5.GlobalItem = false;
            this.buttonItem5.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem5.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.buttonItem5name);

            this.tabItemWelcome.AttachedControl = this.tabPanelWelcome;
            this.tabItemWelcome.FixedTabSize = new System.Drawing.Size(0, 100);
            this.tabItemWelcome.GlobalItem = false;
            this.tabItemWelcome.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.tabItemWelcomename);
            this.tabItemWelcome.SelectedTabFont = new System.Drawing.Font(DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.fontdialoogpenbta), 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabItemWelcome.TabFont = new System.Drawing.Font(DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.fontdialoogpenbta), 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            resources.ApplyResources(this.tabItemWelcome, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.tabItemWelcomename));

            this.tabPanelOptions.Controls.Add(this.panelEx4);
            this.tabPanelOptions.Controls.Add(this.labelX4);
            resources.ApplyResources(this.tabPanelOptions, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.tabPaneloptionsname));
            this.tabPanelOptions.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.tabPaneloptionsname);
            this.tabPanelOptions.TabItem = this.tabItemOptions;
            this.panelEx4.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelEx4.Controls.Add(this.panelEx6);
            resources.ApplyResources(this.panelEx4, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.panelEx4Text));
            this.panelEx4.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.panelEx4Text);
            this.panelEx4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelEx4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx4.Style.GradientAngle = 90;
            this.panelEx6.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelEx6.Controls.Add(this.panelEx7);
            this.panelEx6.Controls.Add(this.itemPanelOptions);
            resources.ApplyResources(this.panelEx6, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.panelEx6name));
            this.panelEx6.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.panelEx6name);
            this.panelEx6.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx6.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelEx6.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx6.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx6.Style.GradientAngle = 90;
            this.panelEx7.CanvasColor = System.Drawing.Color.Transparent;
            this.panelEx7.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelEx7.Controls.Add(this.tabOptions);
            this.panelEx7.Controls.Add(this.lblOption);
            resources.ApplyResources(this.panelEx7, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.panelEx7name));
            this.panelEx7.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.panelEx7name);
            this.panelEx7.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx7.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx7.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx7.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx7.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left;
            this.panelEx7.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx7.Style.GradientAngle = 90;
            this.tabOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tabOptions.ControlBox.CloseBox.Name = "";
            this.tabOptions.ControlBox.MenuBox.Name = "";
            this.tabOptions.ControlBox.Name = "";
            this.tabOptions.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabOptions.ControlBox.MenuBox,
            this.tabOptions.ControlBox.CloseBox});
            this.tabOptions.ControlBox.Visible = false;
            this.tabOptions.Controls.Add(this.superTabControlPanelOption);
            this.tabOptions.Controls.Add(this.superTabControlPanelXPAD);
            this.tabOptions.Controls.Add(this.superTabControlPanelMisurate);
            this.tabOptions.Controls.Add(this.superTabControlPanelSmartTAF);
            this.tabOptions.Controls.Add(this.superTabControlPanelXCloud);
            this.tabOptions.Controls.Add(this.superTabControlPanel5);
            this.tabOptions.Controls.Add(this.superTabControlPanel2);
            resources.ApplyResources(this.tabOptions, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.tabOptionname));
            this.tabOptions.ForeColor = System.Drawing.Color.Black;
            this.tabOptions.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.tabOptionname);
            this.tabOptions.ReorderTabsEnabled = true;
            this.tabOptions.SelectedTabIndex = 1;
            this.tabOptions.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabItemSettings,
            this.tabItemXPADCloud,
            this.tabItemAbout,
            this.tabItemXPAD,
            this.tabItemSmartTAF,
            this.tabItemMisurate});
            this.tabOptions.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Office2010BackstageBlue;
            this.tabOptions.TabsVisible = false;
            this.tabOptions.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.tabOptions_SelectedTabChanged);
            
            this.superTabControlPanelOption.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTabControlPanelOption.Controls.Add(this.chNewDocWithFolder);
            this.superTabControlPanelOption.Controls.Add(this.labelX13);
            this.superTabControlPanelOption.Controls.Add(this.labelX12);
            resources.ApplyResources(this.superTabControlPanelOption, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.superTabControlPanelOptionname));
            this.superTabControlPanelOption.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.superTabControlPanelOptionname);
            this.superTabControlPanelOption.TabItem = this.tabItemSettings;
            this.chNewDocWithFolder.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.chNewDocWithFolder, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.chnewdocwithfoldername));
            this.chNewDocWithFolder.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.chnewdocwithfoldername);
            this.chNewDocWithFolder.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.labelX13.BackColor = System.Drawing.Color.Transparent;
            this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX13, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.lableX13name));
            this.labelX13.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.lableX13name);
            this.labelX13.WordWrap = true;
            this.labelX12.BackColor = System.Drawing.Color.Transparent;
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX12, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.labelX12name));
            this.labelX12.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.labelX12name);
            this.tabItemSettings.AttachedControl = this.superTabControlPanelOption;
            this.tabItemSettings.GlobalItem = false;
            this.tabItemSettings.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.tabItemSettingsname);
            resources.ApplyResources(this.tabItemSettings, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.tabItemSettingsname));

            this.superTabControlPanelXPAD.Controls.Add(this.webBrowserInfo);
            resources.ApplyResources(this.superTabControlPanelXPAD, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.superTabControlPanelXPADname));
            this.superTabControlPanelXPAD.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.superTabControlPanelXPADname);
            this.superTabControlPanelXPAD.TabItem = this.tabItemXPAD;
            this.webBrowserInfo.AllowWebBrowserDrop = false;
            resources.ApplyResources(this.webBrowserInfo, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.webBrowserInfoname));
            this.webBrowserInfo.IsWebBrowserContextMenuEnabled = false;
            this.webBrowserInfo.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserInfo.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.webBrowserInfoname);

            this.tabItemXPAD.AttachedControl = this.superTabControlPanelXPAD;
            this.tabItemXPAD.GlobalItem = false;
            this.tabItemXPAD.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.tabItemXPADname);
            resources.ApplyResources(this.tabItemXPAD, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.tabItemXPADname));
            
            resources.ApplyResources(this.superTabControlPanelMisurate, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.superTabControlPanelMisuratename));
            this.superTabControlPanelMisurate.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.superTabControlPanelMisuratename);
            this.superTabControlPanelMisurate.TabItem = this.tabItemMisurate;
            this.tabItemMisurate.AttachedControl = this.superTabControlPanelMisurate;
            this.tabItemMisurate.GlobalItem = false;
            this.tabItemMisurate.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.tabItemMisuratename);
            resources.ApplyResources(this.tabItemMisurate, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.tabItemMisuratename));
            
            resources.ApplyResources(this.superTabControlPanelSmartTAF, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.superTabControlPanelSmartTAFname));
            this.superTabControlPanelSmartTAF.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.superTabControlPanelSmartTAFname);
            this.superTabControlPanelSmartTAF.TabItem = this.tabItemSmartTAF;
            this.tabItemSmartTAF.AttachedControl = this.superTabControlPanelSmartTAF;
            this.tabItemSmartTAF.GlobalItem = false;
            this.tabItemSmartTAF.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.tabItemSmartTAFname);
            resources.ApplyResources(this.tabItemSmartTAF, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.tabItemSmartTAFname));
            
            this.superTabControlPanelXCloud.Controls.Add(this.pnlOptionBtnApply);
            this.superTabControlPanelXCloud.Controls.Add(this.btnRecoverPsw);
            this.superTabControlPanelXCloud.Controls.Add(this.labelX19);
            this.superTabControlPanelXCloud.Controls.Add(this.labelX18);
            this.superTabControlPanelXCloud.Controls.Add(this.edtFTPPsw);
            this.superTabControlPanelXCloud.Controls.Add(this.labelX10);
            this.superTabControlPanelXCloud.Controls.Add(this.edtFTPEmail);
            this.superTabControlPanelXCloud.Controls.Add(this.labelX9);
            this.superTabControlPanelXCloud.Controls.Add(this.chAutoLog);
            this.superTabControlPanelXCloud.Controls.Add(this.chRemember);
            resources.ApplyResources(this.superTabControlPanelXCloud, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.superTabControlPanelXCloudname));
            this.superTabControlPanelXCloud.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.superTabControlPanelXCloudname);
            this.superTabControlPanelXCloud.TabItem = this.tabItemXPADCloud;
            this.pnlOptionBtnApply.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlOptionBtnApply.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.pnlOptionBtnApply.Controls.Add(this.btnSaveOption);
            resources.ApplyResources(this.pnlOptionBtnApply, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.pnloptionbtnaplayname));
            this.pnlOptionBtnApply.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.pnloptionbtnaplayname);
            this.pnlOptionBtnApply.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlOptionBtnApply.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlOptionBtnApply.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlOptionBtnApply.Style.GradientAngle = 90;
            this.btnSaveOption.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSaveOption.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnSaveOption, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.btnsaveoptionname));
            this.btnSaveOption.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.btnsaveoptionname);
            this.btnSaveOption.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnSaveOption.Click += new System.EventHandler(this.btnSaveOption_Click);

            this.btnRecoverPsw.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRecoverPsw.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnRecoverPsw, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.btnRecoverPswname));
            this.btnRecoverPsw.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.btnRecoverPswname);
            this.btnRecoverPsw.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnRecoverPsw.Tag = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.btnRecoverPswTag);
            this.btnRecoverPsw.Click += new System.EventHandler(this.btnRecoverPsw_Click);
            this.labelX19.BackColor = System.Drawing.Color.Transparent;
            this.labelX19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX19, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.labelX19name));
            this.labelX19.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.labelX19name);
            this.labelX18.BackColor = System.Drawing.Color.Transparent;
            this.labelX18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX18, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.labelX18name));
            this.labelX18.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.labelX18name);
            this.edtFTPPsw.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.edtFTPPsw.Border.Class = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.edtftppswborderclass);
            this.edtFTPPsw.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            styleManagerAmbient1.SetEnableAmbientSettings(this.edtFTPPsw, ((DevComponents.DotNetBar.eAmbientSettings)((DevComponents.DotNetBar.eAmbientSettings.BackColor | DevComponents.DotNetBar.eAmbientSettings.ForeColor))));
            resources.ApplyResources(this.edtFTPPsw, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.edtftppswname));
            this.edtFTPPsw.ForeColor = System.Drawing.Color.Black;
            this.edtFTPPsw.MaximumSize = new System.Drawing.Size(500, 0);
            this.edtFTPPsw.MinimumSize = new System.Drawing.Size(200, 0);
            this.edtFTPPsw.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.edtftppswname);
            this.labelX10.BackColor = System.Drawing.Color.Transparent;
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX10, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.labelX10name));
            this.labelX10.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.labelX10name);
            this.edtFTPEmail.AcceptsReturn = true;
            this.edtFTPEmail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.edtFTPEmail.Border.Class = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.edtftppswborderclass);
            this.edtFTPEmail.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            styleManagerAmbient1.SetEnableAmbientSettings(this.edtFTPEmail, ((DevComponents.DotNetBar.eAmbientSettings)((DevComponents.DotNetBar.eAmbientSettings.BackColor | DevComponents.DotNetBar.eAmbientSettings.ForeColor))));
            resources.ApplyResources(this.edtFTPEmail, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.edtftpemailname));
            this.edtFTPEmail.ForeColor = System.Drawing.Color.Black;
            this.edtFTPEmail.MaximumSize = new System.Drawing.Size(500, 0);
            this.edtFTPEmail.MinimumSize = new System.Drawing.Size(200, 0);
            this.edtFTPEmail.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.edtftpemailname);
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX9, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.labelX9name));
            this.labelX9.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.labelX9name);
            this.chAutoLog.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.chAutoLog, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.chautologname));
            this.chAutoLog.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.chautologname);
            this.chAutoLog.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chRemember.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.chRemember, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.chremembername));
            this.chRemember.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.chremembername);
            this.chRemember.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;

            this.tabItemXPADCloud.AttachedControl = this.superTabControlPanelXCloud;
            this.tabItemXPADCloud.GlobalItem = false;
            this.tabItemXPADCloud.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.tabItemXPADcloudname);
            resources.ApplyResources(this.tabItemXPADCloud, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.tabItemXPADcloudname));

            this.superTabControlPanel5.Controls.Add(this.imgMIRITIA);
            this.superTabControlPanel5.Controls.Add(this.lblSWUser);
            this.superTabControlPanel5.Controls.Add(this.label6);
            this.superTabControlPanel5.Controls.Add(this.lblSWLicenseID);
            this.superTabControlPanel5.Controls.Add(this.lbl);
            this.superTabControlPanel5.Controls.Add(this.lblSWModules);
            this.superTabControlPanel5.Controls.Add(this.lblSWLicense);
            this.superTabControlPanel5.Controls.Add(this.label3);
            this.superTabControlPanel5.Controls.Add(this.label2);
            this.superTabControlPanel5.Controls.Add(this.label1);
            this.superTabControlPanel5.Controls.Add(this.lblSWVersion);
            this.superTabControlPanel5.Controls.Add(this.lblSWName);
            resources.ApplyResources(this.superTabControlPanel5, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.superTabControlPanel5name));
            this.superTabControlPanel5.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.superTabControlPanel5name);
            this.superTabControlPanel5.TabItem = this.tabItemAbout;
            this.imgMIRITIA.BackColor = System.Drawing.Color.Transparent;
            this.imgMIRITIA.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.imgMIRITIA.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.imgMIRITIA.Image = ((System.Drawing.Image)(resources.GetObject(DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.labelImagelseimage))));
            resources.ApplyResources(this.imgMIRITIA, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.labeimageglsename));
            this.imgMIRITIA.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.labeimageglsename);
            resources.ApplyResources(this.lblSWUser, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.lblswusername));
            this.lblSWUser.BackColor = System.Drawing.Color.Transparent;
            this.lblSWUser.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.lblswusername);
            resources.ApplyResources(this.label6, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.lblUsername));
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.lblUsername);
            resources.ApplyResources(this.lblSWLicenseID, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.labelswlicenseidname));
            this.lblSWLicenseID.BackColor = System.Drawing.Color.Transparent;
            this.lblSWLicenseID.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.labelswlicenseidname);
            resources.ApplyResources(this.lbl, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.labelname));
            this.lbl.BackColor = System.Drawing.Color.Transparent;
            this.lbl.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.labelname);
            resources.ApplyResources(this.lblSWModules, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.labelswmodulesname));
            this.lblSWModules.BackColor = System.Drawing.Color.Transparent;
            this.lblSWModules.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.labelswmodulesname);
            resources.ApplyResources(this.lblSWLicense, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.labelswlicensename));
            this.lblSWLicense.BackColor = System.Drawing.Color.Transparent;
            this.lblSWLicense.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.labelswlicensename);
            resources.ApplyResources(this.label3, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.label3name));
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.label3name);
            resources.ApplyResources(this.label2, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.label2name));
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.label2name);
            resources.ApplyResources(this.label1, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.label1name));
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.label1name);
            resources.ApplyResources(this.lblSWVersion, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.labelswversionname));
            this.lblSWVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblSWVersion.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.labelswversionname);
            resources.ApplyResources(this.lblSWName, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.labelswnametext));
            this.lblSWName.BackColor = System.Drawing.Color.Transparent;
            this.lblSWName.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.labelswnametext);
            this.tabItemAbout.AttachedControl = this.superTabControlPanel5;
            this.tabItemAbout.GlobalItem = false;
            this.tabItemAbout.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.tabItemAboutname);
            resources.ApplyResources(this.tabItemAbout, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.tabItemAboutname));

            resources.ApplyResources(this.superTabControlPanel2, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.superTabControlPanel2name));
            this.superTabControlPanel2.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.superTabControlPanel2name);
            this.lblOption.BackColor = System.Drawing.Color.Transparent;
            this.lblOption.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lblOption, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.labeloptionname));
            this.lblOption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(121)))), ((int)(((byte)(32)))));
            this.lblOption.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.labeloptionname);

            this.itemPanelOptions.BackgroundStyle.BorderColor = System.Drawing.Color.Transparent;
            this.itemPanelOptions.BackgroundStyle.Class = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.Itempanelwelcomebackgroudstyleclass);
            this.itemPanelOptions.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanelOptions.ContainerControlProcessDialogKey = true;
            resources.ApplyResources(this.itemPanelOptions, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.ItemspaneloptionsName));
            this.itemPanelOptions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.itemPanelOptions.Images = this.imageList32x32;
            this.itemPanelOptions.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnOptGenerali,
            this.btnOptXPadCloud,
            this.btnOptAbout,
            this.btnXPad,
            this.btnSmartTAF,
            this.btnMisurate});
            this.itemPanelOptions.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanelOptions.LicenseKey = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.itempanelwelcomelicensekeynt);
            this.itemPanelOptions.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.ItemspaneloptionsName);
            this.btnOptGenerali.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnOptGenerali.FixedSize = new System.Drawing.Size(0, 40);
            this.btnOptGenerali.ImageIndex = 1;
            this.btnOptGenerali.ImagePaddingHorizontal = 16;
            this.btnOptGenerali.ImagePaddingVertical = 20;
            this.btnOptGenerali.Name = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.btnoptgeneralnane);
            this.btnOptGenerali.OptionGroup = DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.OptionGroupOptMode);
            resources.ApplyResources(this.btnOptGenerali, DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.btnoptgeneralnane));
            this.btnOptGenerali.CheckedChanged += new System.EventHandler(this.btnOptXPadCloud_CheckedChanged);
            this.btnOptXPadCloud.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnOptXPadCloud.FixedSize = new System.Drawing.Size(0, 40);
            this.btnOptXPadCloud.Image = ((System.Drawing.Image)(resources.GetObject(DecryptUtil.Decrypt(ValbeRel.Resources.MainForm.btnOptXpad))));
            this.btnOptXPadCloud.ImagePaddingHorizontal = 16;
            this.btnOptXPadCloud.ImagePaddingVertical = 20;
        }
    }
}
