/*
 * Drives the File backstage of the main ribbon form. A click on the File button or a change of
 * backstage tab refreshes the cloud buttons, moves two brand images onto the visible panel and
 * fills that panel from the active MDI document, the shared settings or the resource manager.
 * FillOpenPanel rebuilds the open sub-list from a list of recent paths, and LoadDocInfo shows file
 * details of the active FormDocument. The static properties expose state shared across the
 * application (m_Settings, m_MainForm, m_XPadFTP, m_ActiveSync) and build the executable and
 * local-data paths on demand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using MIRITIA.Ftp;
using System.Windows.Forms;
using VectorDraw.Actions;
using VectorDraw.Generics;
using VectorDraw.Serialize;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Geometry;
using vdPropertyGrid;
using System.IO.Ports;
using MIRITIA.MobileDeviceSync;

using DevComponents.DotNetBar;


namespace ValbeRel
{
    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm
    {
        #region Private Section

        /// <summary>
        /// Resets the info fields to blanks and the default icon first, so a null document or a
        /// missing file leaves no data from the previously shown document in those fields.
        /// </summary>
        private void LoadDocInfo(ValbeRel.FormDocument doc)
        {
            // BeginUpdate batches the changes to the panel until the EndUpdate at the end of the
            // method, so the method must not return between the two calls.
            itemPanelDocInfo.BeginUpdate();

            btnInfo.Image = Properties.Resources.NewDocH;
            btnInfo.Text = "";
            lbDocDescr.Text = "";
            lbDocDtaLastChange.Text = "";
            lbDocDtaCreate.Text = "";
            lbWorkingTime.Text = "";

            if (doc != null)
            {
                // Reads FileName.Length, so FileName has to be non-null; an empty name skips all
                // file details.
                if (doc.FileName.Length > 0)
                {
                    System.IO.FileInfo fi = new System.IO.FileInfo(doc.FileName);
                    lbInfo.Text = global::MultiLang.ml.ml_string(941, "Informazioni per l\'elaborato ") + System.IO.Path.GetFileNameWithoutExtension(doc.FileName);
                    if (fi.Exists)
                    {
                        lbDocSize.Text = LorleTor.Common.FileLengthToString(fi.Length);
                        // Builds hh:mm:ss from TimeSpan components, e.g. 1h 5m 9s gives
                        // "01:05:09"; Hours runs only 0–23, so 26 hours shows as "02".
                        lbWorkingTime.Text = doc.GetWorkingTime().Hours.ToString().PadLeft(2, '0') + ":" + doc.GetWorkingTime().Minutes.ToString().PadLeft(2, '0') + ":" + doc.GetWorkingTime().Seconds.ToString().PadLeft(2, '0');
                        btnInfo.Text = fi.DirectoryName;
                        btnInfo.Image = doc.OfficeDocument.DocumentPreview;
                        // Falls back to the default document icon when the document has no preview
                        // image.
                        if (btnInfo.Image == null)
                        {
                            btnInfo.Image = Properties.Resources.NewDocH;
                        }
                        lbDocDescr.Text = doc.OfficeDocument.DocumentDescription;
                        lbDocDtaLastChange.Text = fi.LastWriteTime.ToString();
                        lbDocDtaCreate.Text = fi.CreationTime.ToString();
                    }
                }
            }

            itemPanelDocInfo.EndUpdate();
        }

        private void btnFile_Click(object sender, EventArgs e)
        {
            // Both cloud buttons follow the same internet check, so they are enabled or disabled
            // together.
            btnOpenXPADCloud.Enabled = MIRITIA.Ftp.FTPManager.InternetAvailable();
            btnSaveToXPADCloud.Enabled = btnOpenXPADCloud.Enabled;

            SetBrandImage(tabFile.SelectedPanel);

            FormDocument doc = this.ActiveMdiChild as FormDocument;
            LoadDocInfo(doc);

            if (doc != null)
            {
                // Saving a revision is offered only when the document already has a path that
                // exists on disk.
                btnSaveDocRev.Visible = (doc.FileName.Length > 0 && File.Exists(doc.FileName));
            }
            else
            {
                btnSaveDocRev.Visible = false;
            }
        }

        /// <summary>
        /// Each branch prepares the newly selected tab and records its panel in a local variable;
        /// the brand images move to that panel at the end, and tabs matched by no branch leave it
        /// null, so the images stay where they were.
        /// </summary>
        private void tabFile_SelectedTabChanged(object sender, DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs e)
        {
            DevComponents.DotNetBar.SuperTabControlPanel panel = null;
            // Stops the resource animation when the Resources tab is left; the Resources branch
            // below turns it on again when the tab is revisited.
            if (e.OldValue == this.tabItemResources)
            {
                this.resourcesManager.AnimationEnabled = false;
            }

            if (e.NewValue == this.tabItemOpen)
            {
                // With no choice checked, Recent Documents becomes the default; when a button is
                // already checked, setting Checked again changes nothing, so the handler is called
                // directly to refresh the sub-panel.
                if (btnRecentDocs.Checked == false &&
                    btnComputer.Checked == false)
                {
                    btnRecentDocs.Checked = true;
                }
                else
                {
                    btnRecentDocs_CheckedChanged(btnRecentDocs, System.EventArgs.Empty);
                }
                panel = this.tabPanelOpen;

                // The cloud icon shows whether the FTP session is logged in.
                if (m_XPadFTP.FTP.IsLogged == true)
                {
                    btnOpenXPADCloud.Image = Properties.Resources.CloudLogged;
                }
                else
                {
                    btnOpenXPADCloud.Image = Properties.Resources.cloud;
                }
                btnOpenXPADCloud.Enabled = MIRITIA.Ftp.FTPManager.InternetAvailable();

                // Each storage shortcut is shown only when the settings record that service as
                // installed.
                btnOpenDropBox.Visible = m_Settings.AppSettings.DropBoxInstalled;
                btnOpenSkyDrive.Visible = m_Settings.AppSettings.SkyDriveInstalled;
                btnOpenGoogleDrive.Visible = m_Settings.AppSettings.GoogleDriveInstalled;
            }
            else if (e.NewValue == this.tabItemSave)
            {
                // Both save buttons start unchecked every time the Save tab is entered.
                this.btnSaveDoc.Checked = false;
                this.btnSaveDocRev.Checked = false;

                FormDocument doc = this.ActiveMdiChild as FormDocument;
                if (doc != null)
                {
                    btnSaveDocRev.Visible = (doc.FileName.Length > 0 && File.Exists(doc.FileName));
                }
                else
                {
                    btnSaveDocRev.Visible = false;
                }
            }
            else if (e.NewValue == this.tabItemSaveAs)
            {
                if (btnSaveAsComputer.Checked == false)
                {
                    btnSaveAsComputer.Checked = true;
                }
                else
                {
                    btnSaveAsComputer_CheckedChanged(btnSaveAsComputer, System.EventArgs.Empty);
                }

                refImageAlrinor.Parent = this.tabPanelSaveAs;
                refImageAlrinor.Location = new System.Drawing.Point(tabPanelSaveAs.Width - refImageAlrinor.Width - 16, tabPanelOpen.Height - refImageAlrinor.Height - 16);
                refImageAlrinor.BringToFront();
                refImageZalnoLix.Parent = this.tabPanelSaveAs;
                refImageZalnoLix.Location = new System.Drawing.Point(tabPanelSaveAs.Width - refImageZalnoLix.Width - 16, tabPanelOpen.Height - refImageZalnoLix.Height - 16);
                refImageZalnoLix.BringToFront();

                panel = this.tabPanelSaveAs;

                if (m_XPadFTP.FTP.IsLogged == true)
                {
                    btnSaveToXPADCloud.Image = Properties.Resources.CloudLogged;
                }
                else
                {
                    btnSaveToXPADCloud.Image = Properties.Resources.cloud;
                }
                btnSaveToXPADCloud.Enabled = MIRITIA.Ftp.FTPManager.InternetAvailable();

                btnSaveToDropBox.Visible = m_Settings.AppSettings.DropBoxInstalled;
                btnSaveToSkyDrive.Visible = m_Settings.AppSettings.SkyDriveInstalled;
                btnSaveToGoogleDrive.Visible = m_Settings.AppSettings.GoogleDriveInstalled;
            }
            else if (e.NewValue == this.tabItemExport)
            {
                // DXF becomes the default export format when no format button is checked.
                if (this.btnItemExportDXF.Checked == false &&
                    this.btnItemExportASCII.Checked == false &&
                    this.btnItemExportPregeo.Checked == false &&
                    this.btnItemExportInstFormat.Checked == false)
                {
                    this.btnItemExportDXF.Checked = true;
                }
                panel = this.tabPanelExport;
            }
            else if (e.NewValue == this.tabItemInfo)
            {
                panel = this.tabPanelInfo;
				FormDocument doc = this.ActiveMdiChild as FormDocument;
                LoadDocInfo(doc);
            }
            else if (e.NewValue == this.tabItemNew)
            {
                panel = this.tabPanelNew;
            }
            else if (e.NewValue == this.tabItemOptions)
            {
                // When the cloud option is not checked, the general options page is selected;
                // otherwise the options handler is rerun for the first selected item, or for the
                // general page if nothing is selected.
                if (this.btnOptXPadCloud.Checked == false)
                {
                    btnOptGenerali.Checked = true;
                }
                else if (itemPanelOptions.SelectedItems.Count > 0)
                {
                    btnOptXPadCloud_CheckedChanged(itemPanelOptions.SelectedItems[0], System.EventArgs.Empty);
                }
                else
                {
                    btnOptXPadCloud_CheckedChanged(btnOptGenerali, System.EventArgs.Empty);
                }
                // Credentials and options are reloaded from the settings on every visit to this
                // tab, so values typed earlier and not stored are replaced.
                edtFTPEmail.Text = m_Settings.AppSettings.XPADCloud_Credential.Email;
                edtFTPPsw.Text = m_Settings.AppSettings.XPADCloud_Credential.Password;
                chAutoLog.Value = m_Settings.AppSettings.XPADCloud_Credential.AutoLogin;
                chRemember.Value = m_Settings.AppSettings.XPADCloud_Credential.RememberMe;
                chNewDocWithFolder.Value = m_Settings.AppSettings.CreateNewDocWithFolder;
                panel = this.tabPanelOptions;
            }
            else if (e.NewValue == this.tabItemPrint)
            {
                panel = this.tabPanelPrint;
            }
            else if (e.NewValue == this.tabItemResources)
            {
                // Loading is lazy: an empty FileName means the resources were never loaded, so the
                // first visit sets the path and loads with the program culture under a wait
                // cursor, and later visits only restore the animation.
                if (resourcesManager.FileName.Length == 0)
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    // LocalApplicationData already ends with a backslash, so plain concatenation
                    // yields a valid file path.
                    resourcesManager.FileName = LocalApplicationData + @"Resources.xml";
                    resourcesManager.Load(Program.cultureInfo);
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                }
                else
                {
                    if (resourcesManager.AnimationEnabled == false)
                    {
                        resourcesManager.AnimationEnabled = true;
                    }
                }
                panel = this.tabPanelResources;
            }
            else if (e.NewValue == this.tabItemShare)
            {
                panel = this.tabPanelShare;
            }
            else if (e.NewValue == this.tabItemWelcome)
            {
                panel = this.tabPanelWelcome;
            }
            else if (e.NewValue == this.tabItemSupport)
            {
                btnItemAskSupport.Checked = true;
                panel = this.tabPanelSupport;
                // The switch that attaches the current job is usable only while an MDI child is
                // open.
                onoffSupportAddCurrJob.Enabled = this.ActiveMdiChild != null;
            }
            SetBrandImage(panel);
        }

        /// <summary>
        /// Anchors both images to the bottom-right corner of the panel. For example, on an 800×600
        /// panel a 100×40 image lands at (684, 544) with the 16-pixel margin and at (676, 536) with
        /// the 24-pixel margin; the image brought to front last is drawn on top.
        /// </summary>
        private void SetBrandImage(DevComponents.DotNetBar.SuperTabControlPanel panel)
        {
            if (panel != null)
            {
                refImageZalnoLix.Parent = panel;
                refImageZalnoLix.Location = new System.Drawing.Point(panel.Width - refImageZalnoLix.Width - 24, panel.Height - refImageZalnoLix.Height - 24);
                refImageZalnoLix.BringToFront();
                refImageAlrinor.Parent = panel;
                refImageAlrinor.Location = new System.Drawing.Point(panel.Width - refImageAlrinor.Width - 16, panel.Height - refImageAlrinor.Height - 16);
                refImageAlrinor.BringToFront();
            }
        }


        /// <summary>
        /// The sender must be a ButtonItem, because its text and image are cast and copied into the
        /// sub-panel header. The list is built in this order: recent folders (or a "none" label),
        /// an optional Browse button and an optional recent-files section.
        /// </summary>
        private void FillOpenPanel(Object sender, List<string> recentFiles, DevComponents.DotNetBar.Command selectFolder, bool showButtonBrowse, string browseFolder, bool bShowRecentFile, DevComponents.DotNetBar.Command selectFile)
        {
            lblOpenSub.Text = ((DevComponents.DotNetBar.ButtonItem)sender).Text;
            lblOpenSub.Image = ((DevComponents.DotNetBar.ButtonItem)sender).Image;

            itemPanelOpenSub.BeginUpdate();
            // Item 0 is kept and every later item is removed, so the list can be rebuilt from
            // scratch on each call.
            while (itemPanelOpenSub.Items.Count > 1)
            {
                itemPanelOpenSub.Items.RemoveAt(1);
            }

            if (recentFiles.Count > 0)
            {
                DevComponents.DotNetBar.LabelItem LabelItem1 = new DevComponents.DotNetBar.LabelItem();
                LabelItem1.Text = global::MultiLang.ml.ml_string(942, "Cartelle recenti");
                LabelItem1.PaddingBottom = 4;
                LabelItem1.PaddingTop = 16;
                int ccc = this.itemPanelOpenSub.Items.Add(LabelItem1);

                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
                string parDir = "";
                for (int i = 0; i < recentFiles.Count; i++)
                {
                    if (recentFiles[i] != "")
                    {
                        string fileName = System.IO.Path.GetDirectoryName(recentFiles[i]);
                        // When the directory path contains the file's own name at a position after
                        // 0, the folder moves up one level. For example, C:\Jobs\Site1\Site1.ext
                        // gives C:\Jobs\Site1, which contains "Site1", so C:\Jobs is listed. The
                        // match is case-sensitive and may hit anywhere in the path.
                        if (fileName.IndexOf(System.IO.Path.GetFileNameWithoutExtension(recentFiles[i])) > 0)
                        {
                            fileName = System.IO.Path.GetDirectoryName(fileName);
                        }

                        // Only consecutive duplicates are skipped (compared case-insensitively),
                        // so the same folder can appear again if another folder comes between its
                        // entries.
                        if (string.Compare(fileName, parDir, true) != 0)
                        {
                            DevComponents.DotNetBar.ButtonItem ButtonItem7 = new DevComponents.DotNetBar.ButtonItem();
                            // The Tag carries the folder path that the selectFolder command
                            // receives.
                            ButtonItem7.Command = selectFolder;
                            ButtonItem7.Tag = fileName;
                            // Shows the last path segment followed by the full path, e.g. C:\Jobs
                            // gives "...Jobs (C:\Jobs)"; a path with no backslash after position 0
                            // is shown as it is.
                            int index = fileName.LastIndexOf(@"\");
                            if (index > 0)
                            {
                                ButtonItem7.Text = @"..." + fileName.Substring(index + 1) + @" (" + fileName + @")";
                            }
                            else
                            {
                                ButtonItem7.Text = fileName;
                            }
                            ButtonItem7.Image = ((System.Drawing.Image)(Properties.Resources.Open16));
                            ButtonItem7.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                            ButtonItem7.ImagePaddingHorizontal = 16;
                            ButtonItem7.ImagePaddingVertical = 20;
                            this.itemPanelOpenSub.Items.Add(ButtonItem7);
                            parDir = fileName;
                        }
                    }
                }
            }
            else
            {
                DevComponents.DotNetBar.LabelItem LabelItem1 = new DevComponents.DotNetBar.LabelItem();
                LabelItem1.Text = global::MultiLang.ml.ml_string(943, "Nessuna cartella recente");
                LabelItem1.PaddingBottom = 16;
                LabelItem1.PaddingTop = 16;
                int ccc = itemPanelOpenSub.Items.Add(LabelItem1);
            }

            if (showButtonBrowse == true)
            {
                DevComponents.DotNetBar.ButtonItem ButtonItem8 = new DevComponents.DotNetBar.ButtonItem();
                ButtonItem8.BeginGroup = true;
                // Browse runs the same selectFolder command as the folder entries, with
                // browseFolder as its Tag; BeginGroup sets it apart from the items above.
                ButtonItem8.Command = selectFolder;
                ButtonItem8.Tag = browseFolder;
                ButtonItem8.Text = global::MultiLang.ml.ml_string(944, "Sfoglia");
                ButtonItem8.Image = ((System.Drawing.Image)(Properties.Resources.Open32));
                ButtonItem8.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                ButtonItem8.ImagePaddingHorizontal = 16;
                ButtonItem8.ImagePaddingVertical = 24;
                int ccc = itemPanelOpenSub.Items.Add(ButtonItem8);
            }

            if (bShowRecentFile == true)
            {
                // The recent-files section reuses the same list as the folder section and appears
                // only when that list is non-empty; blank entries are skipped.
                if (recentFiles.Count > 0)
                {
                    DevComponents.DotNetBar.LabelItem LabelItem1 = new DevComponents.DotNetBar.LabelItem();
                    LabelItem1.Text = global::MultiLang.ml.ml_string(502, "Elaborati recenti");
                    LabelItem1.PaddingBottom = 4;
                    LabelItem1.PaddingTop = 16;
                    int ccc = this.itemPanelOpenSub.Items.Add(LabelItem1);

                    for (int i = 0; i < recentFiles.Count; i++)
                    {
                        if (recentFiles[i] == "")
                            continue;

                        String filename = System.IO.Path.GetFileNameWithoutExtension(recentFiles[i]);
                        string fileName = System.IO.Path.GetDirectoryName(recentFiles[i]);

                        DevComponents.DotNetBar.ButtonItem ButtonItem8 = new DevComponents.DotNetBar.ButtonItem();
                        // The Tag holds the full file path for the selectFile command.
                        ButtonItem8.Tag = recentFiles[i];
                        ButtonItem8.Text = @"..." + filename + @" (" + fileName + @")";
                        ButtonItem8.Image = ((System.Drawing.Image)(Properties.Resources.NewDocH32));
                        ButtonItem8.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                        ButtonItem8.Command = selectFile;
                        ButtonItem8.ImagePaddingHorizontal = 16;
                        ButtonItem8.ImagePaddingVertical = 20;
                        ccc = itemPanelOpenSub.Items.Add(ButtonItem8);
                    }
                }
            }
            itemPanelOpenSub.EndUpdate();
        }

        #endregion

        #region Public Section

        /// <summary>
        /// The path is computed once and cached in m_sAppPath; it always ends with a backslash.
        /// </summary>
        public static string ApplicationPath
        {
            get
            {
                if (m_sAppPath == null || m_sAppPath.Length == 0)
                {
                    m_sAppPath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\";
                }
                return m_sAppPath;
            }
        }

        public static string LocalApplicationData
        {
            get
            {
                // The path is rebuilt on every call and the folder is created if missing, so each
                // read can touch the disk; the result ends with a separator.
                string path = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), OFFICE_SOFTWARE_NAME + '\\');
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                return path;
            }
        }

        public static ValbeRel.Misc.TValbeRel_Settings ValbeRel_Settings
        {
            get { return m_Settings; }
            set { m_Settings = value; }
        }

        public static ValbeRel.Misc.TAppSettings ApplicationSettings
        {
            // Reads through m_Settings, so ValbeRel_Settings must be assigned before this property
            // is used.
            get { return m_Settings.AppSettings; }
            set { m_Settings.AppSettings = value; }
        }

        public static ValbeRel.Misc.TInstrumentSettings InstrumentSettings
        {
            get { return m_Settings.InstrumentSettings; }
        }

        public static MainForm AppMainForm
        {
            get { return m_MainForm; }
        }

        public static FormDocument ActiveFormDocument
        {
            // Returns null when there is no active child or when the active child is not a
            // FormDocument; m_MainForm must already be set.
            get { return m_MainForm.ActiveMdiChild as FormDocument; }
        }

        public static ValbeRel.FTP.ValbeRelFTP XPadFTP
        {
            get { return m_XPadFTP; }
        }

        public static MIRITIA.MobileDeviceSync.ActiveSyncManager ActiveSyncManager
        {
            get { return m_ActiveSync; }
        }

        /// <summary>
        /// Searches the MDI children of the static main form in a linear scan and returns the first
        /// CAD document whose Id matches, or null if none does.
        /// </summary>
        public VectorDraw.Professional.vdObjects.vdDocument FindActiveDocumentFromId(int id)
        {
            VectorDraw.Professional.vdObjects.vdDocument result = null;
            for (int i = 0; i < AppMainForm.MdiChildren.Length; i++)
            {
                FormDocument doc = AppMainForm.MdiChildren[i] as FormDocument;
                if (doc != null)
                {
                    if (doc.OfficeDocument.ActiveCAD.ActiveDocument.Id == id)
                    {
                        result = doc.OfficeDocument.ActiveCAD.ActiveDocument;
                        break;
                    }
                }
            }
            return result;
        }

        public bool ApplicationActive
        {
            get { return m_bActivated; }
        }

        public VectorDraw.Professional.vdObjects.vdDocument TempCADDocument
        {
            // Exposes the document of the vdTempDocument control.
            get { return vdTempDocument.Document; }
        }

        #endregion
    }
}
