/*
 * Keeps a document's list of survey codes, each a code paired with a description, and moves it
 * between three places: the project database, through Load and Save, which must agree on field
 * order; XML files with the .xcd extension in a per-user library folder, through Export and
 * Import; and lookup by code. LibrarySurveyCode describes one library file, and the list builds
 * these entries by scanning that folder.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml;
using System.Text;
namespace ValbeRel.Document.Survey
{
	/// <summary>
	/// Survey code list (BindingList of SurveyCode) and app folder for SurveyCode library
	/// </summary>
	public class SurveyCodeList : BindingList<SurveyCode>
	{
		private const string CODES_ROOT = "Codes";
		private const string CODES_CODEITEM = "CodeItem";
		private const string CODEITEM_ATTR_CODE = "Code";
		private const string CODEITEM_ATTR_DESCR = "Description";
		private const string ARCH_EXT = ".xcd";
		private const string ARCH_FILTER = "*.xcd";

		private SurveyDocument m_survdoc;
		public SurveyCodeList(SurveyDocument survdoc)
		{
			m_survdoc = survdoc;
		}
		/// <summary>
		/// Expects the database to be positioned on this list's data: an Int32 count followed by
		/// that many code/description string pairs, the same layout Save writes. Items are
		/// appended, so entries already in the list are kept.
		/// </summary>
		public void Load(Database db)
		{
			int count = db.ReadInt32();
			for(int i=0; i<count; i++)
			{
				SurveyCode item = new SurveyCode();
				item.Codice = db.ReadString();
				item.Descrizione = db.ReadString();
				this.Add(item);
			}
		}
		/// <summary>
		/// Opens a new record of type 109 for the given subproject, writes the count and then each
		/// pair in list order, and commits with Post.
		/// </summary>
		public void Save(Database db, uint iIDSubPrj)
		{
			long lID = db.Append(109, 1, iIDSubPrj);
			db.WriteInt32(this.Count);
			for (int i = 0; i < this.Count; i++)
			{
				db.WriteString(this.Items[i].Codice);
				db.WriteString(this.Items[i].Descrizione);
			}
			db.Post();
		}
		/// <summary>
		/// The code is matched ignoring case, and the first match wins when codes repeat; an
		/// unknown code gives an empty string, not null.
		/// </summary>
		public string GetDescriptionFromCode(string code)
		{
			string str = "";
			for (int i = 0; i < this.Count; i++)
			{
				if (string.Compare(code, this.Items[i].Codice, true) == 0)
				{
					str = this.Items[i].Descrizione;
					break;
				}
			}
			return str;
		}
		public static string LibrarySurveyCodeFolder
		{
			get { return Path.Combine(MainForm.LocalApplicationData, "SurveyCodeLib"); }
		}
		/// <summary>
		/// Rebuilt on every read, creating the library folder first if it is missing, so an empty
		/// folder gives an empty list rather than an error.
		/// </summary>
		public List<LibrarySurveyCode> LibrarySurveyCode
		{
			get 
			{
				string sFolder = SurveyCodeList.LibrarySurveyCodeFolder;
				if(!Directory.Exists(sFolder))
				{
					DirectoryInfo dri = Directory.CreateDirectory(sFolder);
				}

				string[] files = Directory.GetFiles(sFolder, "*.xcd");
				List<LibrarySurveyCode> list = new List<LibrarySurveyCode>();
				foreach(string file in files) 
				{
					FileInfo fi = new FileInfo(file);
					list.Add(new LibrarySurveyCode(Path.GetFileName(file), fi.LastWriteTime, fi.Length));
				}
				return list;
			}
		}
		/// <summary>
		/// Nothing is written unless the dialog returns OK; the form is disposed afterwards in
		/// either case.
		/// </summary>
		public void Export()
		{
			FormImpExpSurveyCodes form = new FormImpExpSurveyCodes(false, m_survdoc);
			if(form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				XmlDocument xmlDoc = new XmlDocument();
				try
				{
					XmlDeclaration xmlDeclNode = xmlDoc.CreateXmlDeclaration("1.0", System.Text.Encoding.UTF8.WebName , null);
					XmlNode xNode = xmlDoc.AppendChild(xmlDeclNode);

					XmlElement xmlEltRoot = xmlDoc.CreateElement("Codes");
					XmlNode xnRoot = xmlDoc.AppendChild(xmlEltRoot);
					
					for (int i = 0; i < this.Count; i++)
					{
						XmlElement xmlElt = xmlDoc.CreateElement("CodeItem");
						
						XmlAttribute xmlAttrRingNo = xmlDoc.CreateAttribute("Code");
						xmlAttrRingNo.Value = this.Items[i].Codice;
						XmlAttribute xmlAttrRingName = xmlElt.Attributes.Append(xmlAttrRingNo);

						xmlAttrRingNo = xmlDoc.CreateAttribute("Description");
						xmlAttrRingNo.Value = this.Items[i].Descrizione;
						XmlAttribute xmlAttrRingType = xmlElt.Attributes.Append(xmlAttrRingNo);

						XmlNode xnItem = xmlEltRoot.AppendChild(xmlElt);
					}
					// The typed name gets the .xcd extension and always lands in the library
					// folder, which is where the LibrarySurveyCode scan looks.
					xmlDoc.Save(Path.Combine(SurveyCodeList.LibrarySurveyCodeFolder, form.FileName + ".xcd"));
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			form.Dispose();
		}
		public void Import()
		{
			FormImpExpSurveyCodes form = new FormImpExpSurveyCodes(true, m_survdoc);
			if(form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// Asks whether to replace existing codes only when the list is not empty;
				// answering no appends the imported codes, so duplicates can appear.
				bool bClear = false;
				if(this.Count > 0)
				{
					if(ElsaRix.Messages.Messages.MessageWarningYESNO(SurveyCode.s_ImpExpListEmptyWarning, 
						SurveyCode.s_ListEmptyCaption) == true)
					{
						bClear = true;
					}
				}
				XmlDocument xmlDoc = new XmlDocument();
				List<SurveyCode> imported = new List<SurveyCode>();
				// A null resolver stops the loader from fetching any external resource the file
				// refers to.
				xmlDoc.XmlResolver = null;
				try
				{
					xmlDoc.Load(form.FileName);
					XmlNodeList nodes = xmlDoc.GetElementsByTagName("Codes");
					if(nodes != null)
					{
						// Only the children of the first Codes element are read; attributes other
						// than Code and Description are ignored, and a missing one leaves that
						// field at its SurveyCode default.
						for (int i = 0; i < nodes.Item(0).ChildNodes.Count; i++)
						{
							XmlNode node = nodes.Item(0).ChildNodes.Item(i);
							if(node.Name == "CodeItem")
							{
								SurveyCode item = new SurveyCode();
								for (int j = 0; j < node.Attributes.Count; j++)
								{
									if(node.Attributes.Item(j).Name == "Code")
									{
										item.Codice = node.Attributes.Item(j).Value;
									}
									else if(node.Attributes.Item(j).Name == "Description")
									{
										item.Descrizione = node.Attributes.Item(j).Value;
									}
								}
								imported.Add(item);
							}
						}
					}
					// The list is cleared and filled only after the whole file has parsed, so a
					// load or parse error leaves it unchanged.
					if(bClear)
						this.Clear();
					foreach(SurveyCode code in imported)
						this.Add(code);
					ElsaRix.Messages.Messages.MessageInformationOK(SurveyCode.s_ImpExpImported);
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			form.Dispose();
		}
	}

	/// <summary>
	/// Survey code library class for files (xcd extension)
	/// </summary>
	public class LibrarySurveyCode
	{
		#region Attriubti privati
		private string m_Name;
		private DateTime m_LastWrite;
		private long m_FileSize;
		#endregion

		public LibrarySurveyCode(string libraryName, DateTime lastWriteTime, long fileSize)
		{
			m_Name = libraryName;
			m_LastWrite = lastWriteTime;
			m_FileSize = fileSize;
		}

		public string LibraryName
		{
			get { return m_Name; }
		}

		/// <summary>
		/// Shows the file name without extension inside a ligItm tag, then a localized "Last
		/// update" line with the short date, then the formatted file size.
		/// </summary>
		public string HtmlText
		{
			get 
			{
				return "<ligItm>"
					+ Path.GetFileNameWithoutExtension(m_Name)
					+ "</ligItm><br>"
					+ MultiLang.ml.ml_string(735, "Last update: ")
					+ this.m_LastWrite.ToShortDateString() + "<br>"
					+ LorleTor.Common.FileLengthToString(m_FileSize); 
			}
		}
	}
}
