/*
 * Moves survey points and measures between the open document and files used by surveying
 * instruments and controllers, as a two-step wizard. The brand list (import or export, chosen at
 * construction) fills the format list, and the selected format id decides the file filter, whether
 * the preview or data-type panel shows, and which reader or writer class runs. The file picker
 * sets m_FileName to a local path, which may be a copy of a device or cloud file, while
 * edtFileName shows the name the user chose. btnNext moves from the selection tab to the progress
 * tab and runs Import or Export there. btnClose then records the last brand and format, copies the
 * file into the document folder when settings ask for it, and deletes temporary local copies.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using MIRITIA;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Actions;
using VectorDraw.Professional.Control;
using VectorDraw.Geometry;
using LorleTor;
using JaltaLin;
using JaltaLin.ZalnoLix;
using JaltaLin.Alrinor;
using JaltaLin.Trimble;
using JaltaLin.LandXml;
using JaltaLin.Nikon;
using JaltaLin.SurvCE;

using MultiLang;

namespace ValbeRel.Document.ImportExport
{
    public partial class DialogImpExpInstrumentFormat : DevComponents.DotNetBar.Metro.MetroForm
    {
        /// <summary>
        /// True for import mode. It picks the brand and format lists, the titles and subtitles, the
        /// picker branches, and whether Import or Export runs on the last tab.
        /// </summary>
        bool m_Import;
        /// <summary>
        /// Parallel arrays: lstBrandId[i] is the id of the brand shown as lstBrandDesc[i], so
        /// cbBrand.ItemIndex indexes both. They are filled once in SetForm.
        /// </summary>
        int[] lstBrandId;
        string[] lstBrandDesc;
        /// <summary>
        /// Parallel id and description arrays for the formats of the selected brand. They are
        /// refilled on each brand change, and every lstFormatId[cbFormat.ItemIndex] lookup depends
        /// on them matching cbFormat's items.
        /// </summary>
        int[] lstFormatId;
        string[] lstFormatDesc;
        /// <summary>
        /// Local path that Import reads or Export writes. For device and cloud sources this is a
        /// copy under LocalApplicationData, so it can differ from edtFileName.Text, which shows the
        /// device or remote name.
        /// </summary>
        string m_FileName;

        /// <summary>
        /// Resource chooser shown by the file picker when not in device-controller mode. It is
        /// closed and disposed at the end of edtFileName_ButtonCustomClick.
        /// </summary>
        DialogImportExportResourceSelect DlgSelectResource;
        /// <summary>
        /// A PathType value cast to int. It records where the file came from, and Import, Export
        /// and btnClose_Click use it to decide on media download, device copy, upload and cleanup.
        /// </summary>
        int m_SelectedResource;

        /// <summary>
        /// When true, every file is picked on the connected controller, the resource chooser is
        /// skipped, and the title icon shows the controller image.
        /// </summary>
        bool m_deviceController;
        OfficeDocument m_doc;
        VectorDrawBaseControl m_cad;

        /// <summary>
        /// Localized texts looked up by id with an English fallback. FillPage assigns them to the
        /// title and subtitle labels.
        /// </summary>
        string IMPORT_TITLE = ml.ml_string(876, "Import from instrument format...");
        string EXPORT_TITLE = ml.ml_string(877, "Export to instrument format...");

        string IMPORT_PROGRESS_TITLE = ml.ml_string(303, "Importing");
        string EXPORT_PROGRESS_TITLE = ml.ml_string(287, "Exporting");
        /// <summary>
        /// Formatted in FillPage with the 1-based current tab and the tab count, for example "Step
        /// 1 from 2" on the first tab.
        /// </summary>
        string IMPORT_STEP = ml.ml_string(711, "Step {0} from {1}");
        string IMPORT_PASSO1 = ml.ml_string(852, "Select data to import");
        /// <summary>
        /// Assigned to lbSubTitle as is, without String.Format, so the braced names in the fallback
        /// text stay literal.
        /// </summary>
        string IMPORT_PASSO2 = ml.ml_string(855, "Please wait, importing from {ChooseImportProgramName}");
        string EXPORT_PASSO1 = ml.ml_string(852, "Select data to export");
        string EXPORT_PASSO2 = ml.ml_string(834, "Please wait, exporting to {ChooseExportProgramName}");
        string IMPORT_BACKUP_COPYFILE = ml.ml_string(858, "Import backup file");

        string EXPORT_BACKUP_COPYFILE = ml.ml_string(835, "Export backup file");

        /// <summary>
        /// Builds the controls first, because SetForm reads and fills cbBrand, cbFormat and
        /// edtFileName and would fail on null controls.
        /// </summary>
        public DialogImpExpInstrumentFormat(OfficeDocument doc, VectorDrawBaseControl cadMain, bool import, bool deviceController)
        {
            InitializeComponent();

            m_doc = doc;
            m_cad = cadMain;
            m_Import = import;
            // Starts with no file. In import mode this keeps btnNext disabled until a file is
            // picked.
            m_FileName = "";
            m_SelectedResource = 0;
            m_deviceController = deviceController;

            // Fills the brand and format lists and, for export, a proposed file name, all before
            // the form is shown.
            SetForm();

            // Load only recolors the controls, so it can be attached after the lists are filled.
            this.Load += new EventHandler(FormImpExpGSI_Load);
        }

        /// <summary>
        /// Applies the current Metro base color to the title, step label, progress ring and the
        /// borders of the title and button panels. This replaces the fixed colors set at design
        /// time.
        /// </summary>
        private void FormImpExpGSI_Load(object sender, EventArgs e)
        {
            lbTitle.ForeColor = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor;
            lbStep.ForeColor = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor;
            pnlTitle.Style.Border = eBorderType.DoubleLine;
            pnlTitle.Style.BorderColor.Color = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor;
            pnlTitle.Style.BorderSide = eBorderSide.Bottom;

            circularProgress1.ProgressColor = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor;

            pnlButton.Style.Border = eBorderType.DoubleLine;
            pnlButton.Style.BorderColor.Color = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor;
            pnlButton.Style.BorderSide = eBorderSide.Top;
        }

        /// <summary>
        /// Wires the combo handlers before setting cbBrand.ItemIndex. FillPage then indexes
        /// lstFormatId, which only cbBrand_SelectedIndexChanged fills, so this order has to be
        /// kept.
        /// </summary>
        private void SetForm()
        {
            // The controller icon replaces the design-time picture only in device-controller mode.
            if (m_deviceController)
                pictureBox1.Image = ValbeRel.Properties.Resources.Controller32;

            cbBrand.SelectedIndexChanged += new MIRITIA.Components.EventHandler_OnSelectedIndexChanged(cbBrand_SelectedIndexChanged);
            cbFormat.SelectedIndexChanged += new MIRITIA.Components.EventHandler_OnSelectedIndexChanged(cbFormat_SelectedIndexChanged);

            // Import and export offer different brand sets, so the list is requested for the
            // current direction.
            if (m_Import)
            {
                InstrumentsFormat.GetInstrumentsBrand(FormatType.Import, out lstBrandId, out lstBrandDesc);
            }
            else
            {
                InstrumentsFormat.GetInstrumentsBrand(FormatType.Export, out lstBrandId, out lstBrandDesc);
            }

            // Clears and refills the brand combo, then selects the first entry as the default.
            cbBrand.ClearItem();
            cbBrand.AddItem(lstBrandDesc);
            cbBrand.ItemIndex = 0;

            // Restores the brand used last time if its id is still offered. For example, with
            // lstBrandId {3, 7, 9} and a saved ID_Marca of 7, IndexOf gives 1; a missing id gives
            // -1 and index 0 stays.
            int iIndex = Array.IndexOf<int>(lstBrandId, MainForm.ApplicationSettings.LastInstrumentFormatUsed.ID_Marca);
            if (iIndex > -1)
                cbBrand.ItemIndex = iIndex;

            // Sets the title, step and subtitle for tab 0 and the preview visibility for the
            // selected format.
            FillPage();

            // In export mode the format handler may already have proposed a file name, which
            // enables Next. In import mode the field is still empty, so Next starts disabled.
            btnNext.Enabled = edtFileName.Text.Length > 0;
        }

        /// <summary>
        /// Refills the format list for the selected brand and restores the last used format. A
        /// negative index (no selection) leaves the current list unchanged.
        /// </summary>
        private void cbBrand_SelectedIndexChanged()
        {
            if (cbBrand.ItemIndex > -1)
            {
                if (m_Import)
                {
                    // lstBrandId maps the combo's display index to the brand id that the format
                    // lookup needs.
                    InstrumentsFormat.GetFormatFromBrand(FormatType.Import, lstBrandId[cbBrand.ItemIndex], out lstFormatId, out lstFormatDesc);
                }
                else
                {
                    InstrumentsFormat.GetFormatFromBrand(FormatType.Export, lstBrandId[cbBrand.ItemIndex], out lstFormatId, out lstFormatDesc);
                }

                cbFormat.ClearItem();
                cbFormat.AddItem(lstFormatDesc);
                // The first format is the default; the saved ID_Modello wins when it is among this
                // brand's format ids.
                cbFormat.ItemIndex = 0;

                int iIndex = Array.IndexOf<int>(lstFormatId, MainForm.ApplicationSettings.LastInstrumentFormatUsed.ID_Modello);
                if (iIndex > -1)
                    cbFormat.ItemIndex = iIndex;

                // Same rule as cbFormat_SelectedIndexChanged: only a GSI or AlrinorGSI import
                // shows the file preview grid.
                pnlPreview.Visible = m_Import && (lstFormatId[cbFormat.ItemIndex] == (int)InstrumentFormatType.GSI ||
                                                  lstFormatId[cbFormat.ItemIndex] == (int)InstrumentFormatType.AlrinorGSI);
            }
        }

        /// <summary>
        /// Runs on each format change. It toggles the preview panel (GSI imports) and the data-type
        /// panel (GSI exports), and in export mode proposes an output file name with the new
        /// format's extension.
        /// </summary>
        private void cbFormat_SelectedIndexChanged()
        {
            pnlPreview.Visible = m_Import && (lstFormatId[cbFormat.ItemIndex] == (int)InstrumentFormatType.GSI ||
                                              lstFormatId[cbFormat.ItemIndex] == (int)InstrumentFormatType.AlrinorGSI);

            // The three data-type radio buttons, which choose what Export writes, matter only for
            // GSI exports, so the panel is hidden for every other case.
            pnlDataType.Visible = !m_Import && (lstFormatId[cbFormat.ItemIndex] == (int)InstrumentFormatType.GSI ||
                                                lstFormatId[cbFormat.ItemIndex] == (int)InstrumentFormatType.AlrinorGSI);
            if (!m_Import)
            {
                string sFilter = null; string sExt = null;
                // sFilter is not used here; only sExt is needed to build the proposed file name.
                InstrumentsFormat.GetFilterFromFormat(lstFormatId[cbFormat.ItemIndex], out sFilter, out sExt);
                if (!m_deviceController)
                {
                    // Without a controller, the proposal is the document's export folder plus the
                    // document name without extension plus sExt.
                    edtFileName.Text = Path.Combine(m_doc.GetDocumentFolder(OfficeDocumentFolder.folderExport), Path.GetFileNameWithoutExtension(m_doc.DocumentName) + sExt);
                }
                else
                {
                    // The per-format default folder on the device is the starting point for
                    // discovery.
                    string deviceFolder = InstrumentsFormat.GetDefaultDeviceFolderFromFormat(lstFormatId[cbFormat.ItemIndex]);
                    // DiscoverDefaultFolder may replace deviceFolder through the ref parameter.
                    // When it returns false the previous file name is kept, with this format's
                    // extension, so no job of another format is overwritten on the device.
                    if (MIRITIA.MobileDeviceSync.ActiveSyncManager.DiscoverDefaultFolder(ref deviceFolder))
                    {
                        edtFileName.Text = Path.Combine(deviceFolder, Path.GetFileNameWithoutExtension(m_doc.DocumentName) + sExt);
                    }
                    else if (edtFileName.Text.Length > 0)
                    {
                        edtFileName.Text = Path.ChangeExtension(edtFileName.Text, sExt);
                    }
                }

                // Next is allowed only once a target file name is set, either proposed here or
                // kept from before.
                btnNext.Enabled = edtFileName.Text.Length > 0;
            }
        }

        /// <summary>
        /// Lets the user pick a file on the connected controller, starting in the folder last used
        /// for this controller and format, or the format's default device folder. Import copies the
        /// chosen file to the PC; export only records the device path, since Export writes locally
        /// and copies afterwards.
        /// </summary>
        private void SelectFileFromDeviceController(string sExt)
        {
            // GetControllerRecentFolder takes the controller name and format id, with the default
            // device folder as the third argument.
            string controllerFolder = MainForm.ApplicationSettings.GetControllerRecentFolder(MainForm.ActiveSyncManager.ControllerName, lstFormatId[cbFormat.ItemIndex],
                                                            InstrumentsFormat.GetDefaultDeviceFolderFromFormat(lstFormatId[cbFormat.ItemIndex]));
            string fileName = null;
            if (m_Import)
            {
                // Only the XPAD and GeoForce formats give the device dialog a brand icon; for
                // other formats bitmap stays null.
                Bitmap bitmap = null;
                switch ((InstrumentFormatType)lstFormatId[cbFormat.ItemIndex])
                {
                    case InstrumentFormatType.xpadDataType:
                    case InstrumentFormatType.xpadMeasureType:
                        bitmap = ValbeRel.Properties.Resources.XPAD32;
                        break;
                    case InstrumentFormatType.geoForceDataType:
                    case InstrumentFormatType.geoForceMeasureType:
                        bitmap = ValbeRel.Properties.Resources.GeoForce32;
                        break;
                }
                // The filter string is built as "Instrument format (ext)|ext" from sExt. Only an
                // OK result continues.
                if (MainForm.ActiveSyncManager.OpenFileDialog(controllerFolder, out fileName, "Instrument format (" + sExt + ")|" + sExt, bitmap) == DialogResult.OK)
                {
                    // Remembers the chosen device directory for this controller and format, so the
                    // next call starts there.
                    MainForm.ApplicationSettings.AddRecentControllerFormat(MainForm.ActiveSyncManager.ControllerName, lstFormatId[cbFormat.ItemIndex], Path.GetDirectoryName(fileName));

                    // Copies the device file into LocalApplicationData under the same file name,
                    // overwriting an earlier copy. The two paths are joined by plain
                    // concatenation.
                    if (MainForm.ActiveSyncManager.CopyFileDeviceToPC(fileName, MainForm.LocalApplicationData + Path.GetFileName(fileName), true))
                    {
                        // Both fields change only if the copy succeeded. On failure the previous
                        // m_FileName and displayed name stay, which can leave Next disabled.
                        m_FileName = MainForm.LocalApplicationData + Path.GetFileName(fileName);
                        edtFileName.Text = fileName;
                    }
                }
            }
            else
            {
                // Only the file name part of the current text is offered. The dialog returns the
                // full chosen device path through the ref argument.
                string fileSaveName = Path.GetFileName(edtFileName.Text);
                if (MainForm.ActiveSyncManager.SaveFileDialog(controllerFolder, ref fileSaveName, "Instrument format (" + sExt + ")|" + sExt) == DialogResult.OK)
                {
                    MainForm.ApplicationSettings.AddRecentControllerFormat(MainForm.ActiveSyncManager.ControllerName, lstFormatId[cbFormat.ItemIndex], Path.GetDirectoryName(fileSaveName));

                    // For export, m_FileName and the displayed text both hold the device path.
                    // Export later replaces m_FileName with a local path in the document's export
                    // folder.
                    m_FileName = fileSaveName;
                    edtFileName.Text = fileSaveName;
                }
            }
        }

        /// <summary>
        /// Chooses the source (import) or destination (export) file. In device-controller mode it
        /// goes straight to the controller; otherwise it first asks for a resource (local, cloud
        /// drives, XPAD cloud, controller) and then opens the matching picker. It also runs on a
        /// mouse-down in the text box.
        /// </summary>
        private void edtFileName_ButtonCustomClick(object sender, EventArgs e)
        {
            //Seleção da origem dos dados a serem importados ou onde serão exportados
            string sFilter = null; string sExt = null;
            // sFilter is the format's dialog filter and sExt its extension. Some branches below
            // extend or replace them.
            InstrumentsFormat.GetFilterFromFormat(lstFormatId[cbFormat.ItemIndex], out sFilter, out sExt);

            // Device-controller mode marks the source as the controller folder, so Import, Export
            // and btnClose_Click treat the file as a device copy.
            if (m_deviceController)
            {
                m_SelectedResource = (int)PathType.prtControllerFolder;
                SelectFileFromDeviceController(sExt);

                btnNext.Enabled = edtFileName.Text.Length > 0;
                return;
            }
            else
            {
                // The resource chooser's prompt ends with the selected format's display text.
                if (m_Import)  //import
                {
                    DlgSelectResource = new DialogImportExportResourceSelect(ml.ml_string(782, "Select source of data to import from ") + cbFormat.Text);
                }
                else
                {
                    DlgSelectResource = new DialogImportExportResourceSelect(ml.ml_string(878, "Select destination of data that will be exported to ") + cbFormat.Text);
                }

                if (DlgSelectResource.ShowDialog() == DialogResult.OK)
                {
                    string sInitialDir;
                    // Default start folder is the document's import or export folder; the switch
                    // below replaces it for the cloud drive folders and clears it for the
                    // controller.
                    if (m_Import)
                        sInitialDir = m_doc.GetDocumentFolder(OfficeDocumentFolder.folderImport);
                    else
                        sInitialDir = m_doc.GetDocumentFolder(OfficeDocumentFolder.folderExport);

                    // Stored before the picker runs, so a cancelled picker still changes the
                    // recorded resource.
                    m_SelectedResource = (int)DlgSelectResource.SelectOption;

                    switch (DlgSelectResource.SelectOption)
                    {
                        case (int)PathType.prtdropbox:
                            sInitialDir = MainForm.ApplicationSettings.DropBoxFolder;
                            break;
                        case (int)PathType.prtSkyDrive:
                            sInitialDir = MainForm.ApplicationSettings.SkyDriveFolder;
                            break;
                        case (int)PathType.prtGoogleDrive:
                            sInitialDir = MainForm.ApplicationSettings.GoogleDriveFolder;
                            break;
                        case (int)PathType.prtControllerFolder:
                            // The controller picker uses its own recent-folder lookup, so no local
                            // start folder applies.
                            sInitialDir = "";
                            break;
                    }

                    if (m_Import)  //import
                    {
                        // A file chosen before belongs to the previous resource and is not kept.
                        m_FileName = "";
                        edtFileName.Text = "";
                        if (DlgSelectResource.SelectOption == (int)PathType.prtcloud)
                        {
                            // The stored credentials go in by ref, and Login may change them.
                            // Whatever comes back after a successful login is written to the
                            // settings.
                            string sEmail = MainForm.ApplicationSettings.XPADCloud_Credential.Email;
                            string sPassword = MainForm.ApplicationSettings.XPADCloud_Credential.Password;
                            bool autoLogin = MainForm.ApplicationSettings.XPADCloud_Credential.AutoLogin;
                            bool rememberMe = MainForm.ApplicationSettings.XPADCloud_Credential.RememberMe;
                            if (MainForm.XPadFTP.Login(ref sEmail, ref sPassword, ref autoLogin, ref rememberMe))
                            {
                                MainForm.ApplicationSettings.XPADCloud_Credential.Email = sEmail;
                                MainForm.ApplicationSettings.XPADCloud_Credential.Password = sPassword;
                                MainForm.ApplicationSettings.XPADCloud_Credential.AutoLogin = autoLogin;
                                MainForm.ApplicationSettings.XPADCloud_Credential.RememberMe = rememberMe;

                                // OpenDialog puts the chosen remote name into m_FileName.
                                if (MainForm.XPadFTP.OpenDialog(ml.ml_string(879, "Select Instrument Format file"), sFilter, false, out m_FileName))
                                {
                                    // Cleared first so that a failed download leaves the field
                                    // empty and Next disabled, while m_FileName still holds the
                                    // remote name.
                                    edtFileName.Text = "";
                                    // Downloads into LocalApplicationData under the remote name.
                                    // On success the field shows the remote name and m_FileName
                                    // becomes the local copy's path.
                                    if (MainForm.XPadFTP.DownLoadFile(m_FileName, MainForm.LocalApplicationData + m_FileName, true))
                                    {
                                        edtFileName.Text = m_FileName;
                                        m_FileName = MainForm.LocalApplicationData + m_FileName;
                                    }
                                }
                            }
                        }
                        else if (DlgSelectResource.SelectOption == (int)PathType.prtControllerFolder)
                        {
                            SelectFileFromDeviceController(sExt);
                            // Runs after the local copy exists, because the preview reads
                            // m_FileName; a cancelled choice leaves nothing to preview.
                            if (m_FileName != "")
                                LoadPreview();
                        }
                        else
                        {
                            // Adds an "All Files" entry after the format filter, so FilterIndex 1
                            // below still selects the format's own filter.
                            sFilter = sFilter + "|" + ml.ml_string(967, "All Files (*.*)|*.*");

                            // These three formats are opened as a job folder and converted to a
                            // file by TPrintfPC, not selected as a single file.
                            if (lstFormatId[cbFormat.ItemIndex] == (int)InstrumentFormatType.XYZTPS ||
                                lstFormatId[cbFormat.ItemIndex] == (int)InstrumentFormatType.SetCE ||
                                lstFormatId[cbFormat.ItemIndex] == (int)InstrumentFormatType.Mercurio)
                            {
                                string sControllerFolder = sInitialDir;
                                // For a local source, each format has its own recent folder stored
                                // under a fixed key. Other sources keep sInitialDir.
                                if (DlgSelectResource.SelectOption == (int)PathType.prtLocal)
                                {
                                    if (lstFormatId[cbFormat.ItemIndex] == (int)InstrumentFormatType.XYZTPS)
                                    {
                                        sControllerFolder = MainForm.ApplicationSettings.GetControllerRecentFolder("XYZTPS", lstFormatId[cbFormat.ItemIndex], "");
                                    }
                                    else if (lstFormatId[cbFormat.ItemIndex] == (int)InstrumentFormatType.SetCE)
                                    {
                                        sControllerFolder = MainForm.ApplicationSettings.GetControllerRecentFolder("SetCE", lstFormatId[cbFormat.ItemIndex], "");
                                    }
                                    else if (lstFormatId[cbFormat.ItemIndex] == (int)InstrumentFormatType.Mercurio)
                                    {
                                        sControllerFolder = MainForm.ApplicationSettings.GetControllerRecentFolder("Mercurio", lstFormatId[cbFormat.ItemIndex], "");
                                    }
                                }

                                // This local variable hides the form's dlgOpenFile field within
                                // this block, so the Dispose below releases this dialog, not the
                                // field.
                                ValbeRel.Document.TPS.dlgOpenFilePrintfPC dlgOpenFile = new TPS.dlgOpenFilePrintfPC(sControllerFolder, null);
                                if (dlgOpenFile.ShowDialog() == DialogResult.OK)
                                {
                                    // Stays empty for non-local sources.
                                    // Path.Combine(ApplicationPath, "") then returns
                                    // ApplicationPath itself as the config argument.
                                    string file_extension = "";

                                    if (DlgSelectResource.SelectOption == (int)PathType.prtLocal)
                                    {
                                        if (lstFormatId[cbFormat.ItemIndex] == (int)InstrumentFormatType.XYZTPS)
                                        {
                                            // Remembers the folder picked in the job dialog under
                                            // the format's key, for the next
                                            // GetControllerRecentFolder call.
                                            MainForm.ApplicationSettings.AddRecentControllerFormat("XYZTPS", lstFormatId[cbFormat.ItemIndex], dlgOpenFile.SelectFolder);
                                            file_extension = "..\\Config\\CFG\\Mecanica.cfg";
                                            // Only XYZTPS replaces sExt, so its converted copy
                                            // gets the ".tps" suffix whatever the format lookup
                                            // returned.
                                            sExt = ".tps";
                                        }
                                        else if (lstFormatId[cbFormat.ItemIndex] == (int)InstrumentFormatType.SetCE)
                                        {
                                            MainForm.ApplicationSettings.AddRecentControllerFormat("SetCE", lstFormatId[cbFormat.ItemIndex], dlgOpenFile.SelectFolder);
                                            file_extension = "..\\Config\\CFG\\Mecanica.cfg";
                                        }
                                        else if (lstFormatId[cbFormat.ItemIndex] == (int)InstrumentFormatType.Mercurio)
                                        {
                                            MainForm.ApplicationSettings.AddRecentControllerFormat("Mercurio", lstFormatId[cbFormat.ItemIndex], dlgOpenFile.SelectFolder);
                                            file_extension = "..\\Config\\CFG\\Mecanica.cfg";
                                        }
                                    }
                                    // Converts the selected job into a file named after the job
                                    // plus sExt in LocalApplicationData. Only on success does
                                    // m_FileName point at that file, while the field shows the job
                                    // name.
                                    if (MIRITIA.Instrument.TPrintfPC.ConvertJobToFileFormat(dlgOpenFile.SelectFolder, dlgOpenFile.SelectFile, Path.Combine(MainForm.ApplicationPath, file_extension), Path.Combine(MainForm.LocalApplicationData, dlgOpenFile.SelectFile + sExt)))
                                    {
                                        m_FileName = Path.Combine(MainForm.LocalApplicationData, dlgOpenFile.SelectFile + sExt);
                                        edtFileName.Text = dlgOpenFile.SelectFile;
                                    }
                                }

                                dlgOpenFile.Dispose();
                            }
                            else
                            {
                                // Standard Windows open dialog. CheckFileExists and
                                // CheckPathExists reject names that do not exist before OK is
                                // accepted.
                                dlgOpenFile.Title = ml.ml_string(879, "Select Instrument Format file");
                                dlgOpenFile.Filter = sFilter;
                                dlgOpenFile.DefaultExt = sExt;

                                dlgOpenFile.FilterIndex = 1;
                                dlgOpenFile.CheckFileExists = true;
                                dlgOpenFile.CheckPathExists = true;
                                dlgOpenFile.InitialDirectory = sInitialDir;

                                if (dlgOpenFile.ShowDialog() == DialogResult.OK)
                                {
                                    // A local file is used in place, with no copy, so
                                    // btnClose_Click does not delete it unless the format is one
                                    // of the converted ones.
                                    m_FileName = dlgOpenFile.FileName;
                                    edtFileName.Text = dlgOpenFile.FileName;

                                    // Fills the preview grid only when pnlPreview is visible,
                                    // which is the case for GSI imports.
                                    LoadPreview();
                                }
                            }
                        }


                        // Next follows the displayed name, which is empty after a cancelled or
                        // failed pick because it was cleared above.
                        btnNext.Enabled = edtFileName.Text.Length > 0;
                    }
                    else   //export
                    {
                        // Export to the XPAD cloud uses the same login and credential write-back
                        // as import.
                        if (DlgSelectResource.SelectOption == (int)PathType.prtcloud)
                        {
                            string sEmail = MainForm.ApplicationSettings.XPADCloud_Credential.Email;
                            string sPassword = MainForm.ApplicationSettings.XPADCloud_Credential.Password;
                            bool autoLogin = MainForm.ApplicationSettings.XPADCloud_Credential.AutoLogin;
                            bool rememberMe = MainForm.ApplicationSettings.XPADCloud_Credential.RememberMe;
                            if (MainForm.XPadFTP.Login(ref sEmail, ref sPassword, ref autoLogin, ref rememberMe))
                            {
                                MainForm.ApplicationSettings.XPADCloud_Credential.Email = sEmail;
                                MainForm.ApplicationSettings.XPADCloud_Credential.Password = sPassword;
                                MainForm.ApplicationSettings.XPADCloud_Credential.AutoLogin = autoLogin;
                                MainForm.ApplicationSettings.XPADCloud_Credential.RememberMe = rememberMe;

                                // Cleared so a cancelled save dialog leaves no destination and
                                // keeps Next disabled.
                                edtFileName.Text = "";
                                // SaveDialog receives m_FileName by ref and returns the chosen
                                // remote name in it.
                                if (MainForm.XPadFTP.SaveDialog(ml.ml_string(880, "Informe o nome do arquivo e destino a ser exportado..."), sFilter, false, ref m_FileName))
                                {
                                    // The field shows the remote name. Export later sets
                                    // m_FileName from this text before writing and uploading.
                                    edtFileName.Text = m_FileName;
                                    m_FileName = MainForm.ApplicationPath + m_FileName;
                                }
                            }
                        }
                        else if (DlgSelectResource.SelectOption == (int)PathType.prtControllerFolder)
                        {
                            // Records a device path; Export writes the file locally, then copies
                            // it to this path.
                            SelectFileFromDeviceController(sExt);
                        }
                        else
                        {
                            //export
                            dlgSaveFile.Title = ml.ml_string(880, "Informe o nome do arquivo e destino a ser exportado...");
                            // AddExtension appends DefaultExt when the user types none, and
                            // OverwritePrompt asks before an existing file is replaced.
                            dlgSaveFile.Filter = sFilter;
                            dlgSaveFile.DefaultExt = sExt;

                            dlgSaveFile.FilterIndex = 1;
                            dlgSaveFile.AddExtension = true;
                            dlgSaveFile.CheckPathExists = true;
                            dlgSaveFile.OverwritePrompt = true;
                            dlgSaveFile.InitialDirectory = sInitialDir;

                            if (dlgSaveFile.ShowDialog() == DialogResult.OK)
                            {
                                m_FileName = dlgSaveFile.FileName;
                                edtFileName.Text = dlgSaveFile.FileName;
                            }
                        }

                        // Next is enabled when a destination name is now set.
                        btnNext.Enabled = edtFileName.Text.Length > 0;
                    }
                }
            }

            // Reached whether or not the resource chooser returned OK; the device-controller
            // branch returns before the chooser is created.
            DlgSelectResource.Close();
            DlgSelectResource.Dispose();
        }

        /// <summary>
        /// A mouse-down anywhere in the read-only name box opens the same picker as its open
        /// button.
        /// </summary>
        private void edtFileName_MouseDown(object sender, MouseEventArgs e)
        {
           edtFileName_ButtonCustomClick(edtFileName, EventArgs.Empty);
        }

        /// <summary>
        /// Refreshes the page header for the current tab: title for the mode, "Step n from m", and
        /// the subtitle. On the progress tab it also sets the progress text and starts the ring. It
        /// needs a filled format list, because it indexes lstFormatId with cbFormat.ItemIndex.
        /// </summary>
        private void FillPage()
        {
            pnlPreview.Visible = m_Import && (lstFormatId[cbFormat.ItemIndex] == (int)InstrumentFormatType.GSI || lstFormatId[cbFormat.ItemIndex] == (int)InstrumentFormatType.AlrinorGSI);

            if (m_Import)
                lbTitle.Text = IMPORT_TITLE;
            else
                lbTitle.Text = EXPORT_TITLE;

            // Tabs holds the two tab items added at design time, so this shows step 1 or 2 of 2.
            lbStep.Text = String.Format(IMPORT_STEP, pcImpExp.SelectedTabIndex + 1, pcImpExp.Tabs.Count);

            switch (pcImpExp.SelectedTabIndex)
            {
                case 0:
                    if (m_Import)
                        lbSubTitle.Text = IMPORT_PASSO1;
                    else
                        lbSubTitle.Text = EXPORT_PASSO1;
                    break;
                case 1:
                    if (m_Import)
                    {
                        lbSubTitle.Text = IMPORT_PASSO2;
                        lbProgress.Text = IMPORT_PROGRESS_TITLE;
                    }
                    else
                    {
                        lbSubTitle.Text = EXPORT_PASSO2;
                        lbProgress.Text = EXPORT_PROGRESS_TITLE;
                    }
                    // The ring spins until the finally block of Import or Export stops it.
                    circularProgress1.IsRunning = true;
                    break;
            }
        }

        /// <summary>
        /// Moves forward one tab, refusing to leave the first tab while no file name is shown.
        /// Reaching the last tab hides both navigation buttons and runs Import or Export on the UI
        /// thread, so the work runs once per dialog.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (pcImpExp.SelectedTabIndex < (pcImpExp.Tabs.Count - 1))
            {
                // On a refused step the index stays at 0, but FillPage and the button update below
                // still run.
                if ((pcImpExp.SelectedTabIndex == 0) && (edtFileName.Text == ""))
                {
                    MessageBoxEx.Show(ml.ml_string(881, "Select a file to import data from"), ml.ml_string(839, "Attention"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // With two tabs, this moves from 0 to 1, which is the last tab and triggers
                    // the run below.
                    pcImpExp.SelectedTabIndex++;
                }
            }

            FillPage();

            if (pcImpExp.SelectedTabIndex == pcImpExp.Tabs.Count - 1)
            {
                // Hidden before the long call, so neither button can be pressed again during or
                // after the run.
                btnNext.Visible = false;
                btnPrior.Visible = false;
                if (m_Import)
                    Import();
                else
                    Export();
            }
            else
            {
                // Reached only when not on the last tab. Next stays enabled there and Back is
                // disabled on tab 0.
                btnNext.Enabled = (pcImpExp.SelectedTabIndex < (pcImpExp.Tabs.Count - 1));
                btnPrior.Enabled = (pcImpExp.SelectedTabIndex > 0);
            }
        }

        /// <summary>
        /// Steps back one tab, not below 0, then refreshes the button states and the page header.
        /// </summary>
        private void btnPrior_Click(object sender, EventArgs e)
        {
            if (pcImpExp.SelectedTabIndex > 0)
            {
                pcImpExp.SelectedTabIndex--;
            }

            btnNext.Enabled = (pcImpExp.SelectedTabIndex < (pcImpExp.Tabs.Count - 1));
            btnPrior.Enabled = (pcImpExp.SelectedTabIndex > 0);
            FillPage();

        }

        /// <summary>
        /// Shows the first 20 lines of m_FileName, one grid row per line, in the single-column
        /// preview grid. For example, a 5-line file gives 5 rows and a 300-line file gives 20.
        /// Nothing is read while the preview panel is hidden.
        /// </summary>
        private void LoadPreview()
        {
            if (pnlPreview.Visible)
            {
                // Clears the rows left from a previously chosen file before reading.
                grdPreview.PrimaryGrid.Rows.Clear();
                StreamReader fileReader = new StreamReader(m_FileName);

                int i = 0;
                string line = fileReader.ReadLine();

                GridRow gridRow = null;
                while ((line != null) && (i < 20))
                {
                    i++;
                    gridRow = new GridRow(line);
                    if (gridRow != null)
                        grdPreview.PrimaryGrid.Rows.Add(gridRow);

                    line = fileReader.ReadLine();
                }

                if (fileReader != null)
                    fileReader.Close();
            }
        }

        /// <summary>
        /// Runs the reader class that matches the selected format against m_FileName, adding points
        /// and measures to the active survey, then fills the report counts. Close is disabled
        /// during the run, and BeginUpdate/EndUpdate bracket the survey changes; the finally block
        /// ends the update and re-enables Close even if a reader throws.
        /// </summary>
        private void Import()
        {
            btnClose.Enabled = false;
            m_doc.ActiveSurvey.BeginUpdate();
            try
            {
                // All counters start at 0, and readers that do not report a count leave it at 0 in
                // the report. iNIgnoreGSI and iNRenameGSI are filled only by the GSI reader.
                int iNAdd = 0; int iNIgnore = 0; int iNRename = 0; int iNIgnoreGSI = 0; int iNRenameGSI = 0;

                // The report stays hidden while the reader runs; the finally block shows it.
                pnlReport.Visible = false;

                // The extra count row is hidden by default; only the GSI branch shows it.
                lbMeasAdd.Visible = false;
                edtMeasAdd.Visible = false;

                // If the local file is missing, no reader runs, and the report still appears with
                // the label texts it already had.
                if (File.Exists(m_FileName))
                {

                    switch (lstFormatId[cbFormat.ItemIndex])
                    {
                        case (int)InstrumentFormatType.xpadDataType:
                        case (int)InstrumentFormatType.xpadMeasureType:
                        case (int)InstrumentFormatType.geoForceDataType:
                        case (int)InstrumentFormatType.geoForceMeasureType:
                            // For XPAD and GeoForce files taken from the controller, a ".media"
                            // folder next to the job on the device is copied beside the local copy
                            // before import and removed afterwards. sLocalImgFolder stays empty
                            // when no such folder exists.
                            string sLocalImgFolder = "";
                            MIRITIA.MobileDeviceSync.FileList files = null;
                            if (m_SelectedResource == (int)PathType.prtControllerFolder)
                                DownloadTmpXPadMediaFileFromDevice(ref sLocalImgFolder, ref files);
                            TImportExportGFD impGFD = new TImportExportGFD(m_cad, m_doc);
                            impGFD.ImportGFDFile(m_FileName, out iNAdd, out iNIgnore, out iNRename);
                            if (m_SelectedResource == (int)PathType.prtControllerFolder)
                                DeleteTmpXPadMediaFile(sLocalImgFolder, files);
                            lbAdd.Text = ml.ml_string(308, "\t- Points added to the work: ");
                            lbIgnore.Text = ml.ml_string(882, "\t- Points ignored: ");
                            lbRename.Text = ml.ml_string(883, "Points rename: ");
                            edtAdd.Text = iNAdd.ToString();
                            edtIgnore.Text = iNIgnore.ToString();
                            edtRename.Text = iNRename.ToString();
                            break;
                        case (int)InstrumentFormatType.Zalnolix_Zoom20_25_30:
                        case (int)InstrumentFormatType.Zalnolix_Zoom35:
                        case (int)InstrumentFormatType.AlrinorTPS400:
                        case (int)InstrumentFormatType.AlrinorTPS800:
                        case (int)InstrumentFormatType.AlrinorTPS1200:
                            // The readers get delegates to the survey's import and lookup methods.
                            // Points and measures enter the survey through these callbacks, not
                            // through return values.
                            TImportZalnoLix_Zoom2030 impZoom2030 = new TImportZalnoLix_Zoom2030(new TExternal_ImportPoint(m_doc.ActiveSurvey.External_ImportTopoPoint),
                                                                                            new TExternal_ImportRefPoint(m_doc.ActiveSurvey.External_ImportRefPoint),
                                                                                            new TExternal_ImportMeasureTPS2(m_doc.ActiveSurvey.External_ImportMeasureTPS),
                                                                                             new TExternal_PointExists(m_doc.ActiveSurvey.External_TopoPointExists),
                                                                                             new TExternal_PointExists(m_doc.ActiveSurvey.External_RefPointExists));

                            // The document's distance unit is passed in for the file's values; the
                            // three flags follow the reader's signature.
                            impZoom2030.Execute(m_FileName, m_doc.DocumentSettings.Units.DistanceUnit, true, false, true, out iNAdd, out iNIgnore, out iNRename);
                            lbAdd.Text = ml.ml_string(308, "\t- Points added to the work: ");
                            lbIgnore.Text = ml.ml_string(882, "\t- Points ignored: ");
                            lbRename.Text = ml.ml_string(883, "Points rename: ");
                            edtAdd.Text = iNAdd.ToString();
                            edtIgnore.Text = iNIgnore.ToString();
                            edtRename.Text = iNRename.ToString();
                            // This branch alone hides the progress text before the finally block,
                            // which hides it in every case.
                            lbProgress.Visible = false;
                            break;
                        case (int)InstrumentFormatType.XYZTPS:
                            TImportZalnoLix_Zoom80 impZoom80 = new TImportZalnoLix_Zoom80(new TExternal_ImportPoint(m_doc.ActiveSurvey.External_ImportTopoPoint),
                                                                                      new TExternal_ImportRefPoint(m_doc.ActiveSurvey.External_ImportRefPoint),
                                                                                      new TExternal_ImportMeasureTPS2(m_doc.ActiveSurvey.External_ImportMeasureTPS),
                                                                                       new TExternal_PointExists(m_doc.ActiveSurvey.External_TopoPointExists),
                                                                                       new TExternal_PointExists(m_doc.ActiveSurvey.External_RefPointExists));
                            // XYZTPS job files converted at pick time go through the Zoom80
                            // reader, with the same delegates and flags as the Zoom20/25/30
                            // branch.
                            impZoom80.Execute(m_FileName, m_doc.DocumentSettings.Units.DistanceUnit, true, false, true, out iNAdd, out iNIgnore, out iNRename);
                            lbAdd.Text = ml.ml_string(308, "\t- Points added to the work: ");
                            lbIgnore.Text = ml.ml_string(882, "\t- Points ignored: ");
                            lbRename.Text = ml.ml_string(883, "Points rename: ");
                            edtAdd.Text = iNAdd.ToString();
                            edtIgnore.Text = iNIgnore.ToString();
                            edtRename.Text = iNRename.ToString();
                            break;
                        case (int)InstrumentFormatType.SetCE:
                        case (int)InstrumentFormatType.Mercurio:
                            TImportAlrinor_1200 impAlrinor = new TImportAlrinor_1200(new TExternal_ImportPoint(m_doc.ActiveSurvey.External_ImportTopoPoint),
                                                                               new TExternal_ImportRefPoint(m_doc.ActiveSurvey.External_ImportRefPoint),
                                                                               new TExternal_PointExists(m_doc.ActiveSurvey.External_TopoPointExists),
                                                                               new TExternal_PointExists(m_doc.ActiveSurvey.External_RefPointExists),
                                                                               new TExternal_ImportMeasureTPS(m_doc.ActiveSurvey.External_ImportMeasureTPS),
                                                                               new TExternal_ImportMeasureGPS(m_doc.ActiveSurvey.External_ImportMeasureGPS));
                            impAlrinor.Execute(m_FileName, m_doc.DocumentSettings.Units.DistanceUnit, true, false, true, out iNAdd, out iNIgnore, out iNRename);
                            lbAdd.Text = ml.ml_string(308, "\t- Points added to the work: ");
                            lbIgnore.Text = ml.ml_string(882, "\t- Points ignored: ");
                            lbRename.Text = ml.ml_string(883, "Points rename: ");
                            edtAdd.Text = iNAdd.ToString();
                            edtIgnore.Text = iNIgnore.ToString();
                            edtRename.Text = iNRename.ToString();
                            break;
                        case (int)InstrumentFormatType.GSI:
                        case (int)InstrumentFormatType.AlrinorGSI:
                            TImportGSI impGSI = new TImportGSI(new TExternal_ImportPoint(m_doc.ActiveSurvey.External_ImportTopoPoint),
                                                               new TExternal_ImportMeasureTPS(m_doc.ActiveSurvey.External_ImportMeasureTPS));
                            // bData2 mirrors rbData2, the second data-type choice, and is passed
                            // to the GSI reader as its first argument.
                            bool bData2;
                            if (rbData2.Checked == true)
                                bData2 = true;
                            else
                                bData2 = false;
                            // The GSI reader reports four counts. They are displayed as: added
                            // points, ignored (iNIgnoreGSI), renamed (iNRenameGSI), and iNRename
                            // in the extra row that reuses the rename label.
                            impGSI.Execute(bData2, m_FileName, out iNAdd, out iNIgnoreGSI, out iNRenameGSI, out iNRename);
                            // A positive fourth count triggers a full survey recalculation on the
                            // CAD document.
                            if (iNRename > 0)
                                ValbeRel.Document.Survey.SurveyFunctions.CalculateSurvey(m_cad.ActiveDocument, MainForm.ActiveFormDocument);
                            edtAdd.Text = iNAdd.ToString();
                            edtIgnore.Text = iNIgnoreGSI.ToString();
                            edtRename.Text = iNRenameGSI.ToString();
                            edtMeasAdd.Text = iNRename.ToString();
                            lbMeasAdd.Text = ml.ml_string(883, "Points rename: ");
                            lbMeasAdd.Visible = true;
                            edtMeasAdd.Visible = true;
                            break;
                        case (int)InstrumentFormatType.TrimbleAIS_SC:
                            TImportTrimble_5600 impTrimble = new TImportTrimble_5600(new TExternal_ImportPoint(m_doc.ActiveSurvey.External_ImportTopoPoint),
                                                                                     new TExternal_ImportMeasureTPS(m_doc.ActiveSurvey.External_ImportMeasureTPS));
                            // This reader returns only added and renamed counts, so the ignored
                            // box shows the initial 0.
                            bool bRetTrim = impTrimble.Execute(m_FileName, m_doc.DocumentSettings.Units.DistanceUnit, out iNAdd, out iNRename);
                            lbAdd.Text = ml.ml_string(308, "\t- Points added to the work: ");
                            lbIgnore.Text = ml.ml_string(882, "\t- Points ignored: ");
                            lbRename.Text = ml.ml_string(883, "Points rename: ");
                            edtAdd.Text = iNAdd.ToString();
                            edtIgnore.Text = iNIgnore.ToString();
                            edtRename.Text = iNRename.ToString();
                            break;
                        case (int)InstrumentFormatType.ZalnolixLandXml:
                        case (int)InstrumentFormatType.LandXml:
                            TImportLandXML impLandXML = new TImportLandXML(new TExternal_ImportPoint(m_doc.ActiveSurvey.External_ImportTopoPoint),
                                                                       new TExternal_ImportRefPoint(m_doc.ActiveSurvey.External_ImportRefPoint),
                                                                       new TExternal_ImportMeasureTPS(m_doc.ActiveSurvey.External_ImportMeasureTPS),
                                                                       new TExternal_PointExists(m_doc.ActiveSurvey.External_TopoPointExists),
                                                                       new TExternal_PointExists(m_doc.ActiveSurvey.External_RefPointExists),
                                                                       new TExternal_UpdatePoint(m_doc.ActiveSurvey.External_UpdateTopoPoint));
                            // LandXML takes the counters by ref, so they start from the zeros set
                            // above and are updated in place.
                            impLandXML.Execute(m_FileName, true, false, true, ref iNAdd, ref iNIgnore, ref iNRename);
                            // Runs after the import so the measure codes match the points just
                            // added or updated.
                            m_doc.ActiveSurvey.UpdateMeasureCodeFromPoints();
                            lbAdd.Text = ml.ml_string(308, "\t- Points added to the work: ");
                            lbIgnore.Text = ml.ml_string(882, "\t- Points ignored: ");
                            lbRename.Text = ml.ml_string(883, "Points rename: ");
                            edtAdd.Text = iNAdd.ToString();
                            edtIgnore.Text = iNIgnore.ToString();
                            edtRename.Text = iNRename.ToString();
                            break;
                        case (int)InstrumentFormatType.nikon_raw:
                            TImportNikon_Raw impNikonRaw = new TImportNikon_Raw(new TExternal_ImportPoint(m_doc.ActiveSurvey.External_ImportTopoPoint),
                                                                               new TExternal_ImportMeasureTPS(m_doc.ActiveSurvey.External_ImportMeasureTPS));
                            bool bRetRaw = impNikonRaw.Execute(m_FileName, m_doc.DocumentSettings.Units.DistanceUnit, out iNAdd, out iNRename);
                            lbAdd.Text = ml.ml_string(308, "\t- Points added to the work: ");
                            lbIgnore.Text = ml.ml_string(882, "\t- Points ignored: ");
                            lbRename.Text = ml.ml_string(883, "Points rename: ");
                            edtAdd.Text = iNAdd.ToString();
                            edtIgnore.Text = iNIgnore.ToString();
                            edtRename.Text = iNRename.ToString();
                            // As with GSI, a positive rename count triggers a survey
                            // recalculation.
                            if (iNRename > 0)
                                ValbeRel.Document.Survey.SurveyFunctions.CalculateSurvey(m_cad.ActiveDocument, MainForm.ActiveFormDocument);
                            break;
                        case (int)InstrumentFormatType.nikon_SDR_2X:
                        case (int)InstrumentFormatType.sokkia_SDR_2X:
                            TImportSDR2X impSDR2X = new TImportSDR2X(new TExternal_ImportPoint(m_doc.ActiveSurvey.External_ImportTopoPoint),
                                                                     new TExternal_ImportMeasureTPS(m_doc.ActiveSurvey.External_ImportMeasureTPS));
                            bool bRetSDR2X = impSDR2X.Execute(m_FileName, m_doc.DocumentSettings.Units.DistanceUnit, out iNAdd, out iNRename);
                            lbAdd.Text = ml.ml_string(308, "\t- Points added to the work: ");
                            lbIgnore.Text = ml.ml_string(882, "\t- Points ignored: ");
                            lbRename.Text = ml.ml_string(883, "Points rename: ");
                            edtAdd.Text = iNAdd.ToString();
                            edtIgnore.Text = iNIgnore.ToString();
                            edtRename.Text = iNRename.ToString();
                            if (iNRename > 0)
                                ValbeRel.Document.Survey.SurveyFunctions.CalculateSurvey(m_cad.ActiveDocument, MainForm.ActiveFormDocument);
                            break;
                        case (int)InstrumentFormatType.SDR33:
                        case (int)InstrumentFormatType.sokkiaSDR33:
                            TImportSDR33 impSSD33 = new TImportSDR33(new TExternal_ImportPoint(m_doc.ActiveSurvey.External_ImportTopoPoint),
                                                                     new TExternal_ImportMeasureTPS(m_doc.ActiveSurvey.External_ImportMeasureTPS));
                            impSSD33.Execute(m_FileName, m_doc.DocumentSettings.Units.DistanceUnit, out iNAdd, out iNRename);
                            lbAdd.Text = ml.ml_string(308, "\t- Points added to the work: ");
                            lbIgnore.Text = ml.ml_string(882, "\t- Points ignored: ");
                            lbRename.Text = ml.ml_string(883, "Points rename: ");
                            edtAdd.Text = iNAdd.ToString();
                            edtIgnore.Text = iNIgnore.ToString();
                            edtRename.Text = iNRename.ToString();
                            if (iNRename > 0)
                                ValbeRel.Document.Survey.SurveyFunctions.CalculateSurvey(m_cad.ActiveDocument, MainForm.ActiveFormDocument);
                            break;
                        case (int)InstrumentFormatType.NikonCoord:
                            TImportNikon_Coord impNikonCoord = new TImportNikon_Coord(new TExternal_ImportPoint(m_doc.ActiveSurvey.External_ImportTopoPoint));
                            // Only the added count is returned; the ignored and renamed boxes show
                            // 0.
                            bool bRetCoord = impNikonCoord.Execute(m_FileName, m_doc.DocumentSettings.Units.DistanceUnit, out iNAdd);
                            lbAdd.Text = ml.ml_string(308, "\t- Points added to the work: ");
                            lbIgnore.Text = ml.ml_string(882, "\t- Points ignored: ");
                            lbRename.Text = ml.ml_string(883, "Points rename: ");
                            edtAdd.Text = iNAdd.ToString();
                            edtIgnore.Text = iNIgnore.ToString();
                            edtRename.Text = iNRename.ToString();
                            break;
                        case (int)InstrumentFormatType.SurvCE:
                        case (int)InstrumentFormatType.CarlsonSurvCE:
                            TImportSurvCE impSurvCE = new TImportSurvCE(new TExternal_ImportPoint(m_doc.ActiveSurvey.External_ImportTopoPoint),
                                                                        new TExternal_PointExists(m_doc.ActiveSurvey.External_TopoPointExists),
                                                                        new TExternal_ImportMeasureGPS(m_doc.ActiveSurvey.External_ImportMeasureGPS),
                                                                        new TExternal_ImportMeasureTPS(m_doc.ActiveSurvey.External_ImportMeasureTPS));
                            // SurvCE has GPS and TPS measure callbacks, so both measure kinds can
                            // be imported.
                            impSurvCE.Execute(m_FileName, m_doc.DocumentSettings.Units.DistanceUnit, true, true, out iNAdd, out iNRename);
                            lbAdd.Text = ml.ml_string(308, "\t- Points added to the work: ");
                            lbIgnore.Text = ml.ml_string(882, "\t- Points ignored: ");
                            lbRename.Text = ml.ml_string(883, "Points rename: ");
                            edtAdd.Text = iNAdd.ToString();
                            edtIgnore.Text = iNIgnore.ToString();
                            edtRename.Text = iNRename.ToString();
                            if (iNRename > 0)
                                ValbeRel.Document.Survey.SurveyFunctions.CalculateSurvey(m_cad.ActiveDocument, MainForm.ActiveFormDocument);
                            break;
                        case (int)InstrumentFormatType.TrimbleDC:
                            TImportTrimble_DC impTrimbleDC = new TImportTrimble_DC(new TExternal_ImportPoint(m_doc.ActiveSurvey.External_ImportTopoPoint),
                                                                                   new TExternal_UpdatePoint(m_doc.ActiveSurvey.External_UpdateTopoPoint),
                                                                                   new TExternal_PointExists(m_doc.ActiveSurvey.External_TopoPointExists),
                                                                                   new TExternal_ImportMeasureTPS(m_doc.ActiveSurvey.External_ImportMeasureTPS),
                                                                                   new TExternal_ImportMeasureGPS(m_doc.ActiveSurvey.External_ImportMeasureGPS));

                            bool bRetDC = impTrimbleDC.Execute(m_FileName, m_doc.DocumentSettings.Units.DistanceUnit, out iNAdd, out iNRename);
                            lbAdd.Text = ml.ml_string(308, "\t- Points added to the work: ");
                            lbIgnore.Text = ml.ml_string(882, "\t- Points ignored: ");
                            lbRename.Text = ml.ml_string(883, "Points rename: ");
                            edtAdd.Text = iNAdd.ToString();
                            edtIgnore.Text = iNIgnore.ToString();
                            edtRename.Text = iNRename.ToString();
                            break;
                        case (int)InstrumentFormatType.Mercurio_Job:
                        case (int)InstrumentFormatType.Mercurio_Coord:
                            TImport_Mercurio impMercurio = new TImport_Mercurio(new TExternal_ImportPoint(m_doc.ActiveSurvey.External_ImportTopoPoint),
                                                                                new TExternal_PointExists(m_doc.ActiveSurvey.External_TopoPointExists),
                                                                                new TExternal_ImportMeasureTPS(m_doc.ActiveSurvey.External_ImportMeasureTPS),
                                                                                new TExternal_ImportMeasureGPS(m_doc.ActiveSurvey.External_ImportMeasureGPS));
                            bool bRetMercurio = impMercurio.Execute(m_FileName, m_doc.DocumentSettings.Units.DistanceUnit, out iNAdd, out iNRename);
                            lbAdd.Text = ml.ml_string(308, "\t- Points added to the work: ");
                            lbIgnore.Text = ml.ml_string(882, "\t- Points ignored: ");
                            lbRename.Text = ml.ml_string(883, "Points rename: ");
                            edtAdd.Text = iNAdd.ToString();
                            edtIgnore.Text = iNIgnore.ToString();
                            edtRename.Text = iNRename.ToString();
                            if (iNRename > 0)
                                ValbeRel.Document.Survey.SurveyFunctions.CalculateSurvey(m_cad.ActiveDocument, MainForm.ActiveFormDocument);
                            break;
                    }
                }

                // Lets pending paint messages run before the finally block switches the page to
                // the report view.
                System.Windows.Forms.Application.DoEvents();
            }
            finally
            {
                // The finally block always runs: it closes the survey update, hides the progress
                // ring and text, and shows the report. It also changes Close to an OK result,
                // which makes btnClose_Click save the settings.
                m_doc.ActiveSurvey.EndUpdate();
                circularProgress1.IsRunning = false;
                circularProgress1.Visible = false;
                lbProgress.Visible = false;
                pnlReport.Visible = true;
                btnClose.Text = ml.ml_string(758, "Close");
                btnClose.Enabled = true;
                // btnClose_Click checks this value to tell a finished run from a cancel.
                btnClose.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Copies every file from the device folder named like the job plus ".media" into a new
        /// local folder beside m_FileName. For example, device file "\Jobs\Road.dat" gives
        /// "\Jobs\Road.media". If that device folder does not exist, both ref arguments keep the
        /// values they came in with.
        /// </summary>
        private void DownloadTmpXPadMediaFileFromDevice(ref string sLocalImgFolder, ref MIRITIA.MobileDeviceSync.FileList files)
        {
            string deviceMediaFile = Path.Combine(Path.GetDirectoryName(edtFileName.Text), Path.GetFileNameWithoutExtension(edtFileName.Text)) + ".media";
            if (MainForm.ActiveSyncManager.FileDeviceExists(deviceMediaFile))
            {
                sLocalImgFolder = Path.Combine(Path.GetDirectoryName(m_FileName), Path.GetFileNameWithoutExtension(m_FileName) + ".media");
                // CreateDirectory succeeds when the folder already exists, so a leftover folder
                // from an earlier run is reused.
                Directory.CreateDirectory(sLocalImgFolder);

                files = MainForm.ActiveSyncManager.GetFiles(deviceMediaFile, "*.*");
                for (int i = 0; i < files.Count; i++)
                {
                    // Each file is copied with overwrite set to true, under its device name.
                    bool b = MainForm.ActiveSyncManager.CopyFileDeviceToPC(deviceMediaFile + @"\" + files[i].FileName, Path.Combine(sLocalImgFolder, files[i].FileName), true);
                }
            }
        }

        /// <summary>
        /// Removes the files copied by DownloadTmpXPadMediaFileFromDevice, then their folder. An
        /// empty sLocalImgFolder means nothing was downloaded, so files, possibly null, is never
        /// read then.
        /// </summary>
        private void DeleteTmpXPadMediaFile(string sLocalImgFolder, MIRITIA.MobileDeviceSync.FileList files)
        {
            if (sLocalImgFolder.Length > 0)
            {
                for (int i = 0; i < files.Count; i++)
                {
                    File.Delete(Path.Combine(sLocalImgFolder, files[i].FileName));
                }
                // Directory.Delete without the recursive flag throws if the folder is not empty,
                // so it runs only after each listed file has been deleted.
                Directory.Delete(sLocalImgFolder);
            }
        }

        /// <summary>
        /// Writes the document's data to the selected format using the matching writer class, then
        /// copies the file to the controller or uploads it to the XPAD cloud. Close is disabled
        /// during the run and re-enabled as an OK button in the finally block.
        /// </summary>
        private void Export()
        {
            // iNAdd, iMeasAdd and iNIgnore are out slots from the writers; which one the report
            // shows depends on the format and, for GSI, on the data choice.
            int iNAdd = 0; int iNIgnore = 0; int iMeasAdd = 0;

            btnClose.Enabled = false;
            try
            {
                // Stays false for any format id the switch does not handle, so no copy or upload
                // follows for it.
                bool bExported = false;

                // Controller targets are written first into the document's export folder under the
                // device file's name; edtFileName.Text keeps the device path for the copy below.
                if (m_deviceController || (m_SelectedResource == (int)PathType.prtControllerFolder))
                    m_FileName = Path.Combine(m_doc.GetDocumentFolder(OfficeDocumentFolder.folderExport), Path.GetFileName(edtFileName.Text));
                else
                    m_FileName = edtFileName.Text;

                lbMeasAdd.Visible = false;
                edtMeasAdd.Visible = false;

                // bExported is set by every format's writer; only a file written in full is
                // copied or uploaded below.
                switch (lstFormatId[cbFormat.ItemIndex])
                {
                    case (int)InstrumentFormatType.xpadDataType:
                    case (int)InstrumentFormatType.xpadMeasureType:
                    case (int)InstrumentFormatType.geoForceDataType:
                    case (int)InstrumentFormatType.geoForceMeasureType:
                        lbAdd.Text = ml.ml_string(874, "Number of points exported: ");
                        lbIgnore.Text = ml.ml_string(875, "Number of measures exported: ");
                        // XPAD and GeoForce exports show no counts: all report rows and the panel
                        // are hidden, and the progress text shows the exporting subtitle.
                        lbAdd.Visible = false;
                        lbIgnore.Visible = false;
                        lbRename.Visible = false;
                        edtAdd.Visible = false;
                        edtRename.Visible = false;
                        edtIgnore.Visible = false;
                        pnlReport.Visible = false;
                        TImportExportGFD expGFD = new TImportExportGFD(m_cad, m_doc);
                        bExported = expGFD.ExecuteExport(m_FileName);
                        lbProgress.Text = EXPORT_PASSO2;
                        lbProgress.Visible = true;
                        break;
                    case (int)InstrumentFormatType.TrimbleAIS_SC:
                        TExportTrimble_5600 expTrimble = new TExportTrimble_5600(new TExternal_PointCount(m_doc.ActiveSurvey.External_TopoPointCount),
                                                                                 new TExternal_ExportPoint(m_doc.ActiveSurvey.External_ExportTopoPoint),
                                                                                 new TExternal_PointCount(m_doc.ActiveSurvey.External_RefPointCount),
                                                                                 new TExternal_ExportPoint(m_doc.ActiveSurvey.External_ExportRefPoint));
                        // The two flags choose topographic and reference point sets, following the
                        // delegates passed in. Only the point count is shown.
                        bExported = expTrimble.Execute(true, false, m_FileName, out iNAdd, out iMeasAdd);
                        lbAdd.Text = ml.ml_string(874, "Number of points exported: ");
                        lbIgnore.Visible = false;
                        lbRename.Visible = false;
                        edtIgnore.Visible = false;
                        edtRename.Visible = false;
                        edtAdd.Text = iNAdd.ToString();
                        pnlReport.Visible = true;
                        lbProgress.Visible = false;

                        break;
                    case (int)InstrumentFormatType.LandXml:
                        TExportLandXML expLandXML = new TExportLandXML(new TExternal_PointCount(m_doc.ActiveSurvey.External_TopoPointCount),
                                                                       new TExternal_ExportPoint(m_doc.ActiveSurvey.External_ExportTopoPoint),
                                                                       new TExternal_PointCount(m_doc.ActiveSurvey.External_RefPointCount),
                                                                       new TExternal_ExportPoint(m_doc.ActiveSurvey.External_ExportRefPoint));
                        bExported = expLandXML.Execute(true, false, m_FileName, out iNAdd, out iMeasAdd);
                        lbAdd.Text = ml.ml_string(874, "Number of points exported: ");
                        lbIgnore.Visible = false;
                        lbRename.Visible = false;
                        edtIgnore.Visible = false;
                        edtRename.Visible = false;
                        edtAdd.Text = iNAdd.ToString();
                        pnlReport.Visible = true;
                        lbProgress.Visible = false;

                        break;
                    case (int)InstrumentFormatType.AlrinorGSI:
                    case (int)InstrumentFormatType.GSI:
                        lbIgnore.Visible = false;
                        lbRename.Visible = false;
                        edtIgnore.Visible = false;
                        edtRename.Visible = false;


                        // The radio choice sets which delegates are passed and which of the three
                        // flags is true: rbData1 exports topographic points, rbData2 reference
                        // points, and rbData4 TPS measures. If none is checked, nothing is written
                        // and bExported stays false.
                        if (rbData1.Checked)
                        {
                            lbAdd.Text = ml.ml_string(874, "Number of points exported: ");
                            TExportGSI expGSI = new TExportGSI(new TExternal_PointCount(m_doc.ActiveSurvey.External_TopoPointCount),
                                                               new TExternal_ExportPoint(m_doc.ActiveSurvey.External_ExportTopoPoint),
                                                               null, null, null, null);
                            bExported = expGSI.Execute(true, false, false, m_FileName, out iNAdd, out iMeasAdd, out iNIgnore);
                            edtAdd.Text = iNAdd.ToString();
                        }
                        else if (rbData2.Checked)
                        {
                            lbAdd.Text = ml.ml_string(874, "Number of points exported: ");
                            TExportGSI expGSI = new TExportGSI(null, null,
                                                              new TExternal_PointCount(m_doc.ActiveSurvey.External_RefPointCount),
                                                              new TExternal_ExportPoint(m_doc.ActiveSurvey.External_ExportRefPoint),
                                                              null, null);
                            bExported = expGSI.Execute(false, true, false, m_FileName, out iNAdd, out iMeasAdd, out iNIgnore);
                            // For reference points the count shown is the second out value,
                            // iMeasAdd.
                            edtAdd.Text = iMeasAdd.ToString();
                        }
                        else if (rbData4.Checked)
                        {
                            lbAdd.Text = ml.ml_string(875, "Number of measures exported: ");
                            TExportGSI expGSI = new TExportGSI(null, null, null, null,
                                                               new TExternal_MeasureCount(m_doc.ActiveSurvey.External_MeasureCount),
                                                               new TExternal_ExportMeasure(m_doc.ActiveSurvey.External_ExportMeasureTPS));
                            bExported = expGSI.Execute(false, false, true, m_FileName, out iNAdd, out iMeasAdd, out iNIgnore);
                            // For measures the count shown is the third out value, iNIgnore, under
                            // the "measures exported" label.
                            edtAdd.Text = iNIgnore.ToString();
                        }

                        pnlReport.Visible = true;
                        lbProgress.Visible = false;
                        break;
                    case (int)InstrumentFormatType.NikonCoord:
                        TExportNikon_Coord expCoord = new TExportNikon_Coord(new TExternal_PointCount(m_doc.ActiveSurvey.External_TopoPointCount),
                                                                             new TExternal_ExportPoint(m_doc.ActiveSurvey.External_ExportTopoPoint));
                        bExported = expCoord.Execute(m_FileName, out iNAdd);
                        lbAdd.Text = ml.ml_string(874, "Number of points exported: ");
                        lbIgnore.Visible = false;
                        lbRename.Visible = false;
                        edtIgnore.Visible = false;
                        edtRename.Visible = false;

                        edtAdd.Text = iNAdd.ToString();

                        pnlReport.Visible = true;
                        lbProgress.Visible = false;
                        break;
                }

                // Only a successful write is sent on: to the device path shown in the field for
                // controller targets, or uploaded for the XPAD cloud. Local targets need no
                // further step.
                if (bExported)
                {
                    if (m_deviceController || (m_SelectedResource == (int)PathType.prtControllerFolder))
                    {
                        // Overwrites an existing device file of the same name.
                        MainForm.ActiveSyncManager.CopyFilePCToDevice(m_FileName, edtFileName.Text, true);
                    }
                    else
                    {
                        if (m_SelectedResource == (int)PathType.prtcloud)
                        {
                            // Uploads under the file name only, without the local folder.
                            bool uploaded = MainForm.XPadFTP.UploadFile(m_FileName, Path.GetFileName(m_FileName), false);
                        }
                    }
                }

                // Lets the UI repaint the report before the finally block updates Close.
                System.Windows.Forms.Application.DoEvents();
            }
            finally
            {
                // Stops and hides the progress ring. Unlike Import, the progress text here is left
                // as each format branch set it.
                circularProgress1.IsRunning = false;
                circularProgress1.Visible = false;
                btnClose.Text = ml.ml_string(758, "Close");
                btnClose.Enabled = true;
                btnClose.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// An OK result, set only after Import or Export finished, saves the last brand and format
        /// ids and may copy m_FileName into the document's folder. Then, for cloud, controller and
        /// converted job sources, the local working file is deleted. That delete also runs on
        /// cancel.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (btnClose.DialogResult == DialogResult.OK)
            {
                // Ids stay 0 when a combo has no selection, so 0 is saved instead of an
                // out-of-range lookup.
                int idBrand = 0;
                int idModel = 0;

                if (cbBrand.ItemIndex > -1)
                    idBrand = lstBrandId[cbBrand.ItemIndex];
                if (cbFormat.ItemIndex > -1)
                    idModel = lstFormatId[cbFormat.ItemIndex];

                MainForm.ApplicationSettings.SetLastInstrumentFormat(idBrand, idModel);

                // The copy into the document's import or export folder must happen before the
                // cleanup below deletes a temporary m_FileName.
                if (MainForm.ApplicationSettings.CreateNewDocWithFolder)
                {
                    if (m_Import)
                        m_doc.SaveFileToDocumentFolder(m_FileName, OfficeDocumentFolder.folderImport);
                    else
                        m_doc.SaveFileToDocumentFolder(m_FileName, OfficeDocumentFolder.folderExport);
                }
            }

            // These are the cases where m_FileName points at a temporary local copy: cloud
            // download, controller copy, or converted XYZTPS/SetCE/Mercurio job. A plain local
            // file chosen directly is not deleted.
            if ((m_SelectedResource == (int)PathType.prtcloud) || (m_SelectedResource == (int)PathType.prtControllerFolder) || 
                m_deviceController || 
                lstFormatId[cbFormat.ItemIndex] == (int)InstrumentFormatType.XYZTPS ||
                lstFormatId[cbFormat.ItemIndex] == (int)InstrumentFormatType.SetCE ||
                lstFormatId[cbFormat.ItemIndex] == (int)InstrumentFormatType.Mercurio)
            {
                // File.Exists is false for an empty or missing path, so a cancelled dialog with no
                // file deletes nothing.
                if (File.Exists(m_FileName))
                {
                    File.Delete(m_FileName);
                }
            }

        }

    }
}
