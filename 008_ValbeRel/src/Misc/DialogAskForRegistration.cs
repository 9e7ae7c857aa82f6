/*
 * Runs a license wizard on a tabbed form, where the Next and Prior buttons move between pages by
 * tab index and TabMain_SelectedTabChanged resets the buttons, the close-button result and the
 * subtitle for each page. From the first page the user either requests activation or activates. A
 * request goes through an online form, whose data is sent as an HTTP GET together with this
 * machine's code, or through an offline page that saves the machine code to a desktop file.
 * Activation loads a key file and validates it through the CryptoLicensing engine. The loaded key
 * is kept in m_sLicenseCode between the file-load button and ActivateLicense. Only reaching the
 * final page after a valid key makes the close button return OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar.Metro.ColorTables;
using MIRITIA.Components;
using MIRITIA;
using ElsaRix;
using LorleTor;
using MultiLang;
using System.Runtime;
using System.IO;
using System.Management;
using System.Net;
using ValbeRel.Properties;
using VectorDraw.Geometry;
using ExtraMethods;

namespace ValbeRel.Misc
{
  public class DialogAskForRegistration : MIRITIAOfficeWizardForm
  {
    /// <summary>
    /// Container for designer-created components; disposed in Dispose when it was created.
    /// </summary>
    private System.ComponentModel.IContainer components;

    private DevComponents.DotNetBar.SuperTabControlPanel tabctrlpnl1;
    private DevComponents.DotNetBar.LabelX labelX1;
    private DevComponents.DotNetBar.SuperTabItem tabitem1;
    private DevComponents.DotNetBar.SuperTabControlPanel tabctrlpnl2;
    private DevComponents.DotNetBar.SuperTabItem tabitem2;
    private TextEditInput edtEMail;
    private DevComponents.DotNetBar.LabelX labelX4;
    private TextEditInput edtUser;
    private DevComponents.DotNetBar.LabelX labelX3;
    private TextEditInput edtCompany;
    private DevComponents.DotNetBar.LabelX labelX2;
    private DevComponents.DotNetBar.SuperTabControlPanel tabctrlpnl4;
    private DevComponents.DotNetBar.SuperTabItem tabitem4;
    private DevComponents.DotNetBar.LabelX labelX6;
    private DevComponents.DotNetBar.LabelX labelX5;
    private DevComponents.DotNetBar.Controls.CheckBoxX cbOffLine;
    private DevComponents.DotNetBar.Controls.CheckBoxX cbOnLine;
    private DevComponents.DotNetBar.LabelX labelX9;
    private DevComponents.DotNetBar.LabelX labelX8;
    private DevComponents.DotNetBar.LabelX lbWebFormLink;
    private DevComponents.DotNetBar.ButtonX btnSaveHostID;
    private DevComponents.DotNetBar.SuperTabControlPanel tabctrlpnl5;
    private LabelX labelX10;
    private SuperTabItem tabitem5;
    private ButtonX btnLoadLicense;
    private SuperTabControlPanel tabctrlpnl0;
    private DevComponents.DotNetBar.Controls.CheckBoxX cbContinue;
    private DevComponents.DotNetBar.Controls.CheckBoxX cbActivate;
    private DevComponents.DotNetBar.Controls.CheckBoxX cbRequest;
    private SuperTabItem tabitem0;
    private SuperTabControlPanel tabctrlpnl3;
    private SuperTabItem tabitem3;
    private LabelX labelX11;
    private SuperTabItem superTabItem7;
    private SuperTabControlPanel tabctrlpnl6;
    private LabelX labelX12;
    private SuperTabItem tabitem6;
    private LabelX labelX13;
    private LabelX labelX14;
    private LabelX lblMoreInfo;
    private OnOffButton onoffMoreInfo;
    private System.Windows.Forms.OpenFileDialog dlgLoadLicense;
    private LabelX lblLicenseType;
    private LabelX labelX15;
    private TextEditInput edtLicID;
    private LabelX labelX16;
    private TextEditInput edtLicNumber;
    private LabelX labelX7;
    /// <summary>
    /// First line of the loaded key file; empty until a file is read, it gates the Next button on
    /// the key page and is the code handed to the licensing engine.
    /// </summary>
    private string m_sLicenseCode;

    /// <summary>
    /// bExpired hides the option to keep using the software; iMissingDays is shown in that option's
    /// label when it stays visible.
    /// </summary>
    public DialogAskForRegistration(bool bExpired, int iMissingDays)
    {
      // Static, process-wide StyleManager setting, assigned before InitializeComponent builds the
      // controls.
      DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(Color.FromArgb(230, 230, 230), Color.FromArgb(244, 121, 32));
      InitializeComponent();

      // Starts empty so CheckLoadedFile reports no key until a file is loaded.
      m_sLicenseCode = "";

      lbTitle.Text = MainForm.OFFICE_SOFTWARE_NAME + global::MultiLang.ml.ml_string(751, "Beta Version");
      lblMoreInfo.Text = global::MultiLang.ml.ml_string(752, "Pour qu'on vous donner des informations par email sur les nouvelles versions de CalmeToOffice et les nouvelles fonctionnalits offertes.");

      this.Icon = Properties.Resources.ICO_GeoPad;
      // When the trial has expired, the continue option is removed, leaving only request or
      // activate.
      if (bExpired)
      {
        cbContinue.Visible = false;
      }
      else
      {
        // The day count is appended as plain text, e.g. iMissingDays 12 ends the label with "12
        // jour(s)".
        cbContinue.Text = global::MultiLang.ml.ml_string(754, "Poursuivre l'utilisation de CalmeToOffice en usage lgal pendant ") + iMissingDays.ToString() + " jour(s)";
      }

      lbStep.Visible = false;

      // The designer already sets Checked to true, so this assignment raises no change event; the
      // handler is called directly to apply bold fonts and button state.
      cbRequest.Checked = true;
      cbRequest_CheckedChanged(null, null);

      // Same as above for the online/offline pair: the direct call is what bolds the default
      // choice.
      cbOnLine.Checked = true;
      cbOnLine_CheckedChanged(null, null);

      btnNext.Visible = true;
      btnPrior.Visible = true;

      this.ShowInTaskbar = true;
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogAskForRegistration));
      this.tabitem1 = new DevComponents.DotNetBar.SuperTabItem();
      this.tabctrlpnl1 = new DevComponents.DotNetBar.SuperTabControlPanel();
      this.cbOffLine = new DevComponents.DotNetBar.Controls.CheckBoxX();
      this.cbOnLine = new DevComponents.DotNetBar.Controls.CheckBoxX();
      this.labelX1 = new DevComponents.DotNetBar.LabelX();
      this.tabitem2 = new DevComponents.DotNetBar.SuperTabItem();
      this.tabctrlpnl2 = new DevComponents.DotNetBar.SuperTabControlPanel();
      this.edtLicID = new MIRITIA.Components.TextEditInput();
      this.labelX16 = new DevComponents.DotNetBar.LabelX();
      this.edtLicNumber = new MIRITIA.Components.TextEditInput();
      this.labelX7 = new DevComponents.DotNetBar.LabelX();
      this.lblMoreInfo = new DevComponents.DotNetBar.LabelX();
      this.onoffMoreInfo = new MIRITIA.Components.OnOffButton();
      this.labelX14 = new DevComponents.DotNetBar.LabelX();
      this.edtEMail = new MIRITIA.Components.TextEditInput();
      this.labelX4 = new DevComponents.DotNetBar.LabelX();
      this.edtUser = new MIRITIA.Components.TextEditInput();
      this.labelX3 = new DevComponents.DotNetBar.LabelX();
      this.edtCompany = new MIRITIA.Components.TextEditInput();
      this.labelX2 = new DevComponents.DotNetBar.LabelX();
      this.tabitem4 = new DevComponents.DotNetBar.SuperTabItem();
      this.tabctrlpnl4 = new DevComponents.DotNetBar.SuperTabControlPanel();
      this.btnSaveHostID = new DevComponents.DotNetBar.ButtonX();
      this.labelX9 = new DevComponents.DotNetBar.LabelX();
      this.labelX8 = new DevComponents.DotNetBar.LabelX();
      this.lbWebFormLink = new DevComponents.DotNetBar.LabelX();
      this.labelX6 = new DevComponents.DotNetBar.LabelX();
      this.labelX5 = new DevComponents.DotNetBar.LabelX();
      this.tabitem5 = new DevComponents.DotNetBar.SuperTabItem();
      this.tabctrlpnl5 = new DevComponents.DotNetBar.SuperTabControlPanel();
      this.btnLoadLicense = new DevComponents.DotNetBar.ButtonX();
      this.labelX10 = new DevComponents.DotNetBar.LabelX();
      this.tabitem0 = new DevComponents.DotNetBar.SuperTabItem();
      this.tabctrlpnl0 = new DevComponents.DotNetBar.SuperTabControlPanel();
      this.labelX13 = new DevComponents.DotNetBar.LabelX();
      this.cbContinue = new DevComponents.DotNetBar.Controls.CheckBoxX();
      this.cbActivate = new DevComponents.DotNetBar.Controls.CheckBoxX();
      this.cbRequest = new DevComponents.DotNetBar.Controls.CheckBoxX();
      this.tabitem3 = new DevComponents.DotNetBar.SuperTabItem();
      this.tabctrlpnl3 = new DevComponents.DotNetBar.SuperTabControlPanel();
      this.labelX11 = new DevComponents.DotNetBar.LabelX();
      this.superTabItem7 = new DevComponents.DotNetBar.SuperTabItem();
      this.tabitem6 = new DevComponents.DotNetBar.SuperTabItem();
      this.tabctrlpnl6 = new DevComponents.DotNetBar.SuperTabControlPanel();
      this.lblLicenseType = new DevComponents.DotNetBar.LabelX();
      this.labelX15 = new DevComponents.DotNetBar.LabelX();
      this.labelX12 = new DevComponents.DotNetBar.LabelX();
      this.dlgLoadLicense = new System.Windows.Forms.OpenFileDialog();
      this.pnlTitle.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.pnlButton.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.TabMain)).BeginInit();
      this.TabMain.SuspendLayout();
      this.tabctrlpnl1.SuspendLayout();
      this.tabctrlpnl2.SuspendLayout();
      this.tabctrlpnl4.SuspendLayout();
      this.tabctrlpnl5.SuspendLayout();
      this.tabctrlpnl0.SuspendLayout();
      this.tabctrlpnl3.SuspendLayout();
      this.tabctrlpnl6.SuspendLayout();
      this.SuspendLayout();
      // pnlTitle
      resources.ApplyResources(this.pnlTitle, "pnlTitle");
      this.pnlTitle.Style.Alignment = System.Drawing.StringAlignment.Center;
      this.pnlTitle.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
      this.pnlTitle.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
      this.pnlTitle.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
      this.pnlTitle.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
      this.pnlTitle.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
      this.pnlTitle.Style.GradientAngle = 90;
      // lbSubTitle
      this.lbSubTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      resources.ApplyResources(this.lbSubTitle, "lbSubTitle");
      // pictureBox1
      resources.ApplyResources(this.pictureBox1, "pictureBox1");
      // lbTitle
      this.lbTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      resources.ApplyResources(this.lbTitle, "lbTitle");
      // pnlButton
      resources.ApplyResources(this.pnlButton, "pnlButton");
      this.pnlButton.Style.Alignment = System.Drawing.StringAlignment.Center;
      this.pnlButton.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
      this.pnlButton.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
      this.pnlButton.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
      this.pnlButton.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Top;
      this.pnlButton.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
      this.pnlButton.Style.GradientAngle = 90;
      // TabMain
      this.TabMain.ControlBox.CloseBox.Name = "";
      this.TabMain.ControlBox.MenuBox.Name = "";
      this.TabMain.ControlBox.Name = "";
      this.TabMain.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.TabMain.ControlBox.MenuBox,
            this.TabMain.ControlBox.CloseBox});
      this.TabMain.Controls.Add(this.tabctrlpnl2);
      this.TabMain.Controls.Add(this.tabctrlpnl1);
      this.TabMain.Controls.Add(this.tabctrlpnl0);
      this.TabMain.Controls.Add(this.tabctrlpnl3);
      this.TabMain.Controls.Add(this.tabctrlpnl4);
      this.TabMain.Controls.Add(this.tabctrlpnl6);
      this.TabMain.Controls.Add(this.tabctrlpnl5);
      resources.ApplyResources(this.TabMain, "TabMain");
      this.TabMain.SelectedTabFont = null;
      this.TabMain.SelectedTabIndex = 4;
      this.TabMain.TabFont = null;
      this.TabMain.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabitem0,
            this.tabitem1,
            this.tabitem2,
            this.tabitem3,
            this.tabitem4,
            this.tabitem5,
            this.tabitem6});
      this.TabMain.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.TabMain_SelectedTabChanged);
      this.TabMain.Controls.SetChildIndex(this.TabControlPanel1, 0);
      this.TabMain.Controls.SetChildIndex(this.tabctrlpnl5, 0);
      this.TabMain.Controls.SetChildIndex(this.tabctrlpnl6, 0);
      this.TabMain.Controls.SetChildIndex(this.tabctrlpnl4, 0);
      this.TabMain.Controls.SetChildIndex(this.tabctrlpnl3, 0);
      this.TabMain.Controls.SetChildIndex(this.tabctrlpnl0, 0);
      this.TabMain.Controls.SetChildIndex(this.tabctrlpnl1, 0);
      this.TabMain.Controls.SetChildIndex(this.tabctrlpnl2, 0);
      // TabControlPanel1
      resources.ApplyResources(this.TabControlPanel1, "TabControlPanel1");
      // lbStep
      this.lbStep.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      resources.ApplyResources(this.lbStep, "lbStep");
      // btnNext
      this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
      // btnPrior
      this.btnPrior.Click += new System.EventHandler(this.btnPrior_Click);
      // tabitem1
      this.tabitem1.AttachedControl = this.tabctrlpnl1;
      this.tabitem1.GlobalItem = false;
      this.tabitem1.Name = "tabitem1";
      resources.ApplyResources(this.tabitem1, "tabitem1");
      // tabctrlpnl1
      this.tabctrlpnl1.Controls.Add(this.cbOffLine);
      this.tabctrlpnl1.Controls.Add(this.cbOnLine);
      this.tabctrlpnl1.Controls.Add(this.labelX1);
      resources.ApplyResources(this.tabctrlpnl1, "tabctrlpnl1");
      this.tabctrlpnl1.Name = "tabctrlpnl1";
      this.tabctrlpnl1.TabItem = this.tabitem1;
      // cbOffLine
      this.cbOffLine.BackColor = System.Drawing.Color.Transparent;
      this.cbOffLine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.cbOffLine.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
      this.cbOffLine.ForeColor = System.Drawing.Color.Black;
      resources.ApplyResources(this.cbOffLine, "cbOffLine");
      this.cbOffLine.Name = "cbOffLine";
      this.cbOffLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.cbOffLine.CheckedChanged += new System.EventHandler(this.cbOnLine_CheckedChanged);
      // cbOnLine
      this.cbOnLine.BackColor = System.Drawing.Color.Transparent;
      this.cbOnLine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.cbOnLine.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
      this.cbOnLine.Checked = true;
      this.cbOnLine.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbOnLine.CheckValue = "Y";
      this.cbOnLine.ForeColor = System.Drawing.Color.Black;
      resources.ApplyResources(this.cbOnLine, "cbOnLine");
      this.cbOnLine.Name = "cbOnLine";
      this.cbOnLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.cbOnLine.CheckedChanged += new System.EventHandler(this.cbOnLine_CheckedChanged);
      // labelX1
      this.labelX1.BackColor = System.Drawing.Color.Transparent;
      this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelX1.ForeColor = System.Drawing.Color.Black;
      resources.ApplyResources(this.labelX1, "labelX1");
      this.labelX1.Name = "labelX1";
      this.labelX1.TextLineAlignment = System.Drawing.StringAlignment.Near;
      this.labelX1.WordWrap = true;
      // tabitem2
      this.tabitem2.AttachedControl = this.tabctrlpnl2;
      this.tabitem2.GlobalItem = false;
      this.tabitem2.Name = "tabitem2";
      resources.ApplyResources(this.tabitem2, "tabitem2");
      // tabctrlpnl2
      this.tabctrlpnl2.Controls.Add(this.edtLicID);
      this.tabctrlpnl2.Controls.Add(this.labelX16);
      this.tabctrlpnl2.Controls.Add(this.edtLicNumber);
      this.tabctrlpnl2.Controls.Add(this.labelX7);
      this.tabctrlpnl2.Controls.Add(this.lblMoreInfo);
      this.tabctrlpnl2.Controls.Add(this.onoffMoreInfo);
      this.tabctrlpnl2.Controls.Add(this.labelX14);
      this.tabctrlpnl2.Controls.Add(this.edtEMail);
      this.tabctrlpnl2.Controls.Add(this.labelX4);
      this.tabctrlpnl2.Controls.Add(this.edtUser);
      this.tabctrlpnl2.Controls.Add(this.labelX3);
      this.tabctrlpnl2.Controls.Add(this.edtCompany);
      this.tabctrlpnl2.Controls.Add(this.labelX2);
      resources.ApplyResources(this.tabctrlpnl2, "tabctrlpnl2");
      this.tabctrlpnl2.Name = "tabctrlpnl2";
      this.tabctrlpnl2.TabItem = this.tabitem2;
      // edtLicID
      this.edtLicID.BackColor = System.Drawing.Color.White;
      this.edtLicID.Border.Class = "TextBoxBorder";
      this.edtLicID.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.edtLicID.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image2")));
      this.edtLicID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtLicID, DevComponents.DotNetBar.eAmbientSettings.Enabled);
      this.edtLicID.ForeColor = System.Drawing.Color.Black;
      this.edtLicID.LargeFont = false;
      resources.ApplyResources(this.edtLicID, "edtLicID");
      this.edtLicID.Name = "edtLicID";
      this.edtLicID.ReturnGoToNextControl = false;
      this.edtLicID.Style = MIRITIA.Components.EditInputStyle.Normal;
      this.edtLicID.ToolTipText = "";
      // labelX16
      this.labelX16.BackColor = System.Drawing.Color.Transparent;
      this.labelX16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelX16.ForeColor = System.Drawing.Color.Black;
      resources.ApplyResources(this.labelX16, "labelX16");
      this.labelX16.Name = "labelX16";
      // edtLicNumber
      this.edtLicNumber.BackColor = System.Drawing.Color.White;
      this.edtLicNumber.Border.Class = "TextBoxBorder";
      this.edtLicNumber.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.edtLicNumber.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
      this.edtLicNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtLicNumber, DevComponents.DotNetBar.eAmbientSettings.Enabled);
      this.edtLicNumber.ForeColor = System.Drawing.Color.Black;
      this.edtLicNumber.LargeFont = false;
      resources.ApplyResources(this.edtLicNumber, "edtLicNumber");
      this.edtLicNumber.Name = "edtLicNumber";
      this.edtLicNumber.ReturnGoToNextControl = false;
      this.edtLicNumber.Style = MIRITIA.Components.EditInputStyle.Normal;
      this.edtLicNumber.ToolTipText = "";
      // labelX7
      this.labelX7.BackColor = System.Drawing.Color.Transparent;
      this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelX7.ForeColor = System.Drawing.Color.Black;
      resources.ApplyResources(this.labelX7, "labelX7");
      this.labelX7.Name = "labelX7";
      // lblMoreInfo
      this.lblMoreInfo.BackColor = System.Drawing.Color.Transparent;
      this.lblMoreInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblMoreInfo.ForeColor = System.Drawing.Color.Black;
      resources.ApplyResources(this.lblMoreInfo, "lblMoreInfo");
      this.lblMoreInfo.Name = "lblMoreInfo";
      // onoffMoreInfo
      this.onoffMoreInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
      this.onoffMoreInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.onoffMoreInfo.ForeColor = System.Drawing.Color.Black;
      resources.ApplyResources(this.onoffMoreInfo, "onoffMoreInfo");
      this.onoffMoreInfo.Name = "onoffMoreInfo";
      this.onoffMoreInfo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.onoffMoreInfo.Value = true;
      this.onoffMoreInfo.ValueObject = "Y";
      // labelX14
      this.labelX14.BackColor = System.Drawing.Color.Transparent;
      this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelX14.ForeColor = System.Drawing.Color.Black;
      resources.ApplyResources(this.labelX14, "labelX14");
      this.labelX14.Name = "labelX14";
      this.labelX14.TextLineAlignment = System.Drawing.StringAlignment.Near;
      this.labelX14.WordWrap = true;
      // edtEMail
      this.edtEMail.BackColor = System.Drawing.Color.White;
      this.edtEMail.Border.Class = "TextBoxBorder";
      this.edtEMail.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.edtEMail.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image1")));
      this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtEMail, DevComponents.DotNetBar.eAmbientSettings.Enabled);
      this.edtEMail.ForeColor = System.Drawing.Color.Black;
      this.edtEMail.LargeFont = false;
      resources.ApplyResources(this.edtEMail, "edtEMail");
      this.edtEMail.Name = "edtEMail";
      this.edtEMail.ReturnGoToNextControl = false;
      this.edtEMail.Style = MIRITIA.Components.EditInputStyle.Normal;
      this.edtEMail.ToolTipText = "";
      // labelX4
      this.labelX4.BackColor = System.Drawing.Color.Transparent;
      this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelX4.ForeColor = System.Drawing.Color.Black;
      resources.ApplyResources(this.labelX4, "labelX4");
      this.labelX4.Name = "labelX4";
      // edtUser
      this.edtUser.BackColor = System.Drawing.Color.White;
      this.edtUser.Border.Class = "TextBoxBorder";
      this.edtUser.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.edtUser.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
      this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtUser, DevComponents.DotNetBar.eAmbientSettings.Enabled);
      this.edtUser.ForeColor = System.Drawing.Color.Black;
      this.edtUser.LargeFont = false;
      resources.ApplyResources(this.edtUser, "edtUser");
      this.edtUser.Name = "edtUser";
      this.edtUser.ReturnGoToNextControl = false;
      this.edtUser.Style = MIRITIA.Components.EditInputStyle.Normal;
      this.edtUser.ToolTipText = "";
      // labelX3
      this.labelX3.BackColor = System.Drawing.Color.Transparent;
      this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelX3.ForeColor = System.Drawing.Color.Black;
      resources.ApplyResources(this.labelX3, "labelX3");
      this.labelX3.Name = "labelX3";
      // edtCompany
      this.edtCompany.BackColor = System.Drawing.Color.White;
      this.edtCompany.Border.Class = "TextBoxBorder";
      this.edtCompany.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.edtCompany.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image3")));
      this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtCompany, DevComponents.DotNetBar.eAmbientSettings.Enabled);
      this.edtCompany.ForeColor = System.Drawing.Color.Black;
      this.edtCompany.LargeFont = false;
      resources.ApplyResources(this.edtCompany, "edtCompany");
      this.edtCompany.Name = "edtCompany";
      this.edtCompany.ReturnGoToNextControl = false;
      this.edtCompany.Style = MIRITIA.Components.EditInputStyle.Normal;
      this.edtCompany.ToolTipText = "";
      // labelX2
      this.labelX2.BackColor = System.Drawing.Color.Transparent;
      this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelX2.ForeColor = System.Drawing.Color.Black;
      resources.ApplyResources(this.labelX2, "labelX2");
      this.labelX2.Name = "labelX2";
      // tabitem4
      this.tabitem4.AttachedControl = this.tabctrlpnl4;
      this.tabitem4.GlobalItem = false;
      this.tabitem4.Name = "tabitem4";
      resources.ApplyResources(this.tabitem4, "tabitem4");
      // tabctrlpnl4
      this.tabctrlpnl4.Controls.Add(this.btnSaveHostID);
      this.tabctrlpnl4.Controls.Add(this.labelX9);
      this.tabctrlpnl4.Controls.Add(this.labelX8);
      this.tabctrlpnl4.Controls.Add(this.lbWebFormLink);
      this.tabctrlpnl4.Controls.Add(this.labelX6);
      this.tabctrlpnl4.Controls.Add(this.labelX5);
      resources.ApplyResources(this.tabctrlpnl4, "tabctrlpnl4");
      this.tabctrlpnl4.Name = "tabctrlpnl4";
      this.tabctrlpnl4.TabItem = this.tabitem4;
      // btnSaveHostID
      this.btnSaveHostID.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnSaveHostID.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      resources.ApplyResources(this.btnSaveHostID, "btnSaveHostID");
      this.btnSaveHostID.Name = "btnSaveHostID";
      this.btnSaveHostID.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.btnSaveHostID.Click += new System.EventHandler(this.btnSaveHostID_Click);
      // labelX9
      this.labelX9.BackColor = System.Drawing.Color.Transparent;
      this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelX9.ForeColor = System.Drawing.Color.Black;
      resources.ApplyResources(this.labelX9, "labelX9");
      this.labelX9.Name = "labelX9";
      // labelX8
      this.labelX8.BackColor = System.Drawing.Color.Transparent;
      this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelX8.ForeColor = System.Drawing.Color.Black;
      resources.ApplyResources(this.labelX8, "labelX8");
      this.labelX8.Name = "labelX8";
      // lbWebFormLink
      this.lbWebFormLink.BackColor = System.Drawing.Color.Transparent;
      this.lbWebFormLink.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lbWebFormLink.ForeColor = System.Drawing.Color.Black;
      resources.ApplyResources(this.lbWebFormLink, "lbWebFormLink");
      this.lbWebFormLink.Name = "lbWebFormLink";
      this.lbWebFormLink.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.lbWebFormLink_MarkupLinkClick);
      // labelX6
      this.labelX6.BackColor = System.Drawing.Color.Transparent;
      this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelX6.ForeColor = System.Drawing.Color.Black;
      resources.ApplyResources(this.labelX6, "labelX6");
      this.labelX6.Name = "labelX6";
      // labelX5
      this.labelX5.BackColor = System.Drawing.Color.Transparent;
      this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelX5.ForeColor = System.Drawing.Color.Black;
      resources.ApplyResources(this.labelX5, "labelX5");
      this.labelX5.Name = "labelX5";
      this.labelX5.TextLineAlignment = System.Drawing.StringAlignment.Near;
      this.labelX5.WordWrap = true;
      // tabitem5
      this.tabitem5.AttachedControl = this.tabctrlpnl5;
      this.tabitem5.GlobalItem = false;
      this.tabitem5.Name = "tabitem5";
      resources.ApplyResources(this.tabitem5, "tabitem5");
      // tabctrlpnl5
      this.tabctrlpnl5.Controls.Add(this.btnLoadLicense);
      this.tabctrlpnl5.Controls.Add(this.labelX10);
      resources.ApplyResources(this.tabctrlpnl5, "tabctrlpnl5");
      this.tabctrlpnl5.Name = "tabctrlpnl5";
      this.tabctrlpnl5.TabItem = this.tabitem5;
      // btnLoadLicense
      this.btnLoadLicense.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnLoadLicense.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      resources.ApplyResources(this.btnLoadLicense, "btnLoadLicense");
      this.btnLoadLicense.Name = "btnLoadLicense";
      this.btnLoadLicense.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.btnLoadLicense.Click += new System.EventHandler(this.btlLoadLicense_Click);
      // labelX10
      this.labelX10.BackColor = System.Drawing.Color.Transparent;
      this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelX10.ForeColor = System.Drawing.Color.Black;
      resources.ApplyResources(this.labelX10, "labelX10");
      this.labelX10.Name = "labelX10";
      this.labelX10.TextLineAlignment = System.Drawing.StringAlignment.Near;
      this.labelX10.WordWrap = true;
      // tabitem0
      this.tabitem0.AttachedControl = this.tabctrlpnl0;
      this.tabitem0.GlobalItem = false;
      this.tabitem0.Name = "tabitem0";
      resources.ApplyResources(this.tabitem0, "tabitem0");
      // tabctrlpnl0
      this.tabctrlpnl0.Controls.Add(this.labelX13);
      this.tabctrlpnl0.Controls.Add(this.cbContinue);
      this.tabctrlpnl0.Controls.Add(this.cbActivate);
      this.tabctrlpnl0.Controls.Add(this.cbRequest);
      resources.ApplyResources(this.tabctrlpnl0, "tabctrlpnl0");
      this.tabctrlpnl0.Name = "tabctrlpnl0";
      this.tabctrlpnl0.TabItem = this.tabitem0;
      // labelX13
      this.labelX13.BackColor = System.Drawing.Color.Transparent;
      this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelX13.ForeColor = System.Drawing.Color.Black;
      resources.ApplyResources(this.labelX13, "labelX13");
      this.labelX13.Name = "labelX13";
      this.labelX13.TextLineAlignment = System.Drawing.StringAlignment.Near;
      this.labelX13.WordWrap = true;
      // cbContinue
      this.cbContinue.BackColor = System.Drawing.Color.Transparent;
      this.cbContinue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.cbContinue.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
      this.cbContinue.ForeColor = System.Drawing.Color.Black;
      resources.ApplyResources(this.cbContinue, "cbContinue");
      this.cbContinue.Name = "cbContinue";
      this.cbContinue.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.cbContinue.CheckedChanged += new System.EventHandler(this.cbRequest_CheckedChanged);
      // cbActivate
      this.cbActivate.BackColor = System.Drawing.Color.Transparent;
      this.cbActivate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.cbActivate.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
      this.cbActivate.ForeColor = System.Drawing.Color.Black;
      resources.ApplyResources(this.cbActivate, "cbActivate");
      this.cbActivate.Name = "cbActivate";
      this.cbActivate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.cbActivate.CheckedChanged += new System.EventHandler(this.cbRequest_CheckedChanged);
      // cbRequest
      this.cbRequest.BackColor = System.Drawing.Color.Transparent;
      this.cbRequest.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.cbRequest.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
      this.cbRequest.Checked = true;
      this.cbRequest.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbRequest.CheckValue = "Y";
      this.cbRequest.ForeColor = System.Drawing.Color.Black;
      resources.ApplyResources(this.cbRequest, "cbRequest");
      this.cbRequest.Name = "cbRequest";
      this.cbRequest.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.cbRequest.CheckedChanged += new System.EventHandler(this.cbRequest_CheckedChanged);
      // tabitem3
      this.tabitem3.AttachedControl = this.tabctrlpnl3;
      this.tabitem3.GlobalItem = false;
      this.tabitem3.Name = "tabitem3";
      resources.ApplyResources(this.tabitem3, "tabitem3");
      // tabctrlpnl3
      this.tabctrlpnl3.Controls.Add(this.labelX11);
      resources.ApplyResources(this.tabctrlpnl3, "tabctrlpnl3");
      this.tabctrlpnl3.Name = "tabctrlpnl3";
      this.tabctrlpnl3.TabItem = this.tabitem3;
      // labelX11
      this.labelX11.BackColor = System.Drawing.Color.Transparent;
      this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelX11.ForeColor = System.Drawing.Color.Black;
      resources.ApplyResources(this.labelX11, "labelX11");
      this.labelX11.Name = "labelX11";
      this.labelX11.TextLineAlignment = System.Drawing.StringAlignment.Near;
      this.labelX11.WordWrap = true;
      // superTabItem7
      this.superTabItem7.GlobalItem = false;
      this.superTabItem7.Name = "superTabItem7";
      resources.ApplyResources(this.superTabItem7, "superTabItem7");
      // tabitem6
      this.tabitem6.AttachedControl = this.tabctrlpnl6;
      this.tabitem6.GlobalItem = false;
      this.tabitem6.Name = "tabitem6";
      resources.ApplyResources(this.tabitem6, "tabitem6");
      // tabctrlpnl6
      this.tabctrlpnl6.Controls.Add(this.lblLicenseType);
      this.tabctrlpnl6.Controls.Add(this.labelX15);
      this.tabctrlpnl6.Controls.Add(this.labelX12);
      resources.ApplyResources(this.tabctrlpnl6, "tabctrlpnl6");
      this.tabctrlpnl6.Name = "tabctrlpnl6";
      this.tabctrlpnl6.TabItem = this.tabitem6;
      // lblLicenseType
      this.lblLicenseType.BackColor = System.Drawing.Color.Transparent;
      this.lblLicenseType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      resources.ApplyResources(this.lblLicenseType, "lblLicenseType");
      this.lblLicenseType.ForeColor = System.Drawing.Color.Black;
      this.lblLicenseType.Name = "lblLicenseType";
      // labelX15
      this.labelX15.BackColor = System.Drawing.Color.Transparent;
      this.labelX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelX15.ForeColor = System.Drawing.Color.Black;
      resources.ApplyResources(this.labelX15, "labelX15");
      this.labelX15.Name = "labelX15";
      // labelX12
      this.labelX12.BackColor = System.Drawing.Color.Transparent;
      this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelX12.ForeColor = System.Drawing.Color.Black;
      resources.ApplyResources(this.labelX12, "labelX12");
      this.labelX12.Name = "labelX12";
      this.labelX12.TextLineAlignment = System.Drawing.StringAlignment.Near;
      this.labelX12.WordWrap = true;
      // dlgLoadLicense
      this.dlgLoadLicense.DefaultExt = "calmeto";
      this.dlgLoadLicense.FileName = "TemporaryLicenseKey.calmeto";
      resources.ApplyResources(this.dlgLoadLicense, "dlgLoadLicense");
      // CalmeToOffice
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "CalmeToOffice";
      this.Load += new System.EventHandler(this.DialogAskForRegistration_Load);
      this.pnlTitle.ResumeLayout(false);
      this.pnlTitle.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.pnlButton.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.TabMain)).EndInit();
      this.TabMain.ResumeLayout(false);
      this.tabctrlpnl1.ResumeLayout(false);
      this.tabctrlpnl2.ResumeLayout(false);
      this.tabctrlpnl4.ResumeLayout(false);
      this.tabctrlpnl5.ResumeLayout(false);
      this.tabctrlpnl0.ResumeLayout(false);
      this.tabctrlpnl3.ResumeLayout(false);
      this.tabctrlpnl6.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// The designer leaves tab 4 selected, so the wizard is forced back to the first page here.
    /// </summary>
    private void DialogAskForRegistration_Load(object sender, EventArgs e)
    {
      TabMain.SelectedTabIndex = 0;
      // Called directly so page settings are applied even if setting the index raises no event.
      TabMain_SelectedTabChanged(null, null);
    }

    /// <summary>
    /// Each branch configures one page and returns; pages 3, 4 and 6 are end pages, so they hide
    /// Prior and Next instead of disabling them.
    /// </summary>
    private void TabMain_SelectedTabChanged(object sender, DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs e)
    {
      if (TabMain.SelectedTabIndex == 0)
      {
        btnPrior.Enabled = false;
        btnNext.Enabled = true;
        btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        btnClose.Text = global::MultiLang.ml.ml_string(6, "Annuler");
        lbSubTitle.Text = global::MultiLang.ml.ml_string(755, "Assistant d'enregistrement ou activation du logiciel");
        return;
      }

      if (TabMain.SelectedTabIndex == 1)
      {
        btnPrior.Enabled = true;
        btnNext.Enabled = true;
        btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        btnClose.Text = global::MultiLang.ml.ml_string(6, "Annuler");
        lbSubTitle.Text = global::MultiLang.ml.ml_string(756, "Mode d'envoi de la demande d'activation");
        return;
      }

      if (TabMain.SelectedTabIndex == 2)
      {
        btnPrior.Enabled = true;
        btnNext.Enabled = true;
        btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        btnClose.Text = global::MultiLang.ml.ml_string(6, "Annuler");
        lbSubTitle.Text = global::MultiLang.ml.ml_string(757, "Envoi de la demande d'activation");
        return;
      }

      if (TabMain.SelectedTabIndex == 3)
      {
        btnPrior.Visible = false;
        btnNext.Visible = false;
        btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        btnClose.Text = global::MultiLang.ml.ml_string(758, "Fermer");
        lbSubTitle.Text = global::MultiLang.ml.ml_string(759, "Envoi du courriel");
        return;
      }

      if (TabMain.SelectedTabIndex == 4)
      {
        btnPrior.Visible = false;
        btnNext.Visible = false;
        btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        btnClose.Text = global::MultiLang.ml.ml_string(758, "Fermer");
        lbSubTitle.Text = global::MultiLang.ml.ml_string(760, "Activation par courriel");
        return;
      }

      if (TabMain.SelectedTabIndex == 5)
      {
        btnPrior.Enabled = true;
        // Next on the key page is only usable once a key file has yielded a non-empty first line.
        btnNext.Enabled = CheckLoadedFile();
        btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        btnClose.Text = global::MultiLang.ml.ml_string(6, "Annuler");
        lbSubTitle.Text = global::MultiLang.ml.ml_string(761, "Activation par la charge du fichier de cl d'activation");
        return;
      }

      if (TabMain.SelectedTabIndex == 6)
      {
        btnPrior.Visible = false;
        btnNext.Visible = false;
        // The only page whose close button returns OK, reached solely after ActivateLicense
        // succeeds.
        btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
        btnClose.Text = global::MultiLang.ml.ml_string(758, "Fermer");
        lbSubTitle.Text = global::MultiLang.ml.ml_string(762, "Fin de l'activation du logiciel du logiciel");
        return;
      }
    }

    /// <summary>
    /// Backward moves mirror btnNext_Click: the key page (5) returns to the choice page, not to
    /// page 4.
    /// </summary>
    private void btnPrior_Click(object sender, EventArgs e)
    {
      if (TabMain.SelectedTabIndex == 1)
      {
        TabMain.SelectedTabIndex = 0;
      }
      else if (TabMain.SelectedTabIndex == 2)
      {
        TabMain.SelectedTabIndex = 1;
      }
      else if (TabMain.SelectedTabIndex == 5)
      {
        TabMain.SelectedTabIndex = 0;
      }
      return;
    }

    /// <summary>
    /// Forward paths: 0 goes to 1 (request) or 5 (activate); 1 goes to 2 (online) or 4 (offline); 2
    /// goes to 3 only after validation and a successful send; 5 goes to 6 only after a valid key.
    /// </summary>
    private void btnNext_Click(object sender, EventArgs e)
    {
      // If only cbContinue is checked, no branch matches and the page stays; the Next button is
      // disabled in that case anyway.
      if (TabMain.SelectedTabIndex == 0)
      {
        if (cbRequest.Checked == true)
        {
          TabMain.SelectedTabIndex = 1;
        }
        else if (cbActivate.Checked == true)
        {
          TabMain.SelectedTabIndex = 5;
        }
      }
      else if (TabMain.SelectedTabIndex == 1)
      {
        if (cbOnLine.Checked == true)
        {
          TabMain.SelectedTabIndex = 2;
        }
        else
        {
          TabMain.SelectedTabIndex = 4;
        }
      }
      else if (TabMain.SelectedTabIndex == 2)
      {
        // The send is attempted only after every required field passes, so a validation failure
        // never contacts the server.
        if (CheckUserData() == true)
        {
          if (SendMail() == true)
          {
            TabMain.SelectedTabIndex = 3;
          }
        }
      }
      else if (TabMain.SelectedTabIndex == 5)
      {
        if (ActivateLicense() == true)
        {
          TabMain.SelectedTabIndex = 6;
        }
      }
      return;
    }

    /// <summary>
    /// Shared by all three radio buttons: bolds the checked one and sets Next and the close-button
    /// text to match the choice.
    /// </summary>
    private void cbRequest_CheckedChanged(object sender, EventArgs e)
    {
      if (cbRequest.Checked == true)
      {
        cbRequest.Font = new Font(cbRequest.Font, FontStyle.Bold);
      }
      else
      {
        cbRequest.Font = new Font(cbRequest.Font, FontStyle.Regular);
      }

      if (cbActivate.Checked == true)
      {
        cbActivate.Font = new Font(cbActivate.Font, FontStyle.Bold);
      }
      else
      {
        cbActivate.Font = new Font(cbActivate.Font, FontStyle.Regular);
      }

      if (cbContinue.Checked == true)
      {
        cbContinue.Font = new Font(cbContinue.Font, FontStyle.Bold);
      }
      else
      {
        cbContinue.Font = new Font(cbContinue.Font, FontStyle.Regular);
      }

      // Continue disables Next and relabels the close button, making closing the way to keep using
      // the software.
      if (cbRequest.Checked == true || cbActivate.Checked == true)
      {
        btnNext.Enabled = true;
        btnClose.Text = global::MultiLang.ml.ml_string(6, "Annuler");
      }
      else if (cbContinue.Checked == true)
      {
        btnNext.Enabled = false;
        btnClose.Text = global::MultiLang.ml.ml_string(758, "Fermer");
      }
    }

    /// <summary>
    /// Checks fields in screen order and stops at the first failure, showing a message and focusing
    /// that field; returns true only when all pass.
    /// </summary>
    private bool CheckUserData()
    {
      if (edtCompany.Text.Trim().Length == 0)
      {
        DialogResult result = DevComponents.DotNetBar.MessageBoxEx.Show(global::MultiLang.ml.ml_string(763, "Veuillez saisir le nom de votre entreprise svp!"), MainForm.OFFICE_SOFTWARE_NAME,
                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        bool bFocus = edtCompany.Focus();
        return false;
      }

      if (edtUser.Text.Trim().Length == 0)
      {
        DialogResult result = DevComponents.DotNetBar.MessageBoxEx.Show(global::MultiLang.ml.ml_string(764, "Veuillez saisir votre nom svp!"), MainForm.OFFICE_SOFTWARE_NAME,
                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        bool bFocus = edtUser.Focus();
        return false;
      }

      if (edtEMail.Text.Trim().Length == 0)
      {
        DevComponents.DotNetBar.MessageBoxEx.Show(global::MultiLang.ml.ml_string(765, "Veuillez saisir votre adresse courriel svp!"), MainForm.OFFICE_SOFTWARE_NAME,
                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        edtEMail.Focus();
        return false;
      }

      // A loose check: the text must contain both '@' and '.', so "a@b" fails while "a.b@c"
      // passes.
      if (((edtEMail.Text.IndexOf('@')) < 0) || ((edtEMail.Text.IndexOf('.')) < 0))
      {
        DialogResult result = DevComponents.DotNetBar.MessageBoxEx.Show(global::MultiLang.ml.ml_string(766, "Veuillez corriger cette adresse courriel svp!"), MainForm.OFFICE_SOFTWARE_NAME,
                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        edtEMail.Focus();
        return false;
      }

      if (edtLicNumber.Text.Trim().Length == 0)
      {
        DialogResult result = DevComponents.DotNetBar.MessageBoxEx.Show("Veuillez saisir le numro de lice svp!", MainForm.OFFICE_SOFTWARE_NAME,
                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        bool bFocus = edtLicNumber.Focus();
        return false;
      }
      if (edtLicID.Text.Trim().Length == 0)
      {
        DevComponents.DotNetBar.MessageBoxEx.Show("Veuillez saisir l'identifiant du logiciel svp!", MainForm.OFFICE_SOFTWARE_NAME,
                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        edtLicID.Focus();
        return false;
      }
      return true;
    }

    /// <summary>
    /// Shared by both online/offline radio buttons; it only bolds the checked choice and leaves
    /// navigation to btnNext_Click.
    /// </summary>
    private void cbOnLine_CheckedChanged(object sender, EventArgs e)
    {
      if (cbOnLine.Checked == true)
      {
        cbOnLine.Font = new Font(cbOnLine.Font, FontStyle.Bold);
      }
      else
      {
        cbOnLine.Font = new Font(cbOnLine.Font, FontStyle.Regular);
      }

      if (cbOffLine.Checked == true)
      {
        cbOffLine.Font = new Font(cbOffLine.Font, FontStyle.Bold);
      }
      else
      {
        cbOffLine.Font = new Font(cbOffLine.Font, FontStyle.Regular);
      }
      return;
    }

    /// <summary>
    /// Offline path: writes this machine's code to a text file on the desktop for the user to send
    /// by other means.
    /// </summary>
    private void btnSaveHostID_Click(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;
      string sFile;
      string sId;
      try
      {
        sFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
        // SaveHostIDFile reports its own write errors, so the catch below covers errors outside
        // it, such as resolving the desktop folder.
        sId = SaveHostIDFile(sFile + "/" + "Identification.txt");

        // The success message depends on the file existing afterwards, not on the returned code.
        if (System.IO.File.Exists(sFile + "/" + "Identification.txt") == true)
        {
          Cursor.Current = Cursors.Default;
          DialogResult result = DevComponents.DotNetBar.MessageBoxEx.Show(global::MultiLang.ml.ml_string(767, "Fichier enregistr sur votre bureau."), MainForm.OFFICE_SOFTWARE_NAME,
                                 MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
      }
      catch (Exception ex)
      {
        Cursor.Current = Cursors.Default;
        DevComponents.DotNetBar.MessageBoxEx.Show(global::MultiLang.ml.ml_string(768, "Erreur lors de l'archivage du fichier temporaire.")
                              + LorleTor.Common.CRCR + " - Erreur : " + ex.Message + "!", MainForm.OFFICE_SOFTWARE_NAME,
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    /// <summary>
    /// Reads the chosen key file into m_sLicenseCode, then refreshes the Next button whatever the
    /// dialog outcome.
    /// </summary>
    private void btlLoadLicense_Click(object sender, EventArgs e)
    {
      dlgLoadLicense.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
      if (this.dlgLoadLicense.ShowDialog() == DialogResult.OK)
      {
        Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        if (System.IO.File.Exists(dlgLoadLicense.FileName) == true)
        {
          StreamReader sr = null;
          try
          {
            sr = new StreamReader(dlgLoadLicense.FileName);
            // Only the first line is kept; an empty file gives null, which CheckLoadedFile treats
            // as no key.
            m_sLicenseCode = sr.ReadLine();
          }
          catch (Exception ex)
          {
            Cursor.Current = System.Windows.Forms.Cursors.Default;
            // On a read error m_sLicenseCode keeps whatever value it had before.
            DialogResult result = DevComponents.DotNetBar.MessageBoxEx.Show(global::MultiLang.ml.ml_string(769, "Erreur lors du dchargement du fichier de cl.")
                                  + LorleTor.Common.CRCR + " - Erreur : " + ex.Message + "!", MainForm.OFFICE_SOFTWARE_NAME,
                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          finally
          {
            if (sr != null)
            {
              sr.Close();
              sr.Dispose();
            }
          }
        }
        Cursor.Current = System.Windows.Forms.Cursors.Default;
      }
      // Runs even when the dialog is cancelled, so a previously loaded key keeps Next enabled.
      btnNext.Enabled = CheckLoadedFile();
      return;
    }

    /// <summary>
    /// True when a key has been loaded, whether or not it will validate.
    /// </summary>
    private bool CheckLoadedFile()
    {
      if (!string.IsNullOrEmpty(m_sLicenseCode))
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Configures the shared licensing engine with the validation key, storage mode and loaded
    /// code, then reads its Status; only Valid leads to saving the license and returning true.
    /// </summary>
    private bool ActivateLicense()
    {
      bool bOk = false;

      Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
      ValbeRelCryptoLicense license = LicenseManager.Manager.CryptoEngine as ValbeRelCryptoLicense;
      try
      {

        license.ValidationKey = LorleTor.Common.OFFICE_VALIDATIONKEY;
        // RegistryThenDisk tells the engine where Save stores the license.
        license.StorageMode = LogicNP.CryptoLicensing.LicenseStorageMode.RegistryThenDisk;
        license.LicenseCode = m_sLicenseCode;

        LogicNP.CryptoLicensing.LicenseStatus status = license.Status;

        if (status == LogicNP.CryptoLicensing.LicenseStatus.Valid)
        {
          // The duration label is picked in order: fixed expiry date, then a usage-day limit, else
          // a permanent key.
          if (license.HasDateExpires)
          {
            this.lblLicenseType.Text = global::MultiLang.ml.ml_string(770, "Dure d'utilisation : valable jusquau  ") + license.DateExpires.ToShortDateString();
          }
          else if (license.HasMaxUsageDays)
          {
            this.lblLicenseType.Text = global::MultiLang.ml.ml_string(771, "Dure d'utilisation : dure maximum ") + license.RemainingUsageDays.ToString();
          }
          else
          {
            this.lblLicenseType.Text = global::MultiLang.ml.ml_string(772, "Dure d'utilisation : cl permanente");
          }

          // Persisted only after the status is Valid, so a rejected key is never stored.
          license.Save();
          bOk = true;
        }
        else
        {
          Cursor.Current = System.Windows.Forms.Cursors.Default;
          // The status enum is shown as its numeric value in the error text.
          string sStatus = ((int)license.Status).ToString();
          System.Windows.Forms.DialogResult result = DevComponents.DotNetBar.MessageBoxEx.Show(global::MultiLang.ml.ml_string(773, "Cl d'activation invalide!") + LorleTor.Common.CRCR
                                                     + "Error: " + sStatus + ".", MainForm.OFFICE_SOFTWARE_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
      catch (Exception ex)
      {
        Cursor.Current = System.Windows.Forms.Cursors.Default;
        System.Windows.Forms.DialogResult result = DevComponents.DotNetBar.MessageBoxEx.Show(global::MultiLang.ml.ml_string(774, "Activation du logiciel valide")
                              + LorleTor.Common.CRCR + " - Erreur : " + ex.Message + "!", MainForm.OFFICE_SOFTWARE_NAME,
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      finally
      {
        Cursor.Current = System.Windows.Forms.Cursors.Default;
      }
      return bOk;
    }

    /// <summary>
    /// Saves the machine code to a file in the local application data folder, sends the form fields
    /// with it as a GET query and returns true only for an HTTP 200 response.
    /// </summary>
    private bool SendMail()
    {
      bool bOk = false;
      // Query template with eight placeholders filled in order: company, name, e-mail, more-info
      // flag, machine code, language option, license number, license ID.
      string sURL = @"http://www.garvato.com/console/xpadsuppori.aspx?nClient={0}&nNom={1}&nEMail={2}&bMore={3}&nID={4}&nOption={5}&nLicNum={6}&nLicID={7}";
      Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
      try
      {
        string sGeopadData = System.IO.Path.Combine(MainForm.LocalApplicationData, "Calmeto.dat");
        string sId = SaveHostIDFile(sGeopadData);
        string sOption;

        // Only the fr-FR culture sends "Location"; any other culture sends "English".
        if (Program.cultureInfo.Name == "fr-FR")
        {
          sOption = "Location";
        }
        else
        {
          sOption = "English";
        }

        // The request is made only if the machine-code file was written, so a failed save returns
        // false with no request.
        if (System.IO.File.Exists(sGeopadData) == true)
        {
          // User text is percent-escaped; the more-info flag is sent as bool.ToString(), i.e.
          // "True" or "False", and the machine code is inserted as returned.
          string sFormattedURL = String.Format(sURL, Uri.EscapeDataString(edtCompany.Text), Uri.EscapeDataString(edtUser.Text), Uri.EscapeDataString(edtEMail.Text), onoffMoreInfo.Value.ToString(), sId,
                                               sOption, Uri.EscapeDataString(this.edtLicNumber.Text), Uri.EscapeDataString(edtLicID.Text));
          System.Uri urlWeb = new System.Uri(sFormattedURL);
          HttpWebRequest haccWeb = (HttpWebRequest)WebRequest.Create(urlWeb);
          // With redirects disabled, a 3xx reply is returned as-is and fails the OK check; error
          // statuses make GetResponse throw, which lands in the catch.
          haccWeb.AllowAutoRedirect = false;
          HttpWebResponse webRsp = (HttpWebResponse)haccWeb.GetResponse();
          bOk = (webRsp.StatusCode == HttpStatusCode.OK);
          webRsp.Close();
          // The temporary machine-code file is removed once the response has been read.
          System.IO.File.Delete(sGeopadData);
        }
      }
      catch (Exception ex)
      {
        Cursor.Current = System.Windows.Forms.Cursors.Default;
        DialogResult result = DevComponents.DotNetBar.MessageBoxEx.Show(global::MultiLang.ml.ml_string(775, "Erreur lors de l'envoi de la demande d'activation.") + LorleTor.Common.CRCR
                              + " - Erreur : " + ex.Message + "!", MainForm.OFFICE_SOFTWARE_NAME,
                              MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      finally
      {
        Cursor.Current = System.Windows.Forms.Cursors.Default;
      }
      return bOk;
    }

    /// <summary>
    /// Replaces sFile with a single line holding this machine's code and returns that code; on
    /// error it shows a message and returns whatever sId held, "" if the code was never obtained.
    /// </summary>
    private string SaveHostIDFile(string sFile)
    {
      string sId = "";
      StreamWriter sw = null;
      try
      {
        // Deleting first means an old file is never left behind when the new write fails after
        // opening.
        if (System.IO.File.Exists(sFile) == true)
        {
          System.IO.File.Delete(sFile);
        }
        sw = new StreamWriter(sFile);
        sId = LicenseManager.Manager.CryptoEngine.GetLocalMachineCodeAsString();
        sw.WriteLine(sId);
      }
      catch (Exception ex)
      {
        DialogResult result = DevComponents.DotNetBar.MessageBoxEx.Show(global::MultiLang.ml.ml_string(768, "Erreur lors de l'archivage du fichier temporaire.")
                              + LorleTor.Common.CRCR + " - Erreur : " + ex.Message + "!", MainForm.OFFICE_SOFTWARE_NAME,
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      finally
      {
        if (sw != null)
        {
          sw.Close();
          sw.Dispose();
        }
      }
      return sId;
    }

    /// <summary>
    /// Opens the clicked markup link with the shell; any failure to start it is ignored.
    /// </summary>
    private void lbWebFormLink_MarkupLinkClick(object sender, DevComponents.DotNetBar.MarkupLinkClickEventArgs e)
    {
      try
      {
        System.Diagnostics.Process.Start(e.HRef);
      }
      catch
      {
      }
    }
  }
}
