namespace MIRITIA.Resources
{
    partial class FormEditGroup
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditGroup));
            this.pnlButton = new DevComponents.DotNetBar.PanelEx();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.lbNameGroup = new DevComponents.DotNetBar.LabelX();
            this.edtNome = new MIRITIA.Components.TextEditInput();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButton
            // 
            this.pnlButton.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlButton.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.pnlButton.Controls.Add(this.btnCancel);
            this.pnlButton.Controls.Add(this.btnOK);
            resources.ApplyResources(this.pnlButton, "pnlButton");
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlButton.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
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
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lbNameGroup
            // 
            this.lbNameGroup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            resources.ApplyResources(this.lbNameGroup, "lbNameGroup");
            this.lbNameGroup.Name = "lbNameGroup";
            // 
            // edtNome
            // 
            this.edtNome.BackColor = System.Drawing.Color.White;
            this.edtNome.Border.Class = "TextBoxBorder";
            this.edtNome.Border.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.edtNome.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtNome.ButtonCustom.Image")));
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtNome, DevComponents.DotNetBar.eAmbientSettings.BackColor);
            this.edtNome.ForeColor = System.Drawing.Color.Black;
            this.edtNome.LargeFont = false;
            resources.ApplyResources(this.edtNome, "edtNome");
            this.edtNome.Name = "edtNome";
            this.edtNome.ReturnGoToNextControl = false;
            this.edtNome.Style = MIRITIA.Components.EditInputStyle.None;
            this.edtNome.ToolTipText = "";
            // 
            // FormEditGroup
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.edtNome);
            this.Controls.Add(this.lbNameGroup);
            this.Controls.Add(this.pnlButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEditGroup";
            this.ShowIcon = false;
            this.pnlButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx pnlButton;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.LabelX lbNameGroup;
        private MIRITIA.Components.TextEditInput edtNome;
    }
}
