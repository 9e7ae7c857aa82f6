/*
 * Moves a survey document between a GFD record database file and the in-memory CAD drawing and
 * survey. Export creates a fresh file and writes records in a fixed order: document info,
 * linetypes, layers, CAD, document, survey and TPS settings, localization, drawing entities, then
 * topo points. Import walks the records in file order and hands each one, by its record type, to a
 * reader method that loads it through a record-specific helper class. The public entry points get
 * the file from a given path, a local dialog, a cloud download or a connected device, and delete
 * downloaded copies after import. The dbGFD field is created by each ImportGFDFile or
 * ExportGFDFile call and must exist before any Read or Export helper runs.
 */
using System;
using System.Windows.Forms;
using System.IO;
using DevComponents.DotNetBar;

using VectorDraw.Common;
using VectorDraw.Professional;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Render;

using MIRITIA;
using MIRITIA.MobileDeviceSync;
using JaltaLin;

using ValbeRel.Document;
using ValbeRel.Document.CoordSystem;
using ValbeRel.Document.Survey;
using ValbeRel.Document.Drawing;
using ValbeRel.Document.ImportExport;
using System.Drawing;

namespace ValbeRel.Document.ImportExport
{
    // Transient class for import/export GFD files
    public class TImportExportGFD
    {
        // =====================================================================
        // constants

        // name subdirectory for images into GFD
        public const string IMG_PATHSUFFIX = "_IMG";

        public const short LT_MAX_PATTERN = 20;
        public const sbyte LT_NOT_DEFINED = -128;
        public const short MAX_COORDSYS_PARAMETERS = 10;

		// Database RecordType
		public const short RECTYPE_LAYER = 100;						// RECVERSION_LAYER
		/// <summary>
		/// Record type codes that ImportGFDFile switches on through dbGFD.RecordType; each trailing
		/// comment names the version constant for that record, and the subdocument codes 104, 105,
		/// 108 and 111 all share RECVERSION_SUBDOCUMENT.
		/// </summary>
		public const short RECTYPE_LINETYPE = 101;					// RECVERSION_LINETYPE
		public const short RECTYPE_CADSETTINGS = 102;				// RECVERSION_CADSETTINGS
		public const short RECTYPE_DOCSETTINGS = 103;				// RECVERSION_DOCSETTINGS
		public const short RECTYPE_SUBDOC_DRAWING = 104;			// RECVERSION_SUBDOCUMENT
		public const short RECTYPE_SUBDOC_SURVEY = 105;				// RECVERSION_SUBDOCUMENT
		public const short RECTYPE_SURVSETTINGS = 106;				// RECVERSION_SURVSETTINGS
		public const short RECTYPE_LOCALIZATION = 107;				// RECVERSION_LOCALIZATION
		public const short RECTYPE_SUBDOC_RASTER = 108;				// RECVERSION_SUBDOCUMENT
		public const short RECTYPE_DOCUMENTINFO = 109;				// RECVERSION_DOCUMENTINFO
		public const short RECTYPE_TPSSETUP = 110;					// RECVERSION_TPSSETUP
		public const short RECTYPE_SUBDOC_SURFACE = 111;			// RECVERSION_SUBDOCUMENT
		public const short RECTYPE_SUBDOC_VOLUME = 112;				// RECVERSION_SUBDOC_VOLUME
		/// <summary>
		/// Codes in the 200 range tag CAD entity records, and codes from 300 up tag survey records
		/// such as topo points, parcels and fieldbook measures.
		/// </summary>
		public const short RECTYPE_LINE = 200;						// RECVERSION_LINE
		public const short RECTYPE_POINT = 201;						// RECVERSION_POINT
		public const short RECTYPE_CIRCLE = 202;					// RECVERSION_CIRCLE
		public const short RECTYPE_ARC = 203;						// RECVERSION_ARC
		public const short RECTYPE_TEXT = 204;						// RECVERSION_TEXT
		public const short RECTYPE_POLYLINE = 205;					// RECVERSION_POLYLINE
		public const short RECTYPE_TPOINT = 300;					// RECVERSION_TPOINT
		public const short RECTYPE_PARCEL = 301;					// RECVERSION_PARCEL
		public const short RECTYPE_FBMEASUREGPS = 302;				// RECVERSION_FBMEASUREGPS
		public const short RECTYPE_FBMEASUREGPS_DISTDIST = 303;		// RECVERSION_FBMEASUREGPS_DISTDIST
		public const short RECTYPE_FBMEASUREGPS_ALIGNOFF = 304;		// RECVERSION_FBMEASUREGPS_ALIGNOFF
		public const short RECTYPE_FBNOTE = 305;					// RECVERSION_FBNOTE
		public const short RECTYPE_FBMEASURETPS = 306;				// RECVERSION_FBMEASURETPS
        public const short RECTYPE_TRIANGLE = 307;                  // RECVERSION_TRIANGLE
        public const short RECTYPE_VOLUME_TRIANGLE = 308;           // RECVERSION_VOLUME_TRIANGLE
		public const short RECTYPE_STAKEOUTREPORT = 320;			// RECVERSION_STAKEOUTREPORT
		public const short RECTYPE_DATISTATISTICI = 350;			// RECVERSION_DATISTATISTICI

        // Database Version
		public static ushort PRISMCE_DB_VERSION = 261;

