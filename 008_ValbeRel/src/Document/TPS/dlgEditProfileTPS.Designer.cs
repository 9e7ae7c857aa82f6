namespace ValbeRel.Document.TPS
{
    partial class dlgEditProfileTPS
    {
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgEditProfileTPS));
            this.TabItemDati = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.cbModel = new MIRITIA.Components.AdvanceComboBoxDialog();
            this.lbModello = new DevComponents.DotNetBar.LabelX();
            this.cbBrand = new MIRITIA.Components.AdvanceComboBoxDialog();
            this.lbMarca = new DevComponents.DotNetBar.LabelX();
            this.edtNome = new MIRITIA.Components.TextEditInput();
            this.lbNome = new DevComponents.DotNetBar.LabelX();
            this.TabItemCommunication = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.TabComunication = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.cbStopbits = new MIRITIA.Components.AdvanceComboBoxDialog();
            this.lbStopBit = new DevComponents.DotNetBar.LabelX();
            this.cbParity = new MIRITIA.Components.AdvanceComboBoxDialog();
            this.lbParity = new DevComponents.DotNetBar.LabelX();
            this.cbDatabits = new MIRITIA.Components.AdvanceComboBoxDialog();
            this.lbDataBit = new DevComponents.DotNetBar.LabelX();
            this.cbBaudrate = new MIRITIA.Components.AdvanceComboBoxDialog();
            this.lbBaud = new DevComponents.DotNetBar.LabelX();
            this.cbCOMPort = new MIRITIA.Components.AdvanceComboBoxDialog();
            this.lbPort = new DevComponents.DotNetBar.LabelX();
            this.TabItemSerial = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel4 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.btnBTDiscover = new DevComponents.DotNetBar.ButtonX();
            this.cbBTDevice = new MIRITIA.Components.AdvanceComboBoxDialog();
            this.lbBTDevice = new DevComponents.DotNetBar.LabelX();
            this.TabItemBT = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel6 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.TabItemUSB = new DevComponents.DotNetBar.SuperTabItem();
            this.cbComunication = new MIRITIA.Components.AdvanceComboBoxDialog();
            this.lbComunication = new DevComponents.DotNetBar.LabelX();
            this.superTabControlPanel5 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.btnTestConnect = new DevComponents.DotNetBar.ButtonX();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabMain)).BeginInit();
            this.TabMain.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabComunication)).BeginInit();
            this.TabComunication.SuspendLayout();
            this.superTabControlPanel3.SuspendLayout();
            this.superTabControlPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            resources.ApplyResources(this.pnlTitle, "pnlTitle");
            this.pnlTitle.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlTitle.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.pnlTitle.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlTitle.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(4)))), ((int)(((byte)(4)))));
            this.pnlTitle.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.pnlTitle.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlTitle.Style.GradientAngle = 90;
            // 
            // lbSubTitle
            // 
            this.lbSubTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lbSubTitle, "lbSubTitle");
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ValbeRel.Properties.Resources.TPS32;
            // 
            // lbTitle
            // 
            this.lbTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(4)))), ((int)(((byte)(4)))));
            resources.ApplyResources(this.lbTitle, "lbTitle");
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.btnTestConnect);
            resources.ApplyResources(this.pnlButton, "pnlButton");
            this.pnlButton.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlButton.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.pnlButton.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlButton.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(4)))), ((int)(((byte)(4)))));
            this.pnlButton.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Top;
            this.pnlButton.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlButton.Style.GradientAngle = 90;
            this.pnlButton.Controls.SetChildIndex(this.btnTestConnect, 0);
            this.pnlButton.Controls.SetChildIndex(this.btnPrior, 0);
            this.pnlButton.Controls.SetChildIndex(this.btnNext, 0);
            this.pnlButton.Controls.SetChildIndex(this.btnClose, 0);
            // 
            // TabMain
            // 
            this.TabMain.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            // 
            // 
            // 
            this.TabMain.ControlBox.CloseBox.Name = "";
            // 
            // 
            // 
            this.TabMain.ControlBox.MenuBox.Name = "";
            this.TabMain.ControlBox.Name = "";
            this.TabMain.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.TabMain.ControlBox.MenuBox,
            this.TabMain.ControlBox.CloseBox});
            this.TabMain.Controls.Add(this.superTabControlPanel1);
            this.TabMain.Controls.Add(this.superTabControlPanel2);
            this.TabMain.Controls.Add(this.superTabControlPanel5);
            this.TabMain.FixedTabSize = new System.Drawing.Size(0, 13);
            this.TabMain.SelectedTabIndex = 1;
            resources.ApplyResources(this.TabMain, "TabMain");
            this.TabMain.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.TabItemDati,
            this.TabItemCommunication});
            this.TabMain.Controls.SetChildIndex(this.TabControlPanel1, 0);
            this.TabMain.Controls.SetChildIndex(this.superTabControlPanel5, 0);
            this.TabMain.Controls.SetChildIndex(this.superTabControlPanel2, 0);
            this.TabMain.Controls.SetChildIndex(this.superTabControlPanel1, 0);
            // 
            // TabControlPanel1
            // 
            resources.ApplyResources(this.TabControlPanel1, "TabControlPanel1");
            // 
            // lbStep
            // 
            this.lbStep.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbStep.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(4)))), ((int)(((byte)(4)))));
            resources.ApplyResources(this.lbStep, "lbStep");
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrior
            // 
            resources.ApplyResources(this.btnPrior, "btnPrior");
            this.btnPrior.Click += new System.EventHandler(this.btnPrior_Click);
            // 
            // TabItemDati
            // 
            this.TabItemDati.AttachedControl = this.superTabControlPanel1;
            this.TabItemDati.GlobalItem = false;
            this.TabItemDati.Name = "TabItemDati";
            resources.ApplyResources(this.TabItemDati, "TabItemDati");
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.cbModel);
            this.superTabControlPanel1.Controls.Add(this.cbBrand);
            this.superTabControlPanel1.Controls.Add(this.edtNome);
            this.superTabControlPanel1.Controls.Add(this.lbNome);
            this.superTabControlPanel1.Controls.Add(this.lbModello);
            this.superTabControlPanel1.Controls.Add(this.lbMarca);
            resources.ApplyResources(this.superTabControlPanel1, "superTabControlPanel1");
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.TabItem = this.TabItemDati;
            // 
            // cbModel
            // 
            this.cbModel.BackColor = System.Drawing.Color.LightGray;
            // 
            // 
            // 
            this.cbModel.Border.Class = "TextBoxBorder";
            this.cbModel.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbModel.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("cbModel.ButtonCustom.Image")));
            this.cbModel.ButtonCustom.Visible = true;
            this.cbModel.DialogTitle = this.lbModello;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.cbModel, DevComponents.DotNetBar.eAmbientSettings.None);
            this.cbModel.ForeColor = System.Drawing.Color.Black;
            this.cbModel.ItemIndex = -1;
            this.cbModel.LargeFont = false;
            resources.ApplyResources(this.cbModel, "cbModel");
            this.cbModel.Name = "cbModel";
            this.cbModel.ReadOnly = true;
            this.cbModel.ReturnGoToNextControl = false;
            this.cbModel.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.cbModel.ToolTipText = "";
            // 
            // lbModello
            // 
            this.lbModello.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbModello.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lbModello, "lbModello");
            this.lbModello.Name = "lbModello";
            // 
            // cbBrand
            // 
            this.cbBrand.BackColor = System.Drawing.Color.LightGray;
            // 
            // 
            // 
            this.cbBrand.Border.Class = "TextBoxBorder";
            this.cbBrand.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbBrand.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("cbBrand.ButtonCustom.Image")));
            this.cbBrand.ButtonCustom.Visible = true;
            this.cbBrand.DialogTitle = this.lbMarca;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.cbBrand, DevComponents.DotNetBar.eAmbientSettings.None);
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
            // lbMarca
            // 
            this.lbMarca.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbMarca.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lbMarca, "lbMarca");
            this.lbMarca.Name = "lbMarca";
            // 
            // edtNome
            // 
            this.edtNome.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.edtNome.Border.Class = "TextBoxBorder";
            this.edtNome.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtNome.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtNome.ButtonCustom.Image")));
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtNome, DevComponents.DotNetBar.eAmbientSettings.None);
            this.edtNome.ForeColor = System.Drawing.Color.Black;
            this.edtNome.LargeFont = false;
            resources.ApplyResources(this.edtNome, "edtNome");
            this.edtNome.Name = "edtNome";
            this.edtNome.ReturnGoToNextControl = false;
            this.edtNome.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.edtNome.ToolTipText = "";
            // 
            // lbNome
            // 
            this.lbNome.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbNome.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lbNome, "lbNome");
            this.lbNome.Name = "lbNome";
            // 
            // TabItemCommunication
            // 
            this.TabItemCommunication.AttachedControl = this.superTabControlPanel2;
            this.TabItemCommunication.GlobalItem = false;
            this.TabItemCommunication.Name = "TabItemCommunication";
            resources.ApplyResources(this.TabItemCommunication, "TabItemCommunication");
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.TabComunication);
            this.superTabControlPanel2.Controls.Add(this.cbComunication);
            this.superTabControlPanel2.Controls.Add(this.lbComunication);
            resources.ApplyResources(this.superTabControlPanel2, "superTabControlPanel2");
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.TabItem = this.TabItemCommunication;
            // 
            // TabComunication
            // 
            this.TabComunication.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            // 
            // 
            // 
            // 
            // 
            // 
            this.TabComunication.ControlBox.CloseBox.Name = "";
            // 
            // 
            // 
            this.TabComunication.ControlBox.MenuBox.Name = "";
            this.TabComunication.ControlBox.Name = "";
            this.TabComunication.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.TabComunication.ControlBox.MenuBox,
            this.TabComunication.ControlBox.CloseBox});
            this.TabComunication.Controls.Add(this.superTabControlPanel3);
            this.TabComunication.Controls.Add(this.superTabControlPanel6);
            this.TabComunication.Controls.Add(this.superTabControlPanel4);
            this.TabComunication.FixedTabSize = new System.Drawing.Size(0, 13);
            this.TabComunication.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.TabComunication, "TabComunication");
            this.TabComunication.Name = "TabComunication";
            this.TabComunication.ReorderTabsEnabled = true;
            this.TabComunication.SelectedTabIndex = 0;
            this.TabComunication.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Bottom;
            this.TabComunication.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.TabItemSerial,
            this.TabItemBT,
            this.TabItemUSB});
            this.TabComunication.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Office2010BackstageBlue;
            this.TabComunication.TabsVisible = false;
            // 
            // superTabControlPanel3
            // 
            this.superTabControlPanel3.Controls.Add(this.cbStopbits);
            this.superTabControlPanel3.Controls.Add(this.lbStopBit);
            this.superTabControlPanel3.Controls.Add(this.cbParity);
            this.superTabControlPanel3.Controls.Add(this.lbParity);
            this.superTabControlPanel3.Controls.Add(this.cbDatabits);
            this.superTabControlPanel3.Controls.Add(this.lbDataBit);
            this.superTabControlPanel3.Controls.Add(this.cbBaudrate);
            this.superTabControlPanel3.Controls.Add(this.lbBaud);
            this.superTabControlPanel3.Controls.Add(this.cbCOMPort);
            this.superTabControlPanel3.Controls.Add(this.lbPort);
            resources.ApplyResources(this.superTabControlPanel3, "superTabControlPanel3");
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            this.superTabControlPanel3.TabItem = this.TabItemSerial;
            // 
            // cbStopbits
            // 
            this.cbStopbits.BackColor = System.Drawing.Color.LightGray;
            // 
            // 
            // 
            this.cbStopbits.Border.Class = "TextBoxBorder";
            this.cbStopbits.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbStopbits.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("cbStopbits.ButtonCustom.Image")));
            this.cbStopbits.ButtonCustom.Visible = true;
            this.cbStopbits.DialogTitle = this.lbStopBit;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.cbStopbits, DevComponents.DotNetBar.eAmbientSettings.None);
            this.cbStopbits.ForeColor = System.Drawing.Color.Black;
            this.cbStopbits.ItemIndex = -1;
            this.cbStopbits.LargeFont = false;
            resources.ApplyResources(this.cbStopbits, "cbStopbits");
            this.cbStopbits.Name = "cbStopbits";
            this.cbStopbits.ReadOnly = true;
            this.cbStopbits.ReturnGoToNextControl = false;
            this.cbStopbits.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.cbStopbits.ToolTipText = "";
            // 
            // lbStopBit
            // 
            this.lbStopBit.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbStopBit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lbStopBit, "lbStopBit");
            this.lbStopBit.Name = "lbStopBit";
            // 
            // cbParity
            // 
            this.cbParity.BackColor = System.Drawing.Color.LightGray;
            // 
            // 
            // 
            this.cbParity.Border.Class = "TextBoxBorder";
            this.cbParity.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbParity.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("cbParity.ButtonCustom.Image")));
            this.cbParity.ButtonCustom.Visible = true;
            this.cbParity.DialogTitle = this.lbParity;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.cbParity, DevComponents.DotNetBar.eAmbientSettings.None);
            this.cbParity.ForeColor = System.Drawing.Color.Black;
            this.cbParity.ItemIndex = -1;
            this.cbParity.LargeFont = false;
            resources.ApplyResources(this.cbParity, "cbParity");
            this.cbParity.Name = "cbParity";
            this.cbParity.ReadOnly = true;
            this.cbParity.ReturnGoToNextControl = false;
            this.cbParity.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.cbParity.ToolTipText = "";
            // 
            // lbParity
            // 
            this.lbParity.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbParity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lbParity, "lbParity");
            this.lbParity.Name = "lbParity";
            // 
            // cbDatabits
            // 
            this.cbDatabits.BackColor = System.Drawing.Color.LightGray;
            // 
            // 
            // 
            this.cbDatabits.Border.Class = "TextBoxBorder";
            this.cbDatabits.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbDatabits.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("cbDatabits.ButtonCustom.Image")));
            this.cbDatabits.ButtonCustom.Visible = true;
            this.cbDatabits.DialogTitle = this.lbDataBit;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.cbDatabits, DevComponents.DotNetBar.eAmbientSettings.None);
            this.cbDatabits.ForeColor = System.Drawing.Color.Black;
            this.cbDatabits.ItemIndex = -1;
            this.cbDatabits.LargeFont = false;
            resources.ApplyResources(this.cbDatabits, "cbDatabits");
            this.cbDatabits.Name = "cbDatabits";
            this.cbDatabits.ReadOnly = true;
            this.cbDatabits.ReturnGoToNextControl = false;
            this.cbDatabits.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.cbDatabits.ToolTipText = "";
            // 
            // lbDataBit
            // 
            this.lbDataBit.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbDataBit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lbDataBit, "lbDataBit");
            this.lbDataBit.Name = "lbDataBit";
            // 
            // cbBaudrate
            // 
            this.cbBaudrate.BackColor = System.Drawing.Color.LightGray;
            // 
            // 
            // 
            this.cbBaudrate.Border.Class = "TextBoxBorder";
            this.cbBaudrate.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbBaudrate.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("cbBaudrate.ButtonCustom.Image")));
            this.cbBaudrate.ButtonCustom.Visible = true;
            this.cbBaudrate.DialogTitle = this.lbBaud;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.cbBaudrate, DevComponents.DotNetBar.eAmbientSettings.None);
            this.cbBaudrate.ForeColor = System.Drawing.Color.Black;
            this.cbBaudrate.ItemIndex = -1;
            this.cbBaudrate.LargeFont = false;
            resources.ApplyResources(this.cbBaudrate, "cbBaudrate");
            this.cbBaudrate.Name = "cbBaudrate";
            this.cbBaudrate.ReadOnly = true;
            this.cbBaudrate.ReturnGoToNextControl = false;
            this.cbBaudrate.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.cbBaudrate.ToolTipText = "";
            // 
            // lbBaud
            // 
            this.lbBaud.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbBaud.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lbBaud, "lbBaud");
            this.lbBaud.Name = "lbBaud";
            // 
            // cbCOMPort
            // 
            this.cbCOMPort.BackColor = System.Drawing.Color.LightGray;
            // 
            // 
            // 
            this.cbCOMPort.Border.Class = "TextBoxBorder";
            this.cbCOMPort.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbCOMPort.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("cbCOMPort.ButtonCustom.Image")));
            this.cbCOMPort.ButtonCustom.Visible = true;
            this.cbCOMPort.DialogTitle = this.lbPort;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.cbCOMPort, DevComponents.DotNetBar.eAmbientSettings.None);
            this.cbCOMPort.ForeColor = System.Drawing.Color.Black;
            this.cbCOMPort.ItemIndex = -1;
            this.cbCOMPort.LargeFont = false;
            resources.ApplyResources(this.cbCOMPort, "cbCOMPort");
            this.cbCOMPort.Name = "cbCOMPort";
            this.cbCOMPort.ReadOnly = true;
            this.cbCOMPort.ReturnGoToNextControl = false;
            this.cbCOMPort.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.cbCOMPort.ToolTipText = "";
            // 
            // lbPort
            // 
            this.lbPort.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lbPort, "lbPort");
            this.lbPort.Name = "lbPort";
            // 
            // TabItemSerial
            // 
            this.TabItemSerial.AttachedControl = this.superTabControlPanel3;
            this.TabItemSerial.GlobalItem = false;
            this.TabItemSerial.Name = "TabItemSerial";
            resources.ApplyResources(this.TabItemSerial, "TabItemSerial");
            // 
            // superTabControlPanel4
            // 
            this.superTabControlPanel4.Controls.Add(this.btnBTDiscover);
            this.superTabControlPanel4.Controls.Add(this.cbBTDevice);
            this.superTabControlPanel4.Controls.Add(this.lbBTDevice);
            resources.ApplyResources(this.superTabControlPanel4, "superTabControlPanel4");
            this.superTabControlPanel4.Name = "superTabControlPanel4";
            this.superTabControlPanel4.TabItem = this.TabItemBT;
            // 
            // btnBTDiscover
            // 
            this.btnBTDiscover.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBTDiscover.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnBTDiscover.Image = ((System.Drawing.Image)(resources.GetObject("btnBTDiscover.Image")));
            resources.ApplyResources(this.btnBTDiscover, "btnBTDiscover");
            this.btnBTDiscover.Name = "btnBTDiscover";
            this.btnBTDiscover.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnBTDiscover.Click += new System.EventHandler(this.btnBTDiscover_Click);
            // 
            // cbBTDevice
            // 
            this.cbBTDevice.BackColor = System.Drawing.Color.LightGray;
            // 
            // 
            // 
            this.cbBTDevice.Border.Class = "TextBoxBorder";
            this.cbBTDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbBTDevice.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("cbBTDevice.ButtonCustom.Image")));
            this.cbBTDevice.ButtonCustom.Visible = true;
            this.cbBTDevice.DialogTitle = this.lbBTDevice;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.cbBTDevice, DevComponents.DotNetBar.eAmbientSettings.None);
            this.cbBTDevice.ForeColor = System.Drawing.Color.Black;
            this.cbBTDevice.ItemIndex = -1;
            this.cbBTDevice.LargeFont = false;
            resources.ApplyResources(this.cbBTDevice, "cbBTDevice");
            this.cbBTDevice.Name = "cbBTDevice";
            this.cbBTDevice.ReadOnly = true;
            this.cbBTDevice.ReturnGoToNextControl = false;
            this.cbBTDevice.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.cbBTDevice.ToolTipText = "";
            // 
            // lbBTDevice
            // 
            this.lbBTDevice.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbBTDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lbBTDevice, "lbBTDevice");
            this.lbBTDevice.Name = "lbBTDevice";
            // 
            // TabItemBT
            // 
            this.TabItemBT.AttachedControl = this.superTabControlPanel4;
            this.TabItemBT.GlobalItem = false;
            this.TabItemBT.Name = "TabItemBT";
            resources.ApplyResources(this.TabItemBT, "TabItemBT");
            // 
            // superTabControlPanel6
            // 
            resources.ApplyResources(this.superTabControlPanel6, "superTabControlPanel6");
            this.superTabControlPanel6.Name = "superTabControlPanel6";
            this.superTabControlPanel6.TabItem = this.TabItemUSB;
            // 
            // TabItemUSB
            // 
            this.TabItemUSB.AttachedControl = this.superTabControlPanel6;
            this.TabItemUSB.GlobalItem = false;
            this.TabItemUSB.Name = "TabItemUSB";
            resources.ApplyResources(this.TabItemUSB, "TabItemUSB");
            // 
            // cbComunication
            // 
            this.cbComunication.BackColor = System.Drawing.Color.LightGray;
            // 
            // 
            // 
            this.cbComunication.Border.Class = "TextBoxBorder";
            this.cbComunication.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbComunication.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("cbComunication.ButtonCustom.Image")));
            this.cbComunication.ButtonCustom.Visible = true;
            this.cbComunication.DialogTitle = this.lbComunication;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.cbComunication, DevComponents.DotNetBar.eAmbientSettings.None);
            this.cbComunication.ForeColor = System.Drawing.Color.Black;
            this.cbComunication.ItemIndex = -1;
            this.cbComunication.LargeFont = false;
            resources.ApplyResources(this.cbComunication, "cbComunication");
            this.cbComunication.Name = "cbComunication";
            this.cbComunication.ReadOnly = true;
            this.cbComunication.ReturnGoToNextControl = false;
            this.cbComunication.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.cbComunication.ToolTipText = "";
            // 
            // lbComunication
            // 
            this.lbComunication.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbComunication.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lbComunication, "lbComunication");
            this.lbComunication.Name = "lbComunication";
            // 
            // superTabControlPanel5
            // 
            resources.ApplyResources(this.superTabControlPanel5, "superTabControlPanel5");
            this.superTabControlPanel5.Name = "superTabControlPanel5";
            // 
            // btnTestConnect
            // 
            this.btnTestConnect.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTestConnect.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnTestConnect, "btnTestConnect");
            this.btnTestConnect.Name = "btnTestConnect";
            this.btnTestConnect.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnTestConnect.Click += new System.EventHandler(this.btnTestConnect_Click);
            // 
            // dlgEditProfileTPS
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "dlgEditProfileTPS";
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TabMain)).EndInit();
            this.TabMain.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.superTabControlPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TabComunication)).EndInit();
            this.TabComunication.ResumeLayout(false);
            this.superTabControlPanel3.ResumeLayout(false);
            this.superTabControlPanel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.LabelX lbModello;
        private DevComponents.DotNetBar.LabelX lbMarca;
        private DevComponents.DotNetBar.SuperTabItem TabItemDati;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.SuperTabItem TabItemCommunication;
        private DevComponents.DotNetBar.SuperTabControl TabComunication;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel4;
        private DevComponents.DotNetBar.SuperTabItem TabItemBT;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel3;
        private DevComponents.DotNetBar.SuperTabItem TabItemSerial;
        private MIRITIA.Components.AdvanceComboBoxDialog cbComunication;
        private DevComponents.DotNetBar.LabelX lbComunication;
        private MIRITIA.Components.AdvanceComboBoxDialog cbStopbits;
        private DevComponents.DotNetBar.LabelX lbStopBit;
        private MIRITIA.Components.AdvanceComboBoxDialog cbParity;
        private DevComponents.DotNetBar.LabelX lbParity;
        private MIRITIA.Components.AdvanceComboBoxDialog cbDatabits;
        private DevComponents.DotNetBar.LabelX lbDataBit;
        private MIRITIA.Components.AdvanceComboBoxDialog cbBaudrate;
        private DevComponents.DotNetBar.LabelX lbBaud;
        private MIRITIA.Components.AdvanceComboBoxDialog cbCOMPort;
        private DevComponents.DotNetBar.LabelX lbPort;
        private MIRITIA.Components.TextEditInput edtNome;
        private DevComponents.DotNetBar.LabelX lbNome;
        private MIRITIA.Components.AdvanceComboBoxDialog cbModel;
        private MIRITIA.Components.AdvanceComboBoxDialog cbBrand;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel5;
        private MIRITIA.Components.AdvanceComboBoxDialog cbBTDevice;
        private DevComponents.DotNetBar.LabelX lbBTDevice;
        private DevComponents.DotNetBar.ButtonX btnBTDiscover;
        private DevComponents.DotNetBar.ButtonX btnTestConnect;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel6;
        private DevComponents.DotNetBar.SuperTabItem TabItemUSB;
    }
}
