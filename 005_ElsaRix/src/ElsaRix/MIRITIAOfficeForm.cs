/*
 * Provides a Metro-styled base form, which dlgMenuSelect derives from. It creates a component
 * container and attaches an ambient style manager to it. It releases that container together with
 * the form.
 */
using System.Windows.Forms
    ;
using System.Media;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar;
using System.Drawing;

namespace ElsaRix
{
    public class MIRITIAOfficeForm : MetroForm
    {
        System.ComponentModel.IContainer components;
        public StyleManagerAmbient styleManagerAmbient1;

        public MIRITIAOfficeForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose, not during finalization, when
            // managed objects may already be gone.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MIRITIAOfficeForm));
            this.styleManagerAmbient1 = new DevComponents.DotNetBar.StyleManagerAmbient(this.components);
            this.SuspendLayout();
            // 
            // MIRITIAOfficeForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "MIRITIAOfficeForm";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

    }
}
