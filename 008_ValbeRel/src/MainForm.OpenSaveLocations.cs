/*
 * Builds the Open and Save As side panels of a ribbon backstage and runs the save paths behind
 * them. Each CheckedChanged handler acts only when its button becomes checked. It clears the
 * matching item panel down to its first item and refills it with buttons whose Command and Tag say
 * what to open or where to save. Local and cloud-folder panels go through FillSaveAsPanel or
 * FillOpenPanel with a recent-file list from m_Settings.AppSettings. The cloud handlers log in
 * through m_XPadFTP and write the returned credentials back into settings. DoSaveDocument and
 * DoSaveAsDocument write the active document and add the saved path to the recent list for the
 * given resource.
 */
namespace ValbeRel
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;

    using ElsaRix;

    using global::MultiLang;

    using DevComponents.DotNetBar;

    public partial class MainForm : global::DevComponents.DotNetBar.Office2007RibbonForm
    {

        #region Private methods

        /// <summary>
        /// Refills the Save As sub-panel in three groups: an optional current-folder button, one
        /// button per folder of the recent files (or a "no recent documents" label), and an
        /// optional Browse button. Every button gets the same command and carries its folder in
        /// Tag. sender must be a DotNetBar ButtonItem, because its text and image are copied into
        /// the panel header. doc is only tested for null, and a null doc leaves the panel
        /// untouched.
        /// </summary>
        private void FillSaveAsPanel(object sender, FormDocument doc, List<String> recentFiles, global::DevComponents.DotNetBar.Command command, String currentPath, bool showCurrentFolder, bool showButtonBrowse, String browseFolder)
        {
            if (doc != null)
            {
                lblSaveAsSub.Text = ((DevComponents.DotNetBar.ButtonItem)sender).Text;
                lblSaveAsSub.Image = ((DevComponents.DotNetBar.ButtonItem)sender).Image;
                // BeginUpdate is paired with the EndUpdate at the end, so the removals and
                // additions below are laid out once.
                itemPanelSaveAsSub.BeginUpdate();
                // Index 0 is kept and every item after it is removed, so the panel is rebuilt from
                // scratch on each call.
                while (itemPanelSaveAsSub.Items.Count > 1)
                {
                    itemPanelSaveAsSub.Items.RemoveAt(1);
                }
                // "CURRENT FOLDER"
                if (showCurrentFolder)
                {
                    DevComponents.DotNetBar.LabelItem lbl1 = new DevComponents.DotNetBar.LabelItem();
                    lbl1.Text = ml.ml_string(945, "Current Folder");
                    lbl1.PaddingBottom = 4;
                    lbl1.PaddingTop = 16;
                    int i = itemPanelSaveAsSub.Items.Add(lbl1);

                    // View the current path
                    if (currentPath.Length > 0)
                    {
                        // A trailing separator is dropped so that the split at the last backslash
                        // below finds the folder name. For example, "C:\Docs\" becomes "C:\Docs".
                        if (currentPath[currentPath.Length - 1] == Path.DirectorySeparatorChar)
                        {
                            currentPath = currentPath.Substring(0, currentPath.Length - 1); // togli l'ultimo backslash
                        }
                    }

                    DevComponents.DotNetBar.ButtonItem btn1 = new DevComponents.DotNetBar.ButtonItem();
                    btn1.Command = command;
                    // Tag carries the trimmed folder path for the command bound to this button.
                    btn1.Tag = currentPath;

                    // The split uses a literal backslash. For "C:\Docs\Work", i1 is 7, the bold
                    // line is "Work" and the second line shows the full path. A root such as "C:\"
                    // was trimmed to "C:", which has no backslash, so the plain path is shown
                    // instead.
                    int i1 = currentPath.LastIndexOf(@"\");
                    if (i1 > 0)
                    {
                        btn1.Text = "<b>" + currentPath.Substring(i1 + 1) + "</b><text><br/>Folder: <i>" + currentPath + "</i></text>";
                    }
                    else
                    {
                        btn1.Text = currentPath;
                    }
                    btn1.Image = global::ValbeRel.Properties.Resources.Open16;
                    btn1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                    btn1.ImagePaddingHorizontal = 16;
                    btn1.ImagePaddingVertical = 20;
                    itemPanelSaveAsSub.Items.Add(btn1);
                }

                // "RECENT DOCUMENTS"
                if (recentFiles.Count > 0)
                {
                    DevComponents.DotNetBar.LabelItem lbl2 = new DevComponents.DotNetBar.LabelItem();
                    lbl2.BeginGroup = true;
                    lbl2.Text = ml.ml_string(942, "Recent Documents");
                    lbl2.PaddingBottom = 4;
                    lbl2.PaddingTop = 16;
                    itemPanelSaveAsSub.Items.Add(lbl2);
                    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
                    // aggiungi i files alla lista
                    string folderPrec = "";
                    string folderNew = "";
                    for (int i = 0; i < recentFiles.Count; i++)
                    {
                        // Empty entries are skipped and do not reset folderPrec.
                        if (recentFiles[i] != "")
                        {
                            folderNew = Path.GetDirectoryName(recentFiles[i]);
                            // The case-insensitive test only compares a folder with the one before
                            // it, so only consecutive duplicates merge. For example, files in
                            // "C:\A", "c:\a", "D:\B" and "C:\A" give three buttons: C:\A, D:\B and
                            // C:\A again.
                            if (String.Compare(folderNew, folderPrec, true) != 0)
                            {
                                DevComponents.DotNetBar.ButtonItem btn = new DevComponents.DotNetBar.ButtonItem();
                                btn.Command = command;
                                btn.Tag = folderNew;
                                int i1 = folderNew.LastIndexOf(@"\");
                                if (i1 > 0)
                                {
                                    btn.Text = "<b>" + folderNew.Substring(i1 + 1) + "</b><text><br/>Folder: <i>" + folderNew + "</i></text>";
                                }
                                else
                                {
                                    btn.Text = folderNew;
                                }

                                btn.Image = global::ValbeRel.Properties.Resources.Open16;
                                btn.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                                btn.ImagePaddingHorizontal = 16;
                                btn.ImagePaddingVertical = 20;
                                int index = itemPanelSaveAsSub.Items.Add(btn);
                                // Remembering the last folder that got a button is what drives the
                                // consecutive-duplicate check above.
                                folderPrec = folderNew;
                            }
                        }
                    }
                }
                else
                {
                    DevComponents.DotNetBar.LabelItem lbl2 = new DevComponents.DotNetBar.LabelItem();
                    lbl2.Text = ml.ml_string(943, "There are no recent documents");
                    lbl2.PaddingBottom = 16;
                    lbl2.PaddingTop = 16;
                    int index = itemPanelSaveAsSub.Items.Add(lbl2);
                }

                // The Browse button takes the same command, and its Tag is browseFolder. For a
                // local save that is "", and for a cloud folder it is the service's folder
                // setting.
                if (showButtonBrowse)
                {
                    DevComponents.DotNetBar.ButtonItem btnBrowse = new DevComponents.DotNetBar.ButtonItem();
                    btnBrowse.BeginGroup = true;
                    btnBrowse.Command = command;
                    btnBrowse.Tag = browseFolder;
                    btnBrowse.Text = ml.ml_string(944, "Browse...");
                    btnBrowse.Image = global::ValbeRel.Properties.Resources.Open32;
                    btnBrowse.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                    btnBrowse.ImagePaddingHorizontal = 16;
                    btnBrowse.ImagePaddingVertical = 24;
                    int index = itemPanelSaveAsSub.Items.Add(btnBrowse);
                }

                itemPanelSaveAsSub.EndUpdate();
            }
        }

        /// <summary>
        /// Shows the local recent-files list in the Open panel. Before it builds the panel, it
        /// prunes the stored list in settings.
        /// </summary>
        private void btnRecentDocs_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when the button is unchecked, so the panel is rebuilt only
            // on the checked transition.
            if (btnRecentDocs.Checked)
            {
                lblOpenSub.Text = btnRecentDocs.Text;
                lblOpenSub.Image = btnRecentDocs.Image;
                itemPanelOpenSub.BeginUpdate();
                while (itemPanelOpenSub.Items.Count > 1)
                {
                    itemPanelOpenSub.Items.RemoveAt(1);
                }
                // The loop walks backwards so that RemoveAt does not shift entries not yet
                // visited. Empty entries and paths whose file no longer exists are removed from
                // the settings list itself, not just hidden.
                for (int i = m_Settings.AppSettings.RecentFiles.Count - 1; i >= 0; i--)
                {
                    if (m_Settings.AppSettings.RecentFiles[i].Length > 0)
                    {
                        if (File.Exists(m_Settings.AppSettings.RecentFiles[i]))
                        {
                            continue;
                        }
                    }
                    m_Settings.AppSettings.RecentFiles.RemoveAt(i);
                }
                // The count is taken after pruning, so a list made only of missing files falls
                // through to the "no recent documents" label.
                if (m_Settings.AppSettings.RecentFiles.Count > 0)
                {
                    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
                    for (int i = 0; i < m_Settings.AppSettings.RecentFiles.Count; i++)
                    {
                        // The bold first line is the file name without its extension, and the
                        // second line is the file's directory.
                        string fileName = Path.GetFileNameWithoutExtension(m_Settings.AppSettings.RecentFiles[i]);
                        string path = Path.GetDirectoryName(m_Settings.AppSettings.RecentFiles[i]);

                        DevComponents.DotNetBar.ButtonItem btnO = new DevComponents.DotNetBar.ButtonItem();
                        // Tag holds the full path of the recent file for the AppCommandOpenRecent
                        // command.
                        btnO.Tag = m_Settings.AppSettings.RecentFiles[i];
                        btnO.Text = "<b>" + fileName.ToString() + "</b><text><br/>Date Modified: " + path;
                        btnO.Image = global::ValbeRel.Properties.Resources.NewDocH32;
                        btnO.ButtonStyle = eButtonStyle.ImageAndText;
                        btnO.Command = this.AppCommandOpenRecent;
                        btnO.ImagePaddingHorizontal = 16;
                        btnO.ImagePaddingVertical = 20;
                        int index = this.itemPanelOpenSub.Items.Add(btnO);
                    }
                }
                else
                {
                    DevComponents.DotNetBar.LabelItem lbl2 = new DevComponents.DotNetBar.LabelItem();
                    lbl2.Text = ml.ml_string(943, "There are no recent documents");
                    lbl2.PaddingBottom = 4;
                    lbl2.PaddingTop = 16;
                    int index = this.itemPanelOpenSub.Items.Add(lbl2);
                }
                itemPanelOpenSub.EndUpdate();
            }
        }

        private void btnComputer_CheckedChanged(object sender, EventArgs e)
        {
            if (btnComputer.Checked)
            {
                // The local Open panel uses the general recent list and the default document path,
                // and passes false and null for the last two arguments. The cloud-folder handlers
                // below pass true and a per-service command instead.
                FillOpenPanel(sender, m_Settings.AppSettings.RecentFiles, this.AppCommandOpen, true, m_Settings.AppSettings.DocumentPath, false, null);
            }
        }

        /// <summary>
        /// Fills the Open panel from the remote store behind m_XPadFTP. It clears the panel, shows
        /// a sign-in prompt if there is no session, calls Login, and on success lists the remote
        /// files as buttons under a progress window.
        /// </summary>
        private void btnOpenCloud_CheckedChanged(object sender, EventArgs e)
        {
            if (btnOpenXPADCloud.Checked)
            {
                lblOpenSub.Text = btnOpenXPADCloud.Text;
                lblOpenSub.Image = btnOpenXPADCloud.Image;
                itemPanelOpenSub.BeginUpdate();
                while (itemPanelOpenSub.Items.Count > 1)
                {
                    itemPanelOpenSub.Items.RemoveAt(1);
                }
                itemPanelOpenSub.EndUpdate();

                // The stored credentials are copied into locals because Login takes them by ref
                // and may change them.
                string email = m_Settings.AppSettings.XPADCloud_Credential.Email;
                string password = m_Settings.AppSettings.XPADCloud_Credential.Password;
                bool autologin = m_Settings.AppSettings.XPADCloud_Credential.AutoLogin;
                bool remember = m_Settings.AppSettings.XPADCloud_Credential.RememberMe;

                // The wait cursor is set and pending messages are processed, so the cleared panel
                // repaints before the blocking login and listing calls.
                Cursor.Current = Cursors.WaitCursor;
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();

                // With no open session, the panel shows a prompt and a Sign In button. Login below
                // is still called straight away.
                if (!m_XPadFTP.FTP.IsLogged)
                {
                    btnOpenXPADCloud.Image = global::ValbeRel.Properties.Resources.cloud;

                    itemPanelOpenSub.BeginUpdate();
                    DevComponents.DotNetBar.LabelItem lbl2 = new DevComponents.DotNetBar.LabelItem();
                    lbl2.Text = ml.ml_string(946, "If you have an CaldeZa account you can log into\nand save your documents in the Cloud.");
                    lbl2.PaddingBottom = 4;
                    lbl2.PaddingTop = 16;
                    int index = itemPanelOpenSub.Items.Add(lbl2);

                    DevComponents.DotNetBar.ButtonItem btnLogin = new DevComponents.DotNetBar.ButtonItem();
                    btnLogin.BeginGroup = true;
                    btnLogin.Tag = "";
                    btnLogin.Text = ml.ml_string(947, "Sign In");
                    btnLogin.ButtonStyle = eButtonStyle.ImageAndText;
                    // Clicking Sign In runs this same handler again, which repeats the clear, the
                    // prompt and the login attempt.
                    btnLogin.Click += new EventHandler(this.btnOpenCloud_CheckedChanged);

                    btnLogin.ImagePaddingHorizontal = 16;
                    btnLogin.ImagePaddingVertical = 24;
                    int index2 = this.itemPanelOpenSub.Items.Add(btnLogin);

                    itemPanelOpenSub.EndUpdate();
                }

                // On success, the values Login left in the ref locals are written back into
                // settings at the lines below. On failure, the panel keeps the prompt and only the
                // cursor is restored.
                if (m_XPadFTP.Login(ref email, ref password, ref autologin, ref remember))
                {
                    btnOpenXPADCloud.Image = global::ValbeRel.Properties.Resources.CloudLogged;
                    lblOpenSub.Image = btnOpenXPADCloud.Image;

                    // crea l'oggetto ProgressBar
                    TfrmProgressBar formProgress = new TfrmProgressBar("pippo", global::MultiLang.ml.ml_string(948, "Checking files..."), null, null);
                    formProgress.Show();
                    // testo del progress bar
                    formProgress.ProgressBarText = global::MultiLang.ml.ml_string(948, "Checking files...");
                    // valore del progress bar (percentuale di completamento)
                    formProgress.ProgressBarValue = 20;

                    m_Settings.AppSettings.XPADCloud_Credential.Email = email;
                    m_Settings.AppSettings.XPADCloud_Credential.Password = password;
                    m_Settings.AppSettings.XPADCloud_Credential.AutoLogin = autologin;
                    m_Settings.AppSettings.XPADCloud_Credential.RememberMe = remember;

                    // The listing is filtered by the document extension. A null result leaves the
                    // panel as it is and goes straight to closing the progress window.
                    MIRITIA.Ftp.FTPFiles files = m_XPadFTP.Files(Document.OfficeDocument.OFFICEFILE_EXT);
                    formProgress.ProgressBarText = global::MultiLang.ml.ml_string(948, "Checking files...");
                    // valore del progress bar (percentuale di completamento)
                    formProgress.ProgressBarValue = 50;
                    if (files != null)
                    {
                        itemPanelOpenSub.BeginUpdate();
                        // The sign-in prompt added above is cleared here, leaving only the first
                        // item before the file buttons are added.
                        while (itemPanelOpenSub.Items.Count > 1)
                        {
                            itemPanelOpenSub.Items.RemoveAt(1);
                        }

                        if (files.Count > 0)
                        {
                            for (int i = 0; i < files.Count; i++)
                            {
                                // Multiplying before dividing keeps integer precision. With 4
                                // files the values are 62, 75, 87 and 100, so the last file always
                                // lands on 100.
                                formProgress.ProgressBarValue = 50 + ((i + 1) * 50) / files.Count;
                                formProgress.ProgressBarText = global::MultiLang.ml.ml_string(948, "Checking files...");
                                string fileName = files[i].Name;
                                string path = files[i].FileDate.ToString();

                                DevComponents.DotNetBar.ButtonItem btnO = new DevComponents.DotNetBar.ButtonItem();
                                // Tag carries the remote file name, and the button is bound to
                                // AppCommandOpenXPADFtp.
                                btnO.Tag = files[i].Name;
                                btnO.Text = "<b>" + fileName.ToString() + "</b><text><br/>Folder: <i>" + path + "</i></text>";
                                btnO.Image = global::ValbeRel.Properties.Resources.NewDocH32;
                                btnO.ButtonStyle = eButtonStyle.ImageAndText;
                                btnO.Command = this.AppCommandOpenXPADFtp;
                                btnO.ImagePaddingHorizontal = 16;
                                btnO.ImagePaddingVertical = 20;
                                int index2 = this.itemPanelOpenSub.Items.Add(btnO);
                            }
                        }
                        else
                        {
                            DevComponents.DotNetBar.LabelItem lbl2 = new DevComponents.DotNetBar.LabelItem();
                            lbl2.Text = ml.ml_string(736, "No files found...");
                            lbl2.PaddingBottom = 4;
                            lbl2.PaddingTop = 16;
                            int index = this.itemPanelOpenSub.Items.Add(lbl2);
                        }
                        itemPanelOpenSub.EndUpdate();
                    }
                    // The progress window exists only inside the successful-login branch, so it is
                    // closed and disposed here.
                    formProgress.Close();
                    formProgress.Dispose();
                }
                // The cursor is restored whether or not the login succeeded.
                Cursor.Current = Cursors.Default;
                this.Cursor = Cursors.Default;
                Application.DoEvents();
            }
        }

        private void btnOpenDropBox_CheckedChanged(object sender, EventArgs e)
        {
            if (btnOpenDropBox.Checked)
            {
                // Each cloud-folder handler passes its own recent list, its open command, its
                // local sync folder and a per-service command for recent files. The Google Drive
                // and OneDrive (SkyDrive) handlers below follow the same pattern.
                FillOpenPanel(sender, m_Settings.AppSettings.RecentFilesDropBox, this.AppCommandOpenDropBox, true, m_Settings.AppSettings.DropBoxFolder, true, this.AppCommandOpenRecentFileDropBox);
            }
        }

        private void btnOpenSkyDrive_CheckedChanged(object sender, EventArgs e)
        {
            if (btnOpenSkyDrive.Checked)
            {
                FillOpenPanel(sender, m_Settings.AppSettings.RecentFilesSkyDrive, this.AppCommandOpenSkyDrive, true, m_Settings.AppSettings.SkyDriveFolder, true, this.AppCommandOpenRecentFileSkyDrive);
            }
        }

        private void btnOpenGoogleDrive_CheckedChanged(object sender, EventArgs e)
        {
            if (btnOpenGoogleDrive.Checked)
            {
                FillOpenPanel(sender, m_Settings.AppSettings.RecentFilesGoogleDrive, this.AppCommandOpenGoogleDrive, true, m_Settings.AppSettings.GoogleDriveFolder, true, this.AppCommandOpenRecentFileGoogleDrive);
            }
        }

        /// <summary>
        /// Saves doc. Only a document with no file name goes through the save dialog first, which
        /// is seeded with the window title. A cancelled dialog or an empty chosen name returns
        /// false and leaves doc.FileName unchanged. The path is added to the recent list under
        /// resource only when SaveDocument reports success.
        /// </summary>
        private bool DoSaveDocument(FormDocument doc, Misc.RecentFileResourcesType resource)
        {
            bool ret = false;
            if (doc.FileName == "")
            {
                dlgSaveFile.Title = ml.ml_string(940, "Save As...");
                dlgSaveFile.FileName = doc.Text;
                if (dlgSaveFile.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                if (dlgSaveFile.FileName == "")
                {
                    return false;
                }
                doc.FileName = dlgSaveFile.FileName;
            }
            // This is reached with a name either already set or just chosen in the dialog, so a
            // document that already has a file name is saved without a prompt.
            if (doc.FileName != "")
            {
                ret = doc.SaveDocument();
                if (ret)
                {
                    m_Settings.AppSettings.AddRecentFile(resource, doc.FileName);
                }
            }
            return ret;
        }

        /// <summary>
        /// Save As for the active MDI document, starting from path. An unsaved document goes
        /// through the normal save. When CreateNewDocWithFolder is on, a folder-based save is used.
        /// Otherwise the file dialog is used. Returns false when there is no active document, the
        /// user cancels or the file is not written.
        /// </summary>
        private bool DoSaveAsDocument(Misc.RecentFileResourcesType resource, string path)
        {
            bool ret = false;
            FormDocument doc = this.ActiveMdiChild as FormDocument;
            if (doc == null)
            {
                return ret;
            }
            // The start folder is set only when path exists. Directory.Exists("") is false, so an
            // empty path leaves the dialog's previous folder. The same dlgSaveFile is also used by
            // the unsaved-document branch below, so this folder applies there too.
            if (Directory.Exists(path))
            {
                dlgSaveFile.InitialDirectory = path;
            }

            if (doc.FileName == "")
            {
                // A saved file is already in the rfXPAD list, and the next line adds it again
                // under resource.
                bool retS = SaveDocument(doc);

                if (retS)
                    m_Settings.AppSettings.AddRecentFile(resource, doc.FileName);
                ret = retS;
            }
            else if (m_Settings.AppSettings.CreateNewDocWithFolder)
            {

                string fullName;
                string description;
                // The dialog is seeded with the current name without its extension and with the
                // target path.
                Document.FormNewDocument f = new Document.FormNewDocument(ml.ml_string(453, "New Document with Folder"),
                    Path.GetFileNameWithoutExtension(doc.FileName),
                    path);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    fullName = f.FileName;
                    description = f.Descrizione;
                    // SaveFileWithFolderAs returns the final full name, which replaces the name
                    // typed by the user before the document's file name and title are updated.
                    fullName = doc.OfficeDocument.SaveFileWithFolderAs(fullName, Path.GetDirectoryName(fullName), description);
                    doc.FileName = fullName;
                    doc.Text = Path.GetFileNameWithoutExtension(fullName);
                    bool saved = doc.OfficeDocument.SaveDocument(doc.FileName);
                    // The title is refreshed even when the save failed, because doc.FileName and
                    // doc.Text were already changed.
                    UpdateTitle();
                    if (saved)
                        ApplicationSettings.AddRecentFile(resource, fullName);

                    ret = saved;
                }
                // The dialog is closed and disposed whether it was confirmed or cancelled.
                f.Close();
                f.Dispose();
            }
            else
            {
                // save an existing file into an existing folder
                if (path == "")
                {
                    dlgSaveFile.InitialDirectory = Path.GetDirectoryName(doc.FileName);
                }
                dlgSaveFile.Title = ml.ml_string(940, "Save As...");
                // Only the file name is prefilled, and the folder comes from InitialDirectory.
                dlgSaveFile.FileName = Path.GetFileName(doc.FileName);
                if (dlgSaveFile.ShowDialog() == DialogResult.OK)
                {
                    doc.FileName = dlgSaveFile.FileName;
                    bool retS = doc.SaveDocument();

                    if (retS)
                        m_Settings.AppSettings.AddRecentFile(resource, doc.FileName);
                    ret = retS;
                }
            }
            return ret;
        }

        /// <summary>
        /// This overload records the saved file in the rfXPAD recent list.
        /// </summary>
        internal bool SaveDocument(FormDocument doc)
        {
            return DoSaveDocument(doc, Misc.RecentFileResourcesType.rfXPAD);
        }

        internal bool SaveDocument(FormDocument doc, Misc.RecentFileResourcesType resource)
        {
            return DoSaveDocument(doc, resource);
        }

        /// <summary>
        /// Opens the local Save As panel. The current folder is the document's own directory, or
        /// the default document path for a document never saved. Both the current-folder entry and
        /// Browse are shown, with an empty browse folder.
        /// </summary>
        private void btnSaveAsComputer_CheckedChanged(object sender, EventArgs e)
        {
            if (btnSaveAsComputer.Checked)
            {
                FormDocument doc = this.ActiveMdiChild as FormDocument;
                if (doc != null)
                {
                    string dir;
                    if (doc.FileName.Length == 0)
                    {
                        dir = m_Settings.AppSettings.DocumentPath;
                    }
                    else
                    {
                        dir = Path.GetDirectoryName(doc.FileName);
                    }
                    FillSaveAsPanel(sender, doc, m_Settings.AppSettings.RecentFiles, this.AppCommandSaveAs, dir, true, true, "");
                }
            }
        }

        /// <summary>
        /// Saves the active document locally, then uploads it to the remote store behind m_XPadFTP
        /// under a name chosen in a remote save dialog. The panel is cleared and this button
        /// unchecked before any of that work.
        /// </summary>
        private void btnSaveAsCloud_CheckedChanged(object sender, EventArgs e)
        {
            if (btnSaveToXPADCloud.Checked)
            {
                lblSaveAsSub.Text = btnSaveToXPADCloud.Text;
                lblSaveAsSub.Image = btnSaveToXPADCloud.Image;
                itemPanelSaveAsSub.BeginUpdate();
                while (itemPanelSaveAsSub.Items.Count > 1)
                {
                    itemPanelSaveAsSub.Items.RemoveAt(1);
                }
                itemPanelSaveAsSub.EndUpdate();
                btnSaveToXPADCloud.Checked = false;

                // 1) save the current document locally
                FormDocument doc = this.ActiveMdiChild as FormDocument;
                if (doc != null)
                {
                    // The local save comes first. If the user cancels it and the document still
                    // has no file name, nothing is uploaded.
                    this.SaveDocument(doc);
                    if (doc.FileName != "")
                    {
                        // filename starts as the local full path and is passed by ref to
                        // SaveDialog, which can replace it with the remote name used by
                        // UploadFile.
                        string filename = doc.FileName;

                        string email = m_Settings.AppSettings.XPADCloud_Credential.Email;
                        string password = m_Settings.AppSettings.XPADCloud_Credential.Password;
                        bool autologin = m_Settings.AppSettings.XPADCloud_Credential.AutoLogin;
                        bool remember = m_Settings.AppSettings.XPADCloud_Credential.RememberMe;

                        Cursor.Current = Cursors.WaitCursor;
                        // With no open session, a sign-in prompt is shown, and its button reruns
                        // this handler. The login below is attempted in either case.
                        if (!m_XPadFTP.FTP.IsLogged)
                        {
                            btnSaveToXPADCloud.Image = global::ValbeRel.Properties.Resources.cloud;

                            itemPanelSaveAsSub.BeginUpdate();
                            DevComponents.DotNetBar.LabelItem lbl2 = new DevComponents.DotNetBar.LabelItem();
                            lbl2.Text = ml.ml_string(946, "If you have an CaldeZa account you can log into\nand save your documents in the Cloud.");
                            lbl2.PaddingBottom = 4;
                            lbl2.PaddingTop = 16;
                            int index = itemPanelSaveAsSub.Items.Add(lbl2);

                            DevComponents.DotNetBar.ButtonItem btnLogin = new DevComponents.DotNetBar.ButtonItem();
                            btnLogin.Tag = "";
                            btnLogin.Text = ml.ml_string(949, "Sign In to your account");
                            btnLogin.ButtonStyle = eButtonStyle.ImageAndText;
                            btnLogin.Click += new EventHandler(this.btnSaveAsCloud_CheckedChanged);

                            btnLogin.ImagePaddingHorizontal = 16;
                            btnLogin.ImagePaddingVertical = 20;
                            int index2 = this.itemPanelSaveAsSub.Items.Add(btnLogin);
                            itemPanelSaveAsSub.EndUpdate();
                        }

                        // After a successful login, the refreshed credentials are stored and the
                        // prompt is cleared before the remote save dialog opens.
                        if (m_XPadFTP.Login(ref email, ref password, ref autologin, ref remember))
                        {
                            btnSaveToXPADCloud.Image = global::ValbeRel.Properties.Resources.CloudLogged;
                            lblSaveAsSub.Image = btnSaveToXPADCloud.Image;
                            m_Settings.AppSettings.XPADCloud_Credential.Email = email;
                            m_Settings.AppSettings.XPADCloud_Credential.Password = password;
                            m_Settings.AppSettings.XPADCloud_Credential.AutoLogin = autologin;
                            m_Settings.AppSettings.XPADCloud_Credential.RememberMe = remember;

                            itemPanelSaveAsSub.BeginUpdate();
                            while (itemPanelSaveAsSub.Items.Count > 1)
                            {
                                itemPanelSaveAsSub.Items.RemoveAt(1);
                            }
                            itemPanelSaveAsSub.EndUpdate();

                            if (m_XPadFTP.SaveDialog(ml.ml_string(950, "Save as..."), Document.OfficeDocument.OFFICEFILE_FILTER, false, ref filename))
                            {
                                // The local file at doc.FileName is uploaded under the name
                                // returned by the dialog.
                                bool ret = m_XPadFTP.UploadFile(doc.FileName, filename, true);
                            }

                        }
                        // The cursor is reset only on this path. An unnamed document never
                        // switches it to the wait cursor.
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
        }

        private void btnSaveToDropBox_CheckedChanged(object sender, EventArgs e)
        {
            if (btnSaveToDropBox.Checked)
            {
                FormDocument doc = this.ActiveMdiChild as FormDocument;
                if (doc != null)
                {
                    // Cloud-folder saves hide the current-folder entry, so the empty currentPath
                    // is never read. Browse carries the service folder from settings. The OneDrive
                    // (SkyDrive) and Google Drive handlers below do the same with their own lists,
                    // commands and folders.
                    FillSaveAsPanel(sender, doc, m_Settings.AppSettings.RecentFilesDropBox, this.AppCommandSaveToDropBox, "", false, true, m_Settings.AppSettings.DropBoxFolder);
                }
            }
        }

        private void btnSaveToSkyDrive_CheckedChanged(object sender, EventArgs e)
        {
            if (btnSaveToSkyDrive.Checked)
            {
                FormDocument doc = this.ActiveMdiChild as FormDocument;
                if (doc != null)
                {
                    FillSaveAsPanel(sender, doc, m_Settings.AppSettings.RecentFilesSkyDrive, this.AppCommandSaveToSkyDrive, "", false, true, m_Settings.AppSettings.SkyDriveFolder);
                }
            }
        }

        private void btnSaveToGoogleDrive_CheckedChanged(object sender, EventArgs e)
        {
            if (btnSaveToGoogleDrive.Checked)
            {
                FormDocument doc = this.ActiveMdiChild as FormDocument;
                if (doc != null)
                {
                    FillSaveAsPanel(sender, doc, m_Settings.AppSettings.RecentFilesGoogleDrive, this.AppCommandSaveToGoogleDrive, "", false, true, m_Settings.AppSettings.GoogleDriveFolder);
                }
            }
        }

        /// <summary>
        /// The selected item's index is used directly as the tab index, so the items in
        /// itemPanelExport must stay in the same order as the tabs in tabExport.
        /// </summary>
        private void itemPanelExport_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.tabExport.SelectedTabIndex = this.itemPanelExport.SelectedIndex;
        }

        #endregion
    }
}
