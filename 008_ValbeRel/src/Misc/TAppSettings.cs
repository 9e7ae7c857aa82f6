/*
 * Keeps the program's per-user settings in memory and saves them to a text file with one setting
 * per line, in a folder under local application data. The constructor sets defaults, reads the
 * file, then checks the document folder. SaveSettings writes the same fixed line order back, so
 * the slot LoadSettings reads at each line must match the line SaveSettings writes there. Paired
 * Load/Save helpers turn recent-file lists, recent controller formats, the last instrument IDs,
 * DXF export options and an FTP credential into semicolon-separated lines and back. Cloud-sync
 * roots and the registry-located data folder are found on first access and cached; static helpers
 * look up codes and names in NAZIONI.DAT.
 */
using System;
using System.Text;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

using LorleTor;
using MultiLang;

using JaltaLin;

using VectorDraw.Render;
using vdCommand;

using VectorDraw.Professional.ZCUtilityRoutines;

using Microsoft.Win32;

namespace ValbeRel.Misc
{
	/// <summary>
	/// Summary description for TAppSettings.
	/// </summary>
	public class TAppSettings {
		/// <summary>
		/// Per-user folder that holds the settings file, built in the constructor with a trailing
		/// separator.
		/// </summary>
		private String sAppPath;

		/// <summary>
		/// Document root; SetParameters replaces an empty or missing value with a folder under the
		/// common documents folder.
		/// </summary>
		private String m_sDocumentPath;

		/// <summary>
		/// File name appended directly to sAppPath, leading backslash included.
		/// </summary>
		public static String VALBEREL_SETTINGS = @"\ValbeRel.cfg";

		// Indica il tipo di parametro all'interno del file ValbeRel.cfg
		private const int SETTINGS_DOCPATH = 1;
		/// <summary>
		/// Each slot constant is the 1-based line number of its setting in the file; with slots 3
		/// to 6 declared further down they run 1 to 11 without gaps, the order SaveSettings writes.
		/// </summary>
		private const int SETTINGS_RECENT_FILES = 2;
		private const int SETTINGS_OPT_NEWDOCWITHFOLDER = 7;
		private const int SETTINGS_PREGEO_DATAPATH = 8; // Percorso Dati PreGeo
		private const int SETTINGS_RECENT_CONTROLLER_FORMAT = 9;
		private const int SETTINGS_LAST_INSTRUMENTFORMAT = 10;
		private const int SETTINGS_DXFOUT_OPTIONS = 11;
		
		/// <summary>
		/// These lists have no size limit in memory; only the first ten entries are written on
		/// save.
		/// </summary>
		private List<string> m_lstRecentFiles;
		private List<RecentControllerFormat> m_lstRecentControllerFormat;
		private LastInstrumentFormat m_lastInstrumentFormat;
        // Informazioni sul folder "XPAD Office" delle mappe Dropbox, SkyDrive e GoogleDrive
        // Informazioni sui credenziali di accesso al servizio FTP XPADCloud
        public FTP_Credential XPADCloud_Credential;

        private const int SETTINGS_RECENT_FILES_DROPBOX = 3;
		private List<string> m_lstRecentFiles_DropBox;
		private string m_DropBoxFolder;
        private const int SETTINGS_RECENT_FILES_SKYDRIVE = 4;
		private List<string> m_lstRecentFiles_SkyDrive;
		private string m_SkyDriveFolder;
        private const int SETTINGS_RECENT_FILES_GOOGLEDRIVE = 5;
		private List<string> m_lstRecentFiles_GoogleDrive;
		private string m_GoogleDriveFolder;
		// -----------------------------------------
		// FTP XPADCloud
		private const int SETTINGS_RECENT_XPADFTP = 6;
		// -------------

        private bool m_NewDocWithFolder;

        // Percorso dove sono salvati i certificati di localizzazione scaricati da GeoTop
		private string m_PregeoDataPath;

