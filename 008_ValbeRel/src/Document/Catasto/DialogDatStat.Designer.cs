namespace ValbeRel.Document.Catasto
{
	partial class DialogDatStat
	{
		private System.ComponentModel.IContainer components;
		private DevComponents.DotNetBar.SuperTabControl tabMain;
		private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
		private DevComponents.DotNetBar.SuperTabItem tabItemArch;
		private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel4;
		private DevComponents.DotNetBar.SuperTabItem tabItemStrum;
		private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel3;
		private DevComponents.DotNetBar.SuperTabItem tabItemQuota;
		private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
		private DevComponents.DotNetBar.SuperTabItem tabItemIdCat;
		private DevComponents.DotNetBar.ButtonX btnOK;
		private DevComponents.DotNetBar.ButtonX btnCancel;
		private DevComponents.DotNetBar.StyleManagerAmbient styleManagerAmbient1;
		private MIRITIA.Components.PanelGroup panelGroup1;
		private MIRITIA.Components.PanelGroup panelGroup2;
		private MIRITIA.Components.TextEditInput edtMappale;
		private DevComponents.DotNetBar.LabelX labelX9;
		private DevComponents.DotNetBar.LabelX labelX8;
		private MIRITIA.Components.TextEditInput edtComune;
		private MIRITIA.Components.TextEditInput edtCodComune;
		private DevComponents.DotNetBar.LabelX labelX7;
		private DevComponents.DotNetBar.LabelX labelX6;
		private DevComponents.DotNetBar.LabelX lbProvincia;
		private DevComponents.DotNetBar.LabelX lbQualifica;
		private MIRITIA.Components.TextEditInput edtTecnico;
		private DevComponents.DotNetBar.LabelX labelX3;
		private DevComponents.DotNetBar.LabelX labelX2;
		private DevComponents.Editors.DateTimeAdv.DateTimeInput edtDate;
		private DevComponents.DotNetBar.LabelX labelX1;
		private MIRITIA.Components.PanelGroup panelGroup4;
		private DevComponents.DotNetBar.LabelX lbPrecAng;
		private DevComponents.DotNetBar.LabelX lbPrecLin;
		private MIRITIA.Components.PanelGroup panelGroup3;
		private DevComponents.DotNetBar.ButtonX btnCalc;
		private MIRITIA.Components.TextEditInput edtNote;
		private MIRITIA.Components.EditInput edtTipoAgg;
		private DevComponents.DotNetBar.LabelX labelX10;
		private DevComponents.DotNetBar.LabelX lbTipoAgg;
		private DevComponents.DotNetBar.LabelX labelX12;
		private DevComponents.DotNetBar.LabelX labelX13;
		private MIRITIA.Components.IntegerEditInput edtProtocol;
		private MIRITIA.Components.AdvanceComboBoxDialog cbProvincia;
		private MIRITIA.Components.AdvanceComboBoxDialog cbQualifica;
		private MIRITIA.Components.AdvanceComboBoxDialog cbProvLavoro;
		private MIRITIA.Components.AdvanceComboBoxDialog cbPrecAng;
		private MIRITIA.Components.AdvanceComboBoxDialog cbPrecLin;
		private MIRITIA.Components.DistanceEditInput edtEstMedia;
		private MIRITIA.Components.DistanceEditInput edtQuota;
		private MIRITIA.Components.EditInput edtFoglio;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogDatStat));
			this.tabMain = new DevComponents.DotNetBar.SuperTabControl();
			this.superTabControlPanel4 = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.panelGroup4 = new MIRITIA.Components.PanelGroup();
			this.cbPrecAng = new MIRITIA.Components.AdvanceComboBoxDialog();
			this.lbPrecAng = new DevComponents.DotNetBar.LabelX();
			this.cbPrecLin = new MIRITIA.Components.AdvanceComboBoxDialog();
			this.lbPrecLin = new DevComponents.DotNetBar.LabelX();
			this.tabItemStrum = new DevComponents.DotNetBar.SuperTabItem();
			this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.panelGroup3 = new MIRITIA.Components.PanelGroup();
			this.edtEstMedia = new MIRITIA.Components.DistanceEditInput();
			this.edtQuota = new MIRITIA.Components.DistanceEditInput();
			this.btnCalc = new DevComponents.DotNetBar.ButtonX();
			this.edtNote = new MIRITIA.Components.TextEditInput();
			this.edtTipoAgg = new MIRITIA.Components.EditInput();
			this.labelX10 = new DevComponents.DotNetBar.LabelX();
			this.lbTipoAgg = new DevComponents.DotNetBar.LabelX();
			this.labelX12 = new DevComponents.DotNetBar.LabelX();
			this.labelX13 = new DevComponents.DotNetBar.LabelX();
			this.tabItemQuota = new DevComponents.DotNetBar.SuperTabItem();
			this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.panelGroup2 = new MIRITIA.Components.PanelGroup();
			this.cbProvLavoro = new MIRITIA.Components.AdvanceComboBoxDialog();
			this.edtMappale = new MIRITIA.Components.TextEditInput();
			this.labelX9 = new DevComponents.DotNetBar.LabelX();
			this.edtFoglio = new MIRITIA.Components.EditInput();
			this.labelX8 = new DevComponents.DotNetBar.LabelX();
			this.edtComune = new MIRITIA.Components.TextEditInput();
			this.edtCodComune = new MIRITIA.Components.TextEditInput();
			this.labelX7 = new DevComponents.DotNetBar.LabelX();
			this.labelX6 = new DevComponents.DotNetBar.LabelX();
			this.tabItemIdCat = new DevComponents.DotNetBar.SuperTabItem();
			this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.panelGroup1 = new MIRITIA.Components.PanelGroup();
			this.cbProvincia = new MIRITIA.Components.AdvanceComboBoxDialog();
			this.lbProvincia = new DevComponents.DotNetBar.LabelX();
			this.cbQualifica = new MIRITIA.Components.AdvanceComboBoxDialog();
			this.lbQualifica = new DevComponents.DotNetBar.LabelX();
			this.edtProtocol = new MIRITIA.Components.IntegerEditInput();
			this.edtTecnico = new MIRITIA.Components.TextEditInput();
			this.labelX3 = new DevComponents.DotNetBar.LabelX();
			this.labelX2 = new DevComponents.DotNetBar.LabelX();
			this.edtDate = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.tabItemArch = new DevComponents.DotNetBar.SuperTabItem();
			this.btnOK = new DevComponents.DotNetBar.ButtonX();
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.styleManagerAmbient1 = new DevComponents.DotNetBar.StyleManagerAmbient(this.components);
			((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
			this.tabMain.SuspendLayout();
			this.superTabControlPanel4.SuspendLayout();
			this.panelGroup4.SuspendLayout();
			this.superTabControlPanel3.SuspendLayout();
			this.panelGroup3.SuspendLayout();
			this.superTabControlPanel2.SuspendLayout();
			this.panelGroup2.SuspendLayout();
			this.superTabControlPanel1.SuspendLayout();
			this.panelGroup1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edtProtocol)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtDate)).BeginInit();
			this.SuspendLayout();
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
			this.tabMain.Controls.Add(this.superTabControlPanel4);
			this.tabMain.Controls.Add(this.superTabControlPanel2);
			this.tabMain.Controls.Add(this.superTabControlPanel1);
			resources.ApplyResources(this.tabMain, "tabMain");
			this.tabMain.FixedTabSize = new System.Drawing.Size(150, 36);
			this.tabMain.ForeColor = System.Drawing.Color.Black;
			this.tabMain.Name = "tabMain";
			this.tabMain.ReorderTabsEnabled = true;
			this.tabMain.SelectedTabIndex = 2;
			this.tabMain.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Top;
			this.tabMain.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabItemArch,
            this.tabItemIdCat,
            this.tabItemQuota,
            this.tabItemStrum});
			this.tabMain.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Office2010BackstageBlue;
			// 
			// superTabControlPanel4
			// 
			this.superTabControlPanel4.Controls.Add(this.panelGroup4);
			resources.ApplyResources(this.superTabControlPanel4, "superTabControlPanel4");
			this.superTabControlPanel4.Name = "superTabControlPanel4";
			this.superTabControlPanel4.TabItem = this.tabItemStrum;
			// 
			// panelGroup4
			// 
			this.panelGroup4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.panelGroup4.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.panelGroup4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.panelGroup4.Controls.Add(this.cbPrecAng);
			this.panelGroup4.Controls.Add(this.cbPrecLin);
			this.panelGroup4.Controls.Add(this.lbPrecAng);
			this.panelGroup4.Controls.Add(this.lbPrecLin);
			resources.ApplyResources(this.panelGroup4, "panelGroup4");
			this.panelGroup4.Name = "panelGroup4";
			this.panelGroup4.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.panelGroup4.Style.BackColorGradientAngle = 90;
			this.panelGroup4.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelGroup4.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.panelGroup4.Style.BorderBottomWidth = 1;
			this.panelGroup4.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelGroup4.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.panelGroup4.Style.BorderLeftWidth = 1;
			this.panelGroup4.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.panelGroup4.Style.BorderRightWidth = 1;
			this.panelGroup4.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.panelGroup4.Style.BorderTopWidth = 1;
			this.panelGroup4.Style.CornerDiameter = 4;
			this.panelGroup4.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.panelGroup4.Style.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panelGroup4.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelGroup4.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.panelGroup4.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.panelGroup4.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// cbPrecAng
			// 
			this.cbPrecAng.BackColor = System.Drawing.Color.LightGray;
			this.cbPrecAng.Border.Class = "TextBoxBorder";
			this.cbPrecAng.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.cbPrecAng.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("cbPrecAng.ButtonCustom.Image")));
			this.cbPrecAng.ButtonCustom.Visible = true;
			this.cbPrecAng.DialogTitle = this.lbPrecAng;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.cbPrecAng, DevComponents.DotNetBar.eAmbientSettings.BackColor | DevComponents.DotNetBar.eAmbientSettings.ChildControls);
			this.cbPrecAng.ForeColor = System.Drawing.Color.Black;
			this.cbPrecAng.ItemIndex = -1;
			this.cbPrecAng.LargeFont = false;
			resources.ApplyResources(this.cbPrecAng, "cbPrecAng");
			this.cbPrecAng.Name = "cbPrecAng";
			this.cbPrecAng.ReadOnly = true;
			this.cbPrecAng.ReturnGoToNextControl = false;
			this.cbPrecAng.Style = MIRITIA.Components.EditInputStyle.Normal;
			this.cbPrecAng.ToolTipText = "";
			// 
			// lbPrecAng
			// 
			this.lbPrecAng.BackColor = System.Drawing.Color.Transparent;
			this.lbPrecAng.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lbPrecAng.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.lbPrecAng, "lbPrecAng");
			this.lbPrecAng.Name = "lbPrecAng";
			// 
			// cbPrecLin
			// 
			this.cbPrecLin.BackColor = System.Drawing.Color.LightGray;
			this.cbPrecLin.Border.Class = "TextBoxBorder";
			this.cbPrecLin.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.cbPrecLin.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("cbPrecLin.ButtonCustom.Image")));
			this.cbPrecLin.ButtonCustom.Visible = true;
			this.cbPrecLin.DialogTitle = this.lbPrecLin;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.cbPrecLin, DevComponents.DotNetBar.eAmbientSettings.BackColor | DevComponents.DotNetBar.eAmbientSettings.ChildControls);
			this.cbPrecLin.ForeColor = System.Drawing.Color.Black;
			this.cbPrecLin.ItemIndex = -1;
			this.cbPrecLin.LargeFont = false;
			resources.ApplyResources(this.cbPrecLin, "cbPrecLin");
			this.cbPrecLin.Name = "cbPrecLin";
			this.cbPrecLin.ReadOnly = true;
			this.cbPrecLin.ReturnGoToNextControl = false;
			this.cbPrecLin.Style = MIRITIA.Components.EditInputStyle.Normal;
			this.cbPrecLin.ToolTipText = "";
			// 
			// lbPrecLin
			// 
			this.lbPrecLin.BackColor = System.Drawing.Color.Transparent;
			this.lbPrecLin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lbPrecLin.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.lbPrecLin, "lbPrecLin");
			this.lbPrecLin.Name = "lbPrecLin";
			// 
			// tabItemStrum
			// 
			this.tabItemStrum.AttachedControl = this.superTabControlPanel4;
			this.tabItemStrum.FixedTabSize = new System.Drawing.Size(0, 36);
			this.tabItemStrum.GlobalItem = false;
			this.tabItemStrum.Name = "tabItemStrum";
			resources.ApplyResources(this.tabItemStrum, "tabItemStrum");
			// 
			// superTabControlPanel3
			// 
			this.superTabControlPanel3.Controls.Add(this.panelGroup3);
			resources.ApplyResources(this.superTabControlPanel3, "superTabControlPanel3");
			this.superTabControlPanel3.Name = "superTabControlPanel3";
			this.superTabControlPanel3.TabItem = this.tabItemQuota;
			// 
			// panelGroup3
			// 
			this.panelGroup3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.panelGroup3.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.panelGroup3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.panelGroup3.Controls.Add(this.edtEstMedia);
			this.panelGroup3.Controls.Add(this.edtQuota);
			this.panelGroup3.Controls.Add(this.btnCalc);
			this.panelGroup3.Controls.Add(this.edtNote);
			this.panelGroup3.Controls.Add(this.edtTipoAgg);
			this.panelGroup3.Controls.Add(this.labelX10);
			this.panelGroup3.Controls.Add(this.lbTipoAgg);
			this.panelGroup3.Controls.Add(this.labelX12);
			this.panelGroup3.Controls.Add(this.labelX13);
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
			this.panelGroup3.Style.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panelGroup3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelGroup3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.panelGroup3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.panelGroup3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// edtEstMedia
			// 
			this.edtEstMedia.AcceptBlankField = false;
			this.edtEstMedia.BackColor = System.Drawing.Color.White;
			this.edtEstMedia.Border.Class = "TextBoxBorder";
			this.edtEstMedia.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtEstMedia.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtEstMedia.ButtonCustom.Image")));
			this.edtEstMedia.DecDigits = 3;
			this.edtEstMedia.DistanceUnits = LorleTor.TDistanceUnits.Meters;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtEstMedia, DevComponents.DotNetBar.eAmbientSettings.ChildControls);
			this.edtEstMedia.ForeColor = System.Drawing.Color.Black;
			this.edtEstMedia.LargeFont = false;
			resources.ApplyResources(this.edtEstMedia, "edtEstMedia");
			this.edtEstMedia.Name = "edtEstMedia";
			this.edtEstMedia.ReturnGoToNextControl = false;
			this.edtEstMedia.Style = MIRITIA.Components.EditInputStyle.Normal;
			this.edtEstMedia.ToolTipText = "";
			this.edtEstMedia.Value = 0D;
			// 
			// edtQuota
			// 
			this.edtQuota.AcceptBlankField = false;
			this.edtQuota.BackColor = System.Drawing.Color.White;
			this.edtQuota.Border.Class = "TextBoxBorder";
			this.edtQuota.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtQuota.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtQuota.ButtonCustom.Image")));
			this.edtQuota.DecDigits = 3;
			this.edtQuota.DistanceUnits = LorleTor.TDistanceUnits.Meters;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtQuota, DevComponents.DotNetBar.eAmbientSettings.ChildControls);
			this.edtQuota.ForeColor = System.Drawing.Color.Black;
			this.edtQuota.LargeFont = false;
			resources.ApplyResources(this.edtQuota, "edtQuota");
			this.edtQuota.Name = "edtQuota";
			this.edtQuota.ReturnGoToNextControl = false;
			this.edtQuota.Style = MIRITIA.Components.EditInputStyle.Normal;
			this.edtQuota.ToolTipText = "";
			this.edtQuota.Value = 0D;
			// 
			// btnCalc
			// 
			this.btnCalc.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCalc.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			resources.ApplyResources(this.btnCalc, "btnCalc");
			this.btnCalc.Name = "btnCalc";
			this.btnCalc.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnCalc.Click += new System.EventHandler(this.btnCalc_Click);
			// 
			// edtNote
			// 
			this.edtNote.BackColor = System.Drawing.Color.White;
			this.edtNote.Border.Class = "TextBoxBorder";
			this.edtNote.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtNote.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtNote.ButtonCustom.Image")));
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtNote, DevComponents.DotNetBar.eAmbientSettings.BackColor | DevComponents.DotNetBar.eAmbientSettings.ChildControls);
			this.edtNote.ForeColor = System.Drawing.Color.Black;
			this.edtNote.LargeFont = false;
			resources.ApplyResources(this.edtNote, "edtNote");
			this.edtNote.Name = "edtNote";
			this.edtNote.ReturnGoToNextControl = false;
			this.edtNote.Style = MIRITIA.Components.EditInputStyle.Normal;
			this.edtNote.ToolTipText = "";
			// 
			// edtTipoAgg
			// 
			this.edtTipoAgg.BackColor = System.Drawing.Color.LightGray;
			this.edtTipoAgg.Border.Class = "TextBoxBorder";
			this.edtTipoAgg.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtTipoAgg.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtTipoAgg.ButtonCustom.Image")));
			this.edtTipoAgg.ButtonCustom.Visible = true;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtTipoAgg, DevComponents.DotNetBar.eAmbientSettings.BackColor | DevComponents.DotNetBar.eAmbientSettings.ChildControls);
			this.edtTipoAgg.FocusHighlightEnabled = true;
			this.edtTipoAgg.ForeColor = System.Drawing.Color.Black;
			this.edtTipoAgg.LargeFont = false;
			resources.ApplyResources(this.edtTipoAgg, "edtTipoAgg");
			this.edtTipoAgg.Name = "edtTipoAgg";
			this.edtTipoAgg.ReadOnly = true;
			this.edtTipoAgg.ReturnGoToNextControl = false;
			this.edtTipoAgg.Style = MIRITIA.Components.EditInputStyle.Normal;
			this.edtTipoAgg.ToolTipText = "";
			this.edtTipoAgg.MouseDown += new System.Windows.Forms.MouseEventHandler(this.edtTipoAgg_MouseDown);
			this.edtTipoAgg.ButtonCustomClick += new System.EventHandler(this.edtTipoAgg_ButtonCustomClick_1);
			// 
			// labelX10
			// 
			this.labelX10.BackColor = System.Drawing.Color.Transparent;
			this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX10.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.labelX10, "labelX10");
			this.labelX10.Name = "labelX10";
			// 
			// lbTipoAgg
			// 
			this.lbTipoAgg.BackColor = System.Drawing.Color.Transparent;
			this.lbTipoAgg.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lbTipoAgg.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.lbTipoAgg, "lbTipoAgg");
			this.lbTipoAgg.Name = "lbTipoAgg";
			// 
			// labelX12
			// 
			this.labelX12.BackColor = System.Drawing.Color.Transparent;
			this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX12.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.labelX12, "labelX12");
			this.labelX12.Name = "labelX12";
			// 
			// labelX13
			// 
			this.labelX13.BackColor = System.Drawing.Color.Transparent;
			this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX13.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.labelX13, "labelX13");
			this.labelX13.Name = "labelX13";
			// 
			// tabItemQuota
			// 
			this.tabItemQuota.AttachedControl = this.superTabControlPanel3;
			this.tabItemQuota.FixedTabSize = new System.Drawing.Size(0, 36);
			this.tabItemQuota.GlobalItem = false;
			this.tabItemQuota.Name = "tabItemQuota";
			resources.ApplyResources(this.tabItemQuota, "tabItemQuota");
			// 
			// superTabControlPanel2
			// 
			this.superTabControlPanel2.Controls.Add(this.panelGroup2);
			resources.ApplyResources(this.superTabControlPanel2, "superTabControlPanel2");
			this.superTabControlPanel2.Name = "superTabControlPanel2";
			this.superTabControlPanel2.TabItem = this.tabItemIdCat;
			// 
			// panelGroup2
			// 
			this.panelGroup2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.panelGroup2.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.panelGroup2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.panelGroup2.Controls.Add(this.cbProvLavoro);
			this.panelGroup2.Controls.Add(this.edtMappale);
			this.panelGroup2.Controls.Add(this.labelX9);
			this.panelGroup2.Controls.Add(this.edtFoglio);
			this.panelGroup2.Controls.Add(this.labelX8);
			this.panelGroup2.Controls.Add(this.edtComune);
			this.panelGroup2.Controls.Add(this.edtCodComune);
			this.panelGroup2.Controls.Add(this.labelX7);
			this.panelGroup2.Controls.Add(this.labelX6);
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
			this.panelGroup2.Style.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panelGroup2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelGroup2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.panelGroup2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.panelGroup2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// cbProvLavoro
			// 
			this.cbProvLavoro.BackColor = System.Drawing.Color.LightGray;
			this.cbProvLavoro.Border.Class = "TextBoxBorder";
			this.cbProvLavoro.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.cbProvLavoro.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("cbProvLavoro.ButtonCustom.Image")));
			this.cbProvLavoro.ButtonCustom.Visible = true;
			this.cbProvLavoro.DialogTitle = null;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.cbProvLavoro, DevComponents.DotNetBar.eAmbientSettings.BackColor | DevComponents.DotNetBar.eAmbientSettings.ChildControls);
			this.cbProvLavoro.ForeColor = System.Drawing.Color.Black;
			this.cbProvLavoro.ItemIndex = -1;
			this.cbProvLavoro.LargeFont = false;
			resources.ApplyResources(this.cbProvLavoro, "cbProvLavoro");
			this.cbProvLavoro.Name = "cbProvLavoro";
			this.cbProvLavoro.ReadOnly = true;
			this.cbProvLavoro.ReturnGoToNextControl = false;
			this.cbProvLavoro.Style = MIRITIA.Components.EditInputStyle.Normal;
			this.cbProvLavoro.ToolTipText = "";
			this.cbProvLavoro.TextChanged += new System.EventHandler(this.cbProvLavoro_TextChanged);
			// 
			// edtMappale
			// 
			this.edtMappale.BackColor = System.Drawing.Color.White;
			this.edtMappale.Border.Class = "TextBoxBorder";
			this.edtMappale.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtMappale.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtMappale.ButtonCustom.Image")));
			this.edtMappale.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtMappale, DevComponents.DotNetBar.eAmbientSettings.BackColor | DevComponents.DotNetBar.eAmbientSettings.ChildControls);
			this.edtMappale.ForeColor = System.Drawing.Color.Black;
			this.edtMappale.LargeFont = false;
			resources.ApplyResources(this.edtMappale, "edtMappale");
			this.edtMappale.Name = "edtMappale";
			this.edtMappale.ReturnGoToNextControl = false;
			this.edtMappale.Style = MIRITIA.Components.EditInputStyle.Normal;
			this.edtMappale.ToolTipText = "";
			// 
			// labelX9
			// 
			this.labelX9.BackColor = System.Drawing.Color.Transparent;
			this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX9.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.labelX9, "labelX9");
			this.labelX9.Name = "labelX9";
			// 
			// edtFoglio
			// 
			this.edtFoglio.BackColor = System.Drawing.Color.White;
			this.edtFoglio.Border.Class = "TextBoxBorder";
			this.edtFoglio.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtFoglio.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtFoglio.ButtonCustom.Image")));
			this.edtFoglio.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtFoglio, DevComponents.DotNetBar.eAmbientSettings.BackColor | DevComponents.DotNetBar.eAmbientSettings.ChildControls);
			this.edtFoglio.ForeColor = System.Drawing.Color.Black;
			this.edtFoglio.LargeFont = false;
			resources.ApplyResources(this.edtFoglio, "edtFoglio");
			this.edtFoglio.Name = "edtFoglio";
			this.edtFoglio.ReturnGoToNextControl = false;
			this.edtFoglio.Style = MIRITIA.Components.EditInputStyle.Normal;
			this.edtFoglio.ToolTipText = "";
			this.edtFoglio.Leave += new System.EventHandler(this.edtFoglio_Leave);
			// 
			// labelX8
			// 
			this.labelX8.BackColor = System.Drawing.Color.Transparent;
			this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX8.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.labelX8, "labelX8");
			this.labelX8.Name = "labelX8";
			// 
			// edtComune
			// 
			this.edtComune.BackColor = System.Drawing.Color.LightGray;
			this.edtComune.Border.Class = "TextBoxBorder";
			this.edtComune.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtComune.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtComune.ButtonCustom.Image")));
			this.edtComune.ButtonCustom.Visible = true;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtComune, DevComponents.DotNetBar.eAmbientSettings.BackColor | DevComponents.DotNetBar.eAmbientSettings.ChildControls);
			this.edtComune.FocusHighlightEnabled = true;
			this.edtComune.ForeColor = System.Drawing.Color.Black;
			this.edtComune.LargeFont = false;
			resources.ApplyResources(this.edtComune, "edtComune");
			this.edtComune.Name = "edtComune";
			this.edtComune.ReadOnly = true;
			this.edtComune.ReturnGoToNextControl = false;
			this.edtComune.Style = MIRITIA.Components.EditInputStyle.Normal;
			this.edtComune.ToolTipText = "";
			this.edtComune.MouseDown += new System.Windows.Forms.MouseEventHandler(this.edtComune_MouseDown);
			this.edtComune.ButtonCustomClick += new System.EventHandler(this.edtComune_ButtonCustomClick);
			// 
			// edtCodComune
			// 
			this.edtCodComune.BackColor = System.Drawing.Color.LightGray;
			this.edtCodComune.Border.Class = "TextBoxBorder";
			this.edtCodComune.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtCodComune.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtCodComune.ButtonCustom.Image")));
			this.edtCodComune.ButtonCustom.Visible = true;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtCodComune, DevComponents.DotNetBar.eAmbientSettings.BackColor | DevComponents.DotNetBar.eAmbientSettings.ChildControls);
			this.edtCodComune.FocusHighlightEnabled = true;
			this.edtCodComune.ForeColor = System.Drawing.Color.Black;
			this.edtCodComune.LargeFont = false;
			resources.ApplyResources(this.edtCodComune, "edtCodComune");
			this.edtCodComune.Name = "edtCodComune";
			this.edtCodComune.ReadOnly = true;
			this.edtCodComune.ReturnGoToNextControl = false;
			this.edtCodComune.Style = MIRITIA.Components.EditInputStyle.Normal;
			this.edtCodComune.ToolTipText = "";
			this.edtCodComune.MouseDown += new System.Windows.Forms.MouseEventHandler(this.edtCodComune_MouseDown);
			this.edtCodComune.ButtonCustomClick += new System.EventHandler(this.edtCodComune_ButtonCustomClick);
			// 
			// labelX7
			// 
			this.labelX7.BackColor = System.Drawing.Color.Transparent;
			this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX7.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.labelX7, "labelX7");
			this.labelX7.Name = "labelX7";
			// 
			// labelX6
			// 
			this.labelX6.BackColor = System.Drawing.Color.Transparent;
			this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX6.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.labelX6, "labelX6");
			this.labelX6.Name = "labelX6";
			// 
			// tabItemIdCat
			// 
			this.tabItemIdCat.AttachedControl = this.superTabControlPanel2;
			this.tabItemIdCat.FixedTabSize = new System.Drawing.Size(0, 36);
			this.tabItemIdCat.GlobalItem = false;
			this.tabItemIdCat.Name = "tabItemIdCat";
			resources.ApplyResources(this.tabItemIdCat, "tabItemIdCat");
			// 
			// superTabControlPanel1
			// 
			this.superTabControlPanel1.Controls.Add(this.panelGroup1);
			resources.ApplyResources(this.superTabControlPanel1, "superTabControlPanel1");
			this.superTabControlPanel1.Name = "superTabControlPanel1";
			this.superTabControlPanel1.TabItem = this.tabItemArch;
			// 
			// panelGroup1
			// 
			this.panelGroup1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.panelGroup1.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.panelGroup1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.panelGroup1.Controls.Add(this.cbProvincia);
			this.panelGroup1.Controls.Add(this.cbQualifica);
			this.panelGroup1.Controls.Add(this.edtProtocol);
			this.panelGroup1.Controls.Add(this.lbProvincia);
			this.panelGroup1.Controls.Add(this.lbQualifica);
			this.panelGroup1.Controls.Add(this.edtTecnico);
			this.panelGroup1.Controls.Add(this.labelX3);
			this.panelGroup1.Controls.Add(this.labelX2);
			this.panelGroup1.Controls.Add(this.edtDate);
			this.panelGroup1.Controls.Add(this.labelX1);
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
			this.panelGroup1.Style.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panelGroup1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelGroup1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.panelGroup1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.panelGroup1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// cbProvincia
			// 
			this.cbProvincia.BackColor = System.Drawing.Color.LightGray;
			this.cbProvincia.Border.Class = "TextBoxBorder";
			this.cbProvincia.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.cbProvincia.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("cbProvincia.ButtonCustom.Image")));
			this.cbProvincia.ButtonCustom.Visible = true;
			this.cbProvincia.DialogTitle = this.lbProvincia;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.cbProvincia, DevComponents.DotNetBar.eAmbientSettings.BackColor | DevComponents.DotNetBar.eAmbientSettings.ChildControls);
			this.cbProvincia.ForeColor = System.Drawing.Color.Black;
			this.cbProvincia.ItemIndex = -1;
			this.cbProvincia.LargeFont = false;
			resources.ApplyResources(this.cbProvincia, "cbProvincia");
			this.cbProvincia.Name = "cbProvincia";
			this.cbProvincia.ReadOnly = true;
			this.cbProvincia.ReturnGoToNextControl = false;
			this.cbProvincia.Style = MIRITIA.Components.EditInputStyle.Normal;
			this.cbProvincia.ToolTipText = "";
			// 
			// lbProvincia
			// 
			this.lbProvincia.BackColor = System.Drawing.Color.Transparent;
			this.lbProvincia.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			resources.ApplyResources(this.lbProvincia, "lbProvincia");
			this.lbProvincia.ForeColor = System.Drawing.Color.Black;
			this.lbProvincia.Name = "lbProvincia";
			// 
			// cbQualifica
			// 
			this.cbQualifica.BackColor = System.Drawing.Color.LightGray;
			this.cbQualifica.Border.Class = "TextBoxBorder";
			this.cbQualifica.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.cbQualifica.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("cbQualifica.ButtonCustom.Image")));
			this.cbQualifica.ButtonCustom.Visible = true;
			this.cbQualifica.DialogTitle = this.lbQualifica;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.cbQualifica, DevComponents.DotNetBar.eAmbientSettings.BackColor | DevComponents.DotNetBar.eAmbientSettings.ChildControls);
			this.cbQualifica.ForeColor = System.Drawing.Color.Black;
			this.cbQualifica.ItemIndex = -1;
			this.cbQualifica.LargeFont = false;
			resources.ApplyResources(this.cbQualifica, "cbQualifica");
			this.cbQualifica.Name = "cbQualifica";
			this.cbQualifica.ReadOnly = true;
			this.cbQualifica.ReturnGoToNextControl = false;
			this.cbQualifica.Style = MIRITIA.Components.EditInputStyle.Normal;
			this.cbQualifica.ToolTipText = "";
			// 
			// lbQualifica
			// 
			this.lbQualifica.BackColor = System.Drawing.Color.Transparent;
			this.lbQualifica.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lbQualifica.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.lbQualifica, "lbQualifica");
			this.lbQualifica.Name = "lbQualifica";
			// 
			// edtProtocol
			// 
			this.edtProtocol.BackColor = System.Drawing.Color.White;
			this.edtProtocol.BackgroundStyle.BackColor = System.Drawing.Color.White;
			this.edtProtocol.BackgroundStyle.Class = "DateTimeInputBackground";
			this.edtProtocol.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtProtocol.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtProtocol.ButtonCustom.Image")));
			this.edtProtocol.ButtonCustom.Visible = true;
			this.edtProtocol.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("edtProtocol.ButtonCustom2.Image")));
			this.edtProtocol.ButtonCustom2.Visible = true;
			this.edtProtocol.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.edtProtocol.ButtonType = MIRITIA.Components.EditInputdButtonType.Custom;
			this.edtProtocol.CheckMaxValue = false;
			this.edtProtocol.CheckMinValue = false;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtProtocol, DevComponents.DotNetBar.eAmbientSettings.BackColor | DevComponents.DotNetBar.eAmbientSettings.ChildControls);
			this.edtProtocol.ForeColor = System.Drawing.Color.Black;
			this.edtProtocol.LargeFont = false;
			resources.ApplyResources(this.edtProtocol, "edtProtocol");
			this.edtProtocol.MinValue = 1;
			this.edtProtocol.Name = "edtProtocol";
			this.edtProtocol.ReadOnly = false;
			this.edtProtocol.ReturnGoToNextControl = false;
			this.edtProtocol.Style = MIRITIA.Components.EditInputStyle.Normal;
			this.edtProtocol.Value = 1;
			// 
			// edtTecnico
			// 
			this.edtTecnico.BackColor = System.Drawing.Color.White;
			this.edtTecnico.Border.Class = "TextBoxBorder";
			this.edtTecnico.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtTecnico.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtTecnico.ButtonCustom.Image")));
			this.edtTecnico.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtTecnico, DevComponents.DotNetBar.eAmbientSettings.BackColor | DevComponents.DotNetBar.eAmbientSettings.ChildControls);
			this.edtTecnico.ForeColor = System.Drawing.Color.Black;
			this.edtTecnico.LargeFont = false;
			resources.ApplyResources(this.edtTecnico, "edtTecnico");
			this.edtTecnico.Name = "edtTecnico";
			this.edtTecnico.ReturnGoToNextControl = false;
			this.edtTecnico.Style = MIRITIA.Components.EditInputStyle.Normal;
			this.edtTecnico.ToolTipText = "";
			// 
			// labelX3
			// 
			this.labelX3.BackColor = System.Drawing.Color.Transparent;
			this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX3.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.labelX3, "labelX3");
			this.labelX3.Name = "labelX3";
			// 
			// labelX2
			// 
			this.labelX2.BackColor = System.Drawing.Color.Transparent;
			this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX2.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.labelX2, "labelX2");
			this.labelX2.Name = "labelX2";
			// 
			// edtDate
			// 
			this.edtDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.edtDate.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.edtDate.BackgroundStyle.Class = "DateTimeInputBackground";
			this.edtDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtDate.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
			this.edtDate.ButtonDropDown.Visible = true;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtDate, DevComponents.DotNetBar.eAmbientSettings.BackColor | DevComponents.DotNetBar.eAmbientSettings.ChildControls);
			this.edtDate.ForeColor = System.Drawing.Color.Black;
			this.edtDate.IsPopupCalendarOpen = false;
			resources.ApplyResources(this.edtDate, "edtDate");
			this.edtDate.MonthCalendar.AnnuallyMarkedDates = ((System.DateTime[])(resources.GetObject("edtDate.MonthCalendar.AnnuallyMarkedDates")));
			this.edtDate.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtDate.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
			this.edtDate.MonthCalendar.ClearButtonVisible = true;
			this.edtDate.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
			this.edtDate.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
			this.edtDate.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.edtDate.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.edtDate.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.edtDate.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
			this.edtDate.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtDate.MonthCalendar.DisplayMonth = new System.DateTime(2012, 10, 1, 0, 0, 0, 0);
			this.edtDate.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
			this.edtDate.MonthCalendar.MarkedDates = ((System.DateTime[])(resources.GetObject("edtDate.MonthCalendar.MarkedDates")));
			this.edtDate.MonthCalendar.MonthlyMarkedDates = ((System.DateTime[])(resources.GetObject("edtDate.MonthCalendar.MonthlyMarkedDates")));
			this.edtDate.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.edtDate.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
			this.edtDate.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.edtDate.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtDate.MonthCalendar.TodayButtonVisible = true;
			this.edtDate.MonthCalendar.WeeklyMarkedDays = ((System.DayOfWeek[])(resources.GetObject("edtDate.MonthCalendar.WeeklyMarkedDays")));
			this.edtDate.Name = "edtDate";
			this.edtDate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			// 
			// labelX1
			// 
			this.labelX1.BackColor = System.Drawing.Color.Transparent;
			this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX1.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.labelX1, "labelX1");
			this.labelX1.Name = "labelX1";
			// 
			// tabItemArch
			// 
			this.tabItemArch.AttachedControl = this.superTabControlPanel1;
			this.tabItemArch.FixedTabSize = new System.Drawing.Size(0, 36);
			this.tabItemArch.GlobalItem = false;
			this.tabItemArch.Name = "tabItemArch";
			resources.ApplyResources(this.tabItemArch, "tabItemArch");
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
			// btnCancel
			// 
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			// 
			// DialogDatStat
			// 
			this.AcceptButton = this.btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tabMain);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DialogDatStat";
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
			this.tabMain.ResumeLayout(false);
			this.superTabControlPanel4.ResumeLayout(false);
			this.panelGroup4.ResumeLayout(false);
			this.superTabControlPanel3.ResumeLayout(false);
			this.panelGroup3.ResumeLayout(false);
			this.superTabControlPanel2.ResumeLayout(false);
			this.panelGroup2.ResumeLayout(false);
			this.superTabControlPanel1.ResumeLayout(false);
			this.panelGroup1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.edtProtocol)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtDate)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
