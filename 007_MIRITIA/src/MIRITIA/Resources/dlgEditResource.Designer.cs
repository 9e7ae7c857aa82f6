using MIRITIA.Components;
namespace MIRITIA.Resources
{
    partial class dlgEditResource
    {
        private System.ComponentModel.IContainer components = null;

        #region Codice generato da Progettazione Windows Form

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgEditResource));
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.pnlButton = new DevComponents.DotNetBar.PanelEx();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.edtGruppo = new MIRITIA.Components.TextEditInput();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.edtTitle = new MIRITIA.Components.TextEditInput();
            this.edtText = new MIRITIA.Components.TextEditInput();
            this.lbText = new DevComponents.DotNetBar.LabelX();
            this.lbSize = new DevComponents.DotNetBar.LabelX();
            this.edtSize = new MIRITIA.Components.AdvanceComboBoxDialog();
            this.panelGroup1 = new MIRITIA.Components.PanelGroup();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.edtTipoLink = new MIRITIA.Components.AdvanceComboBoxDialog();
            this.lbType = new DevComponents.DotNetBar.LabelX();
            this.edtLink = new MIRITIA.Components.TextEditInput();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.edtColor = new MIRITIA.Components.MetroTileColorComboBoxDialog();
            this.lbColor = new DevComponents.DotNetBar.LabelX();
            this.pnlButton.SuspendLayout();
            this.panelGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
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
            // pnlButton
            // 
            this.pnlButton.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlButton.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlButton.Controls.Add(this.btnCancel);
            this.pnlButton.Controls.Add(this.btnOK);
            resources.ApplyResources(this.pnlButton, "pnlButton");
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlButton.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.pnlButton.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pnlButton.Style.GradientAngle = 90;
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
            // edtGruppo
            // 
            this.edtGruppo.BackColor = System.Drawing.Color.LightGray;
            // 
            // 
            // 
            this.edtGruppo.Border.Class = "TextBoxBorder";
            this.edtGruppo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtGruppo.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtGruppo.ButtonCustom.Image")));
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtGruppo, DevComponents.DotNetBar.eAmbientSettings.ChildControls);
            this.edtGruppo.ForeColor = System.Drawing.Color.Black;
            this.edtGruppo.LargeFont = false;
            resources.ApplyResources(this.edtGruppo, "edtGruppo");
            this.edtGruppo.Name = "edtGruppo";
            this.edtGruppo.ReadOnly = true;
            this.edtGruppo.ReturnGoToNextControl = false;
            this.edtGruppo.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.edtGruppo.ToolTipText = "";
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // edtTitle
            // 
            this.edtTitle.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.edtTitle.Border.Class = "TextBoxBorder";
            this.edtTitle.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtTitle.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtTitle.ButtonCustom.Image")));
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtTitle, DevComponents.DotNetBar.eAmbientSettings.ChildControls);
            this.edtTitle.ForeColor = System.Drawing.Color.Black;
            this.edtTitle.LargeFont = false;
            resources.ApplyResources(this.edtTitle, "edtTitle");
            this.edtTitle.Name = "edtTitle";
            this.edtTitle.ReturnGoToNextControl = false;
            this.edtTitle.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.edtTitle.ToolTipText = "";
            // 
            // edtText
            // 
            this.edtText.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.edtText.Border.Class = "TextBoxBorder";
            this.edtText.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtText.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtText.ButtonCustom.Image")));
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtText, DevComponents.DotNetBar.eAmbientSettings.ChildControls);
            this.edtText.ForeColor = System.Drawing.Color.Black;
            this.edtText.LargeFont = false;
            resources.ApplyResources(this.edtText, "edtText");
            this.edtText.Name = "edtText";
            this.edtText.ReturnGoToNextControl = false;
            this.edtText.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.edtText.ToolTipText = "";
            // 
            // lbText
            // 
            this.lbText.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbText.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbText.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lbText, "lbText");
            this.lbText.Name = "lbText";
            // 
            // lbSize
            // 
            this.lbSize.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbSize.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lbSize, "lbSize");
            this.lbSize.Name = "lbSize";
            // 
            // edtSize
            // 
            this.edtSize.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.edtSize.Border.Class = "TextBoxBorder";
            this.edtSize.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtSize.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtSize.ButtonCustom.Image")));
            this.edtSize.ButtonCustom.Visible = true;
            this.edtSize.DialogTitle = this.lbSize;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtSize, DevComponents.DotNetBar.eAmbientSettings.ChildControls);
            this.edtSize.ForeColor = System.Drawing.Color.Black;
            this.edtSize.ItemIndex = -1;
            this.edtSize.LargeFont = false;
            resources.ApplyResources(this.edtSize, "edtSize");
            this.edtSize.Name = "edtSize";
            this.edtSize.ReadOnly = true;
            this.edtSize.ReturnGoToNextControl = false;
            this.edtSize.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.edtSize.ToolTipText = "";
            // 
            // panelGroup1
            // 
            this.panelGroup1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.panelGroup1.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.panelGroup1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelGroup1.Controls.Add(this.pictureBox1);
            this.panelGroup1.Controls.Add(this.edtTipoLink);
            this.panelGroup1.Controls.Add(this.lbType);
            this.panelGroup1.Controls.Add(this.edtLink);
            this.panelGroup1.Controls.Add(this.labelX5);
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
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // edtTipoLink
            // 
            this.edtTipoLink.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.edtTipoLink.Border.Class = "TextBoxBorder";
            this.edtTipoLink.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtTipoLink.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtTipoLink.ButtonCustom.Image")));
            this.edtTipoLink.ButtonCustom.Visible = true;
            this.edtTipoLink.DialogTitle = this.lbType;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtTipoLink, DevComponents.DotNetBar.eAmbientSettings.ChildControls);
            this.edtTipoLink.ForeColor = System.Drawing.Color.Black;
            this.edtTipoLink.ItemIndex = -1;
            this.edtTipoLink.LargeFont = false;
            resources.ApplyResources(this.edtTipoLink, "edtTipoLink");
            this.edtTipoLink.Name = "edtTipoLink";
            this.edtTipoLink.ReadOnly = true;
            this.edtTipoLink.ReturnGoToNextControl = false;
            this.edtTipoLink.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.edtTipoLink.ToolTipText = "";
            // 
            // lbType
            // 
            this.lbType.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbType.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lbType, "lbType");
            this.lbType.Name = "lbType";
            // 
            // edtLink
            // 
            this.edtLink.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.edtLink.Border.Class = "TextBoxBorder";
            this.edtLink.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtLink.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtLink.ButtonCustom.Image")));
            this.edtLink.ButtonCustom.Visible = true;
            this.edtLink.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("edtLink.ButtonCustom2.Image")));
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtLink, DevComponents.DotNetBar.eAmbientSettings.ChildControls);
            this.edtLink.ForeColor = System.Drawing.Color.Black;
            this.edtLink.LargeFont = false;
            resources.ApplyResources(this.edtLink, "edtLink");
            this.edtLink.Name = "edtLink";
            this.edtLink.ReturnGoToNextControl = false;
            this.edtLink.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.edtLink.ToolTipText = "";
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
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // edtColor
            // 
            this.edtColor.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.edtColor.Border.Class = "TextBoxBorder";
            this.edtColor.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtColor.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtColor.ButtonCustom.Image")));
            this.edtColor.ButtonCustom.Visible = true;
            this.edtColor.DialogTitle = this.lbColor;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtColor, DevComponents.DotNetBar.eAmbientSettings.None);
            this.edtColor.ForeColor = System.Drawing.Color.White;
            this.edtColor.ItemIndex = -1;
            this.edtColor.LargeFont = false;
            resources.ApplyResources(this.edtColor, "edtColor");
            this.edtColor.Name = "edtColor";
            this.edtColor.ReadOnly = true;
            this.edtColor.ReturnGoToNextControl = false;
            this.edtColor.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.edtColor.ToolTipText = "";
            // 
            // lbColor
            // 
            this.lbColor.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbColor.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lbColor, "lbColor");
            this.lbColor.Name = "lbColor";
            // 
            // dlgEditResource
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.Controls.Add(this.edtColor);
            this.Controls.Add(this.lbColor);
            this.Controls.Add(this.panelGroup1);
            this.Controls.Add(this.edtSize);
            this.Controls.Add(this.lbSize);
            this.Controls.Add(this.edtText);
            this.Controls.Add(this.lbText);
            this.Controls.Add(this.edtTitle);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.edtGruppo);
            this.Controls.Add(this.pnlButton);
            this.Controls.Add(this.labelX1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgEditResource";
            this.ShowIcon = false;
            this.pnlButton.ResumeLayout(false);
            this.panelGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        private DevComponents.DotNetBar.LabelX lbText;
        private DevComponents.DotNetBar.LabelX lbSize;
        private AdvanceComboBoxDialog edtSize;
        private TextEditInput edtText;
        private TextEditInput edtTitle;
        private DevComponents.DotNetBar.LabelX labelX2;
        private TextEditInput edtGruppo;
        private DevComponents.DotNetBar.PanelEx pnlButton;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.LabelX labelX1;
        private PanelGroup panelGroup1;
        private AdvanceComboBoxDialog edtTipoLink;
        private DevComponents.DotNetBar.LabelX lbType;
        private TextEditInput edtLink;
        private DevComponents.DotNetBar.LabelX labelX5;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private MetroTileColorComboBoxDialog edtColor;
        private DevComponents.DotNetBar.LabelX lbColor;
        #endregion
    }
}
