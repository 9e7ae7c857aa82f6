/*
 * Runs a fixed dialog that asks for a new document's file name, target folder and description. The
 * constructors pick the starting folder, and SetForm shows it and sets the OK button's enabled
 * state. The OK click handler checks the name, whether the file is open and whether it already
 * exists, and closes the dialog by setting DialogResult. Callers then read FileName, which places
 * the document inside a subfolder named after it, and Descrizione.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using LorleTor;
using ElsaRix;
using ElsaRix.Messages;
using MultiLang;

namespace ValbeRel.Document
{
	/// <summary>
	/// Summary description for FormNewDocumet.
	/// </summary>
	public class FormNewDocument : ElsaRix.MIRITIAOfficeForm
	{
         /// <summary>
         /// Designer variable.
         /// </summary>
         private System.ComponentModel.IContainer components = null;

		private DevComponents.DotNetBar.PanelEx pnlButton;
		private DevComponents.DotNetBar.ButtonX btnClose;
		private DevComponents.DotNetBar.ButtonX btnOK;
		private System.Windows.Forms.FolderBrowserDialog dlgFolder;
		private DevComponents.DotNetBar.LabelX labelX1;
		private DevComponents.DotNetBar.Controls.TextBoxX edtFileName;
		private DevComponents.DotNetBar.LabelX labelX2;
		private DevComponents.DotNetBar.LabelX labelX3;
		private DevComponents.DotNetBar.Controls.TextBoxX edtDescr;
		private DevComponents.DotNetBar.Controls.TextBoxX edtFolder;
		/// <summary>
		/// Starting folder shown in edtFolder; filled by the constructors before SetForm copies it
		/// to the text box.
		/// </summary>
		private string m_Path;
		/// <summary>
		/// Constructor.
		/// </summary>
		public FormNewDocument(string caption)
		{
			//
			// Required designer support
			//

			InitializeComponent();
			
			//
			// Caption text
			//
			TitleText = caption;
			m_Path = MainForm.ApplicationSettings.DocumentPath;
			//
			SetForm();
		}

		/// <summary>
		/// Constructor with filename and path
		/// </summary>
		/// <param name="caption"></param>
		/// <param name="fileName"></param>
		/// <param name="path"></param>
		public FormNewDocument(string caption, string fileName, string path)
		{
			InitializeComponent();

			//
			// Caption text
			//
			TitleText = caption;
			edtFileName.Text = fileName;
			m_Path = MainForm.ApplicationSettings.DocumentPath;
			// Path must not be null; an empty string keeps the folder from the application
			// settings.
			if (path.Length > 0)
			{
				m_Path = path;
			}	
			//
			SetForm();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNewDocument));
			this.pnlButton = new DevComponents.DotNetBar.PanelEx();
			this.btnClose = new DevComponents.DotNetBar.ButtonX();
			this.btnOK = new DevComponents.DotNetBar.ButtonX();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.edtFileName = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX2 = new DevComponents.DotNetBar.LabelX();
			this.labelX3 = new DevComponents.DotNetBar.LabelX();
			this.edtDescr = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.edtFolder = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.dlgFolder = new System.Windows.Forms.FolderBrowserDialog();
			this.pnlButton.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlButton
			// 
			this.pnlButton.CanvasColor = System.Drawing.SystemColors.Control;
			this.pnlButton.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
			this.pnlButton.Controls.Add(this.btnClose);
			this.pnlButton.Controls.Add(this.btnOK);
			resources.ApplyResources(this.pnlButton, "pnlButton");
			this.pnlButton.Name = "pnlButton";
			// 
			// 
			// 
			this.pnlButton.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.pnlButton.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.pnlButton.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.pnlButton.Style.GradientAngle = 90;
			// 
			// btnClose
			// 
			this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Name = "btnClose";
			this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
			// 
			// btnOK
			// 
			this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnOK.Name = "btnOK";
			this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// labelX1
			// 
			// 
			// 
			// 
			this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
			resources.ApplyResources(this.labelX1, "labelX1");
			this.labelX1.Name = "labelX1";
			// 
			// edtFileName
			// 
			// 
			// 
			// 
			this.edtFileName.BackColor = System.Drawing.Color.White;
			this.edtFileName.Border.Class = "TextBoxBorder";
			this.edtFileName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtFileName, DevComponents.DotNetBar.eAmbientSettings.Enabled | DevComponents.DotNetBar.eAmbientSettings.BackColor);
			this.edtFileName.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.edtFileName, "edtFileName");
			this.edtFileName.Name = "edtFileName";
			this.edtFileName.TextChanged += new System.EventHandler(this.edtFileName_TextChanged);
			// 
			// labelX2
			// 
			// 
			// 
			// 
			this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
			resources.ApplyResources(this.labelX2, "labelX2");
			this.labelX2.Name = "labelX2";
			// 
			// labelX3
			// 
			// 
			// 
			// 
			this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
			resources.ApplyResources(this.labelX3, "labelX3");
			this.labelX3.Name = "labelX3";
			// 
			// edtDescr
			// 
			// 
			// 
			// 
			this.edtDescr.BackColor = System.Drawing.Color.White;
			this.edtDescr.Border.Class = "TextBoxBorder";
			this.edtDescr.Border.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtDescr, DevComponents.DotNetBar.eAmbientSettings.Enabled | DevComponents.DotNetBar.eAmbientSettings.BackColor);
			this.edtDescr.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.edtDescr, "edtDescr");
			this.edtDescr.Name = "edtDescr";
			// 
			// edtFolder
			// 
			// 
			// 
			// 
			this.edtFolder.BackColor = System.Drawing.Color.White;
			this.edtFolder.Border.Class = "TextBoxBorder";
			this.edtFolder.Border.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
			this.edtFolder.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtFolder.ButtonCustom.Image")));
			this.edtFolder.ButtonCustom.Visible = true;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtFolder, DevComponents.DotNetBar.eAmbientSettings.Enabled | DevComponents.DotNetBar.eAmbientSettings.BackColor);
			this.edtFolder.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.edtFolder, "edtFolder");
			this.edtFolder.Name = "edtFolder";
			this.edtFolder.ReadOnly = true;
			this.edtFolder.ButtonCustomClick += new System.EventHandler(this.edtFolder_ButtonCustomClick);
			// 
			// FormNewDocument
			// 
			this.AcceptButton = this.btnOK;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.btnClose;
			this.Controls.Add(this.edtFolder);
			this.Controls.Add(this.edtDescr);
			this.Controls.Add(this.labelX3);
			this.Controls.Add(this.labelX2);
			this.Controls.Add(this.edtFileName);
			this.Controls.Add(this.labelX1);
			this.Controls.Add(this.pnlButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormNewDocument";
			this.ShowIcon = false;
			this.pnlButton.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Methods
		/// <summary>
		/// Must run after InitializeComponent and after m_Path is set, since it copies m_Path into
		/// the folder box.
		/// </summary>
		private void SetForm()
		{
			//
			// Button panel style
			//
			pnlButton.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			pnlButton.Style.BorderColor.Color = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor;
			pnlButton.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Top;
			//
			// edit
			//
			edtFolder.Text = m_Path;
			// Keeps OK disabled until a name is typed; edtFileName_TextChanged repeats this check
			// on each edit.
			btnOK.Enabled = edtFileName.Text.Length > 0;
		}
		#endregion

		/// <summary>
		/// btnOK has no DialogResult of its own, so the dialog closes only when this handler sets
		/// OK; setting None keeps it open. If the folder or the name is empty, nothing is set and
		/// the dialog stays open.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (edtFolder.Text.Length > 0)
			{
				if (edtFileName.Text.Length > 0)
				{
					//check valid name
					if (!Common.ValidFileName(edtFileName.Text))
					{
						Messages.MessageWarningOK(this, ml.ml_string(968, "Attenzione! Il nome indicato per il documento non è corretto."));
						DialogResult = DialogResult.None;
						edtFileName.Focus();
						return;
					}
					
					//check File is open
					string path = System.IO.Path.Combine(edtFolder.Text, edtFileName.Text) + "\\" + edtFileName.Text + OfficeDocument.OFFICEFILE_EXT;
					if (MainForm.CheckFileIsOpen(path))
					{
						Messages.MessageWarningOK(this, ml.ml_string(969, "Attenzione! il documento"));
						DialogResult = DialogResult.None;
						edtFileName.Focus();
						return;
					}
				
					//Check if Dir and File exist
					bool bDirExists = Directory.Exists(System.IO.Path.Combine(edtFolder.Text, System.IO.Path.GetFileNameWithoutExtension(edtFileName.Text)));
					string strFolder = Path.Combine(edtFolder.Text, Path.GetFileNameWithoutExtension(edtFileName.Text));
					if (bDirExists)
					{
						if (File.Exists(System.IO.Path.Combine(strFolder, edtFileName.Text + OfficeDocument.OFFICEFILE_EXT)))
						{
							// Yes overwrites by closing with OK; No returns focus to the name box
							// and leaves the dialog open.
							if (Messages.MessageWarningYESNO(this, ml.ml_string(848, "Attenzione! Il documento specificato esiste già.") + Common.CRCR + ml.ml_string(849, "Continuare e sovrascrivere il documento esistente?")))
							{
								DialogResult = DialogResult.OK;
							}
							else
							{
								edtFileName.Focus();
								DialogResult = DialogResult.None;
							}
						}
						else
						{
							DialogResult = DialogResult.OK;
						}
					}
					else
					{
						DialogResult = DialogResult.OK;
					}
				}
			}
		}

		private void edtFolder_ButtonCustomClick(object sender, System.EventArgs e)
		{
			if (dlgFolder.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// The folder box is read-only, so this browse button is the only way to change it;
				// a trailing backslash is added to the chosen path.
				edtFolder.Text = dlgFolder.SelectedPath + @"\";
			}
		}

		private void edtFileName_TextChanged(object sender, System.EventArgs e)
		{
			btnOK.Enabled = edtFileName.Text.Length > 0;
		}

		/// <summary>
		/// Returns filename with included path.
		/// </summary>
		public string FileName
		{
			get
			{
				// Drops any extension from the typed name and puts the file in a subfolder of the
				// same name, so "Plan.x" in "C:\Docs\" gives C:\Docs\Plan\Plan plus the extension.
				return System.IO.Path.Combine(System.IO.Path.Combine(edtFolder.Text, System.IO.Path.GetFileNameWithoutExtension(edtFileName.Text)), System.IO.Path.GetFileNameWithoutExtension(edtFileName.Text)  + OfficeDocument.OFFICEFILE_EXT);
			}
			set
			{
				// Only the bare name, without its extension, is stored; the value's folder part is
				// discarded and edtFolder is left unchanged.
				edtFileName.Text = System.IO.Path.GetFileNameWithoutExtension(value);
			}
		}

		/// <summary>
		/// File descrition
		/// </summary>
		public string Descrizione
		{
			get
			{
				return edtDescr.Text;
			}
		}
	}
}
