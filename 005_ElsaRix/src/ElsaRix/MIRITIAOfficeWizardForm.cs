/*
 * Base dialog for step-by-step wizard forms. It has a title panel (title, subtitle, step label,
 * picture), a tab control with hidden tabs for the pages, and a button panel with Prior, Next and
 * Close. Layout and texts come from the form's resource file. On Load, the labels and panel
 * borders take the style manager's metro base colour. Controls are mostly protected so derived
 * wizards can add pages and handle Next and Prior, which have no handlers here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MultiLang;

namespace ElsaRix
{
    public class MIRITIAOfficeWizardForm : MIRITIAOfficeForm
    {
        public MIRITIAOfficeWizardForm()
        {
            this.InitializeComponent();
            // Theme colours are applied on Load rather than here, so the style manager's base
            // colour is read when the form is shown, not when it is built.
            this.Load += new EventHandler(this.MIRITIAOfficeWizardForm_Load);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MIRITIAOfficeWizardForm));
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.btnNext = new DevComponents.DotNetBar.ButtonX();
            this.btnPrior = new DevComponents.DotNetBar.ButtonX();
            this.pnlTitle = new DevComponents.DotNetBar.PanelEx();
            this.lbStep = new DevComponents.DotNetBar.LabelX();
            this.lbSubTitle = new DevComponents.DotNetBar.LabelX();
            this.pictureBox1 = new PictureBox();
            this.lbTitle = new DevComponents.DotNetBar.LabelX();
            this.pnlButton = new DevComponents.DotNetBar.PanelEx();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.TabMain = new DevComponents.DotNetBar.SuperTabControl();
            this.TabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabMain)).BeginInit();
            this.TabMain.SuspendLayout();
            this.SuspendLayout();
            // btnClose
            this.btnClose.AccessibleRole = AccessibleRole.PushButton;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnClose.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // btnNext
            this.btnNext.AccessibleRole = AccessibleRole.PushButton;
            this.btnNext.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // btnPrior
            this.btnPrior.AccessibleRole = AccessibleRole.PushButton;
            this.btnPrior.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            resources.ApplyResources(this.btnPrior, "btnPrior");
            this.btnPrior.Name = "btnPrior";
            this.btnPrior.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // pnlTitle
            this.pnlTitle.CanvasColor = SystemColors.Control;
            this.pnlTitle.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlTitle.Controls.Add(this.lbStep);
            this.pnlTitle.Controls.Add(this.lbSubTitle);
            this.pnlTitle.Controls.Add(this.pictureBox1);
            this.pnlTitle.Controls.Add(this.lbTitle);
            resources.ApplyResources(this.pnlTitle, "pnlTitle");
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Style.Alignment = StringAlignment.Center;
            this.pnlTitle.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlTitle.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlTitle.Style.GradientAngle = 90;
            // lbStep
            resources.ApplyResources(this.lbStep, "lbStep");
            this.lbStep.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbStep.ForeColor = Color.Black;
            this.lbStep.Name = "lbStep";
            this.lbStep.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lbStep.TextAlignment = StringAlignment.Far;
            // lbSubTitle
            resources.ApplyResources(this.lbSubTitle, "lbSubTitle");
            this.lbSubTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbSubTitle.ForeColor = Color.Black;
            this.lbSubTitle.Name = "lbSubTitle";
            // pictureBox1
            this.pictureBox1.ForeColor = Color.Black;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // lbTitle
            resources.ApplyResources(this.lbTitle, "lbTitle");
            this.lbTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbTitle.ForeColor = Color.Black;
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // pnlButton
            this.pnlButton.CanvasColor = SystemColors.Control;
            this.pnlButton.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlButton.Controls.Add(this.btnClose);
            this.pnlButton.Controls.Add(this.btnNext);
            this.pnlButton.Controls.Add(this.btnPrior);
            resources.ApplyResources(this.pnlButton, "pnlButton");
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Style.Alignment = StringAlignment.Center;
            this.pnlButton.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlButton.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlButton.Style.GradientAngle = 90;
            // panelEx1
            this.panelEx1.CanvasColor = SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Style.Alignment = StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            // TabMain
            this.TabMain.BackColor = Color.FromArgb(230, 230, 230);
            this.TabMain.ControlBox.CloseBox.Name = "";
            this.TabMain.ControlBox.MenuBox.Name = "";
            this.TabMain.ControlBox.Name = "";
            this.TabMain.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.TabMain.ControlBox.MenuBox,
            this.TabMain.ControlBox.CloseBox});
            this.TabMain.Controls.Add(this.TabControlPanel1);
            resources.ApplyResources(this.TabMain, "TabMain");
            this.TabMain.ForeColor = Color.Black;
            this.TabMain.Name = "TabMain";
            this.TabMain.ReorderTabsEnabled = true;
            this.TabMain.SelectedTabIndex = 0;
            this.TabMain.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Top;
            this.TabMain.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.OneNote2007;
            this.TabMain.TabsVisible = false;
            // TabControlPanel1
            resources.ApplyResources(this.TabControlPanel1, "TabControlPanel1");
            this.TabControlPanel1.Name = "TabControlPanel1";
            // MIRITIAOfficeWizardForm
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnClose;
            this.ControlBox = false;
            this.Controls.Add(this.TabMain);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.pnlButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MIRITIAOfficeWizardForm";
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TabMain)).EndInit();
            this.TabMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void MIRITIAOfficeWizardForm_Load(object sender, EventArgs e)
        {
            this.lbTitle.ForeColor = StyleManager.MetroColorGeneratorParameters.BaseColor;
            this.lbStep.ForeColor = StyleManager.MetroColorGeneratorParameters.BaseColor;
            // A bottom border under the title panel and a top border over the button panel frame
            // the page area in the base colour.
            pnlTitle.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            pnlTitle.Style.BorderColor.Color = StyleManager.MetroColorGeneratorParameters.BaseColor;
            pnlTitle.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            pnlButton.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            pnlButton.Style.BorderColor.Color = StyleManager.MetroColorGeneratorParameters.BaseColor;
            pnlButton.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Top;
        }

        /// <summary>
        /// Public unlike the other controls, so code outside the class can set the step text.
        /// </summary>
        public LabelX lbStep;

        protected PanelEx pnlTitle;

        protected PanelEx pnlButton;

        protected LabelX lbSubTitle;

        protected PictureBox pictureBox1;

        protected LabelX lbTitle;

        /// <summary>
        /// TabsVisible is false, so pages can only be changed from code.
        /// </summary>
        protected SuperTabControl TabMain;

        protected SuperTabControlPanel TabControlPanel1;

        protected ButtonX btnClose;

        protected ButtonX btnNext;

        protected ButtonX btnPrior;

        private IContainer components;

        private PanelEx panelEx1;
    }
}
