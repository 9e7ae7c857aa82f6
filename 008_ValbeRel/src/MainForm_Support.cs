/*
 * Implements the support tab of the main window and the tips and tricks menu. Sending checks for a
 * subject, optionally saves the active document, attaches it and any files listed in the support
 * file list box, then sends the message and resets the form. The "add other files" toggle shows or
 * hides the file list and its buttons; the add and delete buttons edit that list, and each entry's
 * text is the full path that sending later attaches. The tips menu is filled from the HTML files
 * next to the application and shows a chosen file in the embedded browser.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Reflection;

using VectorDraw.Geometry;
using VectorDraw.Serialize;
using VectorDraw.Professional.Control;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.ObjectSnap;
using VectorDraw.Render;
using vdFileFilter;
using vdBlockManage;

using DevComponents.DotNetBar;

using ElsaRix;
using LorleTor;
using MIRITIA.Components;

using MultiLang;

namespace ValbeRel
{
    public partial class  MainForm : Office2007RibbonForm
	{
        #region Support mail

        /// <summary>
        /// The subject is the only required field; an empty one stops here and puts focus back on
        /// it.
        /// </summary>
        private void btnSupportSend_Click(object sender, EventArgs e)
        {
            //1. check subject
            if (edtSupportSubject.Text.Length == 0)
            {
                DialogResult lval = MessageBoxEx.Show(ml.ml_string(954, "Please enter Subject of the email."), ml.ml_string(839, "Question?"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                edtSupportSubject.Focus();
                return;
            }

            //2. check current document
            bool keepgoing = true;
            // The active document is attached only when the "add current job" toggle is on and a
            // document window is active; with no document window sending goes ahead with no
            // current file attached.
            FormDocument frm = this.ActiveMdiChild as FormDocument;
            if (frm != null)
            {
                if (onoffSupportAddCurrJob.Value)
                {
                    // Answering No cancels the whole send, including the other attachments; Yes
                    // saves first so the attached file holds the current drawing.
                    if (MessageBoxEx.Show(ml.ml_string(955, "Current file will be saved and sent by email.") + Common.CRCR + ml.ml_string(956, "Click \"Yes\" to continue!"), ml.ml_string(839, "Question?"), MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        bool saved = SaveDocument(frm);
                    }
                    else
                    {
                        keepgoing = false;
                    }
                }
            }

            if (keepgoing)
            {
                //3. start compose outlook email message
                MAPI mailer = new MAPI();
                bool ret = mailer.AddRecipientTo("support@helpdesk.example");

                //4. if adding current file, add current file
                if (onoffSupportAddCurrJob.Value && frm != null)
                {
                    mailer.AddAttachment(frm.FileName);
                }

                //5. if adding other files, add other files one by one
                for (int i = 0; i < lbSupportFiles.Items.Count; i++)
                {
                    // Each list item's text is the full path stored by btnSupportAddFile_Click, so
                    // a file added twice is attached twice.
                    mailer.AddAttachment(lbSupportFiles.Items[i].Text);
                }

                //6. send mail
                int retcode = mailer.SendMailDirect(edtSupportSubject.Text, edtSupportMessage.Text);
                // Zero means success and resets the form; above 1 shows the mailer's last error; a
                // return of exactly 1 shows nothing and leaves the fields filled in.
                if (retcode == 0)
                {
                    DialogResult lval = MessageBoxEx.Show(ml.ml_string(957, "An email has been sent successfully."), ml.ml_string(839, "Question?"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    SendMailSetSupportInfo();
                }
                else
                    if (retcode > 1)
                    {
                        DialogResult lval = MessageBoxEx.Show(ml.ml_string(958, "Error sending email!") + Common.CRCR + ml.ml_string(959, "Reason: ") + mailer.GetLastError(), ml.ml_string(839, "Question?"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
            }
        }

        /// <summary>
        /// Clears every support control and, when the message box is left with no lines, fills it
        /// with a template for the user.
        /// </summary>
        private void SendMailSetSupportInfo()
        {
            //reset email controls
            edtSupportSubject.Text = ""; 
            edtSupportMessage.Clear();
            onoffSupportAddCurrJob.Value = false;
            onoffSupportAddOtherFiles.Value = false;
            lbSupportFiles.Items.Clear();

            if (edtSupportMessage.Lines.Length == 0)
            {
                StringBuilder s = new StringBuilder("");
                s.Append(Common.CRCR);
                s.Append("=========================");
                s.Append(Common.CRCR);
                s.Append(ml.ml_string(960, "Please attach your JOB with this message. Thank you."));

                // Whatever text the message box still holds is placed before the product name,
                // which is followed by the version.
                s.Append(edtSupportMessage.Text + OFFICE_SOFTWARE_NAME + " V.");

                // Major, minor and build each get a trailing dot, so version 3.2.15 is written as
                // "V.3.2.15.".
                s.Append(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major.ToString() + ".");
                s.Append(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString() + ".");
                s.Append(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Build.ToString() + ".");
                s.Append(Common.CRCR);

                // The OS fields follow as one labelled line each, ended by a single line break.
                s.Append(ml.ml_string(961, "OS: ") + OSInfo.Name);
                s.Append(Common.CR);

                s.Append(ml.ml_string(962, "SKU: ") + OSInfo.Edition);
                s.Append(Common.CR);

                s.Append(ml.ml_string(963, "Service Pack: ") + OSInfo.ServicePack);
                s.Append(Common.CR);

                s.Append(ml.ml_string(964, "Version: ") + OSInfo.VersionString);
                s.Append(Common.CR);

                s.Append(ml.ml_string(965, "Architecture: ") + OSInfo.Bits);
                s.Append(Common.CR);

                edtSupportMessage.Text = s.ToString();
                s = null;
            }
        }

        /// <summary>
        /// The add button, the list and the delete button follow the toggle's visibility; the
        /// delete button's enabled state is set separately by the list selection.
        /// </summary>
        private void onoffSupportAddOtherFiles_ValueChanged(object sender, EventArgs e)
        {
            btnSupportAddFile.Visible = onoffSupportAddOtherFiles.Value;
            btnSupportAddFile.Enabled = onoffSupportAddOtherFiles.Value;
            btnSupportDelFile.Visible = onoffSupportAddOtherFiles.Value;
            lbSupportFiles.Enabled = onoffSupportAddOtherFiles.Value;
            lbSupportFiles.Visible = onoffSupportAddOtherFiles.Value;
        }

        private void lbSupportFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Delete is enabled only while at least one entry is selected.
            btnSupportDelFile.Enabled = lbSupportFiles.SelectedItems.Count > 0;
        }

        private void btnSupportDelFile_Click(object sender, EventArgs e)
        {
            // All selected entries are removed in one pass, with redrawing held until EndUpdate.
            lbSupportFiles.BeginUpdate();
            lbSupportFiles.Items.RemoveRange(lbSupportFiles.SelectedItems.ToArray());
            lbSupportFiles.EndUpdate();
        }

        private void btnSupportAddFile_Click(object sender, EventArgs e)
        {
            // The dialog opens in the active document's folder, or on the desktop when no document
            // window is active.
            FormDocument frm = this.ActiveMdiChild as FormDocument;

            OpenFileDialog fileDlg = new OpenFileDialog();

            fileDlg.Title = ml.ml_string(966, "Please select a file");
            fileDlg.Filter = ml.ml_string(967, "All files (*.*)|*.*");
            fileDlg.FilterIndex = 1;
            fileDlg.DefaultExt = "";
            fileDlg.CheckFileExists = true;
            fileDlg.CheckPathExists = true;
            if (frm != null)
            {
                fileDlg.InitialDirectory = Path.GetDirectoryName(frm.FileName);
            }
            else
            {
                fileDlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }

            if (fileDlg.ShowDialog() == DialogResult.OK)
            {
                lbSupportFiles.BeginUpdate();
                ButtonItem bi = new ButtonItem();
                bi.AutoCheckOnClick = true;
                // The full chosen path is the item text, because sending reads the attachment path
                // from that text.
                bi.Text = fileDlg.FileName;

                int j = lbSupportFiles.Items.Add(bi);
                lbSupportFiles.EndUpdate();
                // Scrolls the list so the entry just added can be seen.
                lbSupportFiles.EnsureVisible(bi);
            }
            fileDlg.Dispose();
        }

        #endregion

        #region Tipts and Tricks

        /// <summary>
        /// The menu stays hidden unless TipsTricks.htm exists in the application folder; when it
        /// does, every .htm file in that folder, that one included, becomes a menu entry.
        /// </summary>
        private void LoadTipsTricks()
        {
            btnItemTipsTricks.Visible = false;
            string sTipsTricksPath = Path.Combine(ApplicationPath, "TipsTricks.htm");
            if (File.Exists(sTipsTricksPath))
            {
                string[] filepaths = Directory.GetFiles(Path.GetDirectoryName(sTipsTricksPath), "*.htm"); //get HTML files

                ButtonItem bi;
                for (int index = 0; index < filepaths.Length; ++index)
                {
                    bi = new ButtonItem();
                    bi.Text = Path.GetFileNameWithoutExtension(filepaths[index]);
                    // The file path goes in Tag so the shared click handler can tell which page to
                    // open.
                    bi.Tag = filepaths[index];
                    // A shared option group makes the entries act as one choice group.
                    bi.OptionGroup = "Tips_Tricks";
                    bi.Click += new System.EventHandler(this.btnTips_Click);

                    int j = btnItemTipsTricks.SubItems.Add(bi);
                }
                // The menu is shown only when at least one entry was added.
                btnItemTipsTricks.Visible = btnItemTipsTricks.SubItems.Count > 0;
            }
        }

        private void btnTips_Click(object sender, EventArgs e)
        {
            ButtonItem bi = sender as ButtonItem;
            // Reads the path that LoadTipsTricks stored in the clicked entry's Tag.
            string filepath = bi.Tag as string;
            webBrowserTips.Navigate(filepath);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit dispose, not when called
            // with disposing false; the base class then disposes the form itself.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
