/*
 * Shows a modal dialog that lists the survey code templates from the document's survey code
 * library, so the user can pick one to import or type a name to export under. The constructor's
 * import flag picks the mode. Import hides the name panel and enables OK only after a template is
 * selected; export checks the typed name. A separate delete mode, entered through btnEdit and left
 * through CancelEdit, rebuilds the list as multi-check items and deletes the checked template
 * files from disk. Callers read the chosen path or name through FileName once the dialog returns
 * OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using MultiLang;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using MIRITIA.Components;

using LorleTor;
using ElsaRix;
using ElsaRix.Messages;

namespace ValbeRel.Document.Survey
{
    public class FormImpExpSurveyCodes : ElsaRix.MIRITIAOfficeForm
    {
        private SurveyDocument      m_surveyDoc;
        private bool                m_import;
        /// <summary>
        /// Refetched from the document on every LoadLibrary call; used to build the list and to
        /// detect name clashes on export.
        /// </summary>
        private List<LibrarySurveyCode> m_listLibrary;
        /// <summary>
        /// True while in delete mode; it controls how LoadLibrary builds the items and whether
        /// clicks redraw the check images.
        /// </summary>
        private bool bDeleting;
        private System.ComponentModel.IContainer components;
        private PanelEx panelEx1;
        private ButtonX btnCancel;
        private ButtonX btnOK;
        private PanelEx panelEx2;
        private ItemPanel itemPanelLibrary;
        private LabelItem lbTitle;
        private PanelEx pnlFile;
        private LabelX lbNameArch;
        private TextEditInput edtNameArch;
        private ButtonX btnEdit;
        private ButtonX btnUnselectAll;
        private ButtonX btnSelectAll;
        private ButtonX btnCancelEdit;
        private ButtonX btnDelete;
        /// <summary>
        /// Full path of the last selected template, read from the item's Tag; it stays empty until
        /// a selection is made, which btnOK_Click checks in import mode.
        /// </summary>
        private string m_SelectFile = "";

        public FormImpExpSurveyCodes(bool import, SurveyDocument surveyDoc)
        {
            InitializeComponent();

            m_import = import;
            m_surveyDoc = surveyDoc;
            bDeleting = false;

            SetForm();
        }

        private void SetForm()
        {
            lbTitle.Text = ml.ml_string(1235, "Availables templates");
            pnlFile.Visible = !m_import;

            if(m_import)
            {
                this.TitleText = ml.ml_string(1246, "Import Survey Code template");

                // Import starts with OK disabled; itemPanelLibrary_SelectedIndexChanged enables it
                // once a template is picked.
                btnOK.Enabled = false;
                itemPanelLibrary.Focus();
            }
            else
            {
                this.TitleText = ml.ml_string(1247, "Export Survey Code template");                
                edtNameArch.Focus();
            }

            LoadLibrary();

            this.itemPanelLibrary.ItemClick         += new System.EventHandler(itemPanelLibrary_ItemClick);
            this.itemPanelLibrary.SelectedIndexChanged += new EventHandler(itemPanelLibrary_SelectedIndexChanged);
            // Focus set before the form is visible may not take effect, so it is set again once
            // the form is shown.
            this.Shown += new EventHandler(FormImpExpSurveyCodes_Shown);
        }

        private void FormImpExpSurveyCodes_Shown(object sender, EventArgs e)
        {
            if (m_import)
                itemPanelLibrary.Focus();
            else
                edtNameArch.Focus();
        }

        private void LoadLibrary()
        {
            m_listLibrary = m_surveyDoc.SurveyCodes.LibrarySurveyCode;

            this.itemPanelLibrary.BeginUpdate();
            
            // Item 0 is the lbTitle header added in InitializeComponent; everything after it is
            // removed so that repeated loads don't duplicate entries.
            while(itemPanelLibrary.Items.Count>1) 
                itemPanelLibrary.Items.RemoveAt(1);

            if(m_listLibrary.Count>0)
            {                
                for (int i = 0; i < m_listLibrary.Count; i++)
                {
                    ButtonItem item = new ButtonItem();

                    // The Tag holds the full path inside the library folder; selection and
                    // deletion both read the file location back from here.
                    item.Tag        = Path.Combine(SurveyCodeList.LibrarySurveyCodeFolder,m_listLibrary[i].LibraryName);
                    item.Text       = m_listLibrary[i].HtmlText;                
                    item.Image      = Properties.Resources.NewDocH32;
                    item.ButtonStyle= eButtonStyle.ImageAndText;
                    item.AutoCheckOnClick     = true;
                    item.ImagePaddingHorizontal = 16;
                    item.ImagePaddingVertical   = 20;

                    // A shared OptionGroup makes the buttons a single-choice group; in delete mode
                    // the empty group lets several be checked at once.
                    if (bDeleting)
                    {
                        item.OptionGroup = "";
                    }
                    else
                    {
                        item.OptionGroup = "temp";
                    }
                    int index = this.itemPanelLibrary.Items.Add(item);
                }
            }
            else
            {
                // With no templates, a plain label replaces the buttons; it is not a ButtonItem,
                // so the loops that cast with "as" skip it.
                LabelItem lb = new LabelItem();
                lb.Text          = ml.ml_string(736, "No files");                                
                lb.PaddingBottom = 4;
                lb.PaddingTop    = 16;

                int index = this.itemPanelLibrary.Items.Add(lb);
            }
            this.itemPanelLibrary.EndUpdate();
            // Delete mode is offered only when there is at least one template.
            btnEdit.Visible = m_listLibrary.Count > 0;
            PanelLibrary_DrawImageCell();
        }

        /// <summary>
        /// In delete mode, shows each button's Checked state by swapping its image: the delete icon
        /// when checked, an empty box otherwise. Outside delete mode the images are left as
        /// LoadLibrary set them.
        /// </summary>
        private void PanelLibrary_DrawImageCell()
        {
            if (bDeleting)
            {
                for (int i = 1; i < itemPanelLibrary.Items.Count; i++)
                {
                    ButtonItem item = itemPanelLibrary.Items[i] as ButtonItem;
                    if (item != null )
                    {
                        if (item.Checked)
                            item.Image = Properties.Resources.delete32;
                        else
                            item.Image = Properties.Resources.Emptycheck32;
                    }
                }
            }

        }

        /// <summary>
        /// Import returns the full tagged path of the chosen template; export returns only the
        /// typed name, with no folder or extension added here.
        /// </summary>
        public string FileName
        {
            get 
            {
                if (m_import)
                    return m_SelectFile;
                return edtNameArch.Text;
            }

        }

        /// <summary>
        /// AutoCheckOnClick toggles Checked on each click; in delete mode the images are redrawn to
        /// match.
        /// </summary>
        private void itemPanelLibrary_ItemClick(object sender, System.EventArgs e)
        {
            if(bDeleting)
            {
                PanelLibrary_DrawImageCell();
            }
        }

        /// <summary>
        /// Only the first selected item is used. Example: a Tag of C:\Lib\Base.xyz sets
        /// m_SelectFile to that path and the name box to Base.
        /// </summary>
        private void itemPanelLibrary_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (itemPanelLibrary.SelectedItems.Count > 0)
            {
                m_SelectFile    = (string)((ButtonItem)itemPanelLibrary.SelectedItems[0]).Tag;
                edtNameArch.Text = Path.GetFileNameWithoutExtension(m_SelectFile);
                btnOK.Enabled    = true;
            }
        }

        /// <summary>
        /// Checks or unchecks every template button, skipping the header at item 0, then refreshes
        /// the delete-mode images.
        /// </summary>
        private void SelectItem(bool select)
        {
            for (int i = 1; i < itemPanelLibrary.Items.Count; i++)
            {
                ButtonItem item = itemPanelLibrary.Items[i] as ButtonItem;
                if (item != null)
                {
                    item.Checked = select;
                }
            }
            PanelLibrary_DrawImageCell();
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            SelectItem(true);
        }

        private void btnUnselectAll_Click(object sender, EventArgs e)
        {
            SelectItem(false);
        }

        /// <summary>
        /// Wired to btnCancelEdit in InitializeComponent, not to btnCancel, which closes the dialog
        /// through its DialogResult of Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            CancelEdit(true);
        }

        /// <summary>
        /// Enters delete mode. The list is rebuilt without an option group so that many items can
        /// be checked, every item starts unchecked, and the OK/Cancel pair is swapped for the
        /// selection and delete buttons.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (!bDeleting)
            {
                bDeleting = true;
                LoadLibrary();
                SelectItem(false);

                btnCancelEdit.Visible   = true;
                btnEdit.Visible         = false;
                btnSelectAll.Visible    = true;
                btnUnselectAll.Visible  = true;
                btnDelete.Visible       = true;
                btnOK.Visible           = false;
                btnCancel.Visible       = false;                
            }
        }

        /// <summary>
        /// Leaves delete mode and restores the normal buttons. OK is re-enabled only for export,
        /// since import needs a new selection after the list is rebuilt; passing false for reload
        /// keeps the current items.
        /// </summary>
        private void CancelEdit(bool reload)
        {
            bDeleting = false;
            btnCancelEdit.Visible   = false;
            btnEdit.Visible         = true;
            btnSelectAll.Visible    = false;
            btnUnselectAll.Visible  = false;
            btnDelete.Visible       = false;
            btnOK.Visible           = true;
            btnCancel.Visible       = true;

            btnOK.Enabled = !m_import;

            if (reload)
                LoadLibrary();

            SelectItem(false);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (bDeleting)
            {
                if (itemPanelLibrary.SelectedItems.Count > 0)
                {
                    if (Messages.MessageWarningYESNO(ml.ml_string(1248, "Are you sure you want to delete the selected templates?")))
                    {
                        int count = itemPanelLibrary.SelectedItems.Count;
                        ButtonItem item;

                        string fileName="";
                        // Each pass takes SelectedItems[0], because removing an item drops it from
                        // the selection and moves the next one to index 0. Example: three selected
                        // items give three passes, each taking the current first item.
                        for (int i = 0; i < count; i++)
                        {
                            item = itemPanelLibrary.SelectedItems[0] as ButtonItem;
                            if (item != null)
                            {
                                itemPanelLibrary.Items.Remove(item);
                                fileName = item.Tag as string;
                                // The file is deleted only if it still exists at the tagged path.
                                if(File.Exists(fileName))
                                    File.Delete(fileName);
                            }
                        }
                        itemPanelLibrary.RefreshItems();
                        itemPanelLibrary.Invalidate();
                    }
                }
                // Runs whether or not anything was confirmed or deleted, so delete mode always
                // ends here and the list is rebuilt from the document.
                CancelEdit(true);
            }
        }

        /// <summary>
        /// Decides whether the dialog may close by setting DialogResult; a value of None keeps it
        /// open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (m_import)
            {
                if (m_SelectFile != "")
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                // An empty name leaves DialogResult untouched here.
                if (edtNameArch.Text.Length > 0)
                {
                    if (!Common.ValidFileName(edtNameArch.Text))
                    {
                        Messages.MessageWarningOK(this, ml.ml_string(968, "Invalid characters for file name"));
                        this.DialogResult = DialogResult.None;
                        edtNameArch.Focus();
                        return;
                    }

                    this.DialogResult = DialogResult.OK;
                    // Names are compared without extension and case-insensitively through ToUpper,
                    // so typing base matches Base.xyz. The loop does not stop at a match; the
                    // user's answer to the replace prompt decides whether the dialog closes.
                    for (int i = 0; i < m_listLibrary.Count; i++)
                    {
                        if (Path.GetFileNameWithoutExtension(m_listLibrary[i].LibraryName).ToUpper() == edtNameArch.Text.ToUpper())
                        {
                            if (Messages.MessageWarningYESNO(this, ml.ml_string(848, "This name already exist!") + Common.CRCR + ml.ml_string(849, "Do you want to replace the existing file?")))
                            {
                                this.DialogResult = DialogResult.OK;
                            }
                            else
                            {
                                edtNameArch.Focus();
                                this.DialogResult = DialogResult.None;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Releases the components container together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Adds lbTitle as the first item of itemPanelLibrary, which is why the other methods start
        /// at item 1, and wires btnCancelEdit's Click to btnCancel_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(FormImpExpSurveyCodes));
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnUnselectAll = new DevComponents.DotNetBar.ButtonX();
            this.btnSelectAll = new DevComponents.DotNetBar.ButtonX();
            this.btnCancelEdit = new DevComponents.DotNetBar.ButtonX();
            this.btnEdit = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.itemPanelLibrary = new DevComponents.DotNetBar.ItemPanel();
            this.lbTitle = new DevComponents.DotNetBar.LabelItem();
            this.pnlFile = new DevComponents.DotNetBar.PanelEx();
            this.edtNameArch = new MIRITIA.Components.TextEditInput();
            this.lbNameArch = new DevComponents.DotNetBar.LabelX();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.btnDelete);
            this.panelEx1.Controls.Add(this.btnUnselectAll);
            this.panelEx1.Controls.Add(this.btnSelectAll);
            this.panelEx1.Controls.Add(this.btnCancelEdit);
            this.panelEx1.Controls.Add(this.btnEdit);
            this.panelEx1.Controls.Add(this.btnCancel);
            this.panelEx1.Controls.Add(this.btnOK);
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnUnselectAll
            // 
            this.btnUnselectAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUnselectAll.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnUnselectAll, "btnUnselectAll");
            this.btnUnselectAll.Name = "btnUnselectAll";
            this.btnUnselectAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUnselectAll.Click += new System.EventHandler(this.btnUnselectAll_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelectAll.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnSelectAll, "btnSelectAll");
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnCancelEdit
            // 
            this.btnCancelEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancelEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnCancelEdit, "btnCancelEdit");
            this.btnCancelEdit.Name = "btnCancelEdit";
            this.btnCancelEdit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancelEdit.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.itemPanelLibrary);
            resources.ApplyResources(this.panelEx2, "panelEx2");
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(159)))), ((int)(((byte)(159)))));
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            // 
            // itemPanelLibrary
            // 
            resources.ApplyResources(this.itemPanelLibrary, "itemPanelLibrary");
            this.itemPanelLibrary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.itemPanelLibrary.BackgroundStyle.BorderColor = System.Drawing.Color.Transparent;
            this.itemPanelLibrary.BackgroundStyle.Class = "";
            this.itemPanelLibrary.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanelLibrary.ContainerControlProcessDialogKey = true;
            this.itemPanelLibrary.ForeColor = System.Drawing.Color.Black;
            this.itemPanelLibrary.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lbTitle});
            this.itemPanelLibrary.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanelLibrary.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanelLibrary.Name = "itemPanelLibrary";
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(121)))), ((int)(((byte)(32)))));
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.PaddingBottom = 4;
            this.lbTitle.PaddingTop = 4;
            resources.ApplyResources(this.lbTitle, "lbTitle");
            // 
            // pnlFile
            // 
            this.pnlFile.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlFile.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlFile.Controls.Add(this.edtNameArch);
            this.pnlFile.Controls.Add(this.lbNameArch);
            resources.ApplyResources(this.pnlFile, "pnlFile");
            this.pnlFile.Name = "pnlFile";
            this.pnlFile.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlFile.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlFile.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlFile.Style.GradientAngle = 90;
            // 
            // edtNameArch
            // 
            this.edtNameArch.BackColor = System.Drawing.Color.White;
            this.edtNameArch.Border.Class = "TextBoxBorder";
            this.edtNameArch.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtNameArch.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtNameArch.ButtonCustom.Image")));
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtNameArch, DevComponents.DotNetBar.eAmbientSettings.Font | DevComponents.DotNetBar.eAmbientSettings.Enabled);
            this.edtNameArch.ForeColor = System.Drawing.Color.Black;
            this.edtNameArch.LargeFont = false;
            resources.ApplyResources(this.edtNameArch, "edtNameArch");
            this.edtNameArch.Name = "edtNameArch";
            this.edtNameArch.ReturnGoToNextControl = false;
            this.edtNameArch.Style = MIRITIA.Components.EditInputStyle.Default;
            this.edtNameArch.ToolTipText = "";
            // 
            // lbNameArch
            // 
            this.lbNameArch.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lbNameArch, "lbNameArch");
            this.lbNameArch.Name = "lbNameArch";
            // 
            // FormImpExpSurveyCodes
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.pnlFile);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormImpExpSurveyCodes";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.pnlFile.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        
    }
}
