/*
 * Shows a topmost progress dialog that runs a caller-supplied callback shortly after it loads. On
 * Load two timers start. tmStartProc fires once after 500 ms, stops itself, and calls the callback
 * with this form and the stored parameter; the result is assigned to DialogResult, which closes
 * the form when it was shown as a dialog. Meanwhile tmProgress keeps spinning the circular
 * indicator until the form closes. While the callback runs, it can report progress by setting
 * ProgressBarText and ProgressBarValue on the form it receives.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using DevComponents.DotNetBar.Metro;

namespace ElsaRix
{
    public class TfrmProgressBar : MetroForm
    {
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Controls.CircularProgress prgCircular;
        private DevComponents.DotNetBar.Controls.ProgressBarX prgbarMain;
        private DevComponents.DotNetBar.LabelX lblMain;
        private System.Windows.Forms.Timer tmStartProc;
        private System.Windows.Forms.Timer tmProgress;
        /// <summary>
        /// Called at most once, from tmStartProc_Tick; if null, nothing runs and DialogResult stays
        /// unset.
        /// </summary>
        private TCallbackFunction m_pCallbackFunc;
        private object m_parameter;

        public TfrmProgressBar(string sTitle, string sText, TCallbackFunction callbackFunc, object parameter)
        {
            m_pCallbackFunc = callbackFunc;
            m_parameter = parameter;

            InitializeComponent();

            this.TitleText = sTitle;

            lblMain.Text = sText;

            // Resets the bar, because the designer leaves it at 50.
            prgbarMain.Value = 0;
            prgCircular.Value = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TfrmProgressBar));
            this.prgCircular = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.prgbarMain = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.lblMain = new DevComponents.DotNetBar.LabelX();
            this.tmStartProc = new System.Windows.Forms.Timer(this.components);
            this.tmProgress = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // prgCircular
            // 
            this.prgCircular.BackColor = System.Drawing.Color.White;
            this.prgCircular.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.prgCircular.FocusCuesEnabled = false;
            resources.ApplyResources(this.prgCircular, "prgCircular");
            this.prgCircular.Name = "prgCircular";
            this.prgCircular.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2000;
            this.prgCircular.UseWaitCursor = true;
            // 
            // prgbarMain
            // 
            this.prgbarMain.BackColor = System.Drawing.Color.White;
            this.prgbarMain.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.prgbarMain.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.prgbarMain, "prgbarMain");
            this.prgbarMain.Name = "prgbarMain";
            this.prgbarMain.UseWaitCursor = true;
            this.prgbarMain.Value = 50;
            // 
            // lblMain
            // 
            this.lblMain.BackColor = System.Drawing.Color.White;
            this.lblMain.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMain.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblMain, "lblMain");
            this.lblMain.Name = "lblMain";
            this.lblMain.UseWaitCursor = true;
            // 
            // tmStartProc
            // 
            this.tmStartProc.Interval = 500;
            this.tmStartProc.Tick += new System.EventHandler(this.tmStartProc_Tick);
            // 
            // tmProgress
            // 
            this.tmProgress.Tick += new System.EventHandler(this.tmProgress_Tick);
            // 
            // TfrmProgressBar
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.lblMain);
            this.Controls.Add(this.prgbarMain);
            this.Controls.Add(this.prgCircular);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "TfrmProgressBar";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.UseWaitCursor = true;
            this.Load += new System.EventHandler(this.frmProgressBar_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TfrmProgressBar_FormClosed);
            this.ResumeLayout(false);
        }
        
        #region TfrmProgressBar_Load
        private void frmProgressBar_Load(object sender, EventArgs e)
        {
            this.tmProgress.Enabled = true;
            this.tmStartProc.Enabled = true;
        }
        #endregion
        #region tmStartProc_Tick
        private void tmStartProc_Tick(object sender, EventArgs e)
        {
            // The timer is stopped before the callback so the one-shot call cannot repeat while
            // DoEvents inside the callback lets further ticks through.
            this.tmStartProc.Enabled = false;

            if (m_pCallbackFunc != null)
            {
                this.DialogResult = m_pCallbackFunc(this, m_parameter);
            }
        }
        #endregion tmStartProc_Tick

        #region ProgressBarText
        public string ProgressBarText
        {
            set
            {
                lblMain.Text = value;

                // Pumps messages so the new text paints even while a long callback blocks the UI
                // thread.
                Application.DoEvents();
            }
        }
        #endregion ProgressBarText

        #region ProgressBarValue
        public int ProgressBarValue
        {
            set
            {
                prgbarMain.Value = value;
            }
        }
        #endregion ProgressBarValue

        #region TfrmProgressBar_FormClosed
        private void TfrmProgressBar_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the spinner so it no longer ticks after the form has closed.
            this.tmProgress.Enabled = false;
        }
        #endregion

        #region tmProgress_Tick
        private void tmProgress_Tick(object sender, EventArgs e)
        {
            // Steps 0, 10, ..., 90 and then wraps: 90 + 10 = 100, and 100 % 100 = 0.
            prgCircular.Value = (prgCircular.Value + 10) % 100;
            prgCircular.Refresh();

            // Lets the spinner and other queued messages process between ticks during blocking
            // work.
            Application.DoEvents();
        }
        #endregion
    }
}
