namespace ValbeRel.FTP
{
    partial class FormFTPDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.PanelEx pnlButton;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.PanelEx pnlFileName;
        private DevComponents.DotNetBar.Controls.TextBoxX edtFileName;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbFilter;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.PanelEx panelEx4;
        private DevComponents.DotNetBar.ItemPanel itemPanelFTPFile;
        private DevComponents.DotNetBar.LabelItem lblOpenSub;
        private DevComponents.DotNetBar.StyleManagerAmbient styleManagerAmbient1;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFTPDialog));
            this.pnlButton = new DevComponents.DotNetBar.PanelEx();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.itemPanelFTPFile = new DevComponents.DotNetBar.ItemPanel();
            this.lblOpenSub = new DevComponents.DotNetBar.LabelItem();
            this.pnlFileName = new DevComponents.DotNetBar.PanelEx();
            this.edtFileName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cbFilter = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.styleManagerAmbient1 = new DevComponents.DotNetBar.StyleManagerAmbient(this.components);
            this.pnlButton.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.pnlFileName.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButton
            // 
            this.pnlButton.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlButton.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlButton.Controls.Add(this.btnOK);
            this.pnlButton.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.pnlButton, "pnlButton");
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlButton.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlButton.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlButton.Style.GradientAngle = 90;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.itemPanelFTPFile);
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(159)))), ((int)(((byte)(159)))));
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            // 
            // itemPanelFTPFile
            // 
            resources.ApplyResources(this.itemPanelFTPFile, "itemPanelFTPFile");
            this.itemPanelFTPFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            // 
            // 
            // 
            this.itemPanelFTPFile.BackgroundStyle.BorderBottomColor = System.Drawing.Color.Transparent;
            this.itemPanelFTPFile.BackgroundStyle.BorderColor = System.Drawing.Color.Transparent;
            this.itemPanelFTPFile.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelFTPFile.BackgroundStyle.BorderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.itemPanelFTPFile.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanelFTPFile.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelFTPFile.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelFTPFile.BackgroundStyle.Class = "";
            this.itemPanelFTPFile.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanelFTPFile.ContainerControlProcessDialogKey = true;
            this.itemPanelFTPFile.ForeColor = System.Drawing.Color.Black;
            this.itemPanelFTPFile.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblOpenSub});
            this.itemPanelFTPFile.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanelFTPFile.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanelFTPFile.Name = "itemPanelFTPFile";
            // 
            // lblOpenSub
            // 
            this.lblOpenSub.Font = new System.Drawing.Font("MS Reference Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpenSub.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(121)))), ((int)(((byte)(32)))));
            this.lblOpenSub.Image = ((System.Drawing.Image)(resources.GetObject("lblOpenSub.Image")));
            this.lblOpenSub.Name = "lblOpenSub";
            this.lblOpenSub.PaddingBottom = 4;
            this.lblOpenSub.PaddingTop = 4;
            resources.ApplyResources(this.lblOpenSub, "lblOpenSub");
            // 
            // pnlFileName
            // 
            this.pnlFileName.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlFileName.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlFileName.Controls.Add(this.edtFileName);
            this.pnlFileName.Controls.Add(this.cbFilter);
            this.pnlFileName.Controls.Add(this.labelX1);
            resources.ApplyResources(this.pnlFileName, "pnlFileName");
            this.pnlFileName.Name = "pnlFileName";
            this.pnlFileName.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlFileName.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlFileName.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlFileName.Style.GradientAngle = 90;
            // 
            // edtFileName
            // 
            resources.ApplyResources(this.edtFileName, "edtFileName");
            this.edtFileName.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.edtFileName.Border.Class = "TextBoxBorder";
            this.edtFileName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtFileName, DevComponents.DotNetBar.eAmbientSettings.Style);
            this.edtFileName.ForeColor = System.Drawing.Color.Black;
            this.edtFileName.Name = "edtFileName";
            // 
            // cbFilter
            // 
            resources.ApplyResources(this.cbFilter, "cbFilter");
            this.cbFilter.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.cbFilter, DevComponents.DotNetBar.eAmbientSettings.Style);
            this.cbFilter.ForeColor = System.Drawing.Color.Black;
            this.cbFilter.FormattingEnabled = true;
            this.cbFilter.Name = "cbFilter";
            this.cbFilter.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // panelEx4
            // 
            this.panelEx4.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            resources.ApplyResources(this.panelEx4, "panelEx4");
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx4.Style.GradientAngle = 90;
            // 
            // FormFTPDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.pnlFileName);
            this.Controls.Add(this.panelEx4);
            this.Controls.Add(this.pnlButton);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFTPDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TitleText = "XPAD Office";
            this.pnlButton.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.pnlFileName.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
