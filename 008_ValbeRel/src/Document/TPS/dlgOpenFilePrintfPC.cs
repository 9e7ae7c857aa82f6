/*
 * A modal dialog that lists the PrintfPCJob entries that TPrintfPC.GetJobList returns for a
 * folder, and reports which one the user picked. The constructor checks the starting folder and
 * builds the controls. It then wires the events and fills the list. Choosing a new folder with the
 * browse button reloads the list and clears the selection. Selecting a tile stores its job name
 * and enables OK. Callers read SelectFile and SelectFolder once the dialog closes.
 */
#region Using
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DevComponents.DotNetBar;
using MIRITIA.Instrument;
using MultiLang;
#endregion

namespace ValbeRel.Document.TPS
{
    public class dlgOpenFilePrintfPC : ElsaRix.MIRITIAOfficeForm
    {
        /// <summary>
        /// Job name copied from the selected tile's Tag. It is empty until a tile is selected and
        /// is reset whenever the folder changes.
        /// </summary>
        private String m_SelectFile;
        private String m_Folder;
        /// <summary>
        /// Optional image shown on every tile. When it is null, a built-in icon is used instead.
        /// </summary>
        private Bitmap m_Image;

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.PanelEx pnlButton;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.LabelX lbFolder;
        private DevComponents.DotNetBar.LabelX labelX1;
        private MIRITIA.Components.TextEditInput edtFolder;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ItemPanel itemPanelFiles;

        public dlgOpenFilePrintfPC(String folder,Bitmap imageFile)
        {
            InitializeComponent();

            m_SelectFile = "";
            m_Folder = folder;
            // A folder that does not exist is replaced by an empty string, so the folder box
            // starts blank and the list is loaded for an empty path.
            if (!Directory.Exists(m_Folder))
                m_Folder = "";
            m_Image = imageFile;

            // SetForm must run after InitializeComponent, because it attaches handlers to controls
            // created there.
            SetForm();
        }
        public String SelectFile
        {
            get { return m_SelectFile; }
        }
        /// <summary>
        /// Reads the folder box rather than m_Folder, so it reflects any folder chosen later with
        /// the browse button.
        /// </summary>
        public String SelectFolder
        {
            get { return this.edtFolder.Text; }
        }

