namespace ValbeRel
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using System.ComponentModel;
	using System.Windows.Forms;

	using Microsoft.Win32;

	using System.Xml.Serialization;
	using System.Data;

	using VectorDraw.Generics;
	using VectorDraw.Geometry;
	using VectorDraw.Actions;
	using VectorDraw.Serialize;
	using VectorDraw.Professional.vdPrimaries;
	using VectorDraw.Professional.vdObjects;
	using VectorDraw.Professional.vdCollections;
	using VectorDraw.Professional.vdFigures;
	using VectorDraw.Professional.ActionUtilities;
	using VectorDraw.Professional.Ribbon;


	using VectorDraw.Professional.vdFigures.polyCollection;
	using VectorDraw.Form;
	using Ea = VectorDraw.EventArgs;
	using Accs = VectorDraw.Professional.Constants.AccessoriesGeneralConstants;
	using DevComponents.DotNetBar;
	using Microsoft.Win32.SafeHandles;
	using System.Management;


	using CadDraw = VectorDraw.Professional.vdObjects.vdView;
	using XpadDraw = VectorDraw.Professional.vdObjects.vdView;
	using System.Security.Cryptography;
	using System.Diagnostics.Eventing.Reader;
	using VectorDraw.Geometry.Cuts;
	using vdPanels;

	public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm
	{
		private void InitializeComponentPart2()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.itemContainer21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer21.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.itemContainer21.Name = "itemContainer21";
			this.itemContainer21.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnOsnapNode,
            this.btnOsnapExtreme,
            this.btnOsnapMedium,
            this.btnOsnapCenter,
            this.btnOsnapQuad,
            this.btnOsnapInter});
			this.itemContainer21.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.btnOsnapNode.Margin.Bottom = 2;
			this.btnOsnapNode.Margin.Left = 2;
			this.btnOsnapNode.Margin.Right = 2;
			this.btnOsnapNode.Margin.Top = 4;
			this.btnOsnapNode.Name = "btnOsnapNode";
			resources.ApplyResources(this.btnOsnapNode, "btnOsnapNode");
			this.btnOsnapNode.ValueChanged += new System.EventHandler(this.btnOsnapNode_ValueChanged);
			this.btnOsnapExtreme.Margin.Bottom = 2;
			this.btnOsnapExtreme.Margin.Left = 2;
			this.btnOsnapExtreme.Margin.Right = 2;
			this.btnOsnapExtreme.Margin.Top = 2;
			this.btnOsnapExtreme.Name = "btnOsnapExtreme";
			resources.ApplyResources(this.btnOsnapExtreme, "btnOsnapExtreme");
			this.btnOsnapExtreme.ValueChanged += new System.EventHandler(this.btnOsnapNode_ValueChanged);
			this.btnOsnapMedium.Margin.Bottom = 2;
			this.btnOsnapMedium.Margin.Left = 2;
			this.btnOsnapMedium.Margin.Right = 2;
			this.btnOsnapMedium.Margin.Top = 2;
			this.btnOsnapMedium.Name = "btnOsnapMedium";
			resources.ApplyResources(this.btnOsnapMedium, "btnOsnapMedium");
			this.btnOsnapMedium.ValueChanged += new System.EventHandler(this.btnOsnapNode_ValueChanged);
			this.btnOsnapCenter.Margin.Bottom = 2;
			this.btnOsnapCenter.Margin.Left = 2;
			this.btnOsnapCenter.Margin.Right = 2;
			this.btnOsnapCenter.Margin.Top = 2;
			this.btnOsnapCenter.Name = "btnOsnapCenter";
			resources.ApplyResources(this.btnOsnapCenter, "btnOsnapCenter");
			this.btnOsnapCenter.ValueChanged += new System.EventHandler(this.btnOsnapNode_ValueChanged);
			this.btnOsnapQuad.Margin.Bottom = 2;
			this.btnOsnapQuad.Margin.Left = 2;
			this.btnOsnapQuad.Margin.Right = 2;
			this.btnOsnapQuad.Margin.Top = 2;
			this.btnOsnapQuad.Name = "btnOsnapQuad";
			resources.ApplyResources(this.btnOsnapQuad, "btnOsnapQuad");
			this.btnOsnapQuad.ValueChanged += new System.EventHandler(this.btnOsnapNode_ValueChanged);
			this.btnOsnapInter.Margin.Bottom = 4;
			this.btnOsnapInter.Margin.Left = 2;
			this.btnOsnapInter.Margin.Right = 2;
			this.btnOsnapInter.Margin.Top = 2;
			this.btnOsnapInter.Name = "btnOsnapInter";
			resources.ApplyResources(this.btnOsnapInter, "btnOsnapInter");
			this.btnOsnapInter.ValueChanged += new System.EventHandler(this.btnOsnapNode_ValueChanged);
			this.itemContainer22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer22.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.itemContainer22.Name = "itemContainer22";
			this.itemContainer22.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnOsnapExtend,
            this.btnOsnapInsert,
            this.btnOsnapPerp,
            this.btnOsnapTang,
            this.btnOsnapNear,
            this.btnOsnapInterApp});
			this.itemContainer22.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.btnOsnapExtend.Margin.Bottom = 2;
			this.btnOsnapExtend.Margin.Left = 2;
			this.btnOsnapExtend.Margin.Right = 2;
			this.btnOsnapExtend.Margin.Top = 4;
			this.btnOsnapExtend.Name = "btnOsnapExtend";
			resources.ApplyResources(this.btnOsnapExtend, "btnOsnapExtend");
			this.btnOsnapExtend.ValueChanged += new System.EventHandler(this.btnOsnapNode_ValueChanged);
			this.btnOsnapInsert.Margin.Bottom = 2;
			this.btnOsnapInsert.Margin.Left = 2;
			this.btnOsnapInsert.Margin.Right = 2;
			this.btnOsnapInsert.Margin.Top = 2;
			this.btnOsnapInsert.Name = "btnOsnapInsert";
			resources.ApplyResources(this.btnOsnapInsert, "btnOsnapInsert");
			this.btnOsnapInsert.ValueChanged += new System.EventHandler(this.btnOsnapNode_ValueChanged);
			this.btnOsnapPerp.Margin.Bottom = 2;
			this.btnOsnapPerp.Margin.Left = 2;
			this.btnOsnapPerp.Margin.Right = 2;
			this.btnOsnapPerp.Margin.Top = 2;
			this.btnOsnapPerp.Name = "btnOsnapPerp";
			resources.ApplyResources(this.btnOsnapPerp, "btnOsnapPerp");
			this.btnOsnapPerp.ValueChanged += new System.EventHandler(this.btnOsnapNode_ValueChanged);
			this.btnOsnapTang.Margin.Bottom = 2;
			this.btnOsnapTang.Margin.Left = 2;
			this.btnOsnapTang.Margin.Right = 2;
			this.btnOsnapTang.Margin.Top = 2;
			this.btnOsnapTang.Name = "btnOsnapTang";
			resources.ApplyResources(this.btnOsnapTang, "btnOsnapTang");
			this.btnOsnapTang.ValueChanged += new System.EventHandler(this.btnOsnapNode_ValueChanged);
			this.btnOsnapNear.Margin.Bottom = 2;
			this.btnOsnapNear.Margin.Left = 2;
			this.btnOsnapNear.Margin.Right = 2;
			this.btnOsnapNear.Margin.Top = 2;
			this.btnOsnapNear.Name = "btnOsnapNear";
			resources.ApplyResources(this.btnOsnapNear, "btnOsnapNear");
			this.btnOsnapNear.ValueChanged += new System.EventHandler(this.btnOsnapNode_ValueChanged);
			this.btnOsnapInterApp.Margin.Bottom = 4;
			this.btnOsnapInterApp.Margin.Left = 2;
			this.btnOsnapInterApp.Margin.Right = 2;
			this.btnOsnapInterApp.Margin.Top = 2;
			this.btnOsnapInterApp.Name = "btnOsnapInterApp";
			resources.ApplyResources(this.btnOsnapInterApp, "btnOsnapInterApp");
			this.btnOsnapInterApp.ValueChanged += new System.EventHandler(this.btnOsnapNode_ValueChanged);
			this.btnOsnapSettings.BeginGroup = true;
			this.btnOsnapSettings.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
			this.btnOsnapSettings.Command = this.cmdCADCommands;
			this.btnOsnapSettings.Name = "btnOsnapSettings";
			resources.ApplyResources(this.btnOsnapSettings, "btnOsnapSettings");
			this.btnLineWeight.AutoCheckOnClick = true;
			this.btnLineWeight.BeginGroup = true;
			this.btnLineWeight.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.btnLineWeight.HotFontBold = true;
			this.btnLineWeight.ImageIndex = 6;
			this.btnLineWeight.Name = "btnLineWeight";
			this.superTooltip1.SetSuperTooltip(this.btnLineWeight, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnLineWeight.SuperTooltip"), resources.GetString("btnLineWeight.SuperTooltip1"), resources.GetString("btnLineWeight.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnLineWeight.SuperTooltip3")))));
			resources.ApplyResources(this.btnLineWeight, "btnLineWeight");
			this.btnLineWeight.Click += new System.EventHandler(this.btnSnap_Click);
			this.btnRuler.AutoCheckOnClick = true;
			this.btnRuler.BeginGroup = true;
			this.btnRuler.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.btnRuler.HotFontBold = true;
			this.btnRuler.ImageIndex = 12;
			this.btnRuler.Name = "btnRuler";
			this.superTooltip1.SetSuperTooltip(this.btnRuler, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnRuler.SuperTooltip"), resources.GetString("btnRuler.SuperTooltip1"), resources.GetString("btnRuler.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnRuler.SuperTooltip3")))));
			resources.ApplyResources(this.btnRuler, "btnRuler");
			this.btnRuler.Click += new System.EventHandler(this.btnSnap_Click);
			this.btnPromptOnCursor.AutoCheckOnClick = true;
			this.btnPromptOnCursor.BeginGroup = true;
			this.btnPromptOnCursor.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.btnPromptOnCursor.HotFontBold = true;
			this.btnPromptOnCursor.ImageIndex = 14;
			this.btnPromptOnCursor.Name = "btnPromptOnCursor";
			this.superTooltip1.SetSuperTooltip(this.btnPromptOnCursor, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnPromptOnCursor.SuperTooltip"), resources.GetString("btnPromptOnCursor.SuperTooltip1"), resources.GetString("btnPromptOnCursor.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnPromptOnCursor.SuperTooltip3")))));
			resources.ApplyResources(this.btnPromptOnCursor, "btnPromptOnCursor");
			this.btnPromptOnCursor.Click += new System.EventHandler(this.btnSnap_Click);
			this.itemContainer13.BackgroundStyle.Class = resources.GetString("itemContainer13.BackgroundStyle.Class");
			this.itemContainer13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer13.Name = "itemContainer13";
			this.itemContainer13.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.zoomSlider});
			this.itemContainer13.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.zoomSlider.LabelWidth = 100;
			this.zoomSlider.Maximum = 10;
			this.zoomSlider.Name = "zoomSlider";
			this.superTooltip1.SetSuperTooltip(this.zoomSlider, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("zoomSlider.SuperTooltip"), resources.GetString("zoomSlider.SuperTooltip1"), resources.GetString("zoomSlider.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("zoomSlider.SuperTooltip3")))));
			resources.ApplyResources(this.zoomSlider, "zoomSlider");
			this.zoomSlider.Value = 5;
			this.zoomSlider.ValueChanged += new System.EventHandler(this.zoomSlider_ValueChanged);
			this.ribbonMain.BackColor = System.Drawing.SystemColors.Control;
			this.ribbonMain.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonMain.CaptionVisible = true;
			this.ribbonMain.Controls.Add(this.ribbonPnlTopo);
			this.ribbonMain.Controls.Add(this.ribbonPanel1);
			this.ribbonMain.Controls.Add(this.ribbonPnlHome);
			this.ribbonMain.Controls.Add(this.ribbonPnlKat);
			this.ribbonMain.Controls.Add(this.ribbonPnlParcel);
			this.ribbonMain.Controls.Add(this.ribbonPnlInsert);
			resources.ApplyResources(this.ribbonMain, "ribbonMain");
			this.ribbonMain.ForeColor = System.Drawing.Color.Black;
			this.ribbonMain.Images = this.imageList16x16;
			this.ribbonMain.ImagesLarge = this.imageList32x32;
			this.ribbonMain.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnFile,
            this.ribbonTabHome,
            this.ribbonTabInsert,
            this.ribbonTabTopo,
            this.ribbonTabKat,
            this.ribbonTabParcel,
            this.btnRibbonState});
			this.ribbonMain.KeyTipsFont = new System.Drawing.Font(resources.GetString("ribbonMain.KeyTipsFont"), 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ribbonMain.MdiSystemItemVisible = false;
			this.ribbonMain.Name = "ribbonMain";
			this.ribbonMain.QuickToolbarItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnNew,
            this.btnSave,
            this.btnUndo,
            this.btnRedo,
            this.qatCustomizeItem1});
			this.ribbonMain.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.ribbonMain.SystemText.MaximizeRibbonText = resources.GetString("ribbonMain.SystemText.MaximizeRibbonText");
			this.ribbonMain.SystemText.MinimizeRibbonText = resources.GetString("ribbonMain.SystemText.MinimizeRibbonText");
			this.ribbonMain.SystemText.QatAddItemText = resources.GetString("ribbonMain.SystemText.QatAddItemText");
			this.ribbonMain.SystemText.QatCustomizeMenuLabel = resources.GetString("ribbonMain.SystemText.QatCustomizeMenuLabel");
			this.ribbonMain.SystemText.QatCustomizeText = resources.GetString("ribbonMain.SystemText.QatCustomizeText");
			this.ribbonMain.SystemText.QatDialogAddButton = resources.GetString("ribbonMain.SystemText.QatDialogAddButton");
			this.ribbonMain.SystemText.QatDialogCancelButton = resources.GetString("ribbonMain.SystemText.QatDialogCancelButton");
			this.ribbonMain.SystemText.QatDialogCaption = resources.GetString("ribbonMain.SystemText.QatDialogCaption");
			this.ribbonMain.SystemText.QatDialogCategoriesLabel = resources.GetString("ribbonMain.SystemText.QatDialogCategoriesLabel");
			this.ribbonMain.SystemText.QatDialogOkButton = resources.GetString("ribbonMain.SystemText.QatDialogOkButton");
			this.ribbonMain.SystemText.QatDialogPlacementCheckbox = resources.GetString("ribbonMain.SystemText.QatDialogPlacementCheckbox");
			this.ribbonMain.SystemText.QatDialogRemoveButton = resources.GetString("ribbonMain.SystemText.QatDialogRemoveButton");
			this.ribbonMain.SystemText.QatPlaceAboveRibbonText = resources.GetString("ribbonMain.SystemText.QatPlaceAboveRibbonText");
			this.ribbonMain.SystemText.QatPlaceBelowRibbonText = resources.GetString("ribbonMain.SystemText.QatPlaceBelowRibbonText");
			this.ribbonMain.SystemText.QatRemoveItemText = resources.GetString("ribbonMain.SystemText.QatRemoveItemText");
			this.ribbonMain.TabGroupHeight = 14;
			this.ribbonMain.TabGroups.AddRange(new DevComponents.DotNetBar.RibbonTabItemGroup[] {
            this.ribbonTabItemGroup1});
			this.ribbonMain.TabGroupsVisible = true;
			this.ribbonMain.SelectedRibbonTabChanged += new System.EventHandler(this.ribbonMain_SelectedRibbonTabChanged);
			this.ribbonPnlTopo.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.ribbonPnlTopo.Controls.Add(this.rbarCalcSurvey);
			resources.ApplyResources(this.ribbonPnlTopo, "ribbonPnlTopo");
			this.ribbonPnlTopo.Name = "ribbonPnlTopo";
			this.ribbonPnlTopo.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonPnlTopo.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonPnlTopo.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.rbarCalcSurvey.AutoOverflowEnabled = true;
			this.rbarCalcSurvey.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.rbarCalcSurvey.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.rbarCalcSurvey.ContainerControlProcessDialogKey = true;
			resources.ApplyResources(this.rbarCalcSurvey, "rbarCalcSurvey");
			this.rbarCalcSurvey.Images = this.imageList32x32;
			this.rbarCalcSurvey.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnSetupCalc,
            this.btnCalcSurvey,
            this.itemContainer28,
            this.btnShiftBaseGPS,
            this.btnCalcSurveyReport});
			this.rbarCalcSurvey.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.rbarCalcSurvey.Name = "rbarCalcSurvey";
			this.rbarCalcSurvey.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.rbarCalcSurvey.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.rbarCalcSurvey.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.imageList32x32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList32x32.ImageStream")));
			this.imageList32x32.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList32x32.Images.SetKeyName(0, "General_NewPoint.bmp");
			this.imageList32x32.Images.SetKeyName(1, "General_OpenPoints.bmp");
			this.imageList32x32.Images.SetKeyName(2, "General_Save.bmp");
			this.imageList32x32.Images.SetKeyName(3, "General_new.bmp");
			this.imageList32x32.Images.SetKeyName(4, "General_Open.bmp");
			this.imageList32x32.Images.SetKeyName(5, "General_Save.bmp");
			this.imageList32x32.Images.SetKeyName(6, "General_SaveAs.bmp");
			this.imageList32x32.Images.SetKeyName(7, "General_Undo32.bmp");
			this.imageList32x32.Images.SetKeyName(8, "General_Redo32.bmp");
			this.imageList32x32.Images.SetKeyName(9, "Paste.bmp");
			this.imageList32x32.Images.SetKeyName(10, "General_Show64.bmp");
			this.imageList32x32.Images.SetKeyName(11, "General_Hide64.bmp");
			this.imageList32x32.Images.SetKeyName(12, "Measure.bmp");
			this.imageList32x32.Images.SetKeyName(13, "FindPoint.bmp");
			this.imageList32x32.Images.SetKeyName(14, "SelByWindow.bmp");
			this.imageList32x32.Images.SetKeyName(15, "StyleNPB.bmp");
			this.imageList32x32.Images.SetKeyName(16, "StyleGSM.bmp");
			this.imageList32x32.Images.SetKeyName(17, "General_Snap.bmp");
			this.imageList32x32.Images.SetKeyName(18, "General_Layers.bmp");
			this.imageList32x32.Images.SetKeyName(19, "General_Export.bmp");
			this.imageList32x32.Images.SetKeyName(20, "General_Import.bmp");
			this.imageList32x32.Images.SetKeyName(21, "General_Report.bmp");
			this.imageList32x32.Images.SetKeyName(22, "General_StyleRNC06.bmp");
			this.imageList32x32.Images.SetKeyName(23, "General_CommonPoints.bmp");
			this.imageList32x32.Images.SetKeyName(24, "General_PrintSetup64.bmp");
			this.imageList32x32.Images.SetKeyName(25, "General_ContourLines64.bmp");
			this.imageList32x32.Images.SetKeyName(26, "General_ContourLinesConf64.bmp");
			this.imageList32x32.Images.SetKeyName(27, "General_Synchro64.bmp");
			this.imageList32x32.Images.SetKeyName(28, "General_CalcNewPoint64.bmp");
			this.imageList32x32.Images.SetKeyName(29, "General_CalcSurvey64.bmp");
			this.imageList32x32.Images.SetKeyName(30, "General_Curvature64.bmp");
			this.imageList32x32.Images.SetKeyName(31, "General_CalcSurveyReport64.bmp");
			this.imageList32x32.Images.SetKeyName(32, "General_ReportTemplates64.bmp");
			this.imageList32x32.Images.SetKeyName(33, "General_AdjustNPB64.bmp");
			this.imageList32x32.Images.SetKeyName(34, "General_AdjustGSM64.bmp");
			this.imageList32x32.Images.SetKeyName(35, "General_InsertPoint64.bmp");
			this.imageList32x32.Images.SetKeyName(36, "General_DeleteLastPoint64.bmp");
			this.imageList32x32.Images.SetKeyName(37, "General_InsertPointAndBreakLine64.bmp");
			this.imageList32x32.Images.SetKeyName(38, "General_InsertPointOnLine64.bmp");
			this.imageList32x32.Images.SetKeyName(39, "General_ViewPoint.bmp");
			this.imageList32x32.Images.SetKeyName(40, "General_ViewPoints.bmp");
			this.imageList32x32.Images.SetKeyName(41, "General_ShiftBase.bmp");
			this.btnSetupCalc.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.btnSetupCalc.Command = this.cmdCADCommands;
			this.btnSetupCalc.ImageIndex = 28;
			this.btnSetupCalc.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnSetupCalc.Name = "btnSetupCalc";
			this.btnSetupCalc.SubItemsExpandWidth = 14;
			this.superTooltip1.SetSuperTooltip(this.btnSetupCalc, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnSetupCalc.SuperTooltip"), resources.GetString("btnSetupCalc.SuperTooltip1"), resources.GetString("btnSetupCalc.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnSetupCalc.SuperTooltip3")))));
			resources.ApplyResources(this.btnSetupCalc, "btnSetupCalc");
			this.btnCalcSurvey.BeginGroup = true;
			this.btnCalcSurvey.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.btnCalcSurvey.Command = this.cmdCADCommands;
			this.btnCalcSurvey.ImageIndex = 27;
			this.btnCalcSurvey.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnCalcSurvey.Name = "btnCalcSurvey";
			this.btnCalcSurvey.PulseSpeed = 36;
			this.btnCalcSurvey.SubItemsExpandWidth = 14;
			this.superTooltip1.SetSuperTooltip(this.btnCalcSurvey, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnCalcSurvey.SuperTooltip"), resources.GetString("btnCalcSurvey.SuperTooltip1"), resources.GetString("btnCalcSurvey.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnCalcSurvey.SuperTooltip3")))));
			resources.ApplyResources(this.btnCalcSurvey, "btnCalcSurvey");
			this.itemContainer28.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer28.BeginGroup = true;
			this.itemContainer28.ItemSpacing = 0;
			this.itemContainer28.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.itemContainer28.Name = "itemContainer28";
			this.itemContainer28.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.onoffCalcGPS,
            this.onoffCalcGPSOffset,
            this.onoffCalcTPS});
			this.itemContainer28.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.onoffCalcGPS.BeginGroup = true;
			this.onoffCalcGPS.Margin.Bottom = 2;
			this.onoffCalcGPS.Margin.Left = 4;
			this.onoffCalcGPS.Margin.Right = 4;
			this.onoffCalcGPS.Name = "onoffCalcGPS";
			resources.ApplyResources(this.onoffCalcGPS, "onoffCalcGPS");
			this.superTooltip1.SetSuperTooltip(this.onoffCalcGPS, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("onoffCalcGPS.SuperTooltip"), resources.GetString("onoffCalcGPS.SuperTooltip1"), resources.GetString("onoffCalcGPS.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("onoffCalcGPS.SuperTooltip3")))));
			this.onoffCalcGPS.Value = true;
			this.onoffCalcGPS.ValueChanged += new System.EventHandler(this.onoffCalcGPS_ValueChanged);
			this.onoffCalcGPSOffset.Margin.Bottom = 2;
			this.onoffCalcGPSOffset.Margin.Left = 4;
			this.onoffCalcGPSOffset.Margin.Right = 4;
			this.onoffCalcGPSOffset.Name = "onoffCalcGPSOffset";
			resources.ApplyResources(this.onoffCalcGPSOffset, "onoffCalcGPSOffset");
			this.superTooltip1.SetSuperTooltip(this.onoffCalcGPSOffset, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("onoffCalcGPSOffset.SuperTooltip"), resources.GetString("onoffCalcGPSOffset.SuperTooltip1"), resources.GetString("onoffCalcGPSOffset.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("onoffCalcGPSOffset.SuperTooltip3")))));
			this.onoffCalcGPSOffset.ValueChanged += new System.EventHandler(this.onoffCalcGPS_ValueChanged);
			this.onoffCalcTPS.Margin.Left = 4;
			this.onoffCalcTPS.Margin.Right = 4;
			this.onoffCalcTPS.Name = "onoffCalcTPS";
			resources.ApplyResources(this.onoffCalcTPS, "onoffCalcTPS");
			this.superTooltip1.SetSuperTooltip(this.onoffCalcTPS, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("onoffCalcTPS.SuperTooltip"), resources.GetString("onoffCalcTPS.SuperTooltip1"), resources.GetString("onoffCalcTPS.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("onoffCalcTPS.SuperTooltip3")))));
			this.onoffCalcTPS.Value = true;
			this.onoffCalcTPS.ValueChanged += new System.EventHandler(this.onoffCalcGPS_ValueChanged);
			this.btnShiftBaseGPS.BeginGroup = true;
			this.btnShiftBaseGPS.Command = this.cmdCADCommands;
			this.btnShiftBaseGPS.ImageIndex = 41;
			this.btnShiftBaseGPS.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnShiftBaseGPS.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleIfRecentlyUsed;
			this.btnShiftBaseGPS.Name = "btnShiftBaseGPS";
			this.btnShiftBaseGPS.SubItemsExpandWidth = 14;
			resources.ApplyResources(this.btnShiftBaseGPS, "btnShiftBaseGPS");
			this.btnCalcSurveyReport.AutoCheckOnClick = true;
			this.btnCalcSurveyReport.BeginGroup = true;
			this.btnCalcSurveyReport.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.btnCalcSurveyReport.ImageIndex = 31;
			this.btnCalcSurveyReport.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.btnCalcSurveyReport.Name = "btnCalcSurveyReport";
			this.btnCalcSurveyReport.SubItemsExpandWidth = 14;
			this.superTooltip1.SetSuperTooltip(this.btnCalcSurveyReport, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnCalcSurveyReport.SuperTooltip"), resources.GetString("btnCalcSurveyReport.SuperTooltip1"), resources.GetString("btnCalcSurveyReport.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnCalcSurveyReport.SuperTooltip3")))));
			resources.ApplyResources(this.btnCalcSurveyReport, "btnCalcSurveyReport");
			this.btnCalcSurveyReport.CheckedChanged += new System.EventHandler(this.btnCalcSurveyReport_CheckedChanged);
			this.ribbonPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.ribbonPanel1.Controls.Add(this.ribbonBarClipboard);
			this.ribbonPanel1.Controls.Add(this.ribbonBar8);
			this.ribbonPanel1.Controls.Add(this.ribbonBar5);
			this.ribbonPanel1.Controls.Add(this.ribbonBar3);
			this.ribbonPanel1.Controls.Add(this.ribbonBar2);
			this.ribbonPanel1.Controls.Add(this.ribbonBarImport);
			this.ribbonPanel1.Controls.Add(this.ribbonBar6);
			this.ribbonPanel1.Controls.Add(this.ribbonBar4);
			resources.ApplyResources(this.ribbonPanel1, "ribbonPanel1");
			this.ribbonPanel1.Name = "ribbonPanel1";
			this.ribbonPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBarClipboard.AutoOverflowEnabled = true;
			this.ribbonBarClipboard.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBarClipboard.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBarClipboard.ContainerControlProcessDialogKey = true;
			this.ribbonBarClipboard.DialogLauncherVisible = true;
			resources.ApplyResources(this.ribbonBarClipboard, "ribbonBarClipboard");
			this.ribbonBarClipboard.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonPaste,
            this.itemContainer1});
			this.ribbonBarClipboard.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.ribbonBarClipboard.Name = "ribbonBarClipboard";
			this.ribbonBarClipboard.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.superTooltip1.SetSuperTooltip(this.ribbonBarClipboard, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("ribbonBarClipboard.SuperTooltip"), resources.GetString("ribbonBarClipboard.SuperTooltip1"), resources.GetString("ribbonBarClipboard.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("ribbonBarClipboard.SuperTooltip3")))));
			this.ribbonBarClipboard.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBarClipboard.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.buttonPaste.Image = ((System.Drawing.Image)(resources.GetObject("buttonPaste.Image")));
			this.buttonPaste.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.buttonPaste.Name = "buttonPaste";
			this.buttonPaste.SplitButton = true;
			this.buttonPaste.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem53,
            this.buttonItem54});
			this.superTooltip1.SetSuperTooltip(this.buttonPaste, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("buttonPaste.SuperTooltip"), resources.GetString("buttonPaste.SuperTooltip1"), resources.GetString("buttonPaste.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("buttonPaste.SuperTooltip3")))));
			resources.ApplyResources(this.buttonPaste, "buttonPaste");
			this.buttonItem53.Enabled = false;
			this.buttonItem53.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem53.Image")));
			this.buttonItem53.Name = "buttonItem53";
			resources.ApplyResources(this.buttonItem53, "buttonItem53");
			this.buttonItem54.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem54.Image")));
			this.buttonItem54.Name = "buttonItem54";
			resources.ApplyResources(this.buttonItem54, "buttonItem54");
			this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer1.ItemSpacing = 0;
			this.itemContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.itemContainer1.Name = "itemContainer1";
			this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnCut,
            this.btnCopy,
            this.buttonItem55});
			this.itemContainer1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.btnCut.Enabled = false;
			this.btnCut.Image = ((System.Drawing.Image)(resources.GetObject("btnCut.Image")));
			this.btnCut.Name = "btnCut";
			this.superTooltip1.SetSuperTooltip(this.btnCut, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnCut.SuperTooltip"), resources.GetString("btnCut.SuperTooltip1"), resources.GetString("btnCut.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnCut.SuperTooltip3")))));
			resources.ApplyResources(this.btnCut, "btnCut");
			this.btnCopy.Enabled = false;
			this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
			this.btnCopy.Name = "btnCopy";
			this.superTooltip1.SetSuperTooltip(this.btnCopy, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnCopy.SuperTooltip"), resources.GetString("btnCopy.SuperTooltip1"), resources.GetString("btnCopy.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnCopy.SuperTooltip3")))));
			resources.ApplyResources(this.btnCopy, "btnCopy");
			this.buttonItem55.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem55.Image")));
			this.buttonItem55.Name = "buttonItem55";
			this.superTooltip1.SetSuperTooltip(this.buttonItem55, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("buttonItem55.SuperTooltip"), resources.GetString("buttonItem55.SuperTooltip1"), resources.GetString("buttonItem55.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("buttonItem55.SuperTooltip3")))));
			resources.ApplyResources(this.buttonItem55, "buttonItem55");
			this.ribbonBar8.AutoOverflowEnabled = true;
			this.ribbonBar8.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar8.ContainerControlProcessDialogKey = true;
			resources.ApplyResources(this.ribbonBar8, "ribbonBar8");
			this.ribbonBar8.Images = this.imageList16x16;
			this.ribbonBar8.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer23});
			this.ribbonBar8.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.ribbonBar8.Name = "ribbonBar8";
			this.ribbonBar8.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.ribbonBar8.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar8.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer23.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer23.BeginGroup = true;
			this.itemContainer23.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.itemContainer23.Name = "itemContainer23";
			this.itemContainer23.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer24,
            this.itemContainer25});
			this.itemContainer23.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer24.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer24.Name = "itemContainer24";
			this.itemContainer24.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem17,
            this.edtFindTopoPoint,
            this.btnFindTopoPoint});
			this.itemContainer24.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelItem17.Height = 24;
			this.labelItem17.Name = "labelItem17";
			resources.ApplyResources(this.labelItem17, "labelItem17");
			this.labelItem17.Width = 75;
			this.edtFindTopoPoint.ButtonCustom.Text = resources.GetString("edtFindTopoPoint.ButtonCustom.Text");
			this.edtFindTopoPoint.Name = "edtFindTopoPoint";
			resources.ApplyResources(this.edtFindTopoPoint, "edtFindTopoPoint");
			this.edtFindTopoPoint.TextBoxWidth = 120;
			this.edtFindTopoPoint.WatermarkColor = System.Drawing.SystemColors.GrayText;
			this.edtFindTopoPoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtFindTopoPoint_KeyPress);
			this.btnFindTopoPoint.ImageIndex = 13;
			this.btnFindTopoPoint.Name = "btnFindTopoPoint";
			this.superTooltip1.SetSuperTooltip(this.btnFindTopoPoint, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnFindTopoPoint.SuperTooltip"), resources.GetString("btnFindTopoPoint.SuperTooltip1"), resources.GetString("btnFindTopoPoint.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnFindTopoPoint.SuperTooltip3")))));
			resources.ApplyResources(this.btnFindTopoPoint, "btnFindTopoPoint");
			this.btnFindTopoPoint.Click += new System.EventHandler(this.btnFindTopoPoint_Click);
			this.itemContainer25.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer25.Name = "itemContainer25";
			this.itemContainer25.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem18,
            this.edtFindParcel,
            this.btnFindParcel});
			this.itemContainer25.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelItem18.Height = 24;
			this.labelItem18.Name = "labelItem18";
			resources.ApplyResources(this.labelItem18, "labelItem18");
			this.labelItem18.Width = 75;
			this.edtFindParcel.Name = "edtFindParcel";
			resources.ApplyResources(this.edtFindParcel, "edtFindParcel");
			this.edtFindParcel.TextBoxWidth = 120;
			this.edtFindParcel.WatermarkColor = System.Drawing.SystemColors.GrayText;
			this.edtFindParcel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtFindParcel_KeyPress);
			this.btnFindParcel.ImageIndex = 13;
			this.btnFindParcel.Name = "btnFindParcel";
			this.superTooltip1.SetSuperTooltip(this.btnFindParcel, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnFindParcel.SuperTooltip"), resources.GetString("btnFindParcel.SuperTooltip1"), resources.GetString("btnFindParcel.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnFindParcel.SuperTooltip3")))));
			resources.ApplyResources(this.btnFindParcel, "btnFindParcel");
			this.btnFindParcel.Click += new System.EventHandler(this.btnFindParcel_Click);
			this.ribbonBar5.AutoOverflowEnabled = true;
			this.ribbonBar5.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar5.ContainerControlProcessDialogKey = true;
			resources.ApplyResources(this.ribbonBar5, "ribbonBar5");
			this.ribbonBar5.Images = this.imageList32x32;
			this.ribbonBar5.ImageSize = DevComponents.DotNetBar.eBarImageSize.Large;
			this.ribbonBar5.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnID,
            this.btnDist,
            this.btnDistObj,
            this.btnAngle,
            this.btnArea});
			this.ribbonBar5.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.ribbonBar5.Name = "ribbonBar5";
			this.ribbonBar5.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.ribbonBar5.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar5.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.btnID.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
		}
	}
}
