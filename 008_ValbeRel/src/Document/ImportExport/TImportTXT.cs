/*
 * Imports an ASCII survey file by getting a local path and passing it, with a schema name, to
 * DialogImpExpASCII. Execute picks the file from the local disk or a remote server through
 * SelectFile, which also works out the schema from the choice the user made. ExecuteFromController
 * copies a .txt file from a connected device into the local application data folder and passes an
 * empty schema. Both return true only when the ASCII dialog closes with OK.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using MultiLang;
using ElsaRix;
using ValbeRel.Document.Survey;
using ValbeRel.ImportExport;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.Control;
using LorleTor;
using DevComponents.DotNetBar;

namespace ValbeRel.Document.ImportExport
{
	#region Public classes
	
	public class TImportTXT
	{
		// Declarate local variables
		string m_sFileName;
		OfficeDocument m_doc;
        VectorDrawBaseControl m_cad;
        
        public TImportTXT(OfficeDocument doc, VectorDrawBaseControl cad)
		{
			// Assigns local variables
			m_sFileName = "";
			m_doc = doc;
            m_cad = cad;
        }
		#region Public functions
		
		/// <summary>
		/// Returns false without showing the ASCII dialog when no file was chosen.
		/// </summary>
		public bool Execute(bool remoteFile, string folder)
		{
			bool retVal = false;
			string schema;
			if (SelectFile(remoteFile, folder, out schema))
            {			
				DialogImpExpASCII dlg = new DialogImpExpASCII(m_doc, m_cad, true, m_sFileName, schema);
				retVal = (dlg.ShowDialog() == DialogResult.OK);
				dlg.Close();
				dlg.Dispose();
			}
			return retVal;
		}

        /// <summary>
        /// The local copy taken from the device is deleted after the ASCII dialog closes, whatever
        /// its result.
        /// </summary>
        public bool ExecuteFromController()
        {
            bool retVal = false;
            // Get filename
            m_sFileName = SelectFileFromDeviceController();
            if (m_sFileName.Length > 0)
            {
                DialogImpExpASCII dlg = new DialogImpExpASCII(m_doc, m_cad, true, m_sFileName, "");
                retVal = (dlg.ShowDialog() == DialogResult.OK);
                dlg.Close();
                dlg.Dispose();
                if (File.Exists(m_sFileName))
                    File.Delete(m_sFileName);
            }
            return retVal;
        }
		#endregion
		
		#region Private functions
		
		/// <summary>
		/// Fills m_sFileName with a local path and schema with the chosen schema name, leaving both
		/// empty on cancel or failure. The stored schemes are read from the local application data
		/// folder and offered next to the UFF entry in either dialog.
		/// </summary>
		private bool SelectFile(bool remoteFile, string path, out string schema)
		{
			bool retVal = false;
			
			m_sFileName = "";
			schema = "";
			
			//Get schemes from local application data folder
			ArrayList schemes = ASCIISchemaData.GetSchemes(MainForm.LocalApplicationData);
			
			//Check if the file is store in the FTP server or local filesystem
			if (remoteFile)
            {
                //Check login to FTP
                string email = MainForm.ApplicationSettings.XPADCloud_Credential.Email;
                string password = MainForm.ApplicationSettings.XPADCloud_Credential.Password;
                bool autologin = MainForm.ApplicationSettings.XPADCloud_Credential.AutoLogin;
                bool rememberme = MainForm.ApplicationSettings.XPADCloud_Credential.RememberMe;
                // Login takes the credential values by reference, and they are written back to the
                // settings only when it succeeds.
                if (MainForm.XPadFTP.Login(ref email, ref password, ref autologin, ref rememberme))
                {
                    MainForm.ApplicationSettings.XPADCloud_Credential.Email = email;
                    MainForm.ApplicationSettings.XPADCloud_Credential.Password = password;
                    MainForm.ApplicationSettings.XPADCloud_Credential.AutoLogin = autologin;
                    MainForm.ApplicationSettings.XPADCloud_Credential.RememberMe = rememberme;
                    //Allow user to choose files in the folder located in application data
                    schemes.Insert(0, ml.ml_string(1037, "Autospect UFF Schema (UFF.uss)"));
                    // The remote dialog returns both the file name and the schema the user chose;
                    // a successful download then replaces the name with the local copy's path.
                    if (MainForm.XPadFTP.OpenDialog(ml.ml_string(1038, "Import ASCII"), schemes, true, out m_sFileName, out schema))
                    {
                        if (MainForm.XPadFTP.DownLoadFile(m_sFileName,
                                                          MainForm.LocalApplicationData + m_sFileName, true))
                        {
                            m_sFileName = MainForm.LocalApplicationData + m_sFileName;
                            retVal = true;
                        }
                    }
                }
            }
            else
            {
                OpenFileDialog OpenFileDialog1 = new OpenFileDialog();

                OpenFileDialog1.Title = ml.ml_string(1038, "Import ASCII");
                OpenFileDialog1.Filter =ml.ml_string(1039, "Autospect UFF file(*.uff)|*.uff");
                // Each scheme's text is appended as a further name|pattern pair. For example, a
                // scheme "CSV|*.csv" extends the filter to the UFF pair followed by "|CSV|*.csv".
                for (int I = 0; I < schemes.Count; I++)
                    OpenFileDialog1.Filter += "|" + schemes[I].ToString();
                OpenFileDialog1.FilterIndex = 0;
                OpenFileDialog1.DefaultExt = "uff";
                OpenFileDialog1.CheckFileExists = true;
                OpenFileDialog1.CheckPathExists = true;
                // The dialog opens in the document's import folder.
                OpenFileDialog1.InitialDirectory = m_doc.GetDocumentFolder(OfficeDocumentFolder.folderImport);
                if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    //Check if the file name specified by the user
                    m_sFileName = OpenFileDialog1.FileName;
                    // FilterIndex starts at 1 and index 1 is UFF. The schema name is the text
                    // before the first '|'. For example, FilterIndex 3 gives schemes[1], and
                    // "CSV|*.csv" gives "CSV".
                    if (OpenFileDialog1.FilterIndex > 1)
                        schema = schemes[OpenFileDialog1.FilterIndex - 2].ToString().Substring(0, schemes[OpenFileDialog1.FilterIndex - 2].ToString().IndexOf('|'));
                    retVal = true;
                }
                OpenFileDialog1.Dispose();
            }
			return retVal;
		}

        private string SelectFileFromDeviceController()
        {
            // Returns the local path of a copy of a .txt file chosen on the device, or an empty
            // string when the dialog is not confirmed or the copy fails.
            string InitialDir = MainForm.ApplicationSettings.GetControllerRecentFolder(MainForm.ActiveSyncManager.ControllerName, "");
            string filename = "";
            Bitmap bitmap = ValbeRel.Properties.Resources.TXT32;
            if (MainForm.ActiveSyncManager.OpenFileDialog(InitialDir, out filename, "Archivos ASCII(*.txt)|*.txt", bitmap) == DialogResult.OK)
            {
                // Only the device file's name is kept, so the copy replaces any local file with
                // the same name in the application data folder.
                if (MainForm.ActiveSyncManager.CopyFileDeviceToPC(filename, MainForm.LocalApplicationData + Path.GetFileName(filename), true))
                    filename = MainForm.LocalApplicationData + Path.GetFileName(filename);
                else
                    filename = "";
            }
			return filename;
        }

		#endregion
	}
	
	#endregion

}