        #region Form
        private void SetForm()
        {
            this.edtFolder.ButtonCustomClick += new EventHandler(edtFolder_ButtonCustomClick);
            this.itemPanelFiles.SelectedIndexChanged += new EventHandler(itemPanelFiles_SelectedIndexChanged);
            this.btnOK.Click += new EventHandler(btnOK_Click);

            // OK stays disabled until a tile is selected.
            this.btnOK.Enabled = false;

            this.edtFolder.Text = m_Folder;

            LoadFiles();
        }
        private void edtFolder_ButtonCustomClick(object sender, EventArgs e)
        {
            FolderBrowserDialog folderDlg; 
            
            folderDlg = new FolderBrowserDialog();
            folderDlg.ShowNewFolderButton = false;
            folderDlg.Description = ml.ml_string(734,"Seleccionar directorio con mediciones.");
            // The browser opens at the folder currently shown. Cancelling leaves the folder, list
            // and selection unchanged.
            folderDlg.SelectedPath = this.edtFolder.Text;
            if (folderDlg.ShowDialog() == DialogResult.OK)
            {
                this.edtFolder.Text = folderDlg.SelectedPath;
                // The previous selection belonged to the old folder, so it is cleared and OK is
                // disabled before the list is reloaded.
                m_SelectFile = "";
                this.btnOK.Enabled = false;
                LoadFiles();
            }
            folderDlg.Dispose();
        }
        private void LoadFiles()
        {
            List<PrintfPCJob> files;
            ButtonItem button;
            LabelItem label;

            files = TPrintfPC.GetJobList(this.edtFolder.Text, MainForm.LocalApplicationData);

            // BeginUpdate and EndUpdate bracket the clear-and-rebuild so the panel redraws once,
            // after all items are added.
            this.itemPanelFiles.BeginUpdate();
            this.itemPanelFiles.Items.Clear();
            if (files.Count > 0)
            {
                for (int i = 0; i < files.Count; i++)
                {
                    button = new ButtonItem();
                    // SelectedIndexChanged copies this tag into m_SelectFile.
                    button.Tag = files[i].Name;
                    // Markup text: the job name, a line break, then the localized date label
                    // followed directly by the short date.
                    button.Text = "<div align=\"center\">"
                                 + files[i].Name
                                 + "<br/>"
                                 + ml.ml_string(735, "Fecha")
                                 + files[i].Date.ToShortDateString();
                    if (m_Image == null)
                        button.Image = ValbeRel.Properties.Resources.NewDocH32;
                    else
                        button.Image = m_Image;
                    button.ButtonStyle = eButtonStyle.ImageAndText;
                    button.AutoCheckOnClick = true;
                    button.ImagePaddingHorizontal = 16;
                    button.ImagePaddingVertical = 20;
                    // All tiles share one option group, so checking one tile unchecks the others.
                    button.OptionGroup = "FOLDER";
                    this.itemPanelFiles.Items.Add(button);
                }
            }
            else
            {
                // With no jobs, a single label takes the place of the tiles. It carries no tag, so
                // selecting it cannot enable OK.
                label = new LabelItem();
                label.Text = ml.ml_string(736, "No hay ninguna medición en este directorio");
                label.PaddingBottom = 4;
                label.PaddingTop = 16;
                this.itemPanelFiles.Items.Add(label);
            }
            this.itemPanelFiles.EndUpdate();
        }
        private void itemPanelFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the selection becomes empty, m_SelectFile and the OK button keep their previous
            // state.
            if(this.itemPanelFiles.SelectedItems.Count>0)
            {
                m_SelectFile = (String)this.itemPanelFiles.SelectedItems[0].Tag;
                this.btnOK.Enabled = true;
            }
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting None keeps the dialog open when no job name is stored. Otherwise btnOK's
            // DialogResult of OK closes it.
            if (m_SelectFile == "")
                this.DialogResult = DialogResult.None;
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Control texts, sizes and positions are applied from the form's resources. Entering the
        /// folder box also opens the folder browser.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgOpenFilePrintfPC));
            this.pnlButton = new DevComponents.DotNetBar.PanelEx();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.lbFolder = new DevComponents.DotNetBar.LabelX();
            this.edtFolder = new MIRITIA.Components.TextEditInput();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.itemPanelFiles = new DevComponents.DotNetBar.ItemPanel();
            this.pnlButton.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButton
            // 
            this.pnlButton.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlButton.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlButton.Controls.Add(this.btnOK);
            this.pnlButton.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.pnlButton, "pnlButton");
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlButton.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.pnlButton.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlButton.Style.GradientAngle = 90;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // lbFolder
            // 
            this.lbFolder.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.lbFolder.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbFolder.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lbFolder, "lbFolder");
            this.lbFolder.Name = "lbFolder";
            // 
            // edtFolder
            // 
            this.edtFolder.BackColor = System.Drawing.Color.LightGray;
            this.edtFolder.Border.Class = "TextBoxBorder";
            this.edtFolder.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtFolder.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtFolder.ButtonCustom.Image")));
            this.edtFolder.ButtonCustom.Visible = true;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtFolder, DevComponents.DotNetBar.eAmbientSettings.ChildControls);
            this.edtFolder.ForeColor = System.Drawing.Color.Black;
            this.edtFolder.LargeFont = false;
            resources.ApplyResources(this.edtFolder, "edtFolder");
            this.edtFolder.Name = "edtFolder";
            this.edtFolder.ReadOnly = true;
            this.edtFolder.ReturnGoToNextControl = false;
            this.edtFolder.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.edtFolder.ToolTipText = "";
            this.edtFolder.Enter += new System.EventHandler(this.edtFolder_ButtonCustomClick);
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.itemPanelFiles);
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(159, 159, 159);
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            // 
            // itemPanelFiles
            // 
            resources.ApplyResources(this.itemPanelFiles, "itemPanelFiles");
            this.itemPanelFiles.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.itemPanelFiles.BackgroundStyle.BorderBottomColor = System.Drawing.Color.Transparent;
            this.itemPanelFiles.BackgroundStyle.BorderColor = System.Drawing.Color.Transparent;
            this.itemPanelFiles.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelFiles.BackgroundStyle.BorderLeftColor = System.Drawing.Color.FromArgb(198, 0, 0);
            this.itemPanelFiles.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanelFiles.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelFiles.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelFiles.BackgroundStyle.Class = "ItemPanel";
            this.itemPanelFiles.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanelFiles.ContainerControlProcessDialogKey = true;
            this.itemPanelFiles.ForeColor = System.Drawing.Color.Black;
            this.itemPanelFiles.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanelFiles.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.itemPanelFiles.Name = "itemPanelFiles";
            // 
            // dlgOpenFilePrintfPC
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.edtFolder);
            this.Controls.Add(this.lbFolder);
            this.Controls.Add(this.pnlButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgOpenFilePrintfPC";
            this.pnlButton.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
