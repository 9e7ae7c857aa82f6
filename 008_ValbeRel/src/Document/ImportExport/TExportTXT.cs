/*
 * Exports the document's points to a text file on local disk, on a remote store reached after a
 * login, or on a connected controller device. The local and remote routes first call SelectFile,
 * which sets m_sFileName and an optional ASCII schema, then pass both to the ASCII export dialog.
 * The controller route picks a device path, exports to a local temporary file and copies that file
 * over afterwards. Every route returns true only after the export dialog ends with OK.
 */
using System;
using System.Collections;
using System.IO;

using System.Windows.Forms;
using VectorDraw.Professional.Control;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.PrimaryObjects;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Serialize;
using MultiLang;
using ValbeRel.ImportExport;

namespace ValbeRel.Document.ImportExport
{
	#region EXPORT TXT
	public class TExportTXT
	{
		string					m_sFileName;
		OfficeDocument			m_doc;
		VectorDrawBaseControl	m_cad;
		
		public TExportTXT(OfficeDocument doc, VectorDrawBaseControl cad)
		{
			m_sFileName = "";
			m_doc = doc;
			m_cad = cad;
		}

		#region FILE TXT
		/// <summary>
		/// Returns false without showing the export dialog when file selection is cancelled or the
		/// login fails.
		/// </summary>
		public bool Execute(bool remoteFile, string folder)
		{
			bool res = false;
			string schema;
			if(SelectFile(remoteFile,folder,out schema))
			{
				DialogImpExpASCII dlg = new DialogImpExpASCII(m_doc, m_cad,false,m_sFileName,schema);
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					res = true;
					// For a remote target, m_sFileName names a local file, so after the export it
					// is uploaded under its bare file name and the local copy is deleted.
					if (remoteFile)
					{
						bool upload = MainForm.XPadFTP.UploadFile(m_sFileName, System.IO.Path.GetFileName(m_sFileName), true);
						System.IO.File.Delete(m_sFileName);
					}
				}
				dlg.Close();
				dlg.Dispose();
			
			}
			return res;
		}

		public bool ExecuteFromController()
		{
			bool res = false;
			// The starting folder is read from the settings for the active controller's name.
			string folder = MainForm.ApplicationSettings.GetControllerRecentFolder(MainForm.ActiveSyncManager.ControllerName, "");
			string remotefilePath = System.IO.Path.ChangeExtension( System.IO.Path.GetFileName (m_doc.DocumentName ), ".txt");
			// The local temporary path is fixed before the device dialog, so it keeps the default
			// name even if another device name is picked; a document named plan.vdml gives
			// plan.txt.
			string localfilePath = System.IO.Path.Combine( MainForm.LocalApplicationData, System.IO.Path.GetFileName(remotefilePath));
			if (MainForm.ActiveSyncManager.SaveFileDialog(folder, ref remotefilePath, "Points file (*.txt)|*.txt") == System.Windows.Forms.DialogResult.OK)
			{
				DialogImpExpASCII dlg = new DialogImpExpASCII(m_doc, m_cad, false, localfilePath,"");
				if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					// The result is the outcome of the copy to the device, not just the dialog's
					// OK; the local temporary file is removed afterwards if it exists.
					res = MainForm.ActiveSyncManager.CopyFilePCToDevice(localfilePath, remotefilePath, true);
					if (System.IO.File.Exists(localfilePath)) System.IO.File.Delete(localfilePath);
				}
				dlg.Close();
				dlg.Dispose();
			}
			return res;
		}

		private bool SelectFile(bool remoteFile, string path, out string schema)
		{
			bool res = false;
			m_sFileName = "";
			schema = "";
			// Each loaded schema is a filter entry whose text before the first '|' is the schema
			// name.
			ArrayList schemas = ASCIISchemaData.GetSchemes(MainForm.LocalApplicationData);

			if (remoteFile)
			{
				#region REMOTEFILE
				string mail    = MainForm.ApplicationSettings.XPADCloud_Credential.Email; 
				string password= MainForm.ApplicationSettings.XPADCloud_Credential.Password;
				bool   autologin = MainForm.ApplicationSettings.XPADCloud_Credential.AutoLogin;
				bool   remember  = MainForm.ApplicationSettings.XPADCloud_Credential.RememberMe;

				if (MainForm.XPadFTP.Login(ref mail, ref password, ref autologin, ref remember))
				{
					MainForm.ApplicationSettings.XPADCloud_Credential.Email = mail;
					MainForm.ApplicationSettings.XPADCloud_Credential.Password = password;
					MainForm.ApplicationSettings.XPADCloud_Credential.AutoLogin = autologin;
					MainForm.ApplicationSettings.XPADCloud_Credential.RememberMe = remember;
					// The plain TXT filter goes first so the remote dialog offers the same choices
					// in the same order as the local one.
					schemas.Insert(0,ml.ml_string(1037, "TXT file (*.txt)|*.txt"));

					if (MainForm.XPadFTP.SaveDialog(ml.ml_string(1040, "Export Ascii File..."), schemas, true ,ref m_sFileName, out schema))
					{
						// The name from the remote dialog is joined to the application path by
						// plain concatenation, giving the local file that Execute later uploads.
						m_sFileName = MainForm.ApplicationPath + m_sFileName;
						res = true; 
					}
				}
				#endregion
			}
			else
			{
				#region LOCALFILE
				SaveFileDialog dlg = new SaveFileDialog();
				dlg.Title = ml.ml_string(1040, "Export Ascii File...");

				dlg.Filter = ml.ml_string(1037, "TXT file (*.txt)|*.txt");

				for (int i = 0; i < schemas.Count; i++)
				{
					dlg.Filter += "|" + schemas[i].ToString();
				}

				dlg.FilterIndex = 0;
				dlg.DefaultExt = "txt";
				dlg.AddExtension = true;
				dlg.CheckPathExists = true;
				dlg.OverwritePrompt = true;
				dlg.InitialDirectory = path;
				dlg.FileName = System.IO.Path.ChangeExtension(System.IO.Path.GetFileName(m_doc.DocumentName), ".txt");


				if (dlg.ShowDialog() == DialogResult.OK)
				{
					m_sFileName = dlg.FileName;
					// FilterIndex is 1-based and index 1 is the plain TXT filter, so schema i is
					// at FilterIndex i+2; e.g. FilterIndex 3 gives schemas[1]. The schema name is
					// the entry text before '|'.
					if (dlg.FilterIndex > 1)
					{
						schema = schemas[dlg.FilterIndex - 2].ToString().Substring(0, schemas[dlg.FilterIndex - 2].ToString().IndexOf('|'));
					}
					res = true;
				}
				dlg.Dispose();
				#endregion
			}
			return res;
		}
		#endregion

	}
	#endregion

}
