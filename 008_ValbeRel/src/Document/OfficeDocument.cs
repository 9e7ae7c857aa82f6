/*
 * Keeps one open document and moves it to and from a record-based database file: the document
 * info, settings, lists of survey and drawing documents, the CAD drawing and a small preview
 * bitmap. SaveDocument deletes the target file, reopens the shared database and writes every part
 * in a fixed order. OpenDocument makes a backup copy, walks the records in file order and hands
 * each record type to a reader. Records tied to a survey, and CAD entities, are matched to a
 * survey by its subproject ID, so they attach only when a survey with that ID is already in the
 * list. Static helpers pick new document names, build per-document folders with Import and Export
 * subfolders, number "_rev" revisions and list templates. m_bOpen and m_sDocumentName are shared
 * by open, close and save, and decide whether CloseDocument closes the database.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.Control;
using VectorDraw.Professional.vdPrimaries;
using ValbeRel.Document.Survey;
using ValbeRel.Document.Drawing;
using VectorDraw.Professional.vdObjects;
using System.IO;
using LorleTor;
using MultiLang;

namespace ValbeRel.Document
{
    /// <summary>
    /// Owns the database it creates. Dispose closes and releases it and clears both document lists,
    /// so no member that touches the lists or the file should be used afterwards.
    /// </summary>
    public class OfficeDocument : IDisposable
    {
        public const string XPADFILE_EXT = ".gfd";

        //Li type relativo a tutti i record scritti nel file di database
        public const short RECTYPE_INFO = 100;
        /// <summary>
        /// These codes are written into each record. The switch in OpenDocument dispatches on them
        /// and has no default case, so a record whose code is not handled there is skipped
        /// silently.
        /// </summary>
        public const short RECTYPE_SURVEYDOC = 101;
        public const short RECTYPE_DRAWINGDOC = 102;
        public const short RECTYPE_CADDRAWING = 104;
        public const short RECTYPE_SETTINGS = 105;
        public const short RECTYPE_CADPREVIEW = 106;
        public const short RECTYPE_DATISTATISTICI = 107;
        public const short RECTYPE_LOCALIZATION = 108;
        public const short RECTYPE_SURVEYCODE = 109;

        //Li versione relative ai record scritti nel file di database
        public const ushort RECVERSION_INFO = 1;
        /// <summary>
        /// Of these versions, only the CAD drawing and preview values are passed to Append in this
        /// class. The localization reader gets the version stored in the record, which lets it
        /// handle older layouts.
        /// </summary>
        public const ushort RECVERSION_SURVEYDOC = 1;
        public const ushort RECVERSION_DRAWINGDOC = 1;
        public const ushort RECVERSION_CADDRAWING = 1;
        public const ushort RECVERSION_SETTINGS = 1;
        public const ushort RECVERSION_CADPREVIEW = 1;
        public const ushort RECVERSION_DATISTATISTICI = 1;
        public const ushort RECVERSION_SURVEYCODE = 1;
        public const ushort RECVERSION_LOCALIZATION = 1;

        //LI Folders per import/export documenti da server
        public const string FOLDER_IMPORT = "Import";
        /// <summary>
        /// NewDocument and DirectoryCopy use these names. GetDocumentFolder and
        /// NewDocumentFromTemplate build the same subfolder paths from literal strings, so a rename
        /// here must also be made in those methods.
        /// </summary>
        public const string FOLDER_EXPORT = "Export";
        public const string FOLDER_IMAGES = "Images";

        //LI classi principali per la gestione dell'elaborato
        private FormDocument m_frmDocument = null;
        /// <summary>
        /// The CAD control is shared with every survey and drawing document. Saving serializes its
        /// active document, and loading replaces that document.
        /// </summary>
        private VectorDrawBaseControl m_cad = null;
        /// <summary>
        /// These grids are passed into each SurveyDocument when it is constructed. The constructor
        /// leaves them null, so SetPointsGrid must run before NewDocument or OpenDocument, or the
        /// surveys receive null grids.
        /// </summary>
        private ucTablePoint m_ucGridPoints = null;
        private ucTablePoint m_ucGridRefPoints = null;
        private ucTableMeasures m_ucGridMeasures = null;
        /// <summary>
        /// Set by Dispose(bool) so that a second call does nothing.
        /// </summary>
        private bool m_disposed;

        //LI parametri generali del documento aperto
        private bool m_bOpen = false;
        /// <summary>
        /// An empty string means the document has no file yet. DocumentPath, GetDocumentFolder and
        /// SaveFileAsRevision derive folders and names from this value.
        /// </summary>
        private string m_sDocumentName = "";
        /// <summary>
        /// One database object is used for the whole lifetime of the document. It is handed to the
        /// info, the settings and each sub-document, which read or write the current record through
        /// it, and each open or save reopens it on another file.
        /// </summary>
        private Database m_dbDatabase = null;
        private DocumentInfo m_docInfo = null;
        private DocumentSettings m_docSettings = null;
        /// <summary>
        /// Survey documents in the order they were created or read from the file. ActiveSurveyIndex
        /// in the document info indexes into this list.
        /// </summary>
        private List<SurveyDocument> m_lstSurveys;
        private List<DrawingDocument> m_lstDrawings;
        /// <summary>
        /// Set when a preview is written during save or read during open. It stays null for a
        /// document that has never been saved or opened.
        /// </summary>
        private System.Drawing.Image m_DocPreview = null;

        /// <summary>
        /// Only stores the form and the CAD control and creates empty state. No file is touched
        /// until NewDocument, OpenDocument or SaveDocument is called.
        /// </summary>
        public OfficeDocument(FormDocument frmdoc, VectorDrawBaseControl cad)
        {
            m_frmDocument = frmdoc;
            m_cad = cad;
            m_ucGridPoints = null;
            m_ucGridRefPoints = null;
            m_bOpen = false;
            m_sDocumentName = "";
            m_dbDatabase = new Database(OFFICE_DB_VERSION);
            m_docInfo = new DocumentInfo(m_dbDatabase);
            m_docSettings = new DocumentSettings(m_dbDatabase);
            m_lstSurveys = new List<SurveyDocument>();
            m_lstDrawings = new List<DrawingDocument>();
            m_DocPreview = null;
        }

        //LI costanti relative ai versioni del programma
        public static string OFFICEFILE_EXT = ".xpad";
        /// <summary>
        /// Path.ChangeExtension replaces only the last extension. For example, "Rel.xpad" becomes
        /// "Rel.pad.bak".
        /// </summary>
        public static string OFFICEFILE_BAK_EXT = ".pad.bak";
        /// <summary>
        /// Produces a file dialog filter of the form "&lt;name&gt; Files - .xpad|*.xpad".
        /// </summary>
        public static string OFFICEFILE_FILTER = MainForm.OFFICE_SOFTWARE_NAME + " Files - " + OFFICEFILE_EXT + "|*" + OFFICEFILE_EXT;
        /// <summary>
        /// When a file stores a different database version, OpenDocument closes it and opens it a
        /// second time before reading.
        /// </summary>
        public static ushort OFFICE_DB_VERSION = 100;

        /// <summary>
        /// Block names looked up in the loaded CAD drawing by ReadCADDrawing to fill the block
        /// references in the document settings.
        /// </summary>
        public static string OBS_TOPOPOINT = "p_OB";
        public static string OBS_REFPOINT = "q_OB";
        public static string OBS_STATIONPOINT = "s_OB";
        public static string OBS_BACKGRNDLABEL = "lpu_OB";

        public static string MAP_TOPOPOINT = "p_CA";
        public static string MAP_REFPOINT = "q_CA";
        public static string MAP_STATIONPOINT = "s_CA";

        //LI procedure generali per la gestione delle classi utilizzate e del documento  
        public void Dispose()
        {
            // The finalizer is suppressed because Dispose(true) has already closed the database.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Managed cleanup runs only on the first call made through Dispose(). m_disposed is set
        /// even when disposing is false, so any later call skips the cleanup.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.m_disposed)
            {
                if (disposing)
                {
                    m_lstSurveys.Clear();
                    m_lstSurveys = null;
                    m_lstDrawings.Clear();
                    m_lstDrawings = null;
                    m_dbDatabase.CloseFile();
                    m_dbDatabase.Dispose();
                    m_sDocumentName = "";
                }
            }
            this.m_disposed = true;
        }

        /// <summary>
        /// Closes and disposes the database directly, then goes through the public Dispose path.
        /// </summary>
        ~OfficeDocument()
        {
            m_dbDatabase.CloseFile();
            m_dbDatabase.Dispose();
            m_sDocumentName = "";
            Dispose();
        }

        /// <summary>
        /// Call this before creating or reading surveys. Surveys made earlier keep the grids they
        /// were given at construction.
        /// </summary>
        public void SetPointsGrid(ucTablePoint gridPnt, ucTablePoint gridRefPnt, ucTableMeasures gridMeasures)
        {
            m_ucGridPoints = gridPnt;
            m_ucGridRefPoints = gridRefPnt;
            m_ucGridMeasures = gridMeasures;
        }

        /// <summary>
        /// Replaces both lists with one default survey and one default drawing and clears the file
        /// name. The document is unnamed until it is saved.
        /// </summary>
        public bool NewDocument()
        {
            AddDefaultDocs();
            m_sDocumentName = "";
            return true;
        }

        /// <summary>
        /// For "C:\Docs\Rel.xpad" with createDocWithFolder true, "C:\Docs\Rel" is deleted with all
        /// its contents if it exists, then recreated with its Import and Export subfolders. The
        /// name becomes "C:\Docs\Rel\Rel.xpad". Nothing is written to disk until SaveDocument runs.
        /// </summary>
        public bool NewDocument(bool createDocWithFolder, string fileName, string description)
        {
            AddDefaultDocs();
            m_sDocumentName = "";
            m_docInfo.DocumentDescription = description;
            if (createDocWithFolder)
            {
                //LI directory e cartella associata al documento
                string dirName = Path.GetDirectoryName(fileName) + "\\" + Path.GetFileNameWithoutExtension(fileName);
                //LI se esiste rimuovo la cartella
                if (Directory.Exists(dirName)) Directory.Delete(dirName, true);
                //LI creo la cartella
                DirectoryInfo di = Directory.CreateDirectory(dirName);
                //LI creo le due sottocartelle di Import/Export
                DirectoryInfo diImp = Directory.CreateDirectory(di.FullName + "\\" + FOLDER_IMPORT);
                DirectoryInfo diExp = Directory.CreateDirectory(di.FullName + "\\" + FOLDER_EXPORT);
                //LI nome completo del documento * esiste sempre * la directory sarà creata al salvataggio
                m_sDocumentName = Path.Combine(dirName, Path.GetFileName(fileName));
            }
            return true;
        }

        /// <summary>
        /// Finds the next free numbered name under the document path. Substring(9) drops the nine
        /// letters of "Relazione" and parses what remains. With folders Relazione3 and Relazione7
        /// present, the highest number is 7, so the result is
        /// "&lt;DocumentPath&gt;\Relazione8.xpad". This is a file path; callers build the folder
        /// from it.
        /// </summary>
        public static string GetNewEmptyDocument()
        {
            string[] folders = Directory.GetDirectories(MainForm.ApplicationSettings.DocumentPath, "Relazione*");
            string FolderName = "Relazione";
            int iPrgFolder = 0;
            for (int i = 0; i < folders.Length; ++i)
            {
                int iConta = Common.StringToInt(Path.GetFileNameWithoutExtension(folders[i]).Substring(9));
                if (iConta > iPrgFolder) iPrgFolder = iConta;
            }
            iPrgFolder++;
            FolderName = Path.Combine(MainForm.ApplicationSettings.DocumentPath, FolderName + Convert.ToString(iPrgFolder) + OFFICEFILE_EXT);
            return FolderName;
        }

        /// <summary>
        /// Builds the folder for a new numbered name, with its Import and Export subfolders, and
        /// copies the template into it. Any exception is swallowed. The returned path is whatever
        /// newdoc held when the failure happened, and it may name a file that was never created.
        /// </summary>
        public static string NewDocumentFromTemplate(string template)
        {
            string newdoc = GetNewEmptyDocument();
            try
            {
                string sDirName = Path.GetDirectoryName(newdoc) + "\\" + Path.GetFileNameWithoutExtension(newdoc);
                if (Directory.Exists(sDirName))
                {
                    Directory.Delete(sDirName, true);
                }
                DirectoryInfo di = Directory.CreateDirectory(sDirName);
                Directory.CreateDirectory(di.FullName + "\\Import");
                Directory.CreateDirectory(di.FullName + "\\Export");

                // Moves the file into its own folder, for example
                // "<DocumentPath>\Relazione8\Relazione8.xpad".
                newdoc = Path.Combine(sDirName, Path.GetFileName(newdoc));
                File.Copy(template, newdoc);
            }
            catch
            {

            }
            return newdoc;
        }

        /// <summary>
        /// Each new survey is subscribed to status changes so the form can show calculation status.
        /// Both active indexes are reset to point at the single default entry.
        /// </summary>
        private void AddDefaultDocs()
        {
            m_lstSurveys.Clear();
            SurveyDocument docSurvey = new SurveyDocument(m_dbDatabase, m_docInfo, this, m_docSettings, m_cad, m_ucGridPoints, m_ucGridRefPoints, m_ucGridMeasures);
            docSurvey.DocumentName = ml.ml_string(737, "Attivit??? n.1");
            docSurvey.OnCalcSurveyStatusChanged += new Event_CalcSurveyStatusChanged(survdoc_OnCalcSurveyStatusChanged);
            m_lstSurveys.Add(docSurvey);
            m_docInfo.ActiveSurveyIndex = 0;

            m_lstDrawings.Clear();
            DrawingDocument docDrawing = new DrawingDocument(m_dbDatabase, m_docInfo, m_cad);
            docDrawing.DocumentName = ml.ml_string(738, "Foglio n.1");
            m_lstDrawings.Add(docDrawing);
            m_docInfo.ActiveDrawingIndex = 0;
        }

        /// <summary>
        /// Forwards the survey's calculation status to the owning form. It assumes a form was
        /// passed to the constructor.
        /// </summary>
        void survdoc_OnCalcSurveyStatusChanged(CalcSurveyStatus bCalcSurveyStatus)
        {
            m_frmDocument.UpdateCalcSurveyStatus(bCalcSurveyStatus);
        }

        /// <summary>
        /// Returns true when the file exists and can be opened for reading, and also when it does
        /// not exist yet. When a numbered revision exists and the file being opened is not the
        /// highest one, a warning is shown, but the result is not changed. For example, opening
        /// "Rel_rev2.xpad" while "Rel_rev3.xpad" exists gives the warning and still returns true.
        /// </summary>
        public static bool CanOpenFile(string sFileName)
        {
            bool bRes = false;
            if (File.Exists(sFileName))
            {
                FileStream fileStream = null;
                try
                {
                    fileStream = new FileStream(sFileName, FileMode.Open, FileAccess.Read);
                    bRes = true;
                }
                catch
                {
                }
                finally
                {
                    if (fileStream != null)
                    {
                        fileStream.Close();
                        fileStream = null;
                    }
                }
            }
            else
            {
                bRes = true;
            }
            if (bRes)
            {
                string revFileName = "";
                int iRev = 0;
                bool existsRev = false;
                GetLastRevision(sFileName, out revFileName, out iRev, out existsRev);
                if (existsRev)
                {
                    if (revFileName != Path.GetFileNameWithoutExtension(sFileName))
                    {
                        ElsaRix.Messages.Messages.MessageWarningOK(ml.ml_string(739, "Revisione file aggiornata!"));
                    }
                }
            }
            return bRes;
        }

        /// <summary>
        /// Closes whatever is open, backs up the file, then reads all records. An empty path only
        /// closes the current document and returns false. The lists are not cleared here, so
        /// readers append to any documents already present. The wait cursor is restored on every
        /// path.
        /// </summary>
        public bool OpenDocument(string sDocument)
        {
            bool bRes = false;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                bool res = CloseDocument();
                if (sDocument.Length > 0)
                {
                    // The backup is taken before the database opens the file, so it holds the file
                    // as it was before this session.
                    MakeBakCopy(sDocument);
                    bool bOpen = false;
                    if (m_dbDatabase.OpenFile(sDocument))
                    {
                        m_sDocumentName = sDocument;
                        // When the stored database version differs from OFFICE_DB_VERSION, the
                        // file is closed, keeping its name, and opened once more, and records are
                        // read from that second opening. If the reopen fails, nothing is read and
                        // false is returned.
                        if (m_dbDatabase.DBVersion != OFFICE_DB_VERSION)
                        {
                            m_bOpen = true;
                            // The return value is not checked. What decides the outcome is the
                            // second OpenFile that follows.
                            bool vers6 = CloseDocument(true);
                            bOpen = m_dbDatabase.OpenFile(sDocument);
                        }
                        else
                        {
                            bOpen = true;
                        }
                    }
                    if (bOpen)
                    {
                        m_bOpen = true;
                        try
                        {
                            // Each reader works on the record at the current position. NextRecord
                            // must follow every dispatch, whether or not the type was handled, or
                            // the loop would never reach EOF.
                            bool bFirst = m_dbDatabase.FirstRecord();
                            while (!m_dbDatabase.EOF())
                            {
                                switch (m_dbDatabase.RecordType)
                                {
                                    case RECTYPE_INFO:
                                        ReadDocumentInfo();
                                        break;
                                    case RECTYPE_SETTINGS:
                                        ReadDocumentSettings();
                                        break;
                                    case RECTYPE_SURVEYDOC:
                                        ReadSurveyDocument();
                                        break;
                                    case RECTYPE_DRAWINGDOC:
                                        ReadDrawingDocument();
                                        break;
                                    case RECTYPE_DATISTATISTICI:
                                        // Survey-level records carry the ID of the survey they
                                        // belong to, the same ID that SaveDocument passes when
                                        // writing them.
                                        ReadDatiLibrettoPregeo(m_dbDatabase.RecordSubPrjID);
                                        break;
                                    case RECTYPE_SURVEYCODE:
                                        ReadSurveyCode(m_dbDatabase.RecordSubPrjID);
                                        break;
                                    case RECTYPE_CADDRAWING:
                                        ReadCADDrawing();
                                        break;
                                    case RECTYPE_CADPREVIEW:
                                        ReadCADImagePreview();
                                        break;
                                    case RECTYPE_LOCALIZATION:
                                        ReadLocalization(m_dbDatabase.RecordSubPrjID, m_dbDatabase.RecordPosition, m_dbDatabase.RecordVersion);
                                        break;
                                }
                                bool bNext = m_dbDatabase.NextRecord();
                            }
                            bRes = true;
                        }
                        catch (Exception ex)
                        {
                            // Any exception thrown by a reader ends the loop. The message is
                            // shown, bRes stays false, and the document is closed below with its
                            // name cleared.
                            DialogResult resExcep = MessageBox.Show("Impossibile aprire il file" + Common.CRCR + ex.Message);
                        }
                        finally
                        {
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        }

                        if (!bRes)
                        {
                            bool bRes1 = CloseDocument();
                        }
                    }
                }
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            return bRes;
        }

        public bool CloseDocument()
        {
            return CloseDocument(false);
        }

        /// <summary>
        /// keepFileName lets OpenDocument close and reopen the same file without losing the name.
        /// The database is closed only when m_bOpen says it is open, and it is safe to call again
        /// when nothing is open.
        /// </summary>
        public bool CloseDocument(bool keepFileName)
        {
            if (m_bOpen)
            {
                m_dbDatabase.CloseFile();
            }
            if (!keepFileName) m_sDocumentName = "";
            m_bOpen = false;
            return true;
        }

        /// <summary>
        /// Rewrites the whole file. The existing file is deleted, a fresh database is opened, and
        /// the records are written in this order: info, settings, each survey with its statistics
        /// and survey codes, each drawing, the CAD drawing, then the preview. If OpenFile fails,
        /// nothing is written and the name stays cleared from CloseDocument.
        /// </summary>
        public bool SaveDocument(string sFileName)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                bool bRes1 = CloseDocument();
                if (File.Exists(sFileName))
                {
                    File.Delete(sFileName);
                }
                if (m_dbDatabase.OpenFile(sFileName))
                {
                    m_sDocumentName = sFileName;
                    m_bOpen = true;
                    m_docInfo.Save();
                    m_docSettings.Save();
                    // Statistics and codes are saved under the survey's ID so that OpenDocument
                    // can attach them to the same survey through RecordSubPrjID.
                    for (int i = 0; i < m_lstSurveys.Count; ++i)
                    {
                        m_lstSurveys[i].Save();
                        //LI Dati Libretto Pregeo
                        m_lstSurveys[i].DatiStatistici.Save(m_dbDatabase, m_lstSurveys[i].ID);
                        //LI SurveyCode
                        m_lstSurveys[i].SurveyCodes.Save(m_dbDatabase, m_lstSurveys[i].ID);
                    }
                    for (int i = 0; i < m_lstDrawings.Count; ++i)
                    {
                        m_lstDrawings[i].Save();
                    }
                    // The CAD drawing is written after the surveys. On reading, its entities are
                    // attached to surveys, which must already be in the list by then.
                    WriteCADDrawing();
                    WriteCADImagePreview();
                }
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            // Open only when the file could be opened for writing.
            return m_bOpen;
        }

        /// <summary>
        /// Deleting an older backup is outside the try, so a failure there propagates to the
        /// caller. A failed copy only shows a message, and opening continues.
        /// </summary>
        private void MakeBakCopy(string sDocument)
        {
            if (File.Exists(sDocument))
            {
                string sBakupFileName = Path.ChangeExtension(sDocument, OFFICEFILE_BAK_EXT);
                if (File.Exists(sBakupFileName))
                {
                    File.Delete(sBakupFileName);
                }
                try
                {
                    File.Copy(sDocument, sBakupFileName);
                }
                catch (Exception ex)
                {
                    DialogResult resExcep = MessageBox.Show("Impossibile copiare il file" + Common.CRCR + ex.Message);
                }
            }
        }

        /// <summary>
        /// Starts from the folder of the current file, or from the application document path when
        /// the document is unnamed. The Import or Export subfolder is appended only when
        /// folder-per-document is enabled and that subfolder exists. Otherwise, and for any other
        /// enum value, the base folder is returned.
        /// </summary>
        public string GetDocumentFolder(OfficeDocumentFolder folder)
        {
            string sFolder = "";
            if (m_sDocumentName.Length > 0)
            {
                sFolder = Path.GetDirectoryName(m_sDocumentName);
            }
            else
            {
                sFolder = MainForm.ApplicationSettings.DocumentPath;
            }
            if (MainForm.ApplicationSettings.CreateNewDocWithFolder)
            {
                switch (folder)
                {
                    case OfficeDocumentFolder.folderImport:
                        if (Directory.Exists(sFolder + "\\Import"))
                        {
                            sFolder += "\\Import";
                        }
                        break;
                    case OfficeDocumentFolder.folderExport:
                        if (Directory.Exists(sFolder + "\\Export"))
                        {
                            sFolder += "\\Export";
                        }
                        break;
                }
            }
            return sFolder;
        }

        /// <summary>
        /// Copies an existing file into the chosen document folder. The copy's name is the current
        /// day, month and year in "dd MM yyyy" form, a space, then the original file name, and an
        /// existing copy is overwritten. The copy is skipped when the source file's folder equals
        /// the parent of the target folder, and a missing source file does nothing.
        /// </summary>
        public void SaveFileToDocumentFolder(string filename, OfficeDocumentFolder folder)
        {
            if (File.Exists(filename))
            {
                string sFolder = GetDocumentFolder(folder);
                string date = String.Format("{0:dd MM yyyy}", DateTime.Now) + " " + Path.GetFileName(filename);
                if (Path.GetDirectoryName(filename) != Path.GetDirectoryName(sFolder))
                {
                    File.Copy(filename, Path.Combine(sFolder, date), true);
                }
            }
        }

        private static void GetLastRevision(string fileName, out string revFileName, out int rev, out bool existsRev)
        {
            // "_rev" is stripped only when it appears after the first character, so a name that
            // starts with "_rev" is kept whole.
            string fileNameWithNoExt = Path.GetFileNameWithoutExtension(fileName);
            if (fileNameWithNoExt.IndexOf("_rev") > 0)
            {
                fileNameWithNoExt = fileNameWithNoExt.Substring(0, fileNameWithNoExt.IndexOf("_rev"));
            }
            // The pattern matches every file that starts with the base name. For example,
            // "Rilievo*.xpad" finds "Rilievo.xpad", "Rilievo_rev2.xpad" and "Rilievo_rev10.xpad",
            // which gives rev 10 and revFileName "Rilievo_rev10". A name whose text after "_rev"
            // is not a number counts as revision 0, so it is not taken.
            string[] files = Directory.GetFiles(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileNameWithNoExt) + "*" + OFFICEFILE_EXT);
            int revisione = 0;
            rev = 0;
            string testFileName = "";
            revFileName = "";
            for (int i = 0; i < files.Length; ++i)
            {
                testFileName = Path.GetFileNameWithoutExtension(files[i]);
                if (testFileName.IndexOf("_rev") > 0)
                {
                    revisione = Common.StringToInt(testFileName.Substring(testFileName.IndexOf("_rev") + 4));
                    if (revisione > rev)
                    {
                        rev = revisione;
                        revFileName = testFileName;
                    }
                }
            }
            // existsRev is true when a numbered revision was found. If no name contains "_rev",
            // rev stays 0 and revFileName stays empty.
            existsRev = rev > 0;
        }

        /// <summary>
        /// The base name is taken without any "_rev" part and numbered one past the highest
        /// revision found. For example, with "Rel_rev3" the highest on disk and "Rel_rev2" open,
        /// the user is asked first; on yes it saves as "Rel_rev4". With no revisions on disk it
        /// saves as revision 1. The suffix text comes from the ml_string call, and the form's file
        /// name and title are updated before saving.
        /// </summary>
        public void SaveFileAsRevision()
        {
            string revFileName;
            int iRev;
            bool existsRev;

            //LI strippo prima il nome documento
            string sNomeDoc = Path.GetFileNameWithoutExtension(m_sDocumentName);
            if (sNomeDoc.IndexOf("_rev") > 0)
            {
                sNomeDoc = sNomeDoc.Substring(0, sNomeDoc.IndexOf("_rev"));
            }

            GetLastRevision(m_sDocumentName, out revFileName, out iRev, out existsRev);
            bool bok = true;
            if (iRev > 0)
            {
                if (existsRev)
                {
                    // Saving is allowed without asking only when the open file is itself the
                    // highest revision.
                    bok = Path.GetFileNameWithoutExtension(m_sDocumentName) == revFileName;
                    if (!bok)
                    {
                        bok = ElsaRix.Messages.Messages.MessageWarningYESNO(ml.ml_string(740, "Il nome del file élgià presente nell'elenco delle revisioni, desideri salvare questa revisione?"));
                    }
                }
            }
            if (bok)
            {
                iRev++;
                m_frmDocument.FileName = Path.Combine(Path.GetDirectoryName(m_sDocumentName),
                    Path.GetFileNameWithoutExtension(sNomeDoc) + ml.ml_string(1183, "_rev") + iRev.ToString() + OFFICEFILE_EXT);
                m_frmDocument.Text = Path.GetFileNameWithoutExtension(m_frmDocument.FileName);
                bool ok = SaveDocument(m_frmDocument.FileName);
                MainForm.AppMainForm.UpdateTitle();
                ElsaRix.Messages.Messages.MessageInformationOK(ml.ml_string(741, "File salvato come revisione n.")
                    + iRev.ToString());
            }
        }
        ///<summary>
        ///---------------------------------------------------------
        ///Copy the contents of a directory to another Directory
        ///copySubDirs = true
        ///---------------------------------------------------------
        /// </summary>
        private static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs, string fileToRename)
        {
            // Copies a folder into a new destination, deleting the destination first. The file
            // whose name equals fileToRename is given the destination folder's name and keeps its
            // extension; for example, "Rel.xpad" copied into "D:\New\Rel2" becomes "Rel2.xpad".
            // Existing files are overwritten.
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);
            DirectoryInfo[] dirs = dir.GetDirectories();
            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException("Source directory does not exist or could not be found: " + sourceDirName);
            }

            if (Directory.Exists(destDirName))
            {
                Directory.Delete(destDirName, true);
            }
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            FileInfo[] files = dir.GetFiles();
            string temppath = "";
            string strExtension = "";
            foreach (FileInfo file in files)
            {
                temppath = Path.Combine(destDirName, file.Name);
                strExtension = Path.GetExtension(file.Name);
                if (file.Name == fileToRename)
                {
                    temppath = Path.Combine(destDirName, Path.GetFileName(destDirName) + strExtension);
                }
                if (strExtension.ToUpper().IndexOf(OFFICEFILE_BAK_EXT.ToUpper()) < 0)
                {
                    FileInfo tempfile = file.CopyTo(temppath, true);
                }
            }

            if (copySubDirs)
            {
                // Only the Import, Export and Images subfolders, ignoring case, are copied; all
                // others are left behind. No file is renamed inside nested folders.
                foreach (DirectoryInfo subdir in dirs)
                {
                    //LI copio solo le sotto directory previste
                    if (String.Compare(subdir.Name, FOLDER_IMPORT, true) != 0
                        && String.Compare(subdir.Name, FOLDER_EXPORT, true) != 0
                        && String.Compare(subdir.Name, FOLDER_IMAGES, true) != 0)
                    {
                        continue;
                    }
                    temppath = Path.Combine(destDirName, subdir.Name);
                    DirectoryCopy(subdir.FullName, temppath, copySubDirs, "");
                }
            }
        }

        /// <summary>
        /// When the document sits in a folder whose path contains its own name, the whole folder is
        /// copied to path with the document file renamed, and filename is returned unchanged. Only
        /// what is on disk is copied; the open document is not saved in that case. Otherwise the
        /// document is saved under the new file name in its current folder, and that path is
        /// returned.
        /// </summary>
        public string SaveFileWithFolderAs(String filename, string path, string description)
        {
            string sCurrDocPath = Path.GetDirectoryName(m_sDocumentName);
            bool bSameName = false;
            if (sCurrDocPath.IndexOf(Path.GetFileNameWithoutExtension(m_sDocumentName)) > 0)
            {
                bSameName = true;
            }
            if (bSameName)
            {
                //LI Prima cosa copio la directory
                DirectoryCopy(sCurrDocPath, path, true, Path.GetFileName(m_sDocumentName));
            }
            else
            {
                filename = Path.Combine(sCurrDocPath, Path.GetFileName(filename));
                bool ok = SaveDocument(filename);
            }
            return filename;
        }

        /// <summary>
        /// Moves the folder of filename to the folder of newFileName, unless both are the same or
        /// the target is the application document path. An existing target folder is deleted first
        /// only when its path contains the new file's name. Every exception is swallowed, so a
        /// failed move leaves things as they were without reporting.
        /// </summary>
        public void SaveEmptyFileWithFolder(String filename, string newFileName)
        {
            try
            {
                string sCurrDocPath = Path.GetDirectoryName(filename);
                string sNewDocPath = Path.GetDirectoryName(newFileName);
                //--------------------------------------------------------
                //LI non devo copiare !!!
                if (sCurrDocPath != sNewDocPath)
                {
                    if (sNewDocPath != MainForm.ApplicationSettings.DocumentPath)
                    {
                        if (Directory.Exists(sNewDocPath))
                        {
                            if (sNewDocPath.IndexOf(Path.GetFileNameWithoutExtension(newFileName)) > 0)
                            {
                                Directory.Delete(sNewDocPath, true);
                            }
                        }
                        Directory.Move(sCurrDocPath, sNewDocPath);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the document into the templates folder and then closes it, which clears the file
        /// name. After this the document is unnamed, and a later save needs a new path.
        /// </summary>
        public void SaveFileAsTemplate(string templateName)
        {
            SaveDocument(Path.Combine(OfficeTemplatesFolder, templateName + OFFICEFILE_EXT));
            bool res = CloseDocument();
        }

        /// <summary>
        /// DoublePrecision is set before ToStream so that the serialized drawing uses that
        /// precision. A record is written as Append, then WriteStream, then Post.
        /// </summary>
        private void WriteCADDrawing()
        {
            m_cad.ActiveDocument.FileProperties.DoublePrecision = 12;
            MemoryStream mem = m_cad.ActiveDocument.ToStream();
            m_dbDatabase.Append(RECTYPE_CADDRAWING, RECVERSION_CADDRAWING, 0);
            m_dbDatabase.WriteStream(mem);
            m_dbDatabase.Post();

            mem.Dispose();
        }

        /// <summary>
        /// Renders a 202 by 156 pixel preview of a square area centred on the view. For example, a
        /// centre of (10,20) and a ViewSize of 8 give the box from (6,16) to (14,24). The
        /// background is white while rendering and is set to gray 171 afterwards. The border is
        /// drawn at 201 by 155 so it stays inside the last pixel row and column. The image is
        /// stored as BMP and also kept in m_DocPreview.
        /// </summary>
        private void WriteCADImagePreview()
        {
            System.Drawing.Image imgPreview = new System.Drawing.Bitmap(202, 156);
            System.Drawing.Graphics gr = System.Drawing.Graphics.FromImage(imgPreview);
            gPoint vCenter = m_cad.ActiveDocument.ActionLayout.ViewCenter;
            double halfsize = m_cad.ActiveDocument.ActionLayout.ViewSize / 2;
            Box sizebox = new Box(new gPoint(vCenter.x - halfsize, vCenter.y - halfsize), new gPoint(vCenter.x + halfsize, vCenter.y + halfsize));
            m_cad.ActiveDocument.ActionLayout.BkColorEx = System.Drawing.Color.White;
            m_cad.ActiveDocument.ActiveLayOut.RenderToGraphics(gr, sizebox, imgPreview.Width, imgPreview.Height);
            m_cad.ActiveDocument.ActionLayout.BkColorEx = System.Drawing.Color.FromArgb(171, 171, 171);
            System.Drawing.Pen pn = new System.Drawing.Pen(System.Drawing.Color.FromArgb(172, 172, 173));
            pn.Width = 1;
            gr.DrawRectangle(pn, 0, 0, 201, 155);
            m_DocPreview = imgPreview;
            MemoryStream mem = new MemoryStream();
            imgPreview.Save(mem, System.Drawing.Imaging.ImageFormat.Bmp);
            long s_pos = m_dbDatabase.Append(RECTYPE_CADPREVIEW, RECVERSION_CADPREVIEW, 0);
            m_dbDatabase.WriteStream(mem);
            m_dbDatabase.Post();
            mem.Dispose();
        }

        private void ReadDocumentInfo()
        {
            m_docInfo.Read();
        }

        private void ReadDocumentSettings()
        {
            m_docSettings.Read();
        }

        /// <summary>
        /// Each survey record adds a new survey to the end of the list. Surveys therefore keep
        /// their file order, and the active index read from the info record refers to that order.
        /// </summary>
        private void ReadSurveyDocument()
        {
            SurveyDocument docSurvey = new SurveyDocument(m_dbDatabase, m_docInfo, this, m_docSettings, m_cad, m_ucGridPoints, m_ucGridRefPoints, m_ucGridMeasures);
            docSurvey.Read();
            docSurvey.OnCalcSurveyStatusChanged += new Event_CalcSurveyStatusChanged(survdoc_OnCalcSurveyStatusChanged);
            m_lstSurveys.Add(docSurvey);
        }

        private void ReadDrawingDocument()
        {
            DrawingDocument docDrawing = new DrawingDocument(m_dbDatabase, m_docInfo, m_cad);
            docDrawing.Read();
            m_lstDrawings.Add(docDrawing);
        }

        /// <summary>
        /// The stored position and version are passed on so the localization can read its own
        /// layout. The record is ignored when no survey has the ID.
        /// </summary>
        private void ReadLocalization(uint iIDSubPrj, long iPos, ushort iVersion)
        {
            SurveyDocument doc = FindSurveyDocument(iIDSubPrj);
            if (doc != null)
            {
                doc.Localization.Load(m_dbDatabase, iPos, iVersion);
            }
        }

        /// <summary>
        /// The statistics are read from the record before the survey is looked up, so the record is
        /// consumed even when no survey matches and the data is then dropped.
        /// </summary>
        private void ReadDatiLibrettoPregeo(uint iIDSubPrj)
        {
            Catasto.DatiStatistici dati = new Catasto.DatiStatistici();
            dati.Load(m_dbDatabase);
            SurveyDocument doc = FindSurveyDocument(iIDSubPrj);
            if (doc != null)
            {
                doc.DatiStatistici = dati;
            }
        }

        private void ReadSurveyCode(uint iIDSubPrj)
        {
            SurveyDocument doc = FindSurveyDocument(iIDSubPrj);
            if (doc != null)
            {
                doc.SurveyCodes.Load(m_dbDatabase);
            }
        }

        /// <summary>
        /// Loads the stored drawing into the active CAD document, then looks up by name the layers,
        /// text styles and blocks the settings refer to, so settings must already be read. Each
        /// point, measure and parcel is then added to the survey whose ID it carries and linked
        /// back to it. The last looked-up ID and survey are cached across all three kinds, so runs
        /// of entities from one subproject need a single lookup.
        /// </summary>
        private void ReadCADDrawing()
        {
            MemoryStream mem = m_dbDatabase.ReadStream();
            m_cad.ActiveDocument.LoadFromMemory(mem);
            m_docSettings.Layers.LayerPoints = m_cad.ActiveDocument.Layers.FindName(m_docSettings.Layers.LayerPointsName);
            m_docSettings.Layers.LayerRefPoints = m_cad.ActiveDocument.Layers.FindName(m_docSettings.Layers.LayerRefPointsName);
            m_docSettings.Layers.LayerStations = m_cad.ActiveDocument.Layers.FindName(m_docSettings.Layers.LayerStationsName);
            m_docSettings.Layers.LayerMeasures = m_cad.ActiveDocument.Layers.FindName(m_docSettings.Layers.LayerMeasuresName);
            m_docSettings.Layers.LayerParcels = m_cad.ActiveDocument.Layers.FindName(m_docSettings.Layers.LayerParcelsName);
            m_docSettings.TextStyles.LabelPointsMap = m_cad.ActiveDocument.TextStyles.FindName(m_docSettings.TextStyles.LabelPointsMapName);
            m_docSettings.TextStyles.LabelPointsObs = m_cad.ActiveDocument.TextStyles.FindName(m_docSettings.TextStyles.LabelPointsObsName);
            m_docSettings.TextStyles.LabelParcels = m_cad.ActiveDocument.TextStyles.FindName(m_docSettings.TextStyles.LabelParcelsName);

            m_docSettings.Blocks.ObsBlockPoint = m_cad.ActiveDocument.Blocks.FindName(OBS_TOPOPOINT);
            m_docSettings.Blocks.ObsBlockRefPoint = m_cad.ActiveDocument.Blocks.FindName(OBS_REFPOINT);
            m_docSettings.Blocks.ObsBlockStation = m_cad.ActiveDocument.Blocks.FindName(OBS_STATIONPOINT);
            m_docSettings.Blocks.ObsBlockLabel = m_cad.ActiveDocument.Blocks.FindName(OBS_BACKGRNDLABEL);
            m_docSettings.Blocks.MapBlockPoint = m_cad.ActiveDocument.Blocks.FindName(MAP_TOPOPOINT);
            m_docSettings.Blocks.MapBlockRefPoint = m_cad.ActiveDocument.Blocks.FindName(MAP_REFPOINT);
            m_docSettings.Blocks.MapBlockStation = m_cad.ActiveDocument.Blocks.FindName(MAP_STATIONPOINT);

            //LI Cerco in tutte le entities che siano punti, altrimenti ridarà errore !!!!
            uint oldIDSubPrj = 0;
            SurveyDocument doc = null;
            for (int i = 0; i < m_cad.ActiveDocument.ActiveLayOut.Entities.Count; ++i)
            {
                //LI controllo se è un punto che appartiene al subproject
                TopoPoint tPt = m_cad.ActiveDocument.ActiveLayOut.Entities[i] as TopoPoint;
                Measure meas = m_cad.ActiveDocument.ActiveLayOut.Entities[i] as Measure;
                Parcel parcel = m_cad.ActiveDocument.ActiveLayOut.Entities[i] as Parcel;
                if (tPt != null)
                {
                    if (tPt.IDSubproject != oldIDSubPrj)
                    {
                        doc = FindSurveyDocument(tPt.IDSubproject);
                        oldIDSubPrj = tPt.IDSubproject;
                    }
                    if (doc != null)
                    {
                        doc.AddTopoPoint(tPt, false, false, false);
                        tPt.SurveyDocument = doc;
                    }
                }
                else
                    if (meas != null)
                    {
                        if (meas.IDSubproject != oldIDSubPrj)
                        {
                            doc = FindSurveyDocument(meas.IDSubproject);
                            oldIDSubPrj = meas.IDSubproject;
                        }
                        if (doc != null)
                        {
                            doc.AddMeasure(meas, false, false);
                            meas.SurveyDocument = doc;
                        }
                    }
                    else
                        if (parcel != null)
                        {
                            if (parcel.IDSubproject != oldIDSubPrj)
                            {
                                doc = FindSurveyDocument(parcel.IDSubproject);
                                oldIDSubPrj = parcel.IDSubproject;
                            }
                            if (doc != null)
                            {
                                doc.AddParcel(parcel, false, false);
                                parcel.SurveyDocument = doc;
                            }
                        }
            }
        }

        /// <summary>
        /// Linear search that returns the first survey with a matching ID, or null when there is
        /// none.
        /// </summary>
        private SurveyDocument FindSurveyDocument(uint iIDSubPrj)
        {
            SurveyDocument doc = null;
            for (int i = 0; i < m_lstSurveys.Count; ++i)
            {
                if (m_lstSurveys[i].ID == iIDSubPrj)
                {
                    doc = m_lstSurveys[i];
                    break;
                }
            }
            return doc;
        }

        /// <summary>
        /// Replaces any earlier preview with the bitmap stored in the current record.
        /// </summary>
        private void ReadCADImagePreview()
        {
            MemoryStream mem = m_dbDatabase.ReadStream();
            m_DocPreview = new System.Drawing.Bitmap(mem);
        }

        /// <summary>
        /// Opens the file with its own database object, so the open document is not disturbed. It
        /// advances record by record and decodes the first preview record met after a step. It
        /// returns null when the file cannot be opened or the end is reached without reading a
        /// preview. The database is closed and disposed in every case.
        /// </summary>
        public static System.Drawing.Image DocumentImagePreview(string fileName)
        {
            System.Drawing.Image img = null;

            Database dbDatabase = new Database(OFFICE_DB_VERSION);
            if (dbDatabase.OpenFile(fileName))
            {
                while (!dbDatabase.EOF() && dbDatabase.RecordType != RECTYPE_CADPREVIEW)
                {
                    bool bNext = dbDatabase.NextRecord();
                    if (dbDatabase.RecordType == RECTYPE_CADPREVIEW)
                    {
                        MemoryStream mem = dbDatabase.ReadStream();
                        img = new System.Drawing.Bitmap(mem);
                        break;
                    }
                }
            }
            dbDatabase.CloseFile();
            dbDatabase.Dispose();
            return img;
        }

        //LI Proprietà della classe

        public SurveyDocument ActiveSurvey
        {
            // Returns null instead of throwing when the stored index is negative or past the end
            // of the list.
            get
            {
                if (m_docInfo.ActiveSurveyIndex >= 0)
                {
                    if (m_docInfo.ActiveSurveyIndex < m_lstSurveys.Count)
                    {
                        return m_lstSurveys[m_docInfo.ActiveSurveyIndex];
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Returns the live list, so changes made by callers affect what SaveDocument writes.
        /// </summary>
        public List<SurveyDocument> SurveyList
        {
            get { return m_lstSurveys; }
        }

        /// <summary>
        /// Same bounds rule as ActiveSurvey, applied to the drawing list.
        /// </summary>
        public DrawingDocument ActiveDrawing
        {
            get
            {
                if (m_docInfo.ActiveDrawingIndex >= 0)
                {
                    if (m_docInfo.ActiveDrawingIndex < m_lstDrawings.Count)
                    {
                        return m_lstDrawings[m_docInfo.ActiveDrawingIndex];
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
        }
        public List<DrawingDocument> DrawingList
        {
            get { return m_lstDrawings; }
        }
        public DocumentSettings DocumentSettings
        {
            get { return m_docSettings; }
        }
        public string DocumentName
        {
            get { return m_sDocumentName; }
        }
        /// <summary>
        /// Ends with a backslash so callers can append a file name directly. It is empty for an
        /// unnamed document.
        /// </summary>
        public string DocumentPath
        {
            get
            {
                if (m_sDocumentName.Length > 0)
                    return Path.GetDirectoryName(m_sDocumentName) + "\\";
                else
                    return "";
            }
        }
        public VectorDrawBaseControl ActiveCAD
        {
            get { return m_cad; }
        }
        public System.Drawing.Image DocumentPreview
        {
            get { return m_DocPreview; }
        }

        public string DocumentDescription
        {
            get { return m_docInfo.DocumentDescription; }
            set { m_docInfo.DocumentDescription = value; }
        }

        /// <summary>
        /// The local application data path is joined directly to "Templates" with no separator
        /// added here. The folder is created on each access if it is missing.
        /// </summary>
        public static string OfficeTemplatesFolder
        {
            get
            {
                string sFolder = MainForm.LocalApplicationData + "Templates";
                if (!Directory.Exists(sFolder))
                {
                    Directory.CreateDirectory(sFolder);
                }
                return sFolder;
            }
        }

        /// <summary>
        /// Builds a new list on every access, one entry per template file with its name, last write
        /// time and size in bytes.
        /// </summary>
        public static List<TOfficeTemplates> OfficeTemplates
        {
            get
            {
                string[] filelst = Directory.GetFiles(OfficeTemplatesFolder, "*" + OFFICEFILE_EXT);
                List<TOfficeTemplates> templList = new List<TOfficeTemplates>();

                FileInfo info;
                for (int i = 0; i < filelst.Length; ++i)
                {
                    info = new FileInfo(filelst[i]);
                    templList.Add(new TOfficeTemplates(Path.GetFileName(filelst[i]),
                        info.LastWriteTime,
                        info.Length));
                }
                return templList;
            }
        }
    }
}
