using DevComponents.DotNetBar;
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace ValbeRel
{
    partial class MainForm
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources1 = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            
            this.btnID.Command = this.cmdCADCommands;
            this.btnID.ImageIndex = 19;
            this.btnID.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnID.Name = "btnID";
            this.btnID.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.btnID, new DevComponents.DotNetBar.SuperTooltipInfo(resources1.GetString("btnID.SuperTooltip"), resources1.GetString("btnID.SuperTooltip1"), resources1.GetString("btnID.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources1.GetObject("btnID.SuperTooltip3")))));

            resources1.ApplyResources(this.btnID, "btnID");
            this.btnDist.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnDist.Command = this.cmdCADCommands;
            this.btnDist.ImageIndex = 9;
            this.btnDist.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnDist.Name = "btnDist";
            this.btnDist.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.btnDist, new DevComponents.DotNetBar.SuperTooltipInfo(resources1.GetString("btnDist.SuperTooltip"), resources1.GetString("btnDist.SuperTooltip1"), resources1.GetString("btnDist.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources1.GetObject("btnDist.SuperTooltip3")))));

            resources1.ApplyResources(this.btnDist, "btnDist");
            this.btnDistObj.Command = this.cmdCADCommands;
            this.btnDistObj.ImageIndex = 21;
            this.btnDistObj.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnDistObj.Name = "btnDistObj";
            this.btnDistObj.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.btnDistObj, new DevComponents.DotNetBar.SuperTooltipInfo(resources1.GetString("btnDistObj.SuperTooltip"), resources1.GetString("btnDistObj.SuperTooltip1"), resources1.GetString("btnDistObj.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources1.GetObject("btnDistObj.SuperTooltip3")))));

            resources1.ApplyResources(this.btnDistObj, "btnDistObj");
            this.btnAngle.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAngle.Command = this.cmdCADCommands;
            this.btnAngle.ImageIndex = 7;
            this.btnAngle.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnAngle.Name = "btnAngle";
            this.btnAngle.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.btnAngle, new DevComponents.DotNetBar.SuperTooltipInfo(resources1.GetString("btnAngle.SuperTooltip"), resources1.GetString("btnAngle.SuperTooltip1"), resources1.GetString("btnAngle.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources1.GetObject("btnAngle.SuperTooltip3")))));

            resources1.ApplyResources(this.btnAngle, "btnAngle");
            this.btnArea.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnArea.Command = this.cmdCADCommands;
            this.btnArea.ImageIndex = 8;
            this.btnArea.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnArea.Name = "btnArea";
            this.btnArea.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.btnArea, new DevComponents.DotNetBar.SuperTooltipInfo(resources1.GetString("btnArea.SuperTooltip"), resources1.GetString("btnArea.SuperTooltip1"), resources1.GetString("btnArea.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources1.GetObject("btnArea.SuperTooltip3")))));

            resources1.ApplyResources(this.btnArea, "btnArea");
            // 
            // ribbonBar3
            // 
            this.ribbonBar3.AutoOverflowEnabled = true;
            this.ribbonBar3.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar3.ContainerControlProcessDialogKey = true;
            resources1.ApplyResources(this.ribbonBar3, "ribbonBar3");
            this.ribbonBar3.Images = this.imageList16x16;
            this.ribbonBar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                    this.itemContainer4});
            this.ribbonBar3.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAC39822BF0A";
            this.ribbonBar3.Name = "ribbonBar3";
            this.ribbonBar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar3.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar3.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer4
            // 
            this.itemContainer4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer4.ItemSpacing = 0;
            this.itemContainer4.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer4.Name = "itemContainer4";
            this.itemContainer4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                    this.itemContainer5,
                    this.itemContainer6,
                    this.itemContainer7});
            this.itemContainer4.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer5
            // 
            this.itemContainer5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer5.ItemSpacing = 0;
            this.itemContainer5.Name = "itemContainer5";
            this.itemContainer5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                    this.buttonItem7,
                    this.comboBoxItem1});
            this.itemContainer5.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItem7
            // 
            this.buttonItem7.ImageIndex = 9;
            this.buttonItem7.Name = "buttonItem7";
            resources1.ApplyResources(this.buttonItem7, "buttonItem7");
            // 
            // comboBoxItem1
            // 
            this.comboBoxItem1.ComboWidth = 120;
            this.comboBoxItem1.DropDownHeight = 106;
            this.comboBoxItem1.ItemHeight = 17;
            this.comboBoxItem1.Name = "comboBoxItem1";
            resources1.ApplyResources(this.comboBoxItem1, "comboBoxItem1");
            // 
            // itemContainer6
            // 
            this.itemContainer6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer6.ItemSpacing = 0;
            this.itemContainer6.Name = "itemContainer6";
            this.itemContainer6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                    this.buttonItem8,
                    this.comboBoxItem2});
            this.itemContainer6.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItem8
            // 
            this.buttonItem8.ImageIndex = 10;
            this.buttonItem8.Name = "buttonItem8";
            resources1.ApplyResources(this.buttonItem8, "buttonItem8");
            // 
            // comboBoxItem2
            // 
            this.comboBoxItem2.ComboWidth = 120;
            this.comboBoxItem2.DropDownHeight = 106;
            this.comboBoxItem2.ItemHeight = 17;
            this.comboBoxItem2.Name = "comboBoxItem2";
            resources1.ApplyResources(this.comboBoxItem2, "comboBoxItem2");
            // 
            // itemContainer7
            // 
            this.itemContainer7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer7.ItemSpacing = 0;
            this.itemContainer7.Name = "itemContainer7";
            this.itemContainer7.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                    this.buttonItem9,
                    this.comboBoxItem3});
            this.itemContainer7.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItem9
            // 
            this.buttonItem9.ImageIndex = 11;
            this.buttonItem9.Name = "buttonItem9";
            resources1.ApplyResources(this.buttonItem9, "buttonItem9");
            // 
            // comboBoxItem3
            // 
            this.comboBoxItem3.ComboWidth = 120;
            this.comboBoxItem3.DropDownHeight = 106;
            this.comboBoxItem3.ItemHeight = 17;
            this.comboBoxItem3.Name = "comboBoxItem3";
            resources1.ApplyResources(this.comboBoxItem3, "comboBoxItem3");
            // 
            // ribbonBar2
            // 
            this.ribbonBar2.AutoOverflowEnabled = true;
            this.ribbonBar2.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar2.ContainerControlProcessDialogKey = true;
            resources1.ApplyResources(this.ribbonBar2, "ribbonBar2");
            this.ribbonBar2.Images = this.imageList16x16;
            this.ribbonBar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                    this.itemContainer3});
            this.ribbonBar2.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAC39822BF0A";
            this.ribbonBar2.Name = "ribbonBar2";
            this.ribbonBar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar2.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer3
            // 
            this.itemContainer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer3.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer3.MultiLine = true;
            this.itemContainer3.Name = "itemContainer3";
            this.itemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                    this.itemContainer8,
                    this.itemContainer10});
            this.itemContainer3.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer8
            // 
            this.itemContainer8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer8.Name = "itemContainer8";
            this.itemContainer8.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                    this.cbLayers});
            this.itemContainer8.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // cbLayers
            // 
            this.cbLayers.ComboWidth = 200;
            this.cbLayers.DropDownHeight = 106;
            this.cbLayers.ItemHeight = 17;
            this.cbLayers.Name = "cbLayers";
            resources1.ApplyResources(this.cbLayers, "cbLayers");

            this.cbLayers.SelectedIndexChanged += new System.EventHandler(cbLayers_SelectedIndexChanged);
            // 
            // itemContainer10
            // 
            this.itemContainer10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer10.Name = "itemContainer10";
            this.itemContainer10.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                    this.buttonItem3,
                    this.buttonItem6,
                    this.buttonItem13});
            this.itemContainer10.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItem3
            // 
            this.buttonItem3.ImageIndex = 8;
            this.buttonItem3.Name = "buttonItem3";
            resources1.ApplyResources(this.buttonItem3, "buttonItem3");
            // 
            // buttonItem6
            // 
            this.buttonItem6.ImageIndex = 0;
            this.buttonItem6.Name = "buttonItem6";
            resources1.ApplyResources(this.buttonItem6, "buttonItem6");
            // 
            // buttonItem13
            // 
            this.buttonItem13.ImageIndex = 0;
            this.buttonItem13.Name = "buttonItem13";
            resources1.ApplyResources(this.buttonItem13, "buttonItem13");
            // 
            // ribbonBarImport
            // 
            this.ribbonBarImport.AutoOverflowEnabled = true;
            this.ribbonBarImport.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBarImport.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBarImport.ContainerControlProcessDialogKey = true;
            resources1.ApplyResources(this.ribbonBarImport, "ribbonBarImport");
            this.ribbonBarImport.Images = this.imageList32x32;
            this.ribbonBarImport.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                    this.btnDXFIn,
                    this.btnASCIIIn,
                    this.btnGFDIn,
                    this.btnInstrumentFormatIn});
            this.ribbonBarImport.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAC39822BF0A";
            this.ribbonBarImport.Name = "ribbonBarImport";
            this.ribbonBarImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBarImport.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBarImport.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              
            this.btnDXFIn.Command = this.cmdCADCommands;
            this.btnDXFIn.ImageIndex = 5;
            this.btnDXFIn.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnDXFIn.Name = "btnDXFIn";
            this.btnDXFIn.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.btnDXFIn, new DevComponents.DotNetBar.SuperTooltipInfo(resources1.GetString("btnDXFIn.SuperTooltip"), resources1.GetString("btnDXFIn.SuperTooltip1"), resources1.GetString("btnDXFIn.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources1.GetObject("btnDXFIn.SuperTooltip3")))));

            resources1.ApplyResources(this.btnDXFIn, "btnDXFIn");
            // 
            // btnASCIIIn
            // 
            this.btnASCIIIn.Command = this.cmdCADCommands;
            this.btnASCIIIn.ImageIndex = 6;
            this.btnASCIIIn.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnASCIIIn.Name = "btnASCIIIn";
            this.btnASCIIIn.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.btnASCIIIn, new DevComponents.DotNetBar.SuperTooltipInfo(resources1.GetString("btnASCIIIn.SuperTooltip"), resources1.GetString("btnASCIIIn.SuperTooltip1"), resources1.GetString("btnASCIIIn.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources1.GetObject("btnASCIIIn.SuperTooltip3")))));

            resources1.ApplyResources(this.btnASCIIIn, "btnASCIIIn");
            // 
            // btnGFDIn
            // 
            this.btnGFDIn.Command = this.cmdCADCommands;
            this.btnGFDIn.ImageIndex = 33;
            this.btnGFDIn.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnGFDIn.Name = "btnGFDIn";
            this.btnGFDIn.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.btnGFDIn, new DevComponents.DotNetBar.SuperTooltipInfo(resources1.GetString("btnGFDIn.SuperTooltip"), resources1.GetString("btnGFDIn.SuperTooltip1"), resources1.GetString("btnGFDIn.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources1.GetObject("btnGFDIn.SuperTooltip3")))));

            resources1.ApplyResources(this.btnGFDIn, "btnGFDIn");
            // 
            // btnInstrumentFormatIn
            // 
            this.btnInstrumentFormatIn.Command = this.cmdCADCommands;
            this.btnInstrumentFormatIn.ImageIndex = 11;
            this.btnInstrumentFormatIn.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnInstrumentFormatIn.Name = "btnInstrumentFormatIn";
            this.btnInstrumentFormatIn.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.btnInstrumentFormatIn, new DevComponents.DotNetBar.SuperTooltipInfo(resources1.GetString("btnInstrumentFormatIn.SuperTooltip"), resources1.GetString("btnInstrumentFormatIn.SuperTooltip1"), resources1.GetString("btnInstrumentFormatIn.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources1.GetObject("btnInstrumentFormatIn.SuperTooltip3")))));

            resources1.ApplyResources(this.btnInstrumentFormatIn, "btnInstrumentFormatIn");
            // 
            // ribbonBar6
            // 
            this.ribbonBar6.AutoOverflowEnabled = true;
            this.ribbonBar6.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar6.ContainerControlProcessDialogKey = true;
            resources1.ApplyResources(this.ribbonBar6, "ribbonBar6");
            this.ribbonBar6.Images = this.imageList32x32;
            this.ribbonBar6.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                    this.buttonItem16,
                    this.btnController});
            this.ribbonBar6.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAC39822BF0A";
            this.ribbonBar6.Name = "ribbonBar6";
            this.ribbonBar6.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar6.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar6.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItem16
            // 
            this.buttonItem16.Command = this.cmdCADCommands;
            this.buttonItem16.ImageIndex = 2;
            this.buttonItem16.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem16.Name = "buttonItem16";
            this.buttonItem16.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItem16, new DevComponents.DotNetBar.SuperTooltipInfo(resources1.GetString("buttonItem16.SuperTooltip"), resources1.GetString("buttonItem16.SuperTooltip1"), resources1.GetString("buttonItem16.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources1.GetObject("buttonItem16.SuperTooltip3")))));

            resources1.ApplyResources(this.buttonItem16, "buttonItem16");
            // 
            // btnController
            // 
            this.btnController.Command = this.cmdCADCommands;
            this.btnController.ImageIndex = 3;
            this.btnController.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnController.Name = "btnController";
            this.btnController.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.btnController, new DevComponents.DotNetBar.SuperTooltipInfo(resources1.GetString("btnController.SuperTooltip"), resources1.GetString("btnController.SuperTooltip1"), resources1.GetString("btnController.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources1.GetObject("btnController.SuperTooltip3")))));

            resources1.ApplyResources(this.btnController, "btnController");
            // 
            // ribbonBar4
            // 
            this.ribbonBar4.AutoOverflowEnabled = true;
            this.ribbonBar4.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar4.ContainerControlProcessDialogKey = true;
            resources1.ApplyResources(this.ribbonBar4, "ribbonBar4");
            this.ribbonBar4.Images = this.imageList32x32;
            this.ribbonBar4.ImageSize = DevComponents.DotNetBar.eBarImageSize.Large;
            this.ribbonBar4.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                    this.btnDocumentSettings,
                    this.buttonItem11});
            this.ribbonBar4.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAC39822BF0A";
            this.ribbonBar4.Name = "ribbonBar4";
            this.ribbonBar4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar4.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar4.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;

            this.btnDocumentSettings.Command = this.cmdCADCommands;
            this.btnDocumentSettings.ImageIndex = 1;
            this.btnDocumentSettings.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnDocumentSettings.Name = "btnDocumentSettings";
            this.btnDocumentSettings.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.btnDocumentSettings, new DevComponents.DotNetBar.SuperTooltipInfo(resources1.GetString("btnDocumentSettings.SuperTooltip"), resources1.GetString("btnDocumentSettings.SuperTooltip1"), resources1.GetString("btnDocumentSettings.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources1.GetObject("btnDocumentSettings.SuperTooltip3")))));

            resources1.ApplyResources(this.btnDocumentSettings, "btnDocumentSettings");
            // 
            // buttonItem11
            // 
            this.buttonItem11.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem11.Command = this.cmdCADCommands;
            this.buttonItem11.ImageIndex = 1;
            this.buttonItem11.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem11.Name = "buttonItem11";
            this.buttonItem11.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItem11, new DevComponents.DotNetBar.SuperTooltipInfo(resources1.GetString("buttonItem11.SuperTooltip"), resources1.GetString("buttonItem11.SuperTooltip1"), resources1.GetString("buttonItem11.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources1.GetObject("buttonItem11.SuperTooltip3")))));

            resources1.ApplyResources(this.buttonItem11, "buttonItem11");
            // 
            // ribbonPnlHome
            // 
            resources1.ApplyResources(this.ribbonPnlHome, "ribbonPnlHome");

            this.ribbonPnlHome.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonPnlHome.Name = "ribbonPnlHome";
            this.ribbonPnlHome.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPnlHome.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPnlHome.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;

            // 
            // ribbonPnlKat
            // 
            this.ribbonPnlKat.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonPnlKat.Controls.Add(this.rbarPregeo);
            resources1.ApplyResources(this.ribbonPnlKat, "ribbonPnlKat");
            this.ribbonPnlKat.Name = "ribbonPnlKat";
            this.ribbonPnlKat.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPnlKat.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPnlKat.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // rbarPregeo
            // 
            this.rbarPregeo.AutoOverflowEnabled = true;
            this.rbarPregeo.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbarPregeo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbarPregeo.ContainerControlProcessDialogKey = true;
            resources1.ApplyResources(this.rbarPregeo, "rbarPregeo");
            this.rbarPregeo.Images = this.imageList32x32;
            this.rbarPregeo.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                    this.buttonItem14,
                    this.buttonItem10,
                    this.buttonItem30,
                    this.buttonItem31});
            this.rbarPregeo.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAC39822BF0A";
            this.rbarPregeo.Name = "rbarPregeo";
            this.rbarPregeo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbarPregeo.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbarPregeo.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItem14
            // 
            this.buttonItem14.Command = this.cmdCADCommands;
            this.buttonItem14.ImageIndex = 14;
            this.buttonItem14.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem14.Name = "buttonItem14";
            this.buttonItem14.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItem14, new DevComponents.DotNetBar.SuperTooltipInfo(resources1.GetString("buttonItem14.SuperTooltip"), resources1.GetString("buttonItem14.SuperTooltip1"), resources1.GetString("buttonItem14.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources1.GetObject("buttonItem14.SuperTooltip3")))));

            resources1.ApplyResources(this.buttonItem14, "buttonItem14");
            // 
            // buttonItem10
            // 
            this.buttonItem10.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem10.Command = this.cmdCADCommands;
            this.buttonItem10.ImageIndex = 4;
            this.buttonItem10.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem10.Name = "buttonItem10";
            this.buttonItem10.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.buttonItem10, new DevComponents.DotNetBar.SuperTooltipInfo(resources1.GetString("buttonItem10.SuperTooltip"), resources1.GetString("buttonItem10.SuperTooltip1"), resources1.GetString("buttonItem10.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources1.GetObject("buttonItem10.SuperTooltip3")))));

            resources1.ApplyResources(this.buttonItem10, "buttonItem10");

            // 
            // buttonItem30
            // 
            this.buttonItem30.BeginGroup = true;
            this.buttonItem30.ImageIndex = 15;
            this.buttonItem30.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem30.Name = "buttonItem30";
            this.buttonItem30.SubItemsExpandWidth = 14;
            resources1.ApplyResources(this.buttonItem30, "buttonItem30");
            this.buttonItem30.Visible = false;
            // 
            // buttonItem31
            // 
            this.buttonItem31.ImageIndex = 16;
            this.buttonItem31.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem31.Name = "buttonItem31";
            this.buttonItem31.SubItemsExpandWidth = 14;
            resources1.ApplyResources(this.buttonItem31, "buttonItem31");
            this.buttonItem31.Visible = false;
            // 
            // ribbonPnlParcel
            // 
            this.ribbonPnlParcel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonPnlParcel.Controls.Add(this.ribbonBarParcelLine);
            this.ribbonPnlParcel.Controls.Add(this.ribbonBarParcelColor);
            this.ribbonPnlParcel.Controls.Add(this.ribbonBar9);
            resources1.ApplyResources(this.ribbonPnlParcel, "ribbonPnlParcel");
            this.ribbonPnlParcel.Name = "ribbonPnlParcel";
            this.ribbonPnlParcel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPnlParcel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPnlParcel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // ribbonBarParcelLine
            // 
            this.ribbonBarParcelLine.AutoOverflowEnabled = true;
            this.ribbonBarParcelLine.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBarParcelLine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBarParcelLine.ContainerControlProcessDialogKey = true;
            resources1.ApplyResources(this.ribbonBarParcelLine, "ribbonBarParcelLine");
            this.ribbonBarParcelLine.Images = this.imageList32x32;
            this.ribbonBarParcelLine.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                    this.btnParcelLineCont,
                    this.btnParcelLineTrat,
                    this.btnParcelLinePunt});
            this.ribbonBarParcelLine.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAC39822BF0A";
            this.ribbonBarParcelLine.Name = "ribbonBarParcelLine";
            this.ribbonBarParcelLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBarParcelLine.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBarParcelLine.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;

            // btnParcelLineCont 
            // 
            this.btnParcelLineCont.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnParcelLineCont.Checked = true;
            this.btnParcelLineCont.Command = this.cmdCADOption;
            this.btnParcelLineCont.ImageIndex = 22;
            this.btnParcelLineCont.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnParcelLineCont.Name = "btnParcelLineCont";
            this.btnParcelLineCont.OptionGroup = "ParcelLineTyp";
            this.btnParcelLineCont.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.btnParcelLineCont, new DevComponents.DotNetBar.SuperTooltipInfo(resources1.GetString("btnParcelLineCont.SuperTooltip"), resources1.GetString("btnParcelLineCont.SuperTooltip1"), resources1.GetString("btnParcelLineCont.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources1.GetObject("btnParcelLineCont.SuperTooltip3")))));

            resources1.ApplyResources(this.btnParcelLineCont, "btnParcelLineCont");
            // 
            // btnOption
            // 
            this.cmdCADOption.Name = "btnOption";
            this.cmdCADOption.Executed += new System.EventHandler(this.cmdCADOption_Executed);
            // 
            // btnParcelLineTrat
            // 
            this.btnParcelLineTrat.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnParcelLineTrat.Command = this.cmdCADOption;
            this.btnParcelLineTrat.ImageIndex = 25;
            this.btnParcelLineTrat.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnParcelLineTrat.Name = "btnParcelLineTrat";
            this.btnParcelLineTrat.OptionGroup = "ParcelLineTyp";
            this.btnParcelLineTrat.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.btnParcelLineTrat, new DevComponents.DotNetBar.SuperTooltipInfo(resources1.GetString("btnParcelLineTrat.SuperTooltip"), resources1.GetString("btnParcelLineTrat.SuperTooltip1"), resources1.GetString("btnParcelLineTrat.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources1.GetObject("btnParcelLineTrat.SuperTooltip3")))));

            resources1.ApplyResources(this.btnParcelLineTrat, "btnParcelLineTrat");
            // 
            // btnParcelLinePunt
            // 
            this.btnParcelLinePunt.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnParcelLinePunt.Command = this.cmdCADOption;
            this.btnParcelLinePunt.ImageIndex = 24;
            this.btnParcelLinePunt.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnParcelLinePunt.Name = "btnParcelLinePunt";
            this.btnParcelLinePunt.OptionGroup = "ParcelLineTyp";
            this.superTooltip1.SetSuperTooltip(this.btnParcelLinePunt, new DevComponents.DotNetBar.SuperTooltipInfo(resources1.GetString("btnParcelLinePunt.SuperTooltip"), resources1.GetString("btnParcelLinePunt.SuperTooltip1"), resources1.GetString("btnParcelLinePunt.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources1.GetObject("btnParcelLinePunt.SuperTooltip3")))));

            resources1.ApplyResources(this.btnParcelLinePunt, "btnParcelLinePunt");
            // 
            // ribbonBarParcelColor
            // 
            this.ribbonBarParcelColor.AutoOverflowEnabled = true;
            this.ribbonBarParcelColor.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBarParcelColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBarParcelColor.ContainerControlProcessDialogKey = true;
            resources1.ApplyResources(this.ribbonBarParcelColor, "ribbonBarParcelColor");
            this.ribbonBarParcelColor.Images = this.imageList32x32;
            this.ribbonBarParcelColor.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                    this.btnParcelColorBlack,
                    this.btnParcelColorRed});
            this.ribbonBarParcelColor.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAC39822BF0A";
            this.ribbonBarParcelColor.Name = "ribbonBarParcelColor";
            this.ribbonBarParcelColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBarParcelColor.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBarParcelColor.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnParcelColorBlack
            // 
            this.btnParcelColorBlack.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnParcelColorBlack.Checked = true;
            this.btnParcelColorBlack.Command = this.cmdCADOption;
            this.btnParcelColorBlack.ImageIndex = 22;
            this.btnParcelColorBlack.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnParcelColorBlack.Name = "btnParcelColorBlack";
            this.btnParcelColorBlack.OptionGroup = "ParcelColor";
            this.btnParcelColorBlack.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.btnParcelColorBlack, new DevComponents.DotNetBar.SuperTooltipInfo(resources1.GetString("btnParcelColorBlack.SuperTooltip"), resources1.GetString("btnParcelColorBlack.SuperTooltip1"), resources1.GetString("btnParcelColorBlack.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources1.GetObject("btnParcelColorBlack.SuperTooltip3")))));

            resources1.ApplyResources(this.btnParcelColorBlack, "btnParcelColorBlack");
            // 
            // btnParcelColorRed
            // 
            this.btnParcelColorRed.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnParcelColorRed.Command = this.cmdCADOption;
            this.btnParcelColorRed.ImageIndex = 23;
            this.btnParcelColorRed.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnParcelColorRed.Name = "btnParcelColorRed";
            this.btnParcelColorRed.OptionGroup = "ParcelColor";
            this.btnParcelColorRed.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.btnParcelColorRed, new DevComponents.DotNetBar.SuperTooltipInfo(resources1.GetString("btnParcelColorRed.SuperTooltip"), resources1.GetString("btnParcelColorRed.SuperTooltip1"), resources1.GetString("btnParcelColorRed.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources1.GetObject("btnParcelColorRed.SuperTooltip3")))));

            resources1.ApplyResources(this.btnParcelColorRed, "btnParcelColorRed");
            // 
            // ribbonBar9
            // 
            this.ribbonBar9.AutoOverflowEnabled = true;
            this.ribbonBar9.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar9.ContainerControlProcessDialogKey = true;
            resources1.ApplyResources(this.ribbonBar9, "ribbonBar9");
            this.ribbonBar9.Images = this.imageList32x32;
            this.ribbonBar9.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                    this.itemContainer26});
            this.ribbonBar9.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAC39822BF0A";
            this.ribbonBar9.Name = "ribbonBar9";
            this.ribbonBar9.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar9.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar9.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer26
            // 
            this.itemContainer26.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer26.Name = "itemContainer26";
            this.itemContainer26.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                    this.itemContainer27,
                    this.btnParcelClose,
                    this.btnParcelUndo});
            this.itemContainer26.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer27
            // 
            this.itemContainer27.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer27.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer27.Name = "itemContainer27";
            this.itemContainer27.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                    this.labelItem11,
                    this.lblParcelName});
            this.itemContainer27.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelItem11
            // 
            this.labelItem11.Height = 24;
            this.labelItem11.Name = "labelItem11";
            this.labelItem11.PaddingBottom = 4;
            this.labelItem11.PaddingLeft = 4;
            this.labelItem11.PaddingRight = 2;
            this.labelItem11.PaddingTop = 4;
            resources1.ApplyResources(this.labelItem11, "labelItem11");
            // 
            // lblParcelName
            // 
            this.lblParcelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParcelName.Height = 24;
            this.lblParcelName.Name = "lblParcelName";
            resources1.ApplyResources(this.lblParcelName, "lblParcelName");
            this.lblParcelName.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // btnParcelClose
            // 
            this.btnParcelClose.BeginGroup = true;
            this.btnParcelClose.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnParcelClose.Command = this.cmdCADOption;
            this.btnParcelClose.ImageIndex = 37;
            this.btnParcelClose.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnParcelClose.Name = "btnParcelClose";
            this.superTooltip1.SetSuperTooltip(this.btnParcelClose, new DevComponents.DotNetBar.SuperTooltipInfo(resources1.GetString("btnParcelClose.SuperTooltip"), resources1.GetString("btnParcelClose.SuperTooltip1"), resources1.GetString("btnParcelClose.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources1.GetObject("btnParcelClose.SuperTooltip3")))));

            resources1.ApplyResources(this.btnParcelClose, "btnParcelClose");
            // 
            // btnParcelUndo
            // 
            this.btnParcelUndo.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnParcelUndo.Command = this.cmdCADOption;
            this.btnParcelUndo.ImageIndex = 36;
            this.btnParcelUndo.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnParcelUndo.Name = "btnParcelUndo";
            this.superTooltip1.SetSuperTooltip(this.btnParcelUndo, new DevComponents.DotNetBar.SuperTooltipInfo(resources1.GetString("btnParcelUndo.SuperTooltip"), resources1.GetString("btnParcelUndo.SuperTooltip1"), resources1.GetString("btnParcelUndo.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources1.GetObject("btnParcelUndo.SuperTooltip3")))));

            resources1.ApplyResources(this.btnParcelUndo, "btnParcelUndo");
            // 
            // ribbonPnlInsert
            //
            this.ribbonPnlInsert.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonPnlInsert.Controls.Add(this.rbInsertTopo);
            resources1.ApplyResources(this.ribbonPnlInsert, "ribbonPnlInsert");
            this.ribbonPnlInsert.Name = "ribbonPnlInsert";
            this.ribbonPnlInsert.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPnlInsert.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPnlInsert.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            //
            // rbInsertTopo
            //
            this.rbInsertTopo.AutoOverflowEnabled = true;
            this.rbInsertTopo.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbInsertTopo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        }
    }
}
