/*
 * Exports the active CAD drawing to a DXF file, either the whole drawing or objects the user
 * picks, and delivers the file to the chosen destination. Execute shows an options dialog first.
 * ExportDXF then reads the export options and, in selection mode, gathers the picked objects into
 * the shared temporary document. It asks for a destination through SelectFile and SaveFileDialog,
 * writes the file, and calls AfterExecute to move staged files to the cloud or a controller. The
 * fields m_resourceSelect, m_sFileName and sRemoteFileName carry the destination choice between
 * these steps, so SelectFile must set them before any write or transfer.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MultiLang;
using VectorDraw.Professional.Control;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.Utilities;
using ValbeRel.Misc;

namespace ValbeRel.Document.ImportExport
{
    public class TExportDXF
    {

        #region Public Methods and Properties
        /// <summary>
        /// Both file names start empty. The CAD control and office document are kept for the
        /// exporter's lifetime and used by every later step.
        /// </summary>
        public TExportDXF(VectorDrawBaseControl cadMain, OfficeDocument doc)
        {
            m_sFileName = "";
            sRemoteFileName = "";
            m_doc = doc;
            m_cadMain = cadMain;
        }

        /// <summary>
        /// Returns true only when the options dialog is confirmed and the export succeeds,
        /// including any upload or device copy; cancelling a dialog gives false. m_resourceSelect
        /// is reset to -1, which matches no case in AfterExecute, so each run starts with no
        /// destination chosen.
        /// </summary>
        public bool Execute()
        {
            bool bRet = false;

            m_resourceSelect = -1;

            if (SelectOptions())
            {
                bRet = ExportDXF();
            }
            return bRet;
        }
        #endregion

        #region Private Methods and properties
        /// <summary>
        /// Filename to save resources
        /// </summary>
        private string m_sFileName;

        /// <summary>
        /// Filename of the file in controller (device)
        /// </summary>
        private string sRemoteFileName;

        /// <summary>
        /// Select the resource to be saved
        /// </summary>
        private short m_resourceSelect;

        /// <summary>
        /// Active office document.
        /// </summary>
        private OfficeDocument m_doc;

        /// <summary>
        /// Actvie Cad document.
        /// </summary>
        private VectorDrawBaseControl m_cadMain;

        /// <summary>
        /// Runs only after a successful local write. For cloud (1) and controller (5) the file at
        /// m_sFileName is a staging copy: it is uploaded or copied to sRemoteFileName and then
        /// deleted, whether or not the transfer succeeded. Any other destination already holds the
        /// final file, so the result stays true.
        /// </summary>
        private bool AfterExecute()
        {
            bool bRet = true;

            switch (m_resourceSelect)
            {
                case 1:  //Cloud
                    {
                        bRet = false;

                        // If the staging file does not exist, the result is false and nothing is
                        // transferred.
                        if (File.Exists(m_sFileName))
                        {
                            bRet = MainForm.XPadFTP.UploadFile(m_sFileName, Path.GetFileName(m_sFileName), true);
                            File.Delete(m_sFileName);
                        }
                    }
                    break;
                case 5:  //Controller (device)
                    {
                        bRet = false;
                        if (File.Exists(m_sFileName))
                        {
                            bRet = MainForm.ActiveSyncManager.CopyFilePCToDevice(m_sFileName, sRemoteFileName, true);
                            File.Delete(m_sFileName);
                        }

                    }
                    break;
            }
            return bRet;
        }

        /// <summary>
        /// Only the OK or cancel result is used here; the options that ExportDXF acts on are read
        /// from MainForm.ApplicationSettings afterwards.
        /// </summary>
        private bool SelectOptions()
        {
            bool bRet = false;

            DialogExportDXF frmDialog = new DialogExportDXF();

            if (frmDialog.ShowDialog() == DialogResult.OK)
            {
                bRet = true;
            }
            frmDialog.Dispose();
            return bRet;
        }

        /// <summary>
        /// Sets m_sFileName to the local path where the DXF will be written. Returns false when the
        /// user cancels or the cloud login fails, and m_sFileName is then left empty. The suggested
        /// name is the document's file name with its extension replaced by the DXF one, for example
        /// Site.vdml suggests Site.dxf.
        /// </summary>
        private bool SaveFileDialog(short resource, string path)
        {
            bool bRet = false;

            m_sFileName = "";

            switch (resource)
            {
                case 1:  //Cloud
                    {
                        string email = MainForm.ApplicationSettings.XPADCloud_Credential.Email;
                        String password = MainForm.ApplicationSettings.XPADCloud_Credential.Password;
                        bool autoLogin = MainForm.ApplicationSettings.XPADCloud_Credential.AutoLogin;
                        bool rememberMe = MainForm.ApplicationSettings.XPADCloud_Credential.RememberMe;

                        // Login may change the credentials through its ref arguments; they are
                        // written back to settings only when login succeeds.
                        if (MainForm.XPadFTP.Login(ref email, ref password, ref autoLogin, ref rememberMe))
                        {
                            MainForm.ApplicationSettings.XPADCloud_Credential.Email = email;
                            MainForm.ApplicationSettings.XPADCloud_Credential.Password = password;
                            MainForm.ApplicationSettings.XPADCloud_Credential.AutoLogin = autoLogin;
                            MainForm.ApplicationSettings.XPADCloud_Credential.RememberMe = rememberMe;
                            //
                            m_sFileName = Path.ChangeExtension(Path.GetFileName(m_doc.DocumentName), DocumentFormatExtensions.DXF);
                            if (MainForm.XPadFTP.SaveDialog(ml.ml_string(1023, "Export Data as DXF"), DocumentFormatFilters.DXF, false, ref m_sFileName))
                            {
                                // The name chosen in the cloud dialog is reused for a local
                                // staging file under the application data folder. AfterExecute
                                // uploads this file under the same file name and then deletes it.
                                m_sFileName = System.IO.Path.Combine(MainForm.LocalApplicationData, m_sFileName);
                                bRet = true;
                            }
                        }
                    }
                    break;
                case 5:  //Controller (device)
                    {
                        // The device dialog opens in the recent folder remembered for the
                        // connected controller, with an empty string passed as the default.
                        String folder = MainForm.ApplicationSettings.GetControllerRecentFolder(MainForm.ActiveSyncManager.ControllerName, "");

                        sRemoteFileName = Path.ChangeExtension(Path.GetFileName(m_doc.DocumentName), DocumentFormatExtensions.DXF);
                        if (MainForm.ActiveSyncManager.SaveFileDialog(folder, ref sRemoteFileName, "Export Files (*.dxf)|*.dxf|All files (*.*)|*.*") == DialogResult.OK)
                        {
                            // For the controller, the local staging file keeps the document's own
                            // base name with a DXF extension, not the name chosen on the device; sRemoteFileName holds
                            // the target path used by the copy in AfterExecute.
                            m_sFileName = Path.Combine(MainForm.LocalApplicationData, Path.ChangeExtension(Path.GetFileName(m_doc.DocumentName), DocumentFormatExtensions.DXF));
                            bRet = true;
                        }
                    }
                    break;

                // Any choice other than 1 and 5, including the sync folders 2 to 4, writes
                // straight to the chosen local path; path only sets the folder where the dialog
                // starts.
                default:   //PC
                    {
                        SaveFileDialog saveFileDialog = new SaveFileDialog();
                        saveFileDialog.Title = ml.ml_string(1023, "Export Data as DXF"); ;
                        saveFileDialog.Filter = DocumentFormatFilters.DXF;
                        saveFileDialog.FilterIndex = 1;
                        saveFileDialog.DefaultExt = DocumentFormatExtensions.DXF;
                        saveFileDialog.AddExtension = true;
                        saveFileDialog.CheckPathExists = true;
                        saveFileDialog.OverwritePrompt = true;
                        saveFileDialog.InitialDirectory = path;
                        saveFileDialog.FileName = Path.ChangeExtension(Path.GetFileName(m_doc.DocumentName), DocumentFormatExtensions.DXF);
                        if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            m_sFileName = saveFileDialog.FileName;
                            bRet = true;
                        }
                        saveFileDialog.Dispose();
                    }
                    break;
            }
            return bRet;
        }

        /// <summary>
        /// Shows the destination picker and records the choice in m_resourceSelect for
        /// AfterExecute. It then maps the choice to a starting folder: the document's export folder
        /// by default, a sync folder from settings for 2 to 4, and empty for the controller, whose
        /// dialog uses its own remembered folder.
        /// </summary>
        private bool SelectFile()
        {
            bool bRet = false;

            DialogImportExportResourceSelect frmDialog = new DialogImportExportResourceSelect(ml.ml_string(784, "Save File on:"));
            if (frmDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                m_resourceSelect = frmDialog.SelectOption;


                string path = m_doc.GetDocumentFolder(OfficeDocumentFolder.folderExport);
                switch (frmDialog.SelectOption)
                {
                    case 2://dropdox
                        path = MainForm.ApplicationSettings.DropBoxFolder;
                        break;
                    case 3://skydrive
                        path = MainForm.ApplicationSettings.SkyDriveFolder;
                        break;
                    case 4://google drive
                        path = MainForm.ApplicationSettings.GoogleDriveFolder;
                        break;
                    case 5://device (controller)
                        path = "";
                        break;
                }

                bRet = SaveFileDialog(frmDialog.SelectOption, path);
            }
            return bRet;
        }

        /// <summary>
        /// Returns false on a failed save, a failed transfer or any exception; the catch swallows
        /// the exception without a message. In selection mode an empty selection returns true
        /// without ever asking for a file.
        /// </summary>
        private bool ExportDXF()
        {
            bool bRet = true;
            try
            {
                DXFOutOptions options = MainForm.ApplicationSettings.DXFExportOptions;
   
                if (options.SelectObjects)
                {
                VectorDraw.Professional.vdObjects.vdDocument temp= m_cadMain.ActiveDocument;
                
                    m_cadMain.ActiveDocument.Prompt("Select Objects");//inform user that should proceed with selection, no need for localization
                    // Waits while the user picks objects; the prompt is cleared right afterwards
                    // so the request is not left showing.
                    vdSelection selection = m_cadMain.ActiveDocument.ActionUtility.getUserSelection();
                    m_cadMain.ActiveDocument.Prompt(null);//reset

                    if (selection.Count > 0)
                    {
                        // The shared temporary document is emptied first so that only the current
                        // selection is merged and exported. Undo recording is switched off around
                        // the merge and restored by PopEnable.
                        temp = MainForm.AppMainForm.TempCADDocument;
                       
                        temp.ActiveLayOut.Entities.RemoveAll();
                        temp.UndoHistory.PushEnable(false);
                        temp.MergeSelection(selection);
                        temp.UndoHistory.PopEnable();
                        
                        // Points are saved with no visible point style, and the document version
                        // is set to the AutoCad14 DXF value before saving.
                        temp.Document.PointStyleMode = PointModeType.TDPTVIS_None; 
                        temp.Document.Version = ((int)VectorDraw.Professional.Constants.DxfVersion.AutoCad14).ToString();

                        if (SelectFile())
                        {
                            vdDXF.vdDXFSAVE dxf = new vdDXF.vdDXFSAVE();
                            if (!dxf.SaveDXF(temp.Document, m_sFileName))
                            {
                                DialogResult result = MessageBoxEx.Show(Form.ActiveForm, 
                                                                        ml.ml_string(844, "Unable to save VectorDraw XPAD Data file."), 
                                                                        MainForm.OFFICE_SOFTWARE_NAME, 
                                                                        MessageBoxButtons.OK, 
                                                                        MessageBoxIcon.Error);
                                bRet = false;
                            }
                            if (bRet)
                            {
                                bRet = AfterExecute();
                            }
                        }

                        // Settings are read again and, if selection mode is still on, the
                        // temporary document is cleared so the copied entities do not remain there
                        // for its next use.
                        DXFOutOptions options1 = MainForm.ApplicationSettings.DXFExportOptions;
                        if (options1.SelectObjects)
                        {
                            temp.ActiveLayOut.Entities.RemoveAll();
                        }
                    }
                }
                else
                {
                    // Whole-drawing mode changes the point style on the live document itself and
                    // then writes that document to m_sFileName through SaveAs.
                    m_cadMain.ActiveDocument.PointStyleMode = PointModeType.TDPTVIS_None;
                    if (SelectFile())
                    {
                        // If the save fails, an error box is shown and AfterExecute is skipped, so
                        // nothing is uploaded or copied.
                        if (!m_cadMain.ActiveDocument.SaveAs(m_sFileName))
                        {
                            DialogResult result = MessageBoxEx.Show(Form.ActiveForm, ml.ml_string ( 844,"Unable to save VectorDraw XPAD Data file."), MainForm.OFFICE_SOFTWARE_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            bRet = false;
                        }
                        if ( bRet )
                        {
                            bRet = AfterExecute();
                        }
                    }
                }
            }
            catch
            {
                bRet = false;
            }

            return bRet;
        }
        #endregion

    }
}
