using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ValbeRel.Misc
{
    /// <summary>
    /// Splash screen shown from the start of the program until the main window has been built.
    /// It runs on its own thread, so it stays painted while the main window is created.
    /// </summary>
    public class DialogSplash : Form
    {
        private static DialogSplash m_splash;
        private static Thread m_thread;
        private static readonly object m_lock = new object();

        private Label lblName;
        private Label lblVersion;

        public DialogSplash()
        {
            InitializeComponent();
            lblName.Text = MainForm.OFFICE_SOFTWARE_NAME;
            lblVersion.Text = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.lblVersion = new Label();
            this.SuspendLayout();

            this.lblName.Dock = DockStyle.Fill;
            this.lblName.Font = new Font("Segoe UI", 20F, FontStyle.Bold);
            this.lblName.ForeColor = Color.White;
            this.lblName.TextAlign = ContentAlignment.MiddleCenter;

            this.lblVersion.Dock = DockStyle.Bottom;
            this.lblVersion.Font = new Font("Segoe UI", 9F);
            this.lblVersion.ForeColor = Color.White;
            this.lblVersion.Height = 24;
            this.lblVersion.TextAlign = ContentAlignment.MiddleRight;

            this.BackColor = Color.FromArgb(43, 87, 154);
            this.ClientSize = new Size(420, 220);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblVersion);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Shows the splash screen on its own thread. A second call while it is shown does nothing.
        /// </summary>
        public static void LoadSplash()
        {
            lock (m_lock)
            {
                if (m_thread != null)
                {
                    return;
                }
                m_thread = new Thread(new ThreadStart(ShowSplash));
                m_thread.IsBackground = true;
                m_thread.SetApartmentState(ApartmentState.STA);
                m_thread.Start();
            }
        }

        /// <summary>
        /// Closes the splash screen, if it is shown.
        /// </summary>
        public static void CloseSplash()
        {
            lock (m_lock)
            {
                if (m_splash != null && m_splash.IsHandleCreated && !m_splash.IsDisposed)
                {
                    m_splash.BeginInvoke(new MethodInvoker(m_splash.Close));
                }
                m_splash = null;
                m_thread = null;
            }
        }

        private static void ShowSplash()
        {
            DialogSplash splash = new DialogSplash();
            lock (m_lock)
            {
                if (m_thread != Thread.CurrentThread)
                {
                    splash.Dispose();
                    return;
                }
                m_splash = splash;
            }
            splash.Shown += new EventHandler(SplashShown);
            Application.Run(splash);
        }

        /// <summary>
        /// Closes the splash screen at once when CloseSplash came before its window existed.
        /// </summary>
        private static void SplashShown(object sender, EventArgs e)
        {
            lock (m_lock)
            {
                if (m_thread == Thread.CurrentThread)
                {
                    return;
                }
            }
            ((Form)sender).Close();
        }
    }
}
