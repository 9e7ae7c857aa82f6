/*
 * Builds a modal picker with six radio buttons, one per destination, each tagged with its index so
 * the index doubles as the PathType value, and disables the ones whose source is unavailable. OK
 * copies the checked button's Tag into m_SelectOption and closes with DialogResult.OK. A
 * double-click checks its button and does the same. Cancel leaves the initial prtLocal value in
 * place.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValbeRel.Document.ImportExport
{
    /// <summary>
    /// Asks where data is imported from or exported to: this computer, the cloud folder, the Dropbox, SkyDrive
    /// or Google Drive folder, or the connected controller. SelectOption gives the choice as a PathType value.
    /// Sync folders that are not installed and the controller when none is connected cannot be chosen.
    /// </summary>
    public class DialogImportExportResourceSelect : DevComponents.DotNetBar.Metro.MetroForm
    {
        private RadioButton[] m_Options;
        private Button btnOK;
        private Button btnCancel;
        private short m_SelectOption;

        public DialogImportExportResourceSelect(string caption)
        {
            m_SelectOption = (short)PathType.prtLocal;
            InitializeComponent(caption);
        }

        /// <summary>
        /// The chosen resource (a PathType value).
        /// </summary>
        public short SelectOption
        {
            get { return m_SelectOption; }
        }

        private void InitializeComponent(string caption)
        {
            TitleText = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 292);

            Label lbCaption = new Label();
            lbCaption.Text = caption;
            lbCaption.Location = new Point(12, 12);
            lbCaption.Size = new Size(336, 36);
            Controls.Add(lbCaption);

            bool internet = MIRITIA.Ftp.FTPManager.InternetAvailable();
            bool controller = MainForm.ActiveSyncManager != null && MainForm.ActiveSyncManager.DevicePresent;
            Misc.TAppSettings settings = MainForm.ApplicationSettings;

            string[] texts = new string[] {
                "This computer",
                "Cloud (" + MainForm.OFFICE_SOFTWARE_NAME + ")",
                "Dropbox",
                "SkyDrive",
                "Google Drive",
                "Controller" + (controller ? " (" + MainForm.ActiveSyncManager.ControllerName + ")" : "")
            };
            bool[] enabled = new bool[] {
                true,
                internet,
                settings != null && settings.DropBoxInstalled,
                settings != null && settings.SkyDriveInstalled,
                settings != null && settings.GoogleDriveInstalled,
                controller
            };

            m_Options = new RadioButton[texts.Length];
            for (int i = 0; i < texts.Length; i++)
            {
                RadioButton rb = new RadioButton();
                rb.Text = texts[i];
                rb.Tag = (short)i;
                rb.Enabled = enabled[i];
                rb.Location = new Point(24, 56 + i * 32);
                rb.Size = new Size(320, 24);
                rb.DoubleClick += new EventHandler(rbOption_DoubleClick);
                m_Options[i] = rb;
                Controls.Add(rb);
            }
            m_Options[(int)PathType.prtLocal].Checked = true;

            btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.Location = new Point(184, 256);
            btnOK.Size = new Size(80, 26);
            btnOK.Click += new EventHandler(btnOK_Click);
            Controls.Add(btnOK);

            btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(268, 256);
            btnCancel.Size = new Size(80, 26);
            Controls.Add(btnCancel);

            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (RadioButton rb in m_Options)
            {
                if (rb.Checked)
                {
                    // Tag was boxed as a short, so the unboxing cast must also be short; unboxing
                    // it as int would throw InvalidCastException.
                    m_SelectOption = (short)rb.Tag;
                    DialogResult = DialogResult.OK;
                    return;
                }
            }
        }

        private void rbOption_DoubleClick(object sender, EventArgs e)
        {
            ((RadioButton)sender).Checked = true;
            btnOK_Click(sender, e);
        }
    }
}