        /// <summary>
        /// Layout version per record type. Readers are handed the RecordVersion stored in the file,
        /// not these constants, so a record written with an older layout reaches its Load call with
        /// its own version number.
        /// </summary>
        public const ushort RECVERSION_LAYER = 1;
        public const ushort RECVERSION_LINETYPE = 1;
        public const ushort RECVERSION_CADSETTINGS = 1;
		public const ushort RECVERSION_DOCSETTINGS = 4;				// added document ScreenResolution
		public const ushort RECVERSION_SUBDOCUMENT = 1;
		public const ushort RECVERSION_SURVSETTINGS = 10;			// added Georeference index/pos/point
		public const ushort RECVERSION_LOCALIZATION = 3;			// added datum ellipsoid
		public const ushort RECVERSION_DOCUMENTINFO = 5;			// added description and notes
		public const ushort RECVERSION_TPSSETUP = 3;
		public const ushort RECVERSION_SUBDOC_VOLUME = 2;			// added volume info
		public const ushort RECVERSION_LINE = 1;
		public const ushort RECVERSION_POINT = 1;
		public const ushort RECVERSION_CIRCLE = 2;					// added penCode
		public const ushort RECVERSION_ARC = 1;
		public const ushort RECVERSION_TEXT = 1;
		public const ushort RECVERSION_POLYLINE = 2;				// added penCode Polyline 
		public const ushort RECVERSION_TPOINT = 2;
		public const ushort RECVERSION_PARCEL = 1;
		public const ushort RECVERSION_FBNOTE = 2;					// added remark; added text
		public const ushort RECVERSION_FBMEASUREGPS = 4;			// added antenna heights
		public const ushort RECVERSION_FBMEASUREGPS_DISTDIST = 1;
		public const ushort RECVERSION_FBMEASUREGPS_ALIGNOFF = 1;
		public const ushort RECVERSION_FBMEASURETPS = 3;
        public const ushort RECVERSION_TRIANGLE = 1;
        public const ushort RECVERSION_VOLUME_TRIANGLE = 1;
        public const ushort RECVERSION_STAKEOUTREPORT = 1;
        public const ushort RECVERSION_DATISTATISTICI = 1;

        // =====================================================================

        private VectorDraw.Professional.Control.VectorDrawBaseControl m_cadMain;
        /// <summary>
        /// Office document that import fills and export reads; its ActiveSurvey and ActiveDrawing
        /// supply the subdocument IDs and the survey data.
        /// </summary>
        private OfficeDocument m_doc;
        /// <summary>
        /// Database handle shared by the top-level import and export methods and every Export and
        /// Read helper; it is replaced on each call and disposed at the end of that call.
        /// </summary>
        private Database dbGFD;
        /// <summary>
        /// Path of the file being processed; the cloud and device flows repoint it to the local
        /// copy, so the later delete only removes that copy.
        /// </summary>
        private string m_sFileName;
        /// <summary>
        /// Set only by ImportGFDFile to the file's folder plus the file name without extension plus
        /// BITMAP_FOLDER_SUFFIX; TTopoPointCE receives it on both import and export.
        /// </summary>
        private string m_sImagesFolder;
        /// <summary>
        /// Local image folder created by a device download; while it stays empty,
        /// DeleteTmpXPadMediaFile does nothing.
        /// </summary>
        string sLocalImgFolder = "";
        /// <summary>
        /// Image files copied from the device into sLocalImgFolder; the two fields are filled
        /// together and deleted together.
        /// </summary>
        FileList filesImg;

        /// <summary>
        /// Only stores the CAD control and the document; no file work happens until an Execute
        /// method is called.
        /// </summary>
        public TImportExportGFD(VectorDraw.Professional.Control.VectorDrawBaseControl cadMain, OfficeDocument doc)
        {
            m_sFileName = "";
            m_doc = doc;
            m_cadMain = cadMain;
        }


        /// <summary>
        /// Imports from a path that is already known; the point and measure counters are discarded
        /// and the file is left in place.
        /// </summary>
        public bool ExecuteImport(string filename)
        {
            bool ret=false;
            m_sFileName = filename;

            int pointAdd, refPointAdd, measAdd;
            ret = ImportGFDFile(m_sFileName, out pointAdd, out refPointAdd, out measAdd);

            return ret;
        }

        /// <summary>
        /// Device flow: the file is copied to LocalApplicationData, imported, its temporary images
        /// are removed, and finally the local copy is deleted.
        /// </summary>
        public bool ExecuteImportFromController()
        {
            bool ret = false;

            m_sFileName = SelectFileFromDeviceController();
            if (m_sFileName.Length > 0)
            {
                int pointAdd, refPointAdd, measAdd;
                ret = ImportGFDFile(m_sFileName, out pointAdd, out refPointAdd, out measAdd);
                // Runs only after the import, because the downloaded images sit in the same folder
                // that ImportGFDFile computes as m_sImagesFolder, so the topo point readers can
                // still reach them while records load.
                DeleteTmpXPadMediaFile(sLocalImgFolder, filesImg);
            }

            // The File.Exists guard means an empty name or a file that is already gone does not
            // throw here.
            if (File.Exists(m_sFileName))
            {
                File.Delete(m_sFileName);
            }
            return ret;
        }