		private DXFOutOptions m_dxfOutOptions;

        /// <summary>
        /// Native call used only by GetCommonDocumentsFolder.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "SHGetFolderPath")]
        
        private static extern int SHGetFolderPath(IntPtr hwndOwner, int nFolder, IntPtr hToken, uint dwFlags, [Out] StringBuilder pszPath);

        /// <summary>
        /// Order matters: the lists and defaults are created first, LoadSettings then fills or
        /// overrides them, and SetParameters last validates the document path that was loaded.
        /// </summary>
        public TAppSettings()
		{
			// The settings folder is created if missing, so SaveSettings can always open its file
			// there.
			sAppPath=Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),MainForm.OFFICE_SOFTWARE_NAME+'\\');
			if (!Directory.Exists(sAppPath)){
				DirectoryInfo info=Directory.CreateDirectory(sAppPath);
			}

			m_sDocumentPath="";
			
			m_DropBoxFolder="";
			m_SkyDriveFolder="";
			m_GoogleDriveFolder="";

			m_lstRecentFiles = new List<string>();
			m_lstRecentFiles_DropBox = new List<string>();
			m_lstRecentFiles_SkyDrive = new List<string>();
			m_lstRecentFiles_GoogleDrive = new List<string>();
			m_lstRecentControllerFormat = new List<RecentControllerFormat>();
			m_lastInstrumentFormat = new LastInstrumentFormat();
			// The credential is reset before loading, so a skipped or short FTP line leaves known
			// empty values.
			XPADCloud_Credential.Reset();

            m_NewDocWithFolder = true;

			m_PregeoDataPath = "";

			m_dxfOutOptions = new DXFOutOptions();

			// Needs the lists created above, because the Load helpers add to them rather than
			// create them.
			LoadSettings();
	
