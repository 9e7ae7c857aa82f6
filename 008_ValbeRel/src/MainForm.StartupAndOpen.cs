/*
 * Builds and starts the main ribbon window of an MDI document editor, then creates, opens and
 * tracks its document windows. The constructor makes the settings, cloud FTP client and
 * device-sync manager and builds the update address; frmMain_Load then runs background workers for
 * cloud auto-login, resource loading and an update chain (check, then news prompt, then download,
 * then restart prompt). When the active child changes, BindDocumentCommands rebinds the ribbon to
 * that FormDocument, or hides the document tabs when none is active. Every open path (command
 * line, recent list, dialog, cloud download) ends by creating a FormDocument with this form as its
 * MDI parent, and most re-expand the File menu when no child is left.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Management;

using System.Windows.Forms;

using MIRITIA;

using DevComponents.DotNetBar;
using DevComponents.Editors;

using MultiLang;

using VectorDraw.WinCtrl;

using LorleTor;

using ValbeRel.Document;
using ValbeRel.Misc;

using OfficeDocument = ValbeRel.Document.OfficeDocument;
using System.Security;
using System.Resources;

namespace ValbeRel
{
	public partial class MainForm : Office2007RibbonForm
	{
        /// <summary>
        /// Holds the update base address plus SEND_FILE_UPDATE; the constructor fills it, and the
        /// update workers read it only after frmMain_Load starts them.
        /// </summary>
        private string m_UpdateUrl = "";
        public const string SEND_FILE_UPDATE = "Update/";

        public MainForm(string[] args)
		{
            // Kept for frmMain_Load, which opens the first argument as a document if that file
            // exists.
            m_cmdArgs = args;

            Cursor.Current = Cursors.WaitCursor;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The second colour works out to (244, 121, 32); frmMain_Load reads the resulting
            // BaseColor back for the snap title label.
            DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(
                Color.FromArgb(230, 230, 230),
                Color.FromArgb(68 + 176, 58 + 63, 0 + 32));

            this.Icon = ValbeRel.Properties.Resources.ICO_GeoPad;
            SetApplicationParameters();

            m_MainForm = this;
            m_sAppPath = "";

            // Settings must exist before frmMain_Load runs, because the cloud worker and every
            // open path read AppSettings.
            m_Settings = new TValbeRel_Settings();

            // Starts true; MainForm_Activated and MainForm_Deactivate then keep it in step with
            // window focus.
            m_bActivated = true;
            m_XPadFTP = new FTP.ValbeRelFTP();
            m_ActiveSync = new MIRITIA.MobileDeviceSync.ActiveSyncManager(this);
            // Plugging or unplugging a device is handled by these events, while frmMain_Load only
            // sets the controller button from the state at startup.
            m_ActiveSync.DevicePlugged += new MIRITIA.MobileDeviceSync.EventHandler_DevicePlugged(this.m_ActiveSync_DevicePlugged);
            m_ActiveSync.DeviceUnPlugged += new MIRITIA.MobileDeviceSync.EventHandler_DeviceUnPlugged(this.m_ActiveSync_DeviceUnPlugged);

            // Adding and removing MDI child controls both go to the same handler.
            mdiClient.ControlAdded += new ControlEventHandler(this.MdiClientControlAddRemove);
            mdiClient.ControlRemoved += new ControlEventHandler(this.MdiClientControlAddRemove);

            Misc.DialogSplash.CloseSplash();

            //URL AGGIORNAMENTO
            m_UpdateUrl = "http://licensing.example:885/";
            // Yields the base address followed by "Update/", which every AutoUpdate call below
            // receives.
            m_UpdateUrl += SEND_FILE_UPDATE;

            string sUser, sCompany, sEmail, sSuite;
            Misc.LicenseManager.GetLicenseInfo(out sUser, out sCompany, out sEmail, out sSuite);
            // The case-sensitive substring test means only licences whose email contains
            // "ValbeRelFree" send the login call.
            if (sEmail.IndexOf("ValbeRelFree") >= 0)
            {
                Version fv = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                // The middle dot is swapped for a hyphen, so "XPAD·Office" is sent as
                // "XPAD-Office".
                Analytics.Application_Login(sEmail, OFFICE_SOFTWARE_NAME.Replace('·', '-'), fv.ToString(), Program.cultureInfo.ToString());
            }

        }

        /// <summary>
        /// Static initializers run in textual order, so this must stay above OFFICE_SOFTWARE_NAME;
        /// otherwise that one would be built from null and end up as "·Office". A later change to
        /// this field does not update OFFICE_SOFTWARE_NAME.
        /// </summary>
        public static string MAIN_SOFTWARE_NAME = "XPAD";
        public static string OFFICE_SOFTWARE_NAME = MAIN_SOFTWARE_NAME +  "·Office";

        private void backWorkerCloud_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
            // Runs on a worker thread, so LoginXPADCloud must marshal any UI change back to the
            // form.
            LoginXPADCloud();
        }

        private void backWorkerUpdate_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Version fv = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            // The result is stored in a field because RunWorkerCompleted, which reads it, only
            // fires after DoWork has returned.
            m_UpdateAvailable = AutoUpdate.CheckUpdate(this, ValbeRel.MainForm.OFFICE_SOFTWARE_NAME, fv, m_UpdateUrl, Program.cultureInfo);
        }

        private void backWorkerUpdate_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Completion is raised on the UI thread, so the news dialog can use this form as its
            // owner.
            if (m_UpdateAvailable)
            {
                Version fv = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                if (AutoUpdate.ShowUpdateNews(this, ValbeRel.MainForm.OFFICE_SOFTWARE_NAME, fv, m_UpdateUrl, Program.cultureInfo))
                {
                    // Starts the second stage; its DoWork and RunWorkerCompleted handlers are
                    // attached in frmMain_Load.
                    backWorkerDownloadUpdate.RunWorkerAsync();
                }
            }
        }

        private void backWorkerDownloadUpdate_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Version v = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            // The flag is read by the completion handler, in the same way as m_UpdateAvailable.
            m_DownloadUpdateComplete = AutoUpdate.DownloadUpdate(ValbeRel.MainForm.OFFICE_SOFTWARE_NAME, m_UpdateUrl);
        }

        private void backWorkerDownloadUpdate_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (m_DownloadUpdateComplete)
            {
                if (ElsaRix.Messages.Messages.MessageInformationYESNO(this, ValbeRel.MainForm.OFFICE_SOFTWARE_NAME,
                                    ml.ml_string(916, "Update for ·XPAD· OFFICE is avaliable.") + Common.CRCR +
                                    ml.ml_string(917, "Do you want to restart ·XPAD· OFFICE?")
                        ))
                {
                    string mFullPath = Application.ExecutablePath;
                    // The form is closed first only when document windows are open, and the
                    // restart follows in both cases.
                    if (this.MdiChildren.Length > 0)
                    {
                        this.Close();
                    }
                    Application.Restart(); //Closes and restarts the app
                }
            }
        }

        private void backWorkerLoadResources_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The name is joined by plain concatenation, so LocalApplicationData must already end
            // with a path separator.
            resourcesManager.FileName = LocalApplicationData +  "Resources.xml";
            resourcesManager.Load(Program.cultureInfo);
        }

        private void backWorkerLoadResources_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Reverses the hiding done at the end of frmMain_Load, once the resource file has
            // loaded.
            this.tabItemResources.Visible = true;
            resourcesManager.ButtonCustomize.Enabled = true;
        }

        private void LoginXPADCloud()
        {
            // Nothing is attempted unless auto-login is set, so the stored email and password are
            // read only in that case.
            if (m_Settings.AppSettings.XPADCloud_Credential.AutoLogin)
            {
                string email = m_Settings.AppSettings.XPADCloud_Credential.Email;
                string password = m_Settings.AppSettings.XPADCloud_Credential.Password;
                bool autologin = m_Settings.AppSettings.XPADCloud_Credential.AutoLogin;
                bool remeberme = m_Settings.AppSettings.XPADCloud_Credential.RememberMe;
                // The ref arguments point at these locals, so anything Login writes back is not
                // stored into the settings here.
                if (m_XPadFTP.Login(ref email, ref password, ref autologin, ref remeberme))
                {
                    // BeginInvoke moves the icon swap to the UI thread, because this method runs
                    // inside backWorkerCloud.
                    this.BeginInvoke((MethodInvoker)delegate
                    {
                        this.btnOpenXPADCloud.Image = ValbeRel.Properties.Resources.CloudLogged;
                        this.btnSaveToXPADCloud.Image = ValbeRel.Properties.Resources.CloudLogged;
                    });
                }
            }
        }

        private void frmMain_Load( object sender, EventArgs e )
        {
            Cursor.Current = Cursors.WaitCursor;
            SetMetroInterface();

            // Opens the File menu so that, with no document yet, the file commands are what the
            // user sees first.
            this.btnFile.Expanded = true;
            this.lblTitleOsnap.BackColor = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor;
            this.lblTitleOsnap.ForeColor = Color.White;

            this.edtFindTopoPoint.TextBox.BackColor = Color.White;
            this.edtFindParcel.TextBox.BackColor = Color.White;

            // Text typed in the point search box is forced to upper case.
            edtFindTopoPoint.TextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;

            EnableFileItems( true );
            UpdateTitle();

            // Only the first argument is used. OpenFile checks again that the file exists, and
            // this check skips it entirely when it does not.
            if (m_cmdArgs.Length > 0)
            {
                if (System.IO.File.Exists(m_cmdArgs[0]))
                {
                    OpenFile(RecentFileResourcesType.rfXPAD, m_cmdArgs[0]);
                }
            }
            // Gives the label "XPAD GEOPad" from the two parts.
            this.btnXPad.Text = MAIN_SOFTWARE_NAME + ml.ml_string(937, " GEOPad");
            this.btnXPad.Image = ValbeRel.Properties.Resources.ICO_GeoPad.ToBitmap();
            this.btnSmartTAF.Text = "SmartTAF";
            this.btnMisurate.Visible = true;
            this.LoadTipsTricks();
            // Reads device presence once at load time; later changes come through the plug and
            // unplug events.
            this.btnController.Enabled = m_ActiveSync.DevicePresent;
            this.btnController.Tooltip = m_ActiveSync.ControllerName;

            backWorkerCloud.RunWorkerAsync();

            // The completion handler is attached before the worker starts, so the update result
            // cannot arrive with no listener.
            backWorkerUpdate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backWorkerUpdate_RunWorkerCompleted);
            backWorkerUpdate.RunWorkerAsync();

            // These handlers are attached here because backWorkerUpdate_RunWorkerCompleted starts
            // this worker.
            backWorkerDownloadUpdate.DoWork += new System.ComponentModel.DoWorkEventHandler(backWorkerDownloadUpdate_DoWork);
            backWorkerDownloadUpdate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backWorkerDownloadUpdate_RunWorkerCompleted);
            // A local worker is enough because its handlers keep the work going after this method
            // returns.
            System.ComponentModel.BackgroundWorker backWorkerLoadResources = new System.ComponentModel.BackgroundWorker();
            backWorkerLoadResources.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backWorkerLoadResources_DoWork);
            backWorkerLoadResources.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backWorkerLoadResources_RunWorkerCompleted);

            // Hiding the tab after starting the worker still works: completion is posted to the UI
            // thread, which is busy running this method, so the show in the completion handler
            // always comes later.
            backWorkerLoadResources.RunWorkerAsync();
            this.tabItemResources.Visible = false;
            this.resourcesManager.ButtonCustomize.Enabled = false;
            this.WindowState = FormWindowState.Maximized;
        }

		private void frmMain_Closing( object sender, System.ComponentModel.CancelEventArgs e )
		{
            // Settings are saved before the FTP client is closed, on every closing of the main
            // form.
            m_Settings.SaveSettings();
            m_XPadFTP.Close();
		}


		private void MdiChildActivated( object sender, EventArgs e )
		{
            // Passes false, where frmMain_Load passes true; the title and ribbon bindings are then
            // refreshed for the newly active child.
            EnableFileItems( false );
            UpdateTitle();

			BindDocumentCommands();
		}

		private void MdiClientControlAddRemove( object sender, ControlEventArgs e )
		{
		}


        private void MainForm_Activated(object sender, EventArgs e)
        {
            // Set on focus gain and cleared in MainForm_Deactivate.
            m_bActivated = true;
        }

        private void MainForm_Deactivate(object sender, EventArgs e)
        {
            m_bActivated = false;
        }
		private void BindDocumentCommands()
		{
            // The cast gives null both when no child is open and when the active child is not a
            // FormDocument, and both lead to the empty-ribbon branch.
            FormDocument  doc = ActiveMdiChild as FormDocument;
            if (doc == null)
            {
                // Clearing the commands stops clipboard buttons from acting on a document window
                // that has been closed.
                btnCopy.Command = null;
                btnCut.Command = null;
                buttonPaste.Command = null;

                btnUndo.Enabled = false;
                zoomSlider.Command = null;
                lblCoordsValue.Command = null;

                this.ribbonTabHome.Visible = false;
                this.ribbonTabTopo.Visible = false;
                this.ribbonTabKat.Visible = false;
                this.ribbonTabInsert.Visible = false;
                this.RibbonParcelVisible = false;

                // Layout is recalculated after tab visibility changes so the ribbon drops the
                // hidden tabs.
                ribbonMain.RecalcLayout();

                // With no document, the File menu opens again, as it does at startup.
                btnFile.Expanded = true;
                return;
            }

            btnCopy.Command = doc.CommandCopy;
            btnCut.Command = doc.CommandCut;
            buttonPaste.Command = doc.CommandPaste;

            this.ribbonTabHome.Visible = true;
            
            this.ribbonTabTopo.Visible = true;
            this.ribbonTabParcel.Visible = false;
            // Matches the exact culture name only, so "it-IT" shows the tab while "it-CH" or plain
            // "it" hides it.
            this.ribbonTabKat.Visible = Program.cultureInfo.Name == "it-IT";
            this.ribbonTabInsert.Visible = true;

            // Each activation returns the ribbon to the Home tab.
            this.ribbonMain.SelectedRibbonTabItem = this.ribbonTabHome;
            
            this.ribbonMain.RecalcLayout();

            // Any command in progress in the newly active document is cancelled after rebinding.
            doc.CancelCommand();
		}

        private void AppCommandNew_Executed( object sender, EventArgs e )
        {
            string fileName = "";
            string password = "";
            Cursor.Current = Cursors.WaitCursor;
            bool bCreated = false;
            // Chooses between a template dialog that builds the document from a file and a plain
            // in-memory document with a numbered title.
            if (m_Settings.AppSettings.CreateNewDocWithFolder)
            {   //##################### Template (CAD)
                using (FormTemplates templates = new FormTemplates(TemplateDialogType.OpenDialog, ml.ml_string(919, "New"), ""))
                {
                    if (templates.ShowDialog() == DialogResult.OK)
                    {
                        //##################### New Document
                        FormDocument doc = new FormDocument();
                        doc.MdiParent = this;
                        doc.WindowState = FormWindowState.Maximized;

                        string sav_filename = templates.FileName;
                        // An empty or missing template path falls through to the empty-document
                        // branch, which also covers a template dialog confirmed with no file
                        // chosen.
                        if ((sav_filename.Length > 0) && File.Exists(sav_filename))
                        {
                            // The document built from the template is opened into the window; its
                            // OfficeDocument is then closed, and the generated file is deleted if
                            // it still exists.
                            fileName = OfficeDocument.NewDocumentFromTemplate(sav_filename);
                            doc.Text = Path.GetFileNameWithoutExtension(fileName);
                            doc.Show();
                            bool bOpen = doc.OpenDocument(fileName);

                            bool close = doc.OfficeDocument.CloseDocument(true);
                            if (File.Exists(fileName))
                            {
                                File.Delete(fileName);
                            }
                            bCreated = true;
                        }
                        else
                        {
                            // In this branch the password stays empty, because it is never set in
                            // this method.
                            fileName = OfficeDocument.GetNewEmptyDocument();                        
                            doc.Text = Path.GetFileNameWithoutExtension(fileName);
                            doc.CreateNewDocument(true, fileName, password);

                            doc.Show();
                            doc.Update();
                            bCreated = true;
                        }

                        this.btnFile.Expanded = false;
                        this.ribbonMain.TabIndex = 0;
                    }
                    templates.Dispose();
                }
            }
            else
            {
                //##################### New Document            
                FormDocument item = new FormDocument();
                // The number is the current child count plus one: with two windows open, the new
                // title ends in "3".
                item.Text = ml.ml_string(920, "XPAD Document") + (this.MdiChildren.Length + 1).ToString();

                item.CreateNewDocument(false, item.Text, "");

                item.MdiParent = this;
                item.WindowState = FormWindowState.Maximized;

                item.Show();
                item.Update();

                this.btnFile.Expanded = false;
                this.ribbonMain.TabIndex = 0;
                bCreated = true;
            }

            //INSERT XPAD
            if (bCreated)
            {
                // Only the four XPAD buttons do this: they run the CAD command as if btnGFDIn had
                // been pressed, acting on the document just created. A cancelled template dialog
                // leaves bCreated false and skips it.
                if ((sender == btnNewDocXPAD) || (sender == btnNewDocXPADConstr) ||
                    (sender == btnNewDocXPAD2) || (sender == btnNewDocXPAD2Constr))
                {
                    cmdCADCommand_Executed(btnGFDIn, null);
                }
            }
        }

        private FormDocument IsAlreadyOpen(string fileName)
        {
            // Paths are made absolute and upper-cased on both sides, so relative forms and case
            // differences of the same file compare equal.
            fileName = Path.GetFullPath(fileName).ToUpper();
            FormDocument doc;
            FormDocument docFound = null;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                // Each MDI child is cast to FormDocument, so any other child type would throw
                // here.
                doc = (FormDocument)this.MdiChildren[i];
                // Documents with no file name yet are skipped; the first match ends the search,
                // and null means no match.
                if (doc.FileName.Length > 0)
                {
                    if (Path.GetFullPath(doc.FileName).ToUpper() == fileName)
                    {
                        docFound = doc;
                        break;
                    }
                }
            }
            return docFound;
        }

        private void OpenFile(RecentFileResourcesType resource, string fileName)
		{
            // A missing file does nothing, apart from the final File-menu check.
            if (File.Exists(fileName))
            {
                if (OfficeDocument.CanOpenFile(fileName))
                {
                    this.btnFile.Expanded = false;
                    this.ribbonMain.TabIndex = 0;
                    Cursor.Current = Cursors.WaitCursor;
                    FormDocument doc = new FormDocument();
                    // The file name is set before Show, whereas the dialog path relies on
                    // OpenDocument to set it.
                    doc.FileName = fileName;
                    doc.MdiParent = this;
                    doc.Show();
                    doc.OpenDocument(fileName);
                    LoadDocInfo(doc);
                    string ext = Path.GetExtension(fileName);
                    // The extension is upper-cased before comparing, so OFFICEFILE_EXT has to be
                    // written in upper case for any file to reach the recent list.
                    if (ext.ToUpper() == OfficeDocument.OFFICEFILE_EXT)
                    {
                        m_Settings.AppSettings.AddRecentFile(resource, fileName);
                    }
                }
                else
                {
                    // When CanOpenFile refuses, the code first checks whether the file is already
                    // in a window, and if so activates that window instead of showing the general
                    // warning.
                    FormDocument doc = IsAlreadyOpen(fileName);
                    if (doc != null)
                    {
                        DialogResult result = DevComponents.DotNetBar.MessageBoxEx.Show(ml.ml_string(921, "File is already open."), ml.ml_string(839, "Warning"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        doc.Activate();
                    }
                    else
                    {
                        DialogResult result = DevComponents.DotNetBar.MessageBoxEx.Show(ml.ml_string(922, "Unable to open the selected document.\nCheck that the Office suite used to create the file is installed on this PC."), ml.ml_string(839, "Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            // Covers a missing file, a refused file and a failed open, so the File menu returns
            // whenever no document is left.
            if (this.MdiChildren.Length == 0)
            {
                this.btnFile.Expanded = true;
            }
		}

        private void OpenFileWithDialog(RecentFileResourcesType resource, string initialDir)
        {
            // A directory that does not exist, including a null Tag, leaves the dialog's previous
            // directory unchanged.
            if (Directory.Exists(initialDir))
            {
                this.dlgOpenFile.InitialDirectory = initialDir;
            }
            SetStandardOpenFilter();
            // Cleared so the dialog does not offer the last chosen file again.
            this.dlgOpenFile.FileName = "";
            if (this.dlgOpenFile.ShowDialog() == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;
                if (OfficeDocument.CanOpenFile(this.dlgOpenFile.FileName))
                {
                    this.btnFile.Expanded = false;
                    this.ribbonMain.TabIndex = 0;
                    FormDocument doc = new FormDocument();
                    doc.MdiParent = this;
                    doc.Show();
                    // Lets the new child window paint before the open call, which may take a
                    // while.
                    Application.DoEvents();
                    if (doc.OpenDocument(this.dlgOpenFile.FileName))
                    {
                        // The recent entry uses the document's own FileName and is stored under
                        // the resource type of the button that was used.
                        m_Settings.AppSettings.AddRecentFile(resource, doc.FileName);
                    }
                    else
                    {
                        // A failed open closes the empty window again, and the check below then
                        // re-expands the File menu if nothing else is open.
                        doc.Close();
                    }
                }
                else
                {
                    DialogResult result =  DevComponents.DotNetBar.MessageBoxEx.Show(ml.ml_string(923, "Unable to open the selected document.\nCheck that the Office suite used to create the file is installed on this PC."), ml.ml_string(839, "Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            if (this.MdiChildren.Length == 0)
            {
                this.btnFile.Expanded = true;
            }
        }

		private void AppCommandOpen_Executed( object sender, EventArgs e )
		{            
            // The button's Tag carries the start directory, and the sender must be a ButtonItem
            // for this cast.
            string dir = (string)((ButtonItem)sender).Tag;
            OpenFileWithDialog(RecentFileResourcesType.rfXPAD, dir);
		}


		private void AppCommandOpenRecent_Executed( object sender, EventArgs e )
		{            
            // The Tag holds the full path; if the file has gone, OpenFile does nothing visible.
            string fileName = (string)((ButtonItem)sender).Tag;
            OpenFile(RecentFileResourcesType.rfXPAD, fileName);
        }

        private void AppCommandOpenXPADFtp_Executed(object sender, EventArgs e)
        {
            // The Tag holds the remote file name, and an empty Tag ends the command at once.
            string fileName = (string)((ButtonItem)sender).Tag;
            if (fileName != "")
            {
                bool bDeleteAfterOpen = false;
                string sFilePath = "";

                // This command is passed to the task dialog as its check box, and its Checked
                // state later decides whether the file is removed from the server.
                DevComponents.DotNetBar.Command chkDeleteFromCloudCmd = new DevComponents.DotNetBar.Command();
                chkDeleteFromCloudCmd.Text = ml.ml_string(924, "The file you want to open is a secured file hosted on ·XPAD· OFFICE CLOUD Server.") + ValbeRel.MainForm.OFFICE_SOFTWARE_NAME;

                DevComponents.DotNetBar.TaskDialogInfo td = new DevComponents.DotNetBar.TaskDialogInfo
                
                    (ValbeRel.MainForm.OFFICE_SOFTWARE_NAME,
                     DevComponents.DotNetBar.eTaskDialogIcon.Information,
                     ml.ml_string(926, "Open file with ·XPAD· OFFICE") + ValbeRel.MainForm.OFFICE_SOFTWARE_NAME,
                     ml.ml_string(927, "The file you want to open is a secured file hosted on ·XPAD· OFFICE CLOUD Server.") + ValbeRel.MainForm.OFFICE_SOFTWARE_NAME +                                    
                                    ml.ml_string(928, "Do you want to import the file on this computer ?" + Common.CRCR +
                                    "H -> window-save It's highly suggested to make a backup copy on your local computer and then delete it from ·XPAD· OFFICE CLOUD Server." + Common.CRCR +
                                    "H -> v-Read for more infos about how to use ·XPAD· OFFICE CLOUD Server"),
                     DevComponents.DotNetBar.eTaskDialogButton.Ok | DevComponents.DotNetBar.eTaskDialogButton.Cancel, DevComponents.DotNetBar.eTaskDialogBackgroundColor.Default, null, null, chkDeleteFromCloudCmd, "", null, false);

                // The sequence is confirm, choose a local target, download, open, then remove from
                // the server if that was chosen.
                if (DevComponents.DotNetBar.TaskDialog.Show(td) == DevComponents.DotNetBar.eTaskDialogResult.Ok)
                {
                    if (m_Settings.AppSettings.CreateNewDocWithFolder)
                    {
                        //####################### New Document
                        FormNewDocument dlg = new FormNewDocument(ml.ml_string(926, "Open file with ·XPAD· OFFICE") + ValbeRel.MainForm.OFFICE_SOFTWARE_NAME,
                                                                  Path.GetFileNameWithoutExtension(fileName), m_Settings.AppSettings.DocumentPath);
                        dlg.FileName = fileName;
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            // The target folder comes from the path chosen in the dialog.
                            string folderName = Path.GetDirectoryName(dlg.FileName);
                            // Only the document that the dialog let the user overwrite goes; the
                            // rest of an existing folder stays.
                            if (File.Exists(dlg.FileName))
                            {
                                File.Delete(dlg.FileName);
                            }

                            // True here unless the delete above left the file in place, and only
                            // then are the folders created and the download allowed.
                            if (!File.Exists(dlg.FileName))
                            {
                                DirectoryInfo info = Directory.CreateDirectory(folderName);
                                // FullName has no trailing separator, so DATA_FOLDER and
                                // MAPPING_FOLDER must start with one to be created inside the
                                // folder.
                                DirectoryInfo dirData = Directory.CreateDirectory(info.FullName + TValbeRel_Settings.DATA_FOLDER);
                                DirectoryInfo dirMapping = Directory.CreateDirectory(info.FullName + TValbeRel_Settings.MAPPING_FOLDER);

                                sFilePath = Path.Combine(folderName, Path.GetFileName(dlg.FileName));
                                // Despite its name, this flag only means a local target was
                                // chosen; it gates the download and open below.
                                bDeleteAfterOpen = true;
                            }
                        }
                        dlg.Dispose();
                    }
                    else
                    {
                        this.dlgSaveFile.InitialDirectory = m_Settings.AppSettings.DocumentPath;
                        this.dlgSaveFile.FileName = fileName;
                        this.dlgSaveFile.Title = ml.ml_string(926, "Open file with ·XPAD· OFFICE") + ValbeRel.MainForm.OFFICE_SOFTWARE_NAME;
                        // In the non-folder mode, pressing OK in the save dialog both selects the
                        // target and allows the download.
                        bDeleteAfterOpen = this.dlgSaveFile.ShowDialog() == DialogResult.OK; 
                        sFilePath = this.dlgSaveFile.FileName;
                    }
                    if (bDeleteAfterOpen)
                    {
                        if (sFilePath.Length > 0)
                        {
                            Cursor.Current = Cursors.WaitCursor;

                            ElsaRix.TfrmProgressBar frmP = new ElsaRix.TfrmProgressBar(ValbeRel.MainForm.OFFICE_SOFTWARE_NAME, ml.ml_string(929, "Downloading from ·XPAD· OFFICE CLOUD server..."), null, null);
                            frmP.Show();
                            frmP.ProgressBarText = ml.ml_string(929, "Downloading from ·XPAD· OFFICE CLOUD server...");
                            // Progress steps are 15 before the download, 50 after it, 80 before
                            // opening, 90 and 95 around the server removal, and 100 at the end.
                            frmP.ProgressBarValue = 15;
                            if (m_XPadFTP.DownLoadFile(fileName, sFilePath , false))
                            {
                                frmP.ProgressBarValue = 50;
                                frmP.ProgressBarText = ml.ml_string(930, "Opening file...");

                                // Only the downloaded copy is checked, and it opens in a new
                                // window just as in OpenFileWithDialog.
                                if (OfficeDocument.CanOpenFile(sFilePath))
                                {
                                    frmP.ProgressBarValue = 80;
                                    frmP.ProgressBarText = ml.ml_string(931, "Opening document...");
                                    try
                                    {
                                        FormDocument doc = new FormDocument();
                                        doc.MdiParent = this;
                                        doc.Show();
                                        Application.DoEvents();
                                        if (doc.OpenDocument(sFilePath))
                                        {
                                            m_Settings.AppSettings.AddRecentFile(RecentFileResourcesType.rfXPAD, doc.FileName);
                                        }
                                        else
                                        {
                                            doc.Close();
                                        }
                
                                        this.btnFile.Expanded = false;
                                        this.ribbonMain.TabIndex = 0;
                                        // Removal from the server depends only on the task
                                        // dialog's check box.
                                        if (chkDeleteFromCloudCmd.Checked)
                                        {
                                            frmP.ProgressBarValue = 90;
                                            frmP.ProgressBarText = ml.ml_string(932, "Removing file from ·XPAD· OFFICE CLOUD Server...");

                                            bool ret = m_XPadFTP.DeleteFile(fileName);
                                            frmP.ProgressBarValue = 95;
                                            frmP.ProgressBarText = ml.ml_string(933, "Cleaning up...");

                                        }
                                        frmP.ProgressBarValue = 100;
                                        frmP.ProgressBarText = "";
                                    }
                                    catch (Exception ex)
                                    {
                                        throw new Exception(ex.Message);
                                    }
                                }
                                else
                                {
                                    DialogResult result = DevComponents.DotNetBar.MessageBoxEx.Show(ml.ml_string(923, "Unable to open the selected document.\nCheck that the Office suite used to create the file is installed on this PC."), ml.ml_string(839, "Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }

                                // The progress form is closed and disposed on this path, whether
                                // or not the document opened.
                                frmP.Close();
                                frmP.Dispose();
                            }
                            // Resets the wait cursor set before the download.
                            Cursor.Current = Cursors.Default;
                        }
                    }
                }
            }
        }

        private void AppCommandOpenDropBox_Executed(object sender, EventArgs e)
        {
            string dir = (string)((ButtonItem)sender).Tag;
            // An empty Tag falls back to the DropBoxFolder setting; OpenFileWithDialog ignores it
            // if that folder does not exist.
            if (dir == "")
            {
                dir = m_Settings.AppSettings.DropBoxFolder;
            }
            // The rfDropBox type files the opened document under this source in the recent list.
            OpenFileWithDialog(RecentFileResourcesType.rfDropBox, dir);
        }

        private void AppCommandOpenSkyDrive_Executed(object sender, EventArgs e)
        {
            // An empty Tag falls back to the SkyDriveFolder setting, and the file is recorded
            // under rfSkyDrive.
            string dir = (string)((ButtonItem)sender).Tag;
            if (dir == "")
            {
                dir = m_Settings.AppSettings.SkyDriveFolder;
            }
            OpenFileWithDialog(RecentFileResourcesType.rfSkyDrive, dir);
        }
    }
}