        /// <summary>
        /// Imports through a local file dialog or a cloud download; only a downloaded copy is
        /// deleted afterwards, and a file chosen on the local disk is kept.
        /// </summary>
        public bool ExecuteImport(bool remoteFile, string folder)
        {
            bool ret = false;

            if (SelectFile(remoteFile, folder))
            {
                int pointAdd, refPointAdd, measAdd;
                ret = ImportGFDFile(m_sFileName, out pointAdd, out refPointAdd, out measAdd);
                
                if (remoteFile)
                {
                    if (File.Exists(m_sFileName))
                    {
                        File.Delete(m_sFileName);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Stores the path and writes the whole document through ExportGFDFile.
        /// </summary>
        public bool ExecuteExport(string filename)
        {
            bool ret = false;
            m_sFileName = filename;

            ret = ExportGFDFile(m_sFileName);

            return ret;
        }

        /// <summary>
        /// Leaves m_sFileName pointing at a local file and returns true only when a file was chosen
        /// and, in the cloud case, downloaded.
        /// </summary>
        private bool SelectFile(bool remoteFile, string path)
        {
            bool ret = false;

            m_sFileName = "";
            if (remoteFile)
            {
                // The credentials are passed by ref so the login step can change them, and they
                // are written back to the settings only when login succeeds.
                string email = MainForm.ApplicationSettings.XPADCloud_Credential.Email;
                string password = MainForm.ApplicationSettings.XPADCloud_Credential.Password;
                bool automaticLogin = MainForm.ApplicationSettings.XPADCloud_Credential.AutoLogin;
                bool rememberMe = MainForm.ApplicationSettings.XPADCloud_Credential.RememberMe;

                if (MainForm.XPadFTP.Login(ref email, ref password, ref  automaticLogin, ref rememberMe))
                {
                    MainForm.ApplicationSettings.XPADCloud_Credential.Email = email;
                    MainForm.ApplicationSettings.XPADCloud_Credential.Password = password;
                    MainForm.ApplicationSettings.XPADCloud_Credential.AutoLogin = automaticLogin;
                    MainForm.ApplicationSettings.XPADCloud_Credential.RememberMe = rememberMe;

                    if (MainForm.XPadFTP.OpenDialog(MultiLang.ml.ml_string(879, "Open export file"),
                        MainForm.MAIN_SOFTWARE_NAME + LorleTor.Common.FILTER_XPAD_GFD, false,
                        out m_sFileName))
                    {
                        // The remote name is appended to LocalApplicationData and the download
                        // overwrites any earlier copy; m_sFileName is then switched to that local
                        // path so that the import reads it and the caller deletes it.
                        if (MainForm.XPadFTP.DownLoadFile(m_sFileName, MainForm.LocalApplicationData + m_sFileName, true))
                        {
                            m_sFileName = MainForm.LocalApplicationData + m_sFileName;
                            ret = true;
                        }
                    }
                }
            }
            else
            {
                // With CheckFileExists and CheckPathExists set, an OK result always names an
                // existing file, so no further existence check is made here.
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Title = MultiLang.ml.ml_string(879, "Open export file");
                dlg.Filter = MainForm.MAIN_SOFTWARE_NAME + LorleTor.Common.FILTER_XPAD_GFD;
                dlg.FilterIndex = 1;
                dlg.DefaultExt = LorleTor.Common.GFD_FILE_DEFAULT_EXTENSION;
                dlg.CheckFileExists = true;
                dlg.CheckPathExists = true;
                dlg.InitialDirectory = path;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    m_sFileName = dlg.FileName;
                    ret = true;
                }
                dlg.Dispose();
            }
            return ret;
        }

        private string SelectFileFromDeviceController()
        {
            // The dialog starts in the controller's most recent folder, which falls back to the
            // default device folder for the survey subdocument format.
            string path =
                MainForm.ApplicationSettings.GetControllerRecentFolder(
                MainForm.ActiveSyncManager.ControllerName,
                InstrumentsFormat.GetDefaultDeviceFolderFromFormat(InstrumentsFormat.RECTYPE_SUBDOC_SURVEY)
                );

            string fileName = "";
            Bitmap btmp = null;
            btmp = ValbeRel.Properties.Resources.XPAD32;

            if (MainForm.ActiveSyncManager.OpenFileDialog(path, out fileName, LorleTor.Common.TAB_FILTER_XPAD_GFD, btmp)
                == DialogResult.OK)
            {
                // The device file is copied into LocalApplicationData under its own name,
                // overwriting any older copy with that name.
                if (MainForm.ActiveSyncManager.CopyFileDeviceToPC(fileName, MainForm.LocalApplicationData + Path.GetFileName(fileName), true) == true)
                {
                    // The device path is kept because the image folder is looked up beside the
                    // file on the device, while fileName is switched to the local copy.
                    string remotefilename = fileName;
                    fileName = MainForm.LocalApplicationData + Path.GetFileName(fileName);
                    DownloadTmpXPadMediaFileFromDevice(remotefilename, fileName, ref sLocalImgFolder, ref filesImg);
                }


            }
            return fileName;
        }

        /// <summary>
        /// The parameters sLocalImgFolder and files hide the fields of the same name; because the
        /// caller passes those fields by ref, the values set here land in them. For example, a
        /// device file /Jobs/Site1.gfd is matched with the image folder /Jobs/Site1 plus
        /// BITMAP_FOLDER_SUFFIX.
        /// </summary>
        private void DownloadTmpXPadMediaFileFromDevice(string remotefilename, string localfileName,
            ref string sLocalImgFolder, ref FileList files)
        {
            string tmpImgContainerPath =
                Path.Combine(
                    Path.GetDirectoryName(remotefilename),
                    Path.GetFileNameWithoutExtension(remotefilename))
                    + InstrumentsFormat.BITMAP_FOLDER_SUFFIX;
            //Verifco esistenz tmpImg in tablet
            if (MainForm.ActiveSyncManager.FileDeviceExists(tmpImgContainerPath))
            {
                // The local folder is built beside the local copy in the same way, so it is the
                // same folder that ImportGFDFile later computes as m_sImagesFolder.
                sLocalImgFolder = Path.Combine(
                    Path.GetDirectoryName(localfileName),
                    Path.GetFileNameWithoutExtension(localfileName) + InstrumentsFormat.BITMAP_FOLDER_SUFFIX);

                // CreateDirectory does not fail when the folder already exists, so repeated
                // downloads of the same job reuse it.
                DirectoryInfo dirInfo = System.IO.Directory.CreateDirectory(sLocalImgFolder);



                // Only files matching FILTER_TAB_BMP are listed and copied, and each keeps its
                // file name in the local folder.
                files = MainForm.ActiveSyncManager.GetFiles(tmpImgContainerPath, LorleTor.Common.FILTER_TAB_BMP);
                for (int i = 0; i < files.Count; i++)
                {
                    bool s = MainForm.ActiveSyncManager.CopyFileDeviceToPC(
                        tmpImgContainerPath + InstrumentsFormat.FOLDER_SEPARATOR + files[i].FileName,
                        Path.Combine(sLocalImgFolder, files[i].FileName),
                        true);
                }

            }

        }
        /// <summary>
        /// Deletes each listed file and then the folder; Directory.Delete is not recursive, so the
        /// folder has to be empty by then, which holds only when it contains just the listed files.
        /// </summary>
        private void DeleteTmpXPadMediaFile(string sLocalImgFolder, FileList files)
        {
            if (sLocalImgFolder.Length > 0)
            {
                for (int i = 0; i < files.Count; i++)
                {
                    File.Delete(Path.Combine(sLocalImgFolder, files[i].FileName));
                }

                Directory.Delete(sLocalImgFolder);
            }
        }
        // =========================================================================
        // =========================================================================
        // exports GFD file

        public bool ExportGFDFile(string fileName)
        {
            bool ret = false;
            Cursor.Current = Cursors.WaitCursor;

            // Opened for writing with PRISMCE_DB_VERSION, whereas the import side builds its
            // Database with 0.
            dbGFD = new Database(PRISMCE_DB_VERSION);
            try
            {
                if (File.Exists(fileName))
                { 
                        File.Delete(fileName); 
                }

                // If OpenFile fails, nothing is written, no message is shown, and the method
                // returns false.
                if (dbGFD.OpenFile(fileName))
                {
                    // Records are written in this order: document info, linetypes, layers, the
                    // settings records, localization, drawing entities and survey points. Layer
                    // records store linetype indexes taken from the same LineTypes order that
                    // ExportLinetypes uses.
                    TDocumentInfoCE info = new TDocumentInfoCE();  
                    info.Save(dbGFD);
                    ExportLinetypes();
                    ExportLayers();
                    TCADSettingsCE cadSettings = new TCADSettingsCE();
                    cadSettings.Save(dbGFD);

                    TDocumentSettingsCE docSettings = new TDocumentSettingsCE(m_doc); 
                    docSettings.Save(dbGFD); 
                    TSurveySettingsCE svSettings = new TSurveySettingsCE();
                    svSettings.Save(dbGFD);
                    TTPSSetupCE tpsSetup = new TTPSSetupCE();
                    tpsSetup.Save(dbGFD); 

                    // The localization record is taken from the active survey's Localization
                    // object, which is also the object that ReadLocalization fills on import.
                    TLocalizationCE loc = new TLocalizationCE();
                    loc.Save(dbGFD, m_doc.ActiveSurvey.Localization);    
                    ExportDrawing();
                    ExportSurvey();

                    
                    ret = true;
                }
            }
            catch (Exception e)
            {
                MessageBoxEx.Show(
                    Form.ActiveForm, 
                    MultiLang.ml.ml_string(844, "Error exporting GFD file: ") + LorleTor.Common.CRCR +
                        e.Message,
                    MainForm.OFFICE_SOFTWARE_NAME,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            finally
            {
                // must close always
                dbGFD.CloseFile();
                dbGFD.Dispose();
            }
            return ret;
		}

		/// <summary>
		/// Each linetype's ID is its position in LineTypes, and its Pattern holds the dash length
		/// of each segment converted to float.
		/// </summary>
		private void ExportLinetypes()
		{
			vdLineType cadLinetype;
            TLinetypeCE linetype;

			for (int i = 0; i < m_cadMain.ActiveDocument.LineTypes.Count; i++)
			{
				cadLinetype = m_cadMain.ActiveDocument.LineTypes[i];
				linetype = new TLinetypeCE();
				linetype.ID = i;
				linetype.Name = cadLinetype.Name;
				linetype.Desc = cadLinetype.Comment;
				// Pattern is indexed by segment number, so a linetype's segment count must fit
				// within the length of linetype.Pattern.
				for(int j = 0; j < cadLinetype.Segments.Count; j++)
					linetype.Pattern[j] = (float)cadLinetype.Segments[j].DashLen;

				linetype.Save(dbGFD);			
			}
		}

		/// <summary>
		/// Each layer's ID is its position in Layers; On is the negation of Frozen, and Color is
		/// the pen's color index.
		/// </summary>
		private void ExportLayers()
		{
			vdLayer cadLayer;
			vdLineType cadLinetype;
			TLayerCE layer;

			for (int i = 0; i < m_cadMain.ActiveDocument.Layers.Count; i++)
			{
				cadLayer = m_cadMain.ActiveDocument.Layers[i];
				layer = new TLayerCE(m_cadMain);
				layer.ID = i;
				layer.Name = cadLayer.Name;
				layer.On = !cadLayer.Frozen;	
				layer.Color = cadLayer.PenColor.ColorIndex;
				// The linetype index is the first LineTypes entry whose name matches the layer's
				// linetype. For example, a layer using a linetype stored at LineTypes[2] gets
				// Linetype 2; when no name matches, Linetype keeps whatever value TLayerCE starts
				// with.
				for(int j = 0; j < m_cadMain.ActiveDocument.LineTypes.Count; j++)
				{
					cadLinetype = m_cadMain.ActiveDocument.LineTypes[j];
					if(cadLinetype.Name == cadLayer.LineType.Name)
					{
						layer.Linetype = (short)j;
						break;
					}
				}
				layer.Save(dbGFD);			
			}
		}

        /// <summary>
        /// Writes only the active layout's entities that are not marked Deleted. Entities are
        /// tested as line, arc, circle, polyline and then text, and the first match decides the
        /// record, so an entity that passes both the arc and circle tests is written as an arc; any
        /// other entity type is skipped.
        /// </summary>
        private void ExportDrawing() 
        {
            TDrawingLineCE line;
            TDrawingArcCE arc;
            TDrawingCircleCE circle;
            TDrawingPolylineCE pline;
            TDrawingTextCE text;

            vdLine cadLine;
            vdArc cadArc;
            vdCircle cadCircle;
            vdPolyline cadPline;
            vdText cadText;

			for(int i = 0; i < m_cadMain.ActiveDocument.ActiveLayOut.Entities.Count; i++)
			{
				if(!((vdPrimary)m_cadMain.ActiveDocument.ActiveLayOut.Entities[i]).Deleted)
				{
					if(m_cadMain.ActiveDocument.ActiveLayOut.Entities[i] is vdLine)
					{
						cadLine = m_cadMain.ActiveDocument.ActiveLayOut.Entities[i] as vdLine;

						// export line
						line = new TDrawingLineCE(m_cadMain);
						line.Layer = FindLayerByName(cadLine.Layer.Name);
						// The color is set only for an explicit pen; a ByLayer pen leaves the
						// record's default color, so the entity takes its layer color.
						if(!cadLine.PenColor.ByLayer)
							line.Color = cadLine.PenColor.ColorIndex;
						line.IDSubDoc = m_doc.ActiveDrawing.ID;
						line.Save(dbGFD, cadLine);						
					}
					else if(m_cadMain.ActiveDocument.ActiveLayOut.Entities[i] is vdArc)
					{
                        cadArc = m_cadMain.ActiveDocument.ActiveLayOut.Entities[i] as vdArc;

						// export arc
						arc = new TDrawingArcCE(m_cadMain);
						arc.Layer = FindLayerByName(cadArc.Layer.Name);
						if(!cadArc.PenColor.ByLayer)
							arc.Color = cadArc.PenColor.ColorIndex;
						arc.IDSubDoc = m_doc.ActiveDrawing.ID;
						arc.Save(dbGFD, cadArc);
					}
					else if(m_cadMain.ActiveDocument.ActiveLayOut.Entities[i] is vdCircle)
					{
                        cadCircle = m_cadMain.ActiveDocument.ActiveLayOut.Entities[i] as vdCircle;

						// export circle
						circle = new TDrawingCircleCE(m_cadMain);
						circle.Layer = FindLayerByName(cadCircle.Layer.Name);
						if(!cadCircle.PenColor.ByLayer)
							circle.Color = cadCircle.PenColor.ColorIndex;
						circle.IDSubDoc = m_doc.ActiveDrawing.ID;
						circle.Save(dbGFD, cadCircle);
					}
					else if(m_cadMain.ActiveDocument.ActiveLayOut.Entities[i] is vdPolyline)
					{
                        cadPline = m_cadMain.ActiveDocument.ActiveLayOut.Entities[i] as vdPolyline;

						// export polyline
						pline = new TDrawingPolylineCE(m_cadMain);
						pline.Layer = FindLayerByName(cadPline.Layer.Name);
						if(!cadPline.PenColor.ByLayer)
							pline.Color = cadPline.PenColor.ColorIndex;
						pline.IDSubDoc = m_doc.ActiveDrawing.ID;
						pline.Save(dbGFD, cadPline);
					}
					else if(m_cadMain.ActiveDocument.ActiveLayOut.Entities[i] is vdText)
					{
                        cadText = m_cadMain.ActiveDocument.ActiveLayOut.Entities[i] as vdText;
						
						// export text
						text = new TDrawingTextCE(m_cadMain);
						text.Layer = FindLayerByName(cadText.Layer.Name);
						if(!cadText.PenColor.ByLayer)
							text.Color = cadText.PenColor.ColorIndex;
						text.IDSubDoc = m_doc.ActiveDrawing.ID;
						text.Save(dbGFD, cadText);
					}
				}
			}
		}

        /// <summary>
        /// Reference points are written as the same TTopoPointCE record type as ordinary topo
        /// points, with the same survey ID. m_sImagesFolder holds whatever the last ImportGFDFile
        /// call on this instance set, and it is null before any import.
        /// </summary>
        void ExportSurvey()
        {
            TopoPoint topoPoint;

            TTopoPointCE tp;

			// export elements
			for (int i = 0;i < m_doc.ActiveSurvey.TopoPoints.Count;i++)
			{
				topoPoint = m_doc.ActiveSurvey.TopoPoints[i];
				tp = new TTopoPointCE(m_doc, m_cadMain, m_sImagesFolder);
				tp.Layer = FindLayerByName(topoPoint.Layer.Name);
				if(!topoPoint.PenColor.ByLayer)
					tp.Color = topoPoint.PenColor.ColorIndex;
				tp.IDSubDoc = m_doc.ActiveSurvey.ID;
				tp.Save(dbGFD, topoPoint);
			}

			// export Reference Points elements
			for (int i = 0;i < m_doc.ActiveSurvey.RefPoints.Count;i++)
			{
				topoPoint = m_doc.ActiveSurvey.RefPoints[i];
				tp = new TTopoPointCE(m_doc, m_cadMain, m_sImagesFolder);
				tp.Layer = FindLayerByName(topoPoint.Layer.Name);
				if(!topoPoint.PenColor.ByLayer)
				    tp.Color = topoPoint.PenColor.ColorIndex;
				tp.IDSubDoc = m_doc.ActiveSurvey.ID;
				tp.Save(dbGFD, topoPoint);
			}			
		}

		// find a layer by name: get index
		private int FindLayerByName(string sName)
		{
			// Starts at 0, so a name that matches no layer maps to the first layer; for example,
			// if the layers are "0", "Points" and "Text", then "Text" gives 2 and "Missing" gives
			// 0.
			int index = 0;
			vdLayer layerDoc;

			// ho preso appositamente il layer dal documento corrente in quanto
			// non passo come parametro il layer (per modificare meno cose)
			for(int i = 0; i < m_cadMain.ActiveDocument.Layers.Count; i++)
			{
				layerDoc = m_cadMain.ActiveDocument.Layers[i];
				if(layerDoc.Name == sName)
				{
					index = i;
					break;
				}
			}
			return index;
		}

		// =========================================================================
		// IMPORT GFD FILE

		public bool ImportGFDFile(string fileName, out int pointAdd, out int refPointAdd, out int measAdd)
		{
			bool ret = false;

			// Opened with version 0 for reading; each record then reports its own RecordVersion to
			// its reader.
			dbGFD = new Database(0);
			pointAdd=0;
			refPointAdd=0;
			measAdd=0;
			// For C:\Data\Job1.gfd this gives C:\Data, then FOLDER_SEPARATOR, then Job1 plus
			// BITMAP_FOLDER_SUFFIX; the point readers and the image copy at the end both use this
			// folder.
			m_sImagesFolder = Path.GetDirectoryName(fileName)  + InstrumentsFormat.FOLDER_SEPARATOR + Path.GetFileNameWithoutExtension(fileName) + InstrumentsFormat.BITMAP_FOLDER_SUFFIX;

			// When the file cannot be opened, no records are read and no message is shown, but the
			// image copy below still runs.
			if(dbGFD.OpenFile(fileName)) 
			{
				// Batches survey changes; the finally block below always ends the batch, even
				// after an exception.
				m_doc.ActiveSurvey.BeginUpdate();

				try
				{
					// Records are visited in file order. Each one is dispatched with its position,
					// version and subproject ID, and a record type missing from the switch is
					// passed over without being read.
					dbGFD.FirstRecord();
					// load records
					while(!dbGFD.EOF())
					{
                        switch (dbGFD.RecordType)
                        {
                            case RECTYPE_DOCUMENTINFO:
                                ReadDocumentInfo(dbGFD.RecordPosition, dbGFD.RecordVersion, dbGFD.RecordSubPrjID);
                                break;
                            case RECTYPE_SUBDOC_DRAWING:
                                ReadSubDocumentDrawing(dbGFD.RecordPosition, dbGFD.RecordVersion, dbGFD.RecordSubPrjID);
                                break;
                            case RECTYPE_SUBDOC_SURVEY:
                                ReadSubDocumentSurvey(dbGFD.RecordPosition, dbGFD.RecordVersion, dbGFD.RecordSubPrjID);
                                break;
                            case RECTYPE_SUBDOC_RASTER:
                                ReadSubDocumentRaster(dbGFD.RecordPosition, dbGFD.RecordVersion, dbGFD.RecordSubPrjID);
                                break;
                            case RECTYPE_CADSETTINGS:
                                ReadCADSettings(dbGFD.RecordPosition, dbGFD.RecordVersion, dbGFD.RecordSubPrjID);
                                break;
                            case RECTYPE_DOCSETTINGS:
                                ReadDocumentSettings(dbGFD.RecordPosition, dbGFD.RecordVersion, dbGFD.RecordSubPrjID);
                                break;
                            case RECTYPE_SURVSETTINGS:
                                ReadSurveySettings(dbGFD.RecordPosition, dbGFD.RecordVersion, dbGFD.RecordSubPrjID);
                                break;
                            case RECTYPE_LOCALIZATION:
                                ReadLocalization(dbGFD.RecordPosition, dbGFD.RecordVersion, dbGFD.RecordSubPrjID);
                                break;
                            case RECTYPE_TPSSETUP:
                                ReadTPSSetup(dbGFD.RecordPosition, dbGFD.RecordVersion, dbGFD.RecordSubPrjID);
                                break;
                            case RECTYPE_SUBDOC_SURFACE:
                                ReadSurface(dbGFD.RecordPosition, dbGFD.RecordVersion, dbGFD.RecordSubPrjID);
                                break;
                            case RECTYPE_SUBDOC_VOLUME:
                                ReadVolume(dbGFD.RecordPosition, dbGFD.RecordVersion, dbGFD.RecordSubPrjID);
                                break;
                            case RECTYPE_LAYER:
                                ReadLayer(dbGFD.RecordPosition, dbGFD.RecordVersion, dbGFD.RecordSubPrjID);
                                break;
                            case RECTYPE_LINETYPE:
                                ReadLinetype(dbGFD.RecordPosition, dbGFD.RecordVersion, dbGFD.RecordSubPrjID);
                                break;
                            case RECTYPE_LINE:
                                ReadLine(dbGFD.RecordPosition, dbGFD.RecordVersion, dbGFD.RecordSubPrjID);
                                break;
                            case RECTYPE_POLYLINE:
                                ReadPolyline(dbGFD.RecordPosition, dbGFD.RecordVersion, dbGFD.RecordSubPrjID);
                                break;
                            case RECTYPE_CIRCLE:
                                ReadCircle(dbGFD.RecordPosition, dbGFD.RecordVersion, dbGFD.RecordSubPrjID);
                                break;
                            case RECTYPE_ARC:
                                ReadArc(dbGFD.RecordPosition, dbGFD.RecordVersion, dbGFD.RecordSubPrjID);
                                break;
                            case RECTYPE_TEXT:
                                ReadText(dbGFD.RecordPosition, dbGFD.RecordVersion, dbGFD.RecordSubPrjID);
                                break;
                            case RECTYPE_POINT:
                                ReadPoint(dbGFD.RecordPosition, dbGFD.RecordVersion, dbGFD.RecordSubPrjID);
                                break;
                            case RECTYPE_TPOINT:
                                // The topo point reader increments pointAdd and refPointAdd by
                                // ref; the caller's out values report these totals.
                                ReadTopoPoint(dbGFD.RecordPosition, dbGFD.RecordVersion, dbGFD.RecordSubPrjID, ref pointAdd, ref refPointAdd);
                                break;
                            case RECTYPE_PARCEL:
                                ReadParcel(dbGFD.RecordPosition, dbGFD.RecordVersion, dbGFD.RecordSubPrjID);
                                break;
                            case RECTYPE_FBNOTE:
                                ReadFBNote(dbGFD.RecordPosition, dbGFD.RecordVersion, dbGFD.RecordSubPrjID);
                                break;
                            case RECTYPE_FBMEASURETPS:
                                // All four measure record types share the single measAdd counter.
                                ReadFBMeasureTPS(dbGFD.RecordPosition, dbGFD.RecordVersion, dbGFD.RecordSubPrjID, ref measAdd);
                                break;
                            case RECTYPE_FBMEASUREGPS:
                                ReadFBMeasureGPS(dbGFD.RecordPosition, dbGFD.RecordVersion, dbGFD.RecordSubPrjID, ref measAdd);
                                break;
                            case RECTYPE_FBMEASUREGPS_DISTDIST:
                                ReadFBMeasureGPSDistDist(dbGFD.RecordPosition, dbGFD.RecordVersion, dbGFD.RecordSubPrjID, ref measAdd);
                                break;
                            case RECTYPE_FBMEASUREGPS_ALIGNOFF:
                                ReadFBMeasureGPSAlignOff(dbGFD.RecordPosition, dbGFD.RecordVersion, dbGFD.RecordSubPrjID, ref measAdd);
                                break;
                            case RECTYPE_STAKEOUTREPORT:
                                ReadStakeoutReport(dbGFD.RecordPosition, dbGFD.RecordVersion, dbGFD.RecordSubPrjID);
                                break;
                            case RECTYPE_DATISTATISTICI:
                                ReadDatiStatistici(dbGFD.RecordPosition, dbGFD.RecordVersion, dbGFD.RecordSubPrjID);
                                break;
                            case RECTYPE_TRIANGLE:
                                ReadTriangle(dbGFD.RecordPosition, dbGFD.RecordVersion, dbGFD.RecordSubPrjID);
                                break;
                            // Volume triangle records are matched explicitly but nothing is read
                            // for them.
                            case RECTYPE_VOLUME_TRIANGLE:
                                break;
                        }

						
						//go to next record
						dbGFD.NextRecord();
					}

					// Reached only when every record has been processed; an exception shows its
					// message and leaves ret false, but the objects already loaded stay in the
					// document.
					ret = true;
				}
				catch(Exception e)
				{
                    DialogResult res = MessageBox.Show(
                        "Error importing GFD file: " + LorleTor.Common.CRCR + e.Message);
				}

				finally
				{
                    // Measure positions are recalculated before the batch is closed, and this also
                    // happens after a failed import.
                    m_doc.ActiveSurvey.UpdateMeasuresPosition();
					
					m_doc.ActiveSurvey.EndUpdate();

                    Cursor.Current = Cursors.Default;
				}

				// close database file
				dbGFD.CloseFile();
			}


            // Runs whether or not OpenFile succeeded, so the Database is disposed on every path
            // that reaches this point.
            dbGFD.Dispose();

            // Depends only on the CreateNewDocWithFolder setting and on the existence of the
            // images folder, not on ret. Matching images are copied into the document path plus
            // BITMAP_FOLDER_SUFFIX, overwriting files with the same name, and the imported file is
            // saved into the document's import folder.
            if (MainForm.ApplicationSettings.CreateNewDocWithFolder && Directory.Exists(m_sImagesFolder))
            {
                string pathDoc = m_doc.DocumentPath + InstrumentsFormat.BITMAP_FOLDER_SUFFIX;
                if (!Directory.Exists(pathDoc))
                {
                    Directory.CreateDirectory(pathDoc);
                }

                string[] ImgFileName = Directory.GetFiles(m_sImagesFolder, LorleTor.Common.FILTER_TAB_BMP);
                foreach (string file in ImgFileName)
                {
                    File.Copy(file, pathDoc + InstrumentsFormat.FOLDER_SEPARATOR + Path.GetFileName(file), true);
                }

                m_doc.SaveFileToDocumentFolder(fileName, OfficeDocumentFolder.folderImport);
            }



			return ret;
		}

		// =======================================================================
		// read record

		private void ReadSubDocumentDrawing(Int64 iPos, ushort iVersion, uint iIDSubPrj )
		{
			// nothing to do
		}

		/// <summary>
		/// This reader and the other empty ones consume nothing; the loop advances with NextRecord
		/// in every case, so ignoring a record needs no read.
		/// </summary>
		private void ReadSubDocumentSurvey(Int64 iPos, ushort iVersion, uint iIDSubPrj )
		{
			// nothing to do
		}

		private void ReadSubDocumentRaster(Int64 iPos, ushort iVersion, uint iIDSubPrj )
		{
			// nothing to do
		}

        private void ReadDocumentInfo(Int64 iPos, ushort iVersion, uint iIDSubPrj) 
        {
            // nothing to do
        }

        private void ReadCADSettings(Int64 iPos, ushort iVersion, uint iIDSubPrj) 
        { 
            // nothing to do
        }

		private void ReadDocumentSettings(Int64 iPos, ushort iVersion, uint iIDSubPrj )
		{
			// Loads the stored document settings directly into m_doc, using the record's position
			// and version.
			TDocumentSettingsCE docSettings = new TDocumentSettingsCE(m_doc); 
			docSettings.Load(dbGFD, iPos, iVersion); 
		}		

		private void ReadLocalization(Int64 iPos, ushort iVersion, uint iIDSubPrj )
		{
            // Unlike the other readers, no record position is passed; the stored localization is
            // loaded into the active survey's Localization object.
            TLocalizationCE locCE = new TLocalizationCE();
            locCE.Load(dbGFD, iVersion, m_doc.ActiveSurvey.Localization); 
            // In SinglePoint horizontal mode the UseGPSLocalSystem flag is OR-ed in, and the other
            // calculation options are kept; the flag is never cleared here.
            if (m_doc.ActiveSurvey.Localization.LocalizationHorizMode == TLocalizationHorizMode.SinglePoint)
            {
                // sets UseGPSLocalSystem
                m_doc.ActiveSurvey.SurveySettings.SurvCalcOptions = (m_doc.ActiveSurvey.SurveySettings.SurvCalcOptions | SurveyCalculationOptions.UseGPSLocalSystem);
            }
		}

		private void ReadSurveySettings(Int64 iPos, ushort iVersion, uint iIDSubPrj )
		{
			// nothing to do: doc settings are loaded when loading coordsys item
		}

		private void ReadTPSSetup(Int64 iPos, ushort iVersion, uint iIDSubPrj )
		{
            // nothing to do: doc settings are loaded when loading coordsys item
		}

		private void ReadSurface(Int64 iPos, ushort iVersion, uint iIDSubPrj )
		{
			// nothing to do
		}
		private void ReadVolume(Int64 iPos, ushort iVersion, uint iIDSubPrj) 
		{ 
            // nothing to do for now...
		} 

		private void ReadLayer(Int64 iPos, ushort iVersion, uint iIDSubPrj )
		{
			// Layers are loaded from the record position alone, without the record version.
			TLayerCE layer = new TLayerCE(m_cadMain);
			layer.Load(dbGFD, iPos); 
		}

		private void ReadLinetype(Int64 iPos, ushort iVersion, uint iIDSubPrj )
		{
            // nothing to do: using standard linetype
		}
		
		private void ReadLine(Int64 iPos, ushort iVersion, uint iIDSubPrj )
		{
			// Line, arc and text records are loaded without a version, while circle and polyline
			// records, whose versions reached 2, receive iVersion.
			TDrawingLineCE line = new TDrawingLineCE(m_cadMain);
			line.Load(dbGFD, iPos); 
		}

		private void ReadPolyline(Int64 iPos, ushort iVersion, uint iIDSubPrj )
		{
			TDrawingPolylineCE pline = new TDrawingPolylineCE(m_cadMain);
			pline.Load(dbGFD, iPos, iVersion); 
		}

		private void ReadCircle(Int64 iPos, ushort iVersion, uint iIDSubPrj )
		{
			TDrawingCircleCE circle = new TDrawingCircleCE(m_cadMain);
			circle.Load(dbGFD, iPos, iVersion); 
		}

		private void ReadArc(Int64 iPos, ushort iVersion, uint iIDSubPrj )
		{
			TDrawingArcCE arc = new TDrawingArcCE(m_cadMain);
			arc.Load(dbGFD, iPos); 
		}

		private void ReadText(Int64 iPos, ushort iVersion, uint iIDSubPrj )
		{
			TDrawingTextCE text = new TDrawingTextCE(m_cadMain);
			text.Load(dbGFD, iPos); 
		}

		private void ReadPoint(Int64 iPos, ushort iVersion, uint iIDSubPrj )
		{
			// nothing to do: obsolete
		}

		private void ReadTopoPoint(Int64 iPos, ushort iVersion, uint iIDSubPrj, ref int pointAdd, ref int refPointAdd)
		{
			// Receives m_sImagesFolder so that images for points are looked up in the folder next
			// to the GFD file, and adds to the point and reference point counters.
			TTopoPointCE topo = new TTopoPointCE(m_doc, m_cadMain, m_sImagesFolder);
			topo.Load(dbGFD, iPos, iVersion, ref pointAdd, ref refPointAdd); 
		}

		private void ReadParcel(Int64 iPos, ushort iVersion, uint iIDSubPrj )
		{
			// Parcels are loaded from the record position alone and do not change any counter.
			TParcelCE parcel = new TParcelCE(m_doc, m_cadMain);
			parcel.Load(dbGFD, iPos); 
		}

		private void ReadFBNote(Int64 iPos, ushort iVersion, uint iIDSubPrj )
		{
			TFieldbookNoteCE svMeasureNote = new TFieldbookNoteCE(m_doc, m_cadMain);
			svMeasureNote.Load(dbGFD, iPos, iVersion);
		}

		private void ReadFBMeasureTPS(Int64 iPos, ushort iVersion, uint iIDSubPrj, ref int measAdd)
		{
			// Each fieldbook measure reader adds to the same measAdd counter that ImportGFDFile
			// returns.
			TFieldbookMeasureTPSCE svMeasureTPS = new TFieldbookMeasureTPSCE(m_doc, m_cadMain);
			svMeasureTPS.Load(dbGFD, iPos, iVersion, ref measAdd);
		}

		private void ReadFBMeasureGPS(Int64 iPos, ushort iVersion, uint iIDSubPrj, ref int measAdd)
		{
			TFieldbookMeasureGPSCE svMeasureGPS = new TFieldbookMeasureGPSCE(m_doc, m_cadMain);
			svMeasureGPS.Load(dbGFD, iPos, iVersion, ref measAdd);
		}


		private void ReadFBMeasureGPSDistDist(Int64 iPos, ushort iVersion, uint iIDSubPrj, ref int measAdd)
		{
			TFieldbookMeasureGPSDistDistCE svMeasureGPSDD = new TFieldbookMeasureGPSDistDistCE(m_doc, m_cadMain);
			svMeasureGPSDD.Load(dbGFD, iPos, iVersion, ref measAdd);
		}

		private void ReadFBMeasureGPSAlignOff(Int64 iPos, ushort iVersion, uint iIDSubPrj, ref int measAdd)
		{
			TFieldbookMeasureGPSAlignOffsetCE svMeasureGPSAlignOff = new TFieldbookMeasureGPSAlignOffsetCE(m_doc, m_cadMain);
			svMeasureGPSAlignOff.Load(dbGFD, iPos, iVersion, ref measAdd);
		}

		private void ReadStakeoutReport(Int64 iPos, ushort iVersion, uint iIDSubPrj )
		{
			// nothing to do
		}

		private void ReadDatiStatistici(Int64 iPos, ushort iVersion, uint iIDSubPrj )
		{
			// nothing to do
		}

        private void ReadTriangle(Int64 iPos, ushort iVersion, uint iIDSubPrj)
        {
            // nothing to do
        }
        
        // =======================================================================
        // =======================================================================
	}
}
