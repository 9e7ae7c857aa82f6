/*
 * Ties the document window to its survey project and its CAD view: it opens, imports, creates,
 * saves and deletes project files, and dispatches import and export actions. It also runs the edit
 * commands, switches display modes, shows the settings dialogs and builds the project tree.
 * Loading or importing a project and changing settings end by rebinding the survey tables to the
 * active survey (ResetTableDataSource) and refreshing their columns, so the tables never keep
 * showing data from an earlier survey. Temporary leaders are kept in m_overlayLst until
 * ClearAllOverlay hides and drops them. Visibility in the project tree is stored as a cell image
 * index, 0 for shown and 1 for hidden, and the click handler toggles that image and passes the new
 * state on.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using DevComponents.DotNetBar;
using AdvTree = DevComponents.AdvTree;

using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.Constants;
using VectorDraw.Geometry;

using ValbeRel.Misc;
using ValbeRel.Document;
using ValbeRel.Document.ImportExport;
using ValbeRel.Document.CAD;
using ValbeRel.Document.Survey;
using ValbeRel.Document.Settings;
using ValbeRel.Document.TPS;

namespace ValbeRel
{
    public partial class FormDocument : Office2007Form
    {
        /// <summary>
        /// Builds a preview leader from p2 to p1 in the given colour index and keeps it in
        /// m_overlayLst so that ClearAllOverlay can hide it later. The leader is linked to the
        /// active document through SetUnRegisterDocument and is not added to a layout entity list
        /// here.
        /// </summary>
        public vdLeader AddOverlayLeader(VectorDraw.Geometry.gPoint p1, VectorDraw.Geometry.gPoint p2, short iColorIndex)
        {
            vdLeader m_previewLeader = new vdLeader();

            // The document link and its defaults must be set before any property is changed, so
            // that setDocumentDefaults does not overwrite the colour, weight and arrow size set
            // below.
            bool bSetUnReg = m_previewLeader.SetUnRegisterDocument(m_cadMain.ActiveDocument);
            bool bSetDefault = m_previewLeader.setDocumentDefaults();

            // ByLayer is switched off first; otherwise the layer colour would be used and the
            // colour index set next would have no effect.
            m_previewLeader.LineColor.ByLayer = false;
            m_previewLeader.LineColor.ColorIndex = iColorIndex;

            m_previewLeader.LeaderType = vdLeader.DimLeaderType.ldtNoBone;
            m_previewLeader.LineWeight = VdConstLineWeight.LW_100;

            // The arrow size is tied to the zoom at the moment of creation, so the arrow is about
            // 30 screen pixels long; with a PixelSize of 0.05 drawing units it is 1.5 units.
            // Zooming later does not resize it.
            m_previewLeader.ArrowSize = m_cadMain.ActiveDocument.ActiveLayOut.PixelSize * 30.0f;

            // p2 is added first, so the vertex list runs from p2 to p1, the reverse of the
            // parameter order.
            m_previewLeader.VertexList.Add(p2);
            m_previewLeader.VertexList.Add(p1);

            // Invalidate makes the view repaint the new leader.
            m_previewLeader.Invalidate();

            m_overlayLst.Add(m_previewLeader);

            return m_previewLeader;
        }

        /// <summary>
        /// Hides every overlay figure and then empties the list; once this has run, the removed
        /// leaders are no longer referenced by this form.
        /// </summary>
        public void ClearAllOverlay()
        {
            for (int i = 0; i < m_overlayLst.Count; i++)
            {
                // Each figure is made invisible and invalidated before its slot is cleared, so the
                // view repaints it away; clearing the list alone would leave it drawn on screen.
                m_overlayLst[i].visibility = vdFigure.VisibilityEnum.Invisible;
                m_overlayLst[i].Invalidate();
                m_overlayLst[i] = null;
            }

            m_overlayLst.Clear();
        }

        /// <summary>
        /// True while a popup is held in m_popupCurrent, false when that field is null.
        /// </summary>
        public bool PopupVisible
        {
            get
            {
                return (!(m_popupCurrent == null));
            }
        }

        // ----------- TABELLA ESTERNA -----------

        #region Tabella Esterna
        private void ResetTableDataSource()
        {
            // With no active survey nothing is rebound, and the four tables keep whatever data
            // sources they had before.
            if (m_document.ActiveSurvey != null)
            {
                // POINTS
                m_ucTablePoint.SetDataSource(m_document.ActiveSurvey.TopoPoints);

                // MEASURES
                m_ucTableMeasures.SetDataSource(m_document.ActiveSurvey.Measures);

                // ROVER POINTS
                m_ucTablePointRif.SetDataSource(m_document.ActiveSurvey.RefPoints);

                // SURVEY CODES
                m_ucTableSurveyCode.SetDataSource(m_document.ActiveSurvey.SurveyCodes);
            }
        }
        #endregion

        // ----------- FILE PROJECT -----------

        #region Gestione File Progetto

        public void CreateNewDocument(bool createDocWithFolder, string filename, string description)
        {          
            // FileName is cleared first. It stays empty unless the document gets its own folder,
            // which marks the project as not yet saved to a chosen path.
            FileName = "";

            m_document.NewDocument(createDocWithFolder, filename, description);

            // In folder mode the project file is placed in a sub-folder named after the file. For
            // example "D:\Jobs\Site.xyz" becomes "D:\Jobs\Site\Site.xyz".
            if (createDocWithFolder)
                FileName = Path.GetDirectoryName(filename) + @"\" + Path.GetFileNameWithoutExtension(filename) + @"\" + Path.GetFileName(filename);

            // The tables are rebound because NewDocument may have replaced the active survey and
            // its collections.
            ResetTableDataSource();
        }

        /// <summary>
        /// Opens a project file, or starts a new project and imports a DXF or GFD file into it,
        /// choosing by extension without regard to case. The result is false only when
        /// m_document.OpenDocument fails; the import branches return true even when the import
        /// fails.
        /// </summary>
        public bool OpenDocument(string filename)
        {
            bool bOpened = true;

            // The window title is set from the name before loading, so it shows even when the load
            // fails.
            Text = Path.GetFileNameWithoutExtension(filename);
            ((MainForm)this.MdiParent).UpdateTitle();

            string sExt = Path.GetExtension(filename);
            // An empty filename also takes the DXF branch, because its extension is an empty
            // string that matches neither test. That case instead opens the DXF import dialog
            // through ExecuteImport(0).
            if (sExt.ToUpper() == ".DXF")
            {
                // IMPORT DXF
                FileName = "";
                // A fresh project is created for the imported drawing. In folder mode this sets
                // FileName to a path inside the new sub-folder, so the later SaveDocument finds no
                // file there and asks for a name.
                this.CreateNewDocument(MainForm.ApplicationSettings.CreateNewDocWithFolder, filename, "");

                if (filename != "")
                {
                    TImportDXF oAction = new TImportDXF(m_cadMain, m_document);
                    if (oAction.Execute(filename))
                    {
                        // The view is zoomed to the extents of the imported drawing and the layer
                        // list is refreshed, but only after a successful import.
                        this.ExecuteCommand("_FITEXTENTS");

                        this.UpdateLayersList();
                    }
                }
                else
                {
                    this.ExecuteImport(0);
                }
            }
            else if (sExt.ToUpper() == ".GFD".ToUpper())
            {
                // IMPORT GFD
                FileName = "";
                CreateNewDocument(MainForm.ApplicationSettings.CreateNewDocWithFolder, filename, "");

                if (filename != "")
                {
                    Document.ImportExport.TImportExportGFD oAction = new Document.ImportExport.TImportExportGFD(m_cadMain, m_document);
                    if (oAction.ExecuteImport(filename))
                    {
                        this.ExecuteCommand("_FITEXTENTS");

                        this.UpdateLayersList();
                        // GFD imports also refresh the point and reference point column settings
                        // right away, before the shared refresh below does the same again.
                        m_ucTablePoint.SetColumnProperties();
                        m_ucTablePointRif.SetColumnProperties();
                    }
                }
                else
                {
                    this.ExecuteImport(1);
                }

            }
            else
            {
                // OPEN XPAD
                FileName = filename;
                bOpened = m_document.OpenDocument(filename);
            }

            // Every branch ends by rebinding all four tables and refreshing the column settings of
            // three of them (the survey codes table is only rebound).
            ResetTableDataSource();
            m_ucTablePoint.SetColumnProperties();
            m_ucTablePointRif.SetColumnProperties();
            m_ucTableMeasures.SetColumnProperties();

            return bOpened;
        }

        /// <summary>
        /// Saves the project to FileName and returns true only when m_document.SaveDocument reports
        /// that the file was written.
        /// </summary>
        public bool SaveDocument()
        {
            bool bSaved = true;

            // Creazione Xpad
            if (MainForm.ApplicationSettings.CreateNewDocWithFolder)
            {
                // In folder mode a FileName that does not exist on disk means the project was
                // never saved. The user must then pick a name and description first, and Cancel
                // returns false without saving anything.
                if ((!File.Exists(FileName)))
                {
                    bSaved = false;
                    string sFileName, sDescription;

                    // The dialog is filled with the current base name and the document path from
                    // the application settings.
                    FormNewDocument oNewDoc = new FormNewDocument(global::MultiLang.ml.ml_string(453, "New"), Path.GetFileNameWithoutExtension(FileName), MainForm.ApplicationSettings.DocumentPath);
                    if (oNewDoc.ShowDialog() == DialogResult.OK)
                    {
                        bSaved = true;
                        sFileName = oNewDoc.FileName;
                        sDescription = oNewDoc.Descrizione;

                        // SaveEmptyFileWithFolder gets the old FileName first and the new one
                        // second. FileName is only switched to the new path after that call, and
                        // the description is stored before the real save below.
                        m_document.SaveEmptyFileWithFolder(FileName, sFileName);
                        m_document.DocumentDescription = sDescription;
                        FileName = sFileName;
                    }

                    oNewDoc.Dispose();
                }
            }

            // Salvataggio Xpad
            if (bSaved)
            {
                // The title is updated before the save, from the name that is about to be written.
                Text = Path.GetFileNameWithoutExtension(FileName);
                ((MainForm)this.MdiParent).UpdateTitle();

                // The return value reports whether the file was written.
                bSaved = m_document.SaveDocument(FileName);
                // Only a successful save puts the file on the recent files list.
                if (bSaved)
                    MainForm.ApplicationSettings.AddRecentFile(Misc.RecentFileResourcesType.rfXPAD, FileName);
            }

            return bSaved;
        }

        /// <summary>
        /// Removes the folder of a project that was never saved. It acts only in folder mode, only
        /// when FileName is not empty, and only when no file exists at FileName.
        /// </summary>
        private void DeleteDocument()
        {
            if (MainForm.ApplicationSettings.CreateNewDocWithFolder)
            {
                if ((FileName != ""))
                {
                    if (!File.Exists(FileName))
                    {
                        // CANCELLARE Directory completa
                        try
                        {
                            // The document is closed before its folder is deleted.
                            m_document.CloseDocument();

                            string sDirName = Path.GetDirectoryName(FileName);
                            if (Directory.Exists(sDirName))
                            {
                                // The folder is deleted with all its contents only if its path
                                // contains the file's base name at an index above 0, and only if
                                // it is not the document path itself. For "D:\Jobs\Site\Site.xyz"
                                // the folder "D:\Jobs\Site" contains "Site" at index 8, so it is
                                // deleted.
                                if (sDirName.IndexOf(Path.GetFileNameWithoutExtension(FileName)) > 0)
                                {
                                    if (sDirName != MainForm.ApplicationSettings.DocumentPath)
                                    {
                                        Directory.Delete(sDirName, true);
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
            }
        }

        #endregion

        // --------- CAD FILE ---------

        #region CAD File

        private void cmdCADCommands_Executed(object sender, EventArgs e)
        {
            // The ribbon button's Tag holds the CAD command string. Senders that are not
            // ButtonItem are ignored.
            DevComponents.DotNetBar.ButtonItem cmd = (sender as DevComponents.DotNetBar.ButtonItem);
            if (cmd != null)
                ExecuteCommand((string)cmd.Tag);
        }
        #endregion

        // ----------- EDIT -----------

        #region Edit

        private void EnableDocMenuItems()
        {
            // A hidden window leaves the buttons as they are. Only Paste and Select All are
            // switched on here; Cut, Copy and Delete keep their state.
            if (!this.Visible)
                return;
            CommandPaste.Enabled = true;
            CommandSelectAll.Enabled = true;
        }

        /// <summary>
        /// Turns off all five edit buttons, including the two that EnableDocMenuItems never turns
        /// back on.
        /// </summary>
        private void DisableDocMenuItems()
        {
            CommandCut.Enabled = false;
            CommandCopy.Enabled = false;
            CommandPaste.Enabled = false;
            CommandDelete.Enabled = false;
            CommandSelectAll.Enabled = false;
        }

        /// <summary>
        /// Undo only redraws the view and refreshes the undo and redo buttons from the undo history
        /// through CommandExecuted.
        /// </summary>
        private void CommandUndo_Executed(object sender, System.EventArgs e)
        {
            this.CommandExecuted();
        }

        private void CommandCut_Executed(object sender, System.EventArgs e)
        {
            // Cut copies the grip selection to the clipboard, then erases it as the Delete key does.
            if (m_cadMain.ActiveDocument.CommandAction.CmdClipCopy(GetGripSelection(false)))
                m_cadCmdLine.ExecuteCommand("ERASE");
            // CommandExecuted runs even when the copy failed and nothing was erased, so the view
            // and the undo buttons are always refreshed.
            this.CommandExecuted();
        }

        private void CommandCopy_Executed(object sender, System.EventArgs e)
        {
            // The result of the copy is ignored; the buttons are refreshed either way.
            m_cadMain.ActiveDocument.CommandAction.CmdClipCopy(GetGripSelection(false));
            this.CommandExecuted();
        }

        private void CommandPaste_Executed(object sender, System.EventArgs e)
        {
            // The ribbon gives no point: the clipboard figures are pasted centred in the view.
            m_cadMain.ActiveDocument.CommandAction.CmdClipPaste(m_cadMain.ActiveDocument.ActiveLayOut.ViewCenter);
            this.CommandExecuted();
        }

        private void CommandDelete_Executed(object sender, System.EventArgs e)
        {
            // ERASE is sent through the command line only when GetGripSelection(false) returns a
            // selection object, so a null selection erases nothing.
            if (GetGripSelection(false) != null)
                m_cadCmdLine.ExecuteCommand("ERASE");
            this.CommandExecuted();
        }

        private void CommandSelectAll_Executed(object sender, System.EventArgs e)
        {
            // Every figure of the layout that is not erased joins the grip selection.
            VectorDraw.Professional.vdCollections.vdSelection sel = GetGripSelection(true);
            // Figures flagged Deleted and figures already in the selection are skipped, so each
            // figure is added and given grips at most once.
            foreach (vdFigure fig in m_cadMain.ActiveDocument.ActiveLayOut.Entities)
            {
                if (!fig.Deleted && !sel.Contains(fig))
                {
                    fig.ShowGrips = true;
                    sel.AddItem(fig);
                }
            }
            this.CommandExecuted();
        }

        private void CommandExecuted()
        {
            // After each edit command the drawing is redrawn and the undo and redo buttons follow
            // the undo history.
            m_cadMain.ActiveDocument.Invalidate();
            ((MainForm)this.MdiParent).UpdateUndoRedoButtons(m_cadMain.ActiveDocument.UndoHistory.UndoStackLength > 0,
                m_cadMain.ActiveDocument.UndoHistory.RedoStackLength > 0);
        }
        #endregion

        // ----------- VIST -----------

        #region Visti
        private void SetMapView()
        {
            // The display mode is stored in the document settings, and RegenAll below rebuilds the
            // figures for it.
            m_document.DocumentSettings.DisplayMode = TDisplayMode.Map;

            // Map mode uses a grey background of (171,171,171).
            m_cadMain.ActiveDocument.ActionLayout.BkColorEx = System.Drawing.Color.FromArgb(171, 171, 171);
            // m_colorDEMO is only replaced when a brush is already set; when it is null it stays
            // null.
            if (m_colorDEMO != null)
                m_colorDEMO = new SolidBrush(System.Drawing.Color.FromArgb(150, 150, 150));
            // RegenAll is needed so that figures whose look depends on DisplayMode are drawn
            // again.
            m_cadMain.ActiveDocument.CommandAction.RegenAll();
        }

        private void SetObsView()
        {
            // Observation mode uses a white background, and the brush, when one is set, gets a
            // lighter grey than in map mode.
            m_document.DocumentSettings.DisplayMode = TDisplayMode.Observation;

            m_cadMain.ActiveDocument.ActionLayout.BkColorEx = System.Drawing.Color.FromArgb(255, 255, 255);
            if (m_colorDEMO != null)
                m_colorDEMO = new SolidBrush(System.Drawing.Color.FromArgb(225, 225, 225));
            m_cadMain.ActiveDocument.CommandAction.RegenAll();
        }
        #endregion

        // --------- RESOURCE IMPORT EXPORT ---------
        #region Resource Import Export
        public void ExecuteImport(short command)
        {
            // The command values mean 0 for DXF, 1 for GFD and 2 for CSV/TXT; any other value
            // opens no dialog and does nothing.
            Document.ImportExport.DialogImportExportResourceSelect frmImportResource = null;

            switch (command)
            {
                case 0:
                    frmImportResource = new DialogImportExportResourceSelect(global::MultiLang.ml.ml_string(781, "Import (.DXF)"));
                    break;
                case 1:
                    frmImportResource = new DialogImportExportResourceSelect(global::MultiLang.ml.ml_string(782, "Import (.GFD) from ") + MainForm.MAIN_SOFTWARE_NAME);
                    break;
                case 2:
                    frmImportResource = new DialogImportExportResourceSelect(global::MultiLang.ml.ml_string(783, "Import (.CSV - .TXT)"));
                    break;
            }

            if (frmImportResource != null)
            {
                if (frmImportResource.ShowDialog() == DialogResult.OK)
                {
                    // The option picked in the dialog sets the start folder: 2, 3 and 4 are cloud
                    // folders from the settings, 5 is an empty string, and any other option keeps
                    // the document path.
                    string sDefaultFolder = MainForm.ApplicationSettings.DocumentPath;
                    switch (frmImportResource.SelectOption)
                    {
                        case 2:
                            sDefaultFolder = MainForm.ApplicationSettings.DropBoxFolder;
                            break;
                        case 3:
                            sDefaultFolder = MainForm.ApplicationSettings.SkyDriveFolder;
                            break;
                        case 4:
                            sDefaultFolder = MainForm.ApplicationSettings.GoogleDriveFolder;
                            break;
                        case 5:
                            sDefaultFolder = "";
                            break;
                    }

                    switch (command)
                    {
                        case 0:
                            {
                                // --------------- IMPORT DXF ---------------
                                m_ucTablePoint.grdPoint.BeginUpdateDatasource();

                                TImportDXF oAction = new TImportDXF(m_cadMain, m_document);
                                bool bImport = false;
                                switch (frmImportResource.SelectOption)
                                {
                                    // Option 1 passes true to Execute, option 5 reads from the
                                    // controller instead of a folder, and every other option
                                    // passes false with the chosen folder. The GFD and TXT
                                    // branches below follow the same scheme.
                                    case 1:
                                        bImport = oAction.Execute(true, sDefaultFolder);
                                        break;
                                    case 5:
                                        bImport = oAction.ExecuteFromController();
                                        break;
                                    default:
                                        bImport = oAction.Execute(false, sDefaultFolder);
                                        break;
                                }
                                if (bImport)
                                {
                                    this.ExecuteCommand("_FITEXTENTS");

                                    this.UpdateLayersList();
                                }

                                m_ucTablePoint.grdPoint.EndUpdateDatasource();
                            }
                            break;
                        case 1:
                            {
                                // --------------- IMPORT GFD ---------------

                                Document.ImportExport.TImportExportGFD oAction = new Document.ImportExport.TImportExportGFD(m_cadMain, m_document);
                                bool bImport = false;
                                switch (frmImportResource.SelectOption)
                                {
                                    case 1:
                                        bImport = oAction.ExecuteImport(true, sDefaultFolder);
                                        break;
                                    case 5:
                                        bImport = oAction.ExecuteImportFromController();
                                        break;
                                    default:
                                        bImport = oAction.ExecuteImport(false, sDefaultFolder);
                                        break;
                                }
                                if (bImport)
                                {
                                    this.ExecuteCommand("_FITEXTENTS");

                                    this.UpdateLayersList();
                                    m_ucTablePoint.SetColumnProperties();
                                    m_ucTablePointRif.SetColumnProperties();
                                    m_ucTableMeasures.SetColumnProperties();
                                }
                            }
                            break;
                        case 2:
                            {
                                // --------------- IMPORT TXT (Virtual surveyor, ....) ---------------

                                m_ucTablePoint.grdPoint.BeginUpdateDatasource();
                                m_ucTableMeasures.grdMeasures.BeginUpdateDatasource();

                                Document.ImportExport.TImportTXT oAction = new Document.ImportExport.TImportTXT(m_document, m_cadMain);
                                bool bImport = false;
                                switch (frmImportResource.SelectOption)
                                {
                                    case 1:
                                        bImport = oAction.Execute(true, sDefaultFolder);
                                        break;
                                    case 5:
                                        bImport = oAction.ExecuteFromController();
                                        break;
                                    default:
                                        bImport = oAction.Execute(false, sDefaultFolder);
                                        break;
                                }
                                if (bImport)
                                {
                                    this.ExecuteCommand("_FITEXTENTS");

                                    this.UpdateLayersList();
                                }

                                m_ucTableMeasures.grdMeasures.EndUpdateDatasource();
                                m_ucTablePoint.grdPoint.EndUpdateDatasource();
                            }
                            break;
                    }
                }
                // The dialog is closed and disposed whichever option was chosen and whether or not
                // the user confirmed.
                frmImportResource.Close();
                frmImportResource.Dispose();
            }
        }

        /// <summary>
        /// Values 3 (DXF), 4 (CSV/TXT) and 5 (DAT) run an export; any other value does nothing. The
        /// result of each export is discarded, so callers get no success flag.
        /// </summary>
        public void ExecuteExport(short command)
        {
            Document.ImportExport.DialogImportExportResourceSelect frmImportResource = null;

            switch (command)
            {
                case 3:
                    {
                        // --------------- EXPORT DXF ---------------
                        TExportDXF oAction = new TExportDXF(m_cadMain, m_document);
                        bool bExport = oAction.Execute();
                    }
                    break;
                case 4:
                    {
                        // --------------- EXPORT TXT ---------------
                        frmImportResource = new DialogImportExportResourceSelect(global::MultiLang.ml.ml_string(785, "Export (.CSV - .TXT)"));
                        if (frmImportResource.ShowDialog() == DialogResult.OK)
                        {
                            // Unlike import, the TXT export starts from the project's export
                            // folder, which options 2 to 5 replace just as they do in
                            // ExecuteImport.
                            string sDefaultFolder = m_document.GetDocumentFolder(OfficeDocumentFolder.folderExport);
                            switch (frmImportResource.SelectOption)
                            {
                                case 2:
                                    sDefaultFolder = MainForm.ApplicationSettings.DropBoxFolder;
                                    break;
                                case 3:
                                    sDefaultFolder = MainForm.ApplicationSettings.SkyDriveFolder;
                                    break;
                                case 4:
                                    sDefaultFolder = MainForm.ApplicationSettings.GoogleDriveFolder;
                                    break;
                                case 5:
                                    sDefaultFolder = "";
                                    break;
                            }

                            Document.ImportExport.TExportTXT oAction = new Document.ImportExport.TExportTXT(m_document, m_cadMain);
                            // Option 5 writes to the controller; every other option writes to a
                            // folder, and only option 1 passes true.
                            if (frmImportResource.SelectOption == 5)
                            {
                                bool bExport = oAction.ExecuteFromController();
                            }
                            else
                            {
                                bool bExport = oAction.Execute((frmImportResource.SelectOption == 1), sDefaultFolder);
                            }
                            
                        }
                        frmImportResource.Dispose();
                    }
                    break;
                case 5:
                    {
                        // --------------- EXPORT DAT ---------------
                        TExportDAT oAction = new TExportDAT(m_document, m_cadMain);
                        bool bExport = oAction.Execute();
                    }
                    break;
            }
        }
        #endregion

        // ----------- INSTRUMENT FORMAT IMPORT EXPORT -----------
        #region Instrument Format Import Export

        public void ImportInstrumentFormat(bool deviceController)
        {
            // The deviceController flag is passed through to the import action unchanged; the
            // result is discarded.
            TImportInstrumentFormat oAction = new TImportInstrumentFormat(m_document, m_cadMain, deviceController);
            bool bImport = oAction.Execute();
        }

        public void ExportInstrumentFormat(bool deviceController)
        {
            // Same pattern as the import: the flag is passed to the export action and the result
            // is discarded.
            TExportInstrumentFormat oAction = new TExportInstrumentFormat(m_document, m_cadMain, deviceController);
            bool bExport = oAction.Execute();
        }

        // ----------- TPS IMPORT EXPORT -----------
        public void ImportFromTPS(MIRITIA.MobileDeviceSync.ControllerType controllerType)
        {
            // The controller type is passed to the TPS import action, and its result is discarded.
            TImportFromTPS oAction = new TImportFromTPS(m_document, m_cadMain, controllerType);
            bool bImport = oAction.Execute();
        }

        public void ExportToTPS()
        {
            TExportToTPS oAction = new TExportToTPS(m_document, m_cadMain);
            bool bExport = oAction.Execute();
        }
        #endregion

        #region Setting

        /// <summary>
        /// Only after OK, the new scale and the coordinate label are pushed to the main form, the
        /// drawing is regenerated, and the tables are rebound and their columns refreshed.
        /// </summary>
        private void DocSettings()
        {
            DialogDocumentSettings oDlgDocSettings = new DialogDocumentSettings(m_document.DocumentSettings, m_document.ActiveSurvey);
            if (oDlgDocSettings.ShowDialog() == DialogResult.OK)
            {
                MainForm frm = this.ParentForm as MainForm;

                frm.SetDrawingScale(m_document.DocumentSettings.Scale);

                // The label joins the two axis names in the configured order. With CoordOrderXY
                // set and names "E" and "N" it reads "EN", otherwise "NE".
                if (m_document.DocumentSettings.Coordinates.CoordOrderXY)
                    frm.SetCoordsLabel(m_document.DocumentSettings.Coordinates.EastName + m_document.DocumentSettings.Coordinates.NorthName);
                else
                    frm.SetCoordsLabel(m_document.DocumentSettings.Coordinates.NorthName + m_document.DocumentSettings.Coordinates.EastName);

                m_cadMain.ActiveDocument.CommandAction.RegenAll();

                ResetTableDataSource();
                m_ucTablePoint.SetColumnProperties();
                m_ucTablePointRif.SetColumnProperties();
                m_ucTableMeasures.SetColumnProperties();
            }

            oDlgDocSettings.Dispose();
        }

        /// <summary>
        /// After OK the drawing is regenerated, the project tree is rebuilt so that its visibility
        /// cells match the new settings, and the survey settings are applied through
        /// UpdateSurveySettings.
        /// </summary>
        private void SurveySettings(bool bCalcSurvey)
        {
            DialogSurveySettings oDlgDocSettings = new DialogSurveySettings(m_document, m_document.DocumentSettings, m_document.ActiveSurvey, bCalcSurvey);
            if (oDlgDocSettings.ShowDialog() == DialogResult.OK)
            {
                m_cadMain.ActiveDocument.CommandAction.RegenAll();
                UpdateProjectManager();

                UpdateSurveySettings();
            }

            oDlgDocSettings.Dispose();
        }

        private void CADSettings(int iPage)
        {
            DialogCADSettings oDlgCADSettings = new DialogCADSettings(m_cadMain, m_document, iPage);
            // After OK the main form's toolbar toggles are synced with the document's modes.
            if (oDlgCADSettings.ShowDialog() == DialogResult.OK)
            {
                (this.MdiParent as MainForm).UpdateDrawingProperties(m_cadMain.ActiveDocument.SnapMode,
                                                                     m_cadMain.ActiveDocument.GridMode,
                                                                     m_cadMain.ActiveDocument.OrthoMode,
                                                                     m_cadMain.ActiveDocument.PolarTrack,
                                                                     ((m_cadMain.ActiveDocument.osnapMode & OsnapMode.DISABLE) != OsnapMode.DISABLE),
                                                                     m_cadMain.ActiveDocument.LineWeightDisplay,
                                                                     m_document.DocumentSettings.DisplayRuler,
                                                                     m_document.DocumentSettings.PromptOnCursor,
                                                                     m_document.DocumentSettings.Scale);
            }

            oDlgCADSettings.Dispose();
        }

        /// <summary>
        /// Zero or negative scales are ignored.
        /// </summary>
        public void SetDrawingScale(int iScale)
        {
            if (iScale > 0)
            {
                double dOldScale = m_document.DocumentSettings.Scale;

                m_document.DocumentSettings.Scale = iScale;
                // The point labels are moved by the ratio of the new scale to the old one. Going
                // from 500 to 1000 gives a factor of 2.0; the old value is read as a double before
                // it is overwritten, so the division is not an integer division.
                m_document.ActiveSurvey.CalculatePointLabelPos(m_document.DocumentSettings.Scale / dOldScale);

                m_cadMain.ActiveDocument.CommandAction.RegenAll();
            }
        }

        /// <summary>
        /// The status is only forwarded while this window is the main form's active MDI child, so a
        /// document in the background cannot overwrite the status of the active one.
        /// </summary>
        public void UpdateCalcSurveyStatus(CalcSurveyStatus bRecalcSurvey)
        {
            MainForm frm = this.ParentForm as MainForm;
            if (frm.ActiveMdiChild == this)
            {
                frm.UpdateCalcSurveyStatus(bRecalcSurvey);
            }
        }

        #endregion

        public TimeSpan GetWorkingTime()
        {
            // The total editing time comes from the CAD document's file properties.
            return m_cadMain.ActiveDocument.FileProperties.TotalEditingTime;
        }

        #region Project Manager

        /// <summary>
        /// Rebuilds the project tree from scratch. A "Drawing" root holds one node per survey
        /// (level 1), each with entity nodes (level 2); the Points node also has three label nodes
        /// (level 3). A "Drawings" root holds one node per drawing. Every node gets one extra cell
        /// whose image is 0 for visible and 1 for hidden; the click handler reads this cell as
        /// Cells[1].
        /// </summary>
        private void UpdateProjectManager()
        {

            // BeginUpdate and EndUpdate keep the tree from redrawing while it is cleared and
            // refilled.
            this.treePrjMan.BeginUpdate();

            this.treePrjMan.Nodes.Clear();

            // DRAWING
            AdvTree.Node oNodeRoot1 = new AdvTree.Node(global::MultiLang.ml.ml_string(787, "Drawing"));
            // The root's visibility cell is always set to visible; it does not read any stored
            // state.
            oNodeRoot1.ImageIndex = 10;
            AdvTree.Cell oNodeCel0 = new AdvTree.Cell();
            oNodeCel0.Images.ImageIndex = 0;
            int iCell = oNodeRoot1.Cells.Add(oNodeCel0);
            int iId = this.treePrjMan.Nodes.Add(oNodeRoot1);


            // SURVEY SUB ROOT
            for (int i = 0; i < m_document.SurveyList.Count; i++)
            {
                AdvTree.Node oNode1 = new AdvTree.Node(m_document.SurveyList[i].DocumentName);
                // Each node under a survey carries that survey in its Tag, so the visibility
                // handlers can tell which survey a node belongs to.
                oNode1.Tag = m_document.SurveyList[i];
                oNode1.ImageIndex = 12;
                // VISIBLE
                oNodeCel0 = new AdvTree.Cell();
                if (m_document.SurveyList[i].Visible)
                    oNodeCel0.Images.ImageIndex = 0;
                else
                    oNodeCel0.Images.ImageIndex = 1;
                iCell = oNode1.Cells.Add(oNodeCel0);

                oNodeRoot1.Nodes.Add(oNode1);

                // SURVEY CHILD ------ POINTS
                AdvTree.Node oNode2 = new AdvTree.Node(global::MultiLang.ml.ml_string(129, "Points"));
                oNode2.Tag = m_document.SurveyList[i];
                oNode2.ImageIndex = 16;
                // VISIBLE
                oNodeCel0 = new AdvTree.Cell();
                // Entity visibility is read from the survey's VisibleEntities flags; a node shows
                // as visible only when its flag is set.
                if ((m_document.SurveyList[i].VisibleEntities & SurveyDocumentVisibleEntities.Points) == SurveyDocumentVisibleEntities.Points)
                    oNodeCel0.Images.ImageIndex = 0;
                else
                    oNodeCel0.Images.ImageIndex = 1;
                oNode2.Cells.Add(oNodeCel0);

                oNode1.Nodes.Add(oNode2);

                // SURVEY CHILD CHILD - ROOT POINT LABELS
                AdvTree.Node oNode21 = new AdvTree.Node(global::MultiLang.ml.ml_string(422, "Point Name"));
                oNode21.Tag = m_document.SurveyList[i];
                oNode21.ImageIndex = 21;
                // VISIBLE
                oNodeCel0 = new AdvTree.Cell();
                // The three label nodes read their state from the TopoPointDisplayLabel flags in
                // the survey settings, not from VisibleEntities.
                if ((m_document.SurveyList[i].SurveySettings.TopoPointDisplayLabel & TTopoPointDisplayLabel.PointName) == TTopoPointDisplayLabel.PointName)
                    oNodeCel0.Images.ImageIndex = 0;
                else
                    oNodeCel0.Images.ImageIndex = 1;
                int iSubCell1 = oNode21.Cells.Add(oNodeCel0);
                oNode2.Nodes.Add(oNode21);

                AdvTree.Node oNode211 = new AdvTree.Node(global::MultiLang.ml.ml_string(788, "Point Elev"));
                oNode211.Tag = m_document.SurveyList[i];
                oNode211.ImageIndex = 21;
                // VISIBLE
                oNodeCel0 = new AdvTree.Cell();
                if ((m_document.SurveyList[i].SurveySettings.TopoPointDisplayLabel & TTopoPointDisplayLabel.PointElev) == TTopoPointDisplayLabel.PointElev)
                    oNodeCel0.Images.ImageIndex = 0;
                else
                    oNodeCel0.Images.ImageIndex = 1;
                int iSubCell2 = oNode211.Cells.Add(oNodeCel0);
                int iSubId2 = oNode2.Nodes.Add(oNode211);

                AdvTree.Node oNode212 = new AdvTree.Node(global::MultiLang.ml.ml_string(789, "Point Code"));
                oNode212.Tag = m_document.SurveyList[i];
                oNode212.ImageIndex = 21;
                // VISIBLE
                oNodeCel0 = new AdvTree.Cell();
                if ((m_document.SurveyList[i].SurveySettings.TopoPointDisplayLabel & TTopoPointDisplayLabel.PointCode) == TTopoPointDisplayLabel.PointCode)
                    oNodeCel0.Images.ImageIndex = 0;
                else
                    oNodeCel0.Images.ImageIndex = 1;
                int iSubCell3 = oNode212.Cells.Add(oNodeCel0);
                oNode2.Nodes.Add(oNode212);


                // SURVEY CHILD ------ REFERENCE POINTS

                AdvTree.Node oNode22 = new AdvTree.Node(global::MultiLang.ml.ml_string(324, "Reference Points"));
                oNode22.Tag = m_document.SurveyList[i];
                oNode22.ImageIndex = 17;
                // VISIBLE
                oNodeCel0 = new AdvTree.Cell();
                if ((m_document.SurveyList[i].VisibleEntities & SurveyDocumentVisibleEntities.ReferencePoints) == SurveyDocumentVisibleEntities.ReferencePoints)
                    oNodeCel0.Images.ImageIndex = 0;
                else
                    oNodeCel0.Images.ImageIndex = 1;
                iCell = oNode22.Cells.Add(oNodeCel0);

                oNode1.Nodes.Add(oNode22);

                // SURVEY CHILD ------ MEASURES GPS

                AdvTree.Node oNode23 = new AdvTree.Node(global::MultiLang.ml.ml_string(1187, "Measures GPS"));
                oNode23.Tag = m_document.SurveyList[i];
                oNode23.ImageIndex = 18;
                // VISIBLE
                oNodeCel0 = new AdvTree.Cell();
                if ((m_document.SurveyList[i].VisibleEntities & SurveyDocumentVisibleEntities.MeasureGPS) == SurveyDocumentVisibleEntities.MeasureGPS)
                    oNodeCel0.Images.ImageIndex = 0;
                else
                    oNodeCel0.Images.ImageIndex = 1;
                int iCell3 = oNode23.Cells.Add(oNodeCel0);
                int iId3 = oNode1.Nodes.Add(oNode23);

                // SURVEY CHILD ------ MEASURES TPS
                AdvTree.Node oNode231 = new AdvTree.Node(global::MultiLang.ml.ml_string(570, "Measures TPS"));
                oNode231.Tag = m_document.SurveyList[i];
                oNode231.ImageIndex = 19;
                // VISIBLE
                oNodeCel0 = new AdvTree.Cell();
                if ((m_document.SurveyList[i].VisibleEntities & SurveyDocumentVisibleEntities.MeasureTPS) == SurveyDocumentVisibleEntities.MeasureTPS)
                    oNodeCel0.Images.ImageIndex = 0;
                else
                    oNodeCel0.Images.ImageIndex = 1;
                int iCell4 = oNode231.Cells.Add(oNodeCel0);
                int iId4 = oNode1.Nodes.Add(oNode231);

                // SURVEY CHILD ------ PARCELS
                AdvTree.Node oNode24 = new AdvTree.Node(global::MultiLang.ml.ml_string(133, "Parcels"));
                oNode24.Tag = m_document.SurveyList[i];
                oNode24.ImageIndex = 20;
                // VISIBLE
                oNodeCel0 = new AdvTree.Cell();
                if ((m_document.SurveyList[i].VisibleEntities & SurveyDocumentVisibleEntities.Parcels) == SurveyDocumentVisibleEntities.Parcels)
                    oNodeCel0.Images.ImageIndex = 0;
                else
                    oNodeCel0.Images.ImageIndex = 1;
                int iCell2 = oNode24.Cells.Add(oNodeCel0);
                int iId2 = oNode1.Nodes.Add(oNode24);

                // Each survey node is expanded, so all its entity and label nodes show at once.
                oNode1.Expand();
            }
            oNodeRoot1.Expand();

            // DRAWING ROOT
            AdvTree.Node oNodeRoot = new AdvTree.Node(global::MultiLang.ml.ml_string(790, "Drawings"));
            // Like the first root, the "Drawings" root always starts with its cell shown as
            // visible.
            oNodeRoot.ImageIndex = 9;
            oNodeCel0 = new AdvTree.Cell();
            oNodeCel0.Images.ImageIndex = 0;
            int iCell22 = oNodeRoot.Cells.Add(oNodeCel0);
            int iId22 = this.treePrjMan.Nodes.Add(oNodeRoot);

            // DRAWING SUB ROOT
            for (int i = 0; i < m_document.DrawingList.Count; i++)
            {
                AdvTree.Node oNode = new AdvTree.Node(m_document.DrawingList[i].DocumentName);
                // Drawing nodes have no children, so drawings only ever appear at levels 0 and 1.
                oNode.Tag = m_document.DrawingList[i];
                oNode.ImageIndex = 11;
                // Cell VISIBLE
                oNodeCel0 = new AdvTree.Cell();
                if (m_document.DrawingList[i].Visible)
                    oNodeCel0.Images.ImageIndex = 0;
                else
                    oNodeCel0.Images.ImageIndex = 1;
                oNode.Cells.Add(oNodeCel0);

                int iDrawingId = oNodeRoot.Nodes.Add(oNode);
            }
            oNodeRoot.Expand();

            this.treePrjMan.EndUpdate();
        }

        /// <summary>
        /// Handles clicks on the visibility cell only. Clicks on any other part of a node do
        /// nothing here.
        /// </summary>
        private void treePrjMan_NodeClick(object sender, AdvTree.TreeNodeMouseEventArgs e)
        {
            // SELECT CHECK-BOX
            AdvTree.Cell oCl = treePrjMan.GetCellAt(new Point(e.X, e.Y));
            if (oCl != null)
            {
                if (e.Node.Cells[1] == oCl)
                {
                    bool bVisible = false;

                    // The image index is flipped: 1 (hidden) becomes 0 and the node turns visible;
                    // any other value becomes 1 and the node turns hidden.
                    if (e.Node.Cells[1].Images.ImageIndex == 1)
                    {
                        e.Node.Cells[1].Images.ImageIndex = 0;
                        bVisible = true;
                    }
                    else
                    {
                        e.Node.Cells[1].Images.ImageIndex = 1;
                        bVisible = false;
                    }

                    // The node level picks the handler. A root applies the state to each direct
                    // child with the last flag false, and then invalidates the view once for all
                    // of them. Levels 1 to 3 pass true.
                    if (e.Node.Level == 0)
                    {
                        // DRAWING/SURVEY
                        for (int i = 0; i < e.Node.Nodes.Count; i++)
                        {
                            SetSubPrjVisibility(e.Node.Nodes[i], bVisible, false);
                        }
                        m_cadMain.ActiveDocument.Invalidate();
                    }
                    else if (e.Node.Level == 1)
                    {
                        // SURVEY/DRAWING
                        SetSubPrjVisibility(e.Node, bVisible, true);
                    }
                    else if (e.Node.Level == 2)
                    {
                        // ENTITIES
                        SetSubPrjEntityVisibility(e.Node, bVisible, true);
                    }
                    else if (e.Node.Level == 3)
                    {
                        // TOPOPOINT LABELS
                        SetSubPrjPointLabelsVisibility(e.Node, bVisible, true);
                    }
                }
            }
        }
        #endregion
    }
}