			SetParameters();
		}

		// Impostazioni del programma 
		private void LoadSettings() {
			string path;
		
			path = sAppPath + VALBEREL_SETTINGS;
			if (File.Exists(path)) {
				int n = 0;
				string line;
				StreamReader sr = new StreamReader(path);

				try {
					line = sr.ReadLine();

					// n counts lines read, so line n feeds slot n; a blank line still uses its
					// slot, lines past 11 are ignored, and a shorter file leaves later settings at
					// their defaults.
					while (line != null) {
						n++;
						switch (n) {
							case SETTINGS_DOCPATH:
								m_sDocumentPath = line;
								break;
							case SETTINGS_RECENT_FILES:
								LoadRecentFiles(RecentFileResourcesType.rfXPAD, line);
								break;
							case SETTINGS_RECENT_FILES_DROPBOX:
								LoadRecentFiles(RecentFileResourcesType.rfDropBox, line);
								break;
							case SETTINGS_RECENT_FILES_SKYDRIVE:
								LoadRecentFiles(RecentFileResourcesType.rfSkyDrive, line);
								break;
							case SETTINGS_RECENT_FILES_GOOGLEDRIVE:
								LoadRecentFiles(RecentFileResourcesType.rfGoogleDrive, line);
								break;
							case SETTINGS_RECENT_XPADFTP:
								LoadFTPSettings(line);
								break;
							case SETTINGS_OPT_NEWDOCWITHFOLDER:
								// Accepts the "True"/"False" text that bool.ToString writes; other
								// text throws, and with no catch the exception leaves the
								// constructor once finally has closed the reader.
								m_NewDocWithFolder = Convert.ToBoolean(line);
								break;
							case SETTINGS_PREGEO_DATAPATH:
								m_PregeoDataPath = line;
								break;
							case SETTINGS_RECENT_CONTROLLER_FORMAT:
								LoadRecentControllerFormat(line);
								break;
							case SETTINGS_LAST_INSTRUMENTFORMAT:
								LoadLastInstrumenttFormat(line);
								break;
							case SETTINGS_DXFOUT_OPTIONS:
								LoadDXFOutOptions(line);
								break;
						}
						line = sr.ReadLine();
					}
				} finally {
					sr.Close();
				}
			}
		}

		// Salva le impostazioni del programma
		public void SaveSettings() {
			// Salva parametri di configurazione
			string path=sAppPath+VALBEREL_SETTINGS;
			
			// Opening the writer this way overwrites any existing file, so every save rewrites all
			// eleven lines.
			StreamWriter sr = new StreamWriter(path);

			// Write stream to file.
			try {
				// Salva 
				sr.WriteLine(m_sDocumentPath);

				// The four recent-file lines go to slots 2 to 5 in the same order LoadSettings
				// reads them.
				sr.WriteLine(SaveRecentFiles(RecentFileResourcesType.rfXPAD));
				sr.WriteLine(SaveRecentFiles(RecentFileResourcesType.rfDropBox));
				sr.WriteLine(SaveRecentFiles(RecentFileResourcesType.rfSkyDrive));
				sr.WriteLine(SaveRecentFiles(RecentFileResourcesType.rfGoogleDrive));

				// Slot 6, the FTP credential line.
				sr.WriteLine(SaveFTPSettings());

				sr.WriteLine(m_NewDocWithFolder.ToString());

				sr.WriteLine(m_PregeoDataPath);

				sr.WriteLine(SaveRecentControllerFormat());
				sr.WriteLine(SaveLastInstrumenttFormat());

				sr.WriteLine(SaveDXFOutOptions());
			} finally {
				if (sr != null) {
					sr.Close();
				}
			}
		}

		public String GetCommonDocumentsFolder(){
			String strCommonDocumentsFolder;
			int iCSIDL_COMMON_DOCUMENTS=0x002e; // Per i documenti di ogni utente
			// 260 characters is the buffer the native call fills; the text is read from the buffer
			// without checking the call's return value.
			StringBuilder sb=new StringBuilder(260);

			SHGetFolderPath(IntPtr.Zero, iCSIDL_COMMON_DOCUMENTS, IntPtr.Zero, 0, sb);
			strCommonDocumentsFolder=sb.ToString();
			return strCommonDocumentsFolder;
		}

		private void SetParameters() {
			// An empty path or one that no longer exists falls back to the common documents folder
			// plus MainForm.OFFICE_SOFTWARE_NAME, and that folder is created if missing.
			if ((m_sDocumentPath.Length==0) || (!Directory.Exists(m_sDocumentPath))){
				String strDest;
				
				strDest=GetCommonDocumentsFolder();
				
				m_sDocumentPath=Path.Combine(strDest,MainForm.OFFICE_SOFTWARE_NAME);
				
				if (!Directory.Exists(m_sDocumentPath)){
					DirectoryInfo info=Directory.CreateDirectory(m_sDocumentPath);
				}
			}
		}

		public String DocumentPath {
			get { return m_sDocumentPath; }
		}

		/// <summary>
		/// Replaces the list's content and keeps only non-empty names of files that still exist, so
		/// the empty piece after a trailing ';' and files deleted since the last save are dropped.
		/// </summary>
		private void AddFilesToRecentList(List<String> list, String[] files) {
			int i;

			list.Clear();

			for (i = 0; i < files.Length; i++) {
				if (files[i].Length > 0) {
					if (File.Exists(files[i])) {
						list.Add(files[i]);
					}
				}
			}
		}

		private void LoadRecentFiles(RecentFileResourcesType resource, String sFiles) {
			String[] fileargs;

			// Example: "a.x;b.x;" splits into "a.x", "b.x" and an empty piece.
			fileargs = sFiles.Split (';');

			switch (resource) {
				case RecentFileResourcesType.rfXPAD:
					AddFilesToRecentList(m_lstRecentFiles, fileargs);
					break;
				case RecentFileResourcesType.rfDropBox:
					AddFilesToRecentList(m_lstRecentFiles_DropBox, fileargs);
					break;
				case RecentFileResourcesType.rfSkyDrive:
					AddFilesToRecentList(m_lstRecentFiles_SkyDrive, fileargs);
					break;
				case RecentFileResourcesType.rfGoogleDrive:
					AddFilesToRecentList(m_lstRecentFiles_GoogleDrive, fileargs);
					break;
			}
		}

		/// <summary>
		/// Joins entries with a trailing ';' each. Example: twelve non-empty entries give indices 0
		/// to 9 and stop, so at most ten names are saved; an empty list gives "".
		/// </summary>
		private String RecentFileAsString(List<String> list) {
			String sRecentFiles="";
			
			for (int i=0; i<list.Count; i++) {
				if (list[i].Length > 0) {
					sRecentFiles += list[i] + ";";
	
					if (i>=9) break;
				}
			}
			return sRecentFiles;
		}

        private String SaveRecentFiles(RecentFileResourcesType resource) {
            switch (resource) {
                case RecentFileResourcesType.rfXPAD:
                    return RecentFileAsString(m_lstRecentFiles);
                case RecentFileResourcesType.rfDropBox:
                    return RecentFileAsString(m_lstRecentFiles_DropBox);
                case RecentFileResourcesType.rfSkyDrive:
                    return RecentFileAsString(m_lstRecentFiles_SkyDrive);
                case RecentFileResourcesType.rfGoogleDrive:
                    return RecentFileAsString(m_lstRecentFiles_GoogleDrive);
                default:
                    return "";
            }
        }

        /// <summary>
        /// Moves an existing name to the front or inserts a new one there. The match is exact and
        /// case-sensitive, and no cap applies until save.
        /// </summary>
        private void DoAddRecentFile(List<String> list, String filename) {
			int index=list.IndexOf(filename);
			if (index >= 0) {
				list.RemoveAt(index);
			}
			list.Insert(0, filename);
        }

		/// <summary>
		/// A resource type outside the four cases is ignored.
		/// </summary>
		public void AddRecentFile(RecentFileResourcesType resource, String sFile) {
			switch (resource) {
				case RecentFileResourcesType.rfXPAD:
					DoAddRecentFile(m_lstRecentFiles, sFile);
					break;
				case RecentFileResourcesType.rfDropBox:
					DoAddRecentFile(m_lstRecentFiles_DropBox, sFile);
					break;
				case RecentFileResourcesType.rfSkyDrive:
					DoAddRecentFile(m_lstRecentFiles_SkyDrive, sFile);
					break;
				case RecentFileResourcesType.rfGoogleDrive:
					DoAddRecentFile(m_lstRecentFiles_GoogleDrive, sFile);
					break;
			}
		}

		/// <summary>
		/// Returns the live list, so changes made by callers are saved too.
		/// </summary>
		public List<String> RecentFiles {
			get { return m_lstRecentFiles; }
		}
		
		public List<String> RecentFilesDropBox {
			get { return m_lstRecentFiles_DropBox; }
		}

		public List<String> RecentFilesSkyDrive {
			get { return m_lstRecentFiles_SkyDrive; }
		}

		public List<String> RecentFilesGoogleDrive {
			get { return m_lstRecentFiles_GoogleDrive; }
		}

        private void LoadFTPSettings(String settings) {
            String[] args;

            args = settings.Split (';');
            // A saved line has four fields, each followed by ';', which splits into five pieces.
            // Example: ";False;False;" splits into four pieces, so it is skipped and the reset
            // values stay.
            if ((args.Length - 1) == 4) {
				this.XPADCloud_Credential.Email = args[0];
				// The password is kept protected for this user; a file written before that
				// holds it as it was typed.
				try {
					// Decodes base64, unprotects for the current Windows user and reads UTF-8; any
					// failure, such as text that is not base64, falls back to the raw field.
					this.XPADCloud_Credential.Password = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(args[1]), null, DataProtectionScope.CurrentUser));
				} catch (Exception) {
					this.XPADCloud_Credential.Password = args[1];
				}
				this.XPADCloud_Credential.RememberMe = Convert.ToBoolean(args[2]);
				this.XPADCloud_Credential.AutoLogin = Convert.ToBoolean(args[3]);
            }
        }

        private String SaveFTPSettings() {
        	// Only with RememberMe set are the email and the protected password written; otherwise
        	// both are left out of the line.
        	if (this.XPADCloud_Credential.RememberMe) {
				return this.XPADCloud_Credential.Email + ';' +
					Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(this.XPADCloud_Credential.Password), null, DataProtectionScope.CurrentUser)) + ';' +
					this.XPADCloud_Credential.RememberMe + ';' + 
					this.XPADCloud_Credential.AutoLogin + ';';
        	} else {
				return "" + ';' + 
					this.XPADCloud_Credential.RememberMe + ';' +
					this.XPADCloud_Credential.AutoLogin + ';';
        	}
        }

		/// <summary>
		/// Changes stay in memory until SaveSettings is called.
		/// </summary>
		public void SetFTPCredential(String email, String password, bool autoLogin, bool rememberMe) {
			this.XPADCloud_Credential.Email = email;
			this.XPADCloud_Credential.Password = password;
			this.XPADCloud_Credential.AutoLogin = autoLogin;
			this.XPADCloud_Credential.RememberMe = rememberMe;
        }

		// Determina la root directory di Dropbox
		private String GetDropBoxFolder() {
			String WorkingDirectory="";
			String path;
			
			//%APPDATA%\Dropbox\host.db
			path=Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),"Dropbox\\host.db");
			if (File.Exists(path)) {
				string[] stb = File.ReadAllLines(path);
				if (stb.Length >= 2) {
					// Dropbox decodifica la path in base64
					byte[] decbuff = Convert.FromBase64String(stb[1]);
					WorkingDirectory = System.Text.Encoding.ASCII.GetString(decbuff);
					
					// Verifica l'esistenza della cartella
					if (!System.IO.Directory.Exists(WorkingDirectory)) {
						WorkingDirectory="";
					}
				}
			}
			return WorkingDirectory;
		}
		/// <summary>
		/// Cached lazily; "" also means not found, so a missing folder is probed again on every
		/// access.
		/// </summary>
		public String DropBoxFolder {
			get {
				if (m_DropBoxFolder=="") {
					m_DropBoxFolder = GetDropBoxFolder();
				}
				return m_DropBoxFolder;
			}
		}
		public bool DropBoxInstalled {
			get { return (DropBoxFolder!=""); }
		}
		
		// Determina la root directory di SkyDrive
		private String GetSkyDriveFolder() {
			String WorkingDirectory="";
			
			//HKEY_CURRENT_USER\Software\Microsoft\SkyDrive UserFolder
			WorkingDirectory=(string)Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\SkyDrive","UserFolder","");
			
			if (System.IO.Directory.Exists(WorkingDirectory)) {
				return WorkingDirectory;
			}
			return "";
		}
		public String SkyDriveFolder {
			get {
				if (m_SkyDriveFolder=="") {
					m_SkyDriveFolder = GetSkyDriveFolder();
				}
				return m_SkyDriveFolder;
			}
		}
		
		public bool SkyDriveInstalled {
			get { return (SkyDriveFolder!=""); }
		}
		
		// Determina la root directory di GoogleDrive
		private String GetGoogleDriveFolder() {
			String WorkingDirectory="";
			String sqlitefilename;
			String sqlite_filename_copy;
			
			//LOCALAPPDATA
			//Sync_config.db
			sqlitefilename=Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),"Google\\Drive\\user_default\\sync_config.db");

			try {
				if (File.Exists(sqlitefilename)) {
					// Crea una copia del file
					sqlite_filename_copy=Path.Combine(Path.GetTempPath(),"sync_config_copy.db");
					File.Copy(sqlitefilename, sqlite_filename_copy, true);

					string content=File.ReadAllText(sqlite_filename_copy, System.Text.Encoding.ASCII);
					// The path starts 29 characters after the start of the marker text and runs up
					// to character 0x1E; any exception on the way, such as a missing end mark,
					// makes the result "".
					string temp=content.Substring(content.IndexOf("local_sync_root_path")+29);
					WorkingDirectory=temp.Substring(0,temp.IndexOf(Char.ConvertFromUtf32(0x1e)));

					if (!System.IO.Directory.Exists(WorkingDirectory)) {
						WorkingDirectory="";
					}
				}
			}
			catch {
				WorkingDirectory="";
			}
			return WorkingDirectory;
		}
		public String GoogleDriveFolder {
			get {
				if (m_GoogleDriveFolder=="") {
					m_GoogleDriveFolder = GetGoogleDriveFolder();
				}
				return m_GoogleDriveFolder;
			}
		}
		
		public bool GoogleDriveInstalled {
			get { return (GoogleDriveFolder!=""); }
		}

		public bool CreateNewDocWithFolder {
			get { return m_NewDocWithFolder; }
			set { m_NewDocWithFolder = value; }
		}

		// Individua la cartella dove sono stati salvati i dati di PreGeo
		private String GetPregeoDataPath() {
			String directory="";

			// A value under this machine-wide key is read as a file path, and the MYDATUM folder
			// next to that file is used if it exists.
			Microsoft.Win32.RegistryKey RegKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\PreGeo");
			if (RegKey != null) {
				directory = (String)RegKey.GetValue("CoordinateSystems", "");
				directory = Path.GetDirectoryName(directory) + @"\MYDATUM";
				if (System.IO.Directory.Exists(directory) == false) directory = ""; // Verifica l'esisteza della cartella
				// Chiude la chiave
				RegKey.Close();
			}
			// When no folder was found, the user is asked to choose one; cancelling leaves "".
			if (directory == "") {
				// Chiede alll'utente di selezionare la cartella
				FolderBrowserDialog fbDialog = new FolderBrowserDialog();
				fbDialog.ShowNewFolderButton = false;
				fbDialog.Description = ml.ml_string(689, "Per favore seleziona la cartella:");

				if (fbDialog.ShowDialog() == DialogResult.OK) {
					directory = fbDialog.SelectedPath;
				}
				fbDialog.Dispose();
			}
			return directory;
		}

		public String PregeoDataPath {
			get {
				// Probes again when the cached path is empty or gone, so after a cancelled dialog
				// the next access shows the dialog again.
				if (m_PregeoDataPath == "" || !System.IO.Directory.Exists(m_PregeoDataPath)) {
					m_PregeoDataPath = GetPregeoDataPath();
				}
				return m_PregeoDataPath;
			}
		}

		// ----
		private void LoadRecentControllerFormat(string recentFormats) {
			// Entries have the form "controller|formatID|folder", separated by ';'; pieces without
			// exactly three parts, including the empty one after the trailing ';', are skipped. A
			// non-numeric ID throws. Loaded entries are added to the list without clearing it.
			foreach (string format in recentFormats.Split (';'))
			{
				string[] args = format.Split('|');

				if (args.Length == 3) {
					RecentControllerFormat frm = new RecentControllerFormat(args[0], Convert.ToInt32(args[1]), args[2]);
					m_lstRecentControllerFormat.Add(frm);
				}
			}
        }

        /// <summary>
        /// Same ten-entry cap as RecentFileAsString, each entry followed by ';'.
        /// </summary>
        private String SaveRecentControllerFormat() {
			String sRecentFiles="";
			RecentControllerFormat frm ;

			for (int i=0; i<m_lstRecentControllerFormat.Count; i++) {
				frm = m_lstRecentControllerFormat[i];
				sRecentFiles += frm.Controller + "|" + frm.FormatID.ToString() + "|" + frm.RecentFolder + ";";

				if (i>=9) break;
			}
			return sRecentFiles;

        }

		/// <summary>
		/// Keyed by controller, compared case-insensitively, plus format ID. A new pair goes to the
		/// front; an existing one only gets its folder updated and keeps its place.
		/// </summary>
		public void AddRecentControllerFormat(String controller, Int32 formatID, String folder) {
			int pos = -1;

			for (int i=0; i < m_lstRecentControllerFormat.Count; i++) {
				RecentControllerFormat frm = (RecentControllerFormat)m_lstRecentControllerFormat[i];
				if (frm.Controller.ToLower() == controller.ToLower()) {
					if (m_lstRecentControllerFormat[i].FormatID == formatID) {
						pos = i;
						break;
					}
				}
			}

			if (pos < 0) {
				m_lstRecentControllerFormat.Insert(0, new RecentControllerFormat(controller, formatID, folder));
			} else {
				// The element is modified on a copy and stored back, so the list holds the change
				// even if it contains a value type.
				RecentControllerFormat frm = (RecentControllerFormat)m_lstRecentControllerFormat[pos];
				frm.RecentFolder = folder;
				m_lstRecentControllerFormat[pos] = frm;
			}
		}

		/// <summary>
		/// Ignores the format ID and returns the folder of the first entry for that controller,
		/// which is the newest one inserted.
		/// </summary>
		public String GetControllerRecentFolder(String controller, String defaultFolder) {
			int pos = -1;

			for (int i=0; i < m_lstRecentControllerFormat.Count; i++) {
				RecentControllerFormat frm = (RecentControllerFormat)m_lstRecentControllerFormat[i];
				if (frm.Controller.ToLower() == controller.ToLower()) {
					pos = i;
					break;
				}
			}

			if (pos < 0) {
				return defaultFolder;
			} else {
				return m_lstRecentControllerFormat[pos].RecentFolder;
			}
		}

		/// <summary>
		/// Matches both controller and format ID; with no match the caller's default is returned.
		/// </summary>
		public String GetControllerRecentFolder(String controller, Int32 formatID, String defaultFolder) {
			int pos = -1;

			for (int i=0; i < m_lstRecentControllerFormat.Count; i++) {
				RecentControllerFormat frm = (RecentControllerFormat)m_lstRecentControllerFormat[i];
				if (frm.Controller.ToLower() == controller.ToLower()) {
					if (m_lstRecentControllerFormat[i].FormatID == formatID) {
						pos = i;
						break;
					}
				}
			}

			if (pos < 0) {
				return defaultFolder;
			} else {
				return m_lstRecentControllerFormat[pos].RecentFolder;
			}
		}
		// ----
		private void LoadLastInstrumenttFormat(string lastInstrumentFormat) {
            String[] args;

            args = lastInstrumentFormat.Split (';');
            // Expects exactly two fields, the brand and model IDs in that order; any other count
            // leaves the current values.
            if ((args.Length) == 2) {
				this.m_lastInstrumentFormat.ID_Marca = Common.StringToInt(args[0]);
				this.m_lastInstrumentFormat.ID_Modello = Common.StringToInt(args[1]);
            }
        }

        private String SaveLastInstrumenttFormat() {
        	String strFormat;

			strFormat = 	this.m_lastInstrumentFormat.ID_Marca.ToString() + ';' +
							this.m_lastInstrumentFormat.ID_Modello.ToString();
        	return strFormat;
        }


		public void SetLastInstrumentFormat(int id_Marca, int id_Modello) {
			this.m_lastInstrumentFormat.ID_Marca = id_Marca;
			this.m_lastInstrumentFormat.ID_Modello = id_Modello;
        }

		public LastInstrumentFormat LastInstrumentFormatUsed {
			get { return m_lastInstrumentFormat; }
		}

		// ----
		private void LoadDXFOutOptions(string dxfoutoptions) {
            String[] args;

            args = dxfoutoptions.Split (';');
            if ((args.Length) == 2) {
				this.m_dxfOutOptions.ExportPointsMode = (DXFOutPointsMode)Common.StringToInt(args[0]);
				// True only when the field is exactly Boolean.TrueString, the text bool.ToString
				// writes; anything else reads as false.
				this.m_dxfOutOptions.SelectObjects = (args[1]==Boolean.TrueString);
            }
        }

        private String SaveDXFOutOptions() {
        	String strFormat;

			// The enum is saved as its integer value, which LoadDXFOutOptions casts back.
			strFormat = 	((int)this.m_dxfOutOptions.ExportPointsMode).ToString() + ';' +
							this.m_dxfOutOptions.SelectObjects.ToString();
        	return strFormat;
        }

		public DXFOutOptions DXFExportOptions {
			get { return m_dxfOutOptions; }
			set { m_dxfOutOptions = value; }
		}

		// -----
		// Caricamento Provincie
		public static void LoadProvince(string sAppPath, ArrayList lstProvince, bool bSigla) {
			// Joined by plain concatenation, so sAppPath must not end with a separator.
			String sNazioni = @"\NAZIONI.DAT";

			lstProvince.Clear();

			if (File.Exists(sAppPath + sNazioni)) {
				int n;
				string line;
				System.IO.StreamReader streamReader = null;

				try {
					streamReader = new System.IO.StreamReader(sAppPath + sNazioni);
					line = streamReader.ReadLine();

					while (line != null) {
						// Lines have the form code=name; lines without '=' are skipped.
						n = line.IndexOf('=');
						if (n >= 0) {
							if (bSigla) {
								// The code is always the first two characters, whatever the
								// position of '='.
								lstProvince.Add(line.Substring(0, 2));
							} else {
								lstProvince.Add(line.Substring(n + 1));
							}
							
						}

						line = streamReader.ReadLine();
					}
				} catch {
				} finally {
					if (streamReader != null) {
						streamReader.Close();
						streamReader.Dispose();
					}
				}
			}


		}

		public static string GetProvincia(string sAppPath, string sSigla) {
			String sNazioni = @"\NAZIONI.DAT";
			string sProvincia = "";

			if (File.Exists(sAppPath + sNazioni)) {
				int n;
				string line;
				System.IO.StreamReader streamReader = null;

				try {
					streamReader = new System.IO.StreamReader(sAppPath + sNazioni);
					line = streamReader.ReadLine();

					while (line != null) {
						n = line.IndexOf('=');
						if (n >= 0) {
							// Case-sensitive comparison; the first matching line wins, and "" is
							// returned when none matches or the file is missing.
							if (line.Substring(0, 2) == sSigla) {
								sProvincia = line.Substring(n + 1);
								break;
							}
						}

						line = streamReader.ReadLine();
					}
				} catch {
				} finally {
					if (streamReader != null) {
						streamReader.Close();
						streamReader.Dispose();
					}
				}
			}

			return sProvincia;
		}

		public static string GetSiglaProvincia(string sAppPath, string sProvincia) {
			String sNazioni = @"\NAZIONI.DAT";
			string sSigla = "";

			if (File.Exists(sAppPath + sNazioni)) {
				int n;
				string line;
				System.IO.StreamReader streamReader = null;

				try {
					streamReader = new System.IO.StreamReader(sAppPath + sNazioni);
					line = streamReader.ReadLine();

					while (line != null) {
						n = line.IndexOf('=');
						if (n >= 0) {
							// The reverse lookup: the whole text after '=' must equal the name
							// exactly.
							if (line.Substring(n + 1) == sProvincia) {
								sSigla = line.Substring(0, 2);
								break;
							}
						}

						line = streamReader.ReadLine();
					}
				} catch {
				} finally {
					if (streamReader != null) {
						streamReader.Close();
						streamReader.Dispose();
					}
				}
			}

			return sSigla;
		}



	}
}
