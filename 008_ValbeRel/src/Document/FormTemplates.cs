/*
 * A modal dialog for picking or naming a document template. It lists the files described by
 * OfficeDocument.OfficeTemplates under the title label, and in open mode it adds a leading entry
 * for a new blank document. An edit mode, switched on by bDeleting, rebuilds the list as a
 * multi-select set and deletes the chosen files from disk. The caller reads FileName after the
 * dialog closes: a full template path in open mode, or the typed name in save mode.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using ElsaRix;
using ElsaRix.Messages;
using MIRITIA.Components;
using DevComponents.DotNetBar;
using LorleTor;

namespace ValbeRel.Document
{
    public class FormTemplates : MIRITIAOfficeForm
    {
        private IContainer components = null;
        private PanelEx pnlFile;
        private TextEditInput edtNameArch;
        private LabelX lbNameTemplate;
        private PanelEx panelEx1;
        private ButtonX btnCancel;
        private ButtonX btnOK;
        private PanelEx panelEx2;
        private ItemPanel itemPanelTemplate;
        private LabelItem lbTitle;
        private ButtonX btnDelete;
        private ButtonX btnUnselectAll;
        private ButtonX btnSelectAll;
        private ButtonX btnCancelEdit;
        private ButtonX btnEdit;

        /// <summary>
        /// Picks open or save behaviour. Save mode shows the name panel and runs the name and
        /// duplicate checks in btnOK_Click.
        /// </summary>
        private TemplateDialogType m_dialogType;
        private List<TOfficeTemplates> m_listTemplate;
        /// <summary>
        /// Path of the checked template in open mode, taken from the item's Tag. It stays empty
        /// while the new-document entry is chosen.
        /// </summary>
        private string m_SelectFile = "";
        /// <summary>
        /// True while the list is in delete mode. LoadTemplates, the selection handler and the icon
        /// drawing all branch on it.
        /// </summary>
        private bool bDeleting = false;
        /// <summary>
        /// The fileName argument prefills the name box, which save mode returns as FileName.
        /// </summary>
        public FormTemplates(TemplateDialogType dialogType, string caption, string fileName)
        {
            InitializeComponent();
            TitleText = caption;
            this.edtNameArch.Text = fileName;
            this.m_dialogType = dialogType;
            bDeleting = false;
            SetForm();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnCancel closes through its fixed DialogResult.Cancel. btnOK has no DialogResult of its
        /// own, so btnOK_Click decides whether the dialog closes.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormTemplates));
            this.pnlFile = new PanelEx();
            this.edtNameArch = new TextEditInput();
            this.lbNameTemplate = new LabelX();
            this.panelEx1 = new PanelEx();
            this.btnEdit = new ButtonX();
            this.btnDelete = new ButtonX();
            this.btnUnselectAll = new ButtonX();
            this.btnSelectAll = new ButtonX();
            this.btnCancelEdit = new ButtonX();
            this.btnCancel = new ButtonX();
            this.btnOK = new ButtonX();
            this.panelEx2 = new PanelEx();
            this.itemPanelTemplate = new ItemPanel();
            this.lbTitle = new LabelItem();
            this.pnlFile.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFile
            // 
            this.pnlFile.CanvasColor = SystemColors.Control;
            this.pnlFile.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.pnlFile.Controls.Add(this.edtNameArch);
            this.pnlFile.Controls.Add(this.lbNameTemplate);
            resources.ApplyResources(this.pnlFile, "pnlFile");
            this.pnlFile.Name = "pnlFile";
            this.pnlFile.Style.Alignment = StringAlignment.Center;
            this.pnlFile.Style.BackColor1.ColorSchemePart = eColorSchemePart.None;
            this.pnlFile.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.pnlFile.Style.GradientAngle = 90;
            // 
            // edtNameArch
            // 
            this.edtNameArch.BackColor = Color.White;
            this.edtNameArch.Border.Class = "TextBoxBorder";
            this.edtNameArch.Border.CornerType = eCornerType.Square;
            this.edtNameArch.ButtonCustom.Image = ((Image)(resources.GetObject("edtNameArch.ButtonCustom.Image")));
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtNameArch, eAmbientSettings.ChildControls | eAmbientSettings.Colors);
            this.edtNameArch.ForeColor = Color.Black;
            this.edtNameArch.LargeFont = false;
            resources.ApplyResources(this.edtNameArch, "edtNameArch");
            this.edtNameArch.Name = "edtNameArch";
            this.edtNameArch.ReturnGoToNextControl = false;
            this.edtNameArch.Style = EditInputStyle.Normal;
            this.edtNameArch.ToolTipText = "";
            // 
            // lbNameTemplate
            // 
            this.lbNameTemplate.BackgroundStyle.CornerType = eCornerType.Square;
            resources.ApplyResources(this.lbNameTemplate, "lbNameTemplate");
            this.lbNameTemplate.Name = "lbNameTemplate";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.btnEdit);
            this.panelEx1.Controls.Add(this.btnDelete);
            this.panelEx1.Controls.Add(this.btnUnselectAll);
            this.panelEx1.Controls.Add(this.btnSelectAll);
            this.panelEx1.Controls.Add(this.btnCancelEdit);
            this.panelEx1.Controls.Add(this.btnCancel);
            this.panelEx1.Controls.Add(this.btnOK);
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Style.Alignment = StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.None;
            this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleRole = AccessibleRole.PushButton;
            this.btnEdit.ColorTable = eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = AccessibleRole.PushButton;
            this.btnDelete.ColorTable = eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnUnselectAll
            // 
            this.btnUnselectAll.AccessibleRole = AccessibleRole.PushButton;
            this.btnUnselectAll.ColorTable = eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnUnselectAll, "btnUnselectAll");
            this.btnUnselectAll.Name = "btnUnselectAll";
            this.btnUnselectAll.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnUnselectAll.Click += new EventHandler(this.btnUnselectAll_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.AccessibleRole = AccessibleRole.PushButton;
            this.btnSelectAll.ColorTable = eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnSelectAll, "btnSelectAll");
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnSelectAll.Click += new EventHandler(this.btnSelectAll_Click);
            // 
            // btnCancelEdit
            // 
            this.btnCancelEdit.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancelEdit.ColorTable = eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnCancelEdit, "btnCancelEdit");
            this.btnCancelEdit.Name = "btnCancelEdit";
            this.btnCancelEdit.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnCancelEdit.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Style = eDotNetBarStyle.StyleManagerControlled;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = AccessibleRole.PushButton;
            this.btnOK.ColorTable = eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.itemPanelTemplate);
            resources.ApplyResources(this.panelEx2, "panelEx2");
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Style.Alignment = StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = eColorSchemePart.None;
            this.panelEx2.Style.Border = eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.Color = Color.FromArgb(159, 159, 159);
            this.panelEx2.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            // 
            // itemPanelTemplate
            // 
            resources.ApplyResources(this.itemPanelTemplate, "itemPanelTemplate");
            this.itemPanelTemplate.BackColor = Color.FromArgb(230, 230, 230);
            this.itemPanelTemplate.BackgroundStyle.BorderColor = Color.Transparent;
            this.itemPanelTemplate.BackgroundStyle.Class = "ItemPanel";
            this.itemPanelTemplate.BackgroundStyle.CornerType = eCornerType.Square;
            this.itemPanelTemplate.ContainerControlProcessDialogKey = true;
            this.itemPanelTemplate.ForeColor = Color.Black;
            this.itemPanelTemplate.Items.AddRange(new BaseItem[] { this.lbTitle });
            this.itemPanelTemplate.LayoutOrientation = eOrientation.Vertical;
            this.itemPanelTemplate.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.itemPanelTemplate.Name = "itemPanelTemplate";
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new Font("Segoe UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbTitle.ForeColor = Color.FromArgb(244, 121, 32);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.PaddingBottom = 4;
            this.lbTitle.PaddingTop = 4;
            resources.ApplyResources(this.lbTitle, "lbTitle");
            // 
            // FormTemplates
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.pnlFile);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTemplates";
            this.pnlFile.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void SetForm()
        {
            lbTitle.Text = MultiLang.ml.ml_string(1241, "Mis Plantillas de ") + MainForm.OFFICE_SOFTWARE_NAME;
            // The name panel is shown only in save mode. Open mode returns the selected path
            // instead.
            pnlFile.Visible = this.m_dialogType == TemplateDialogType.SaveDialog;
            if (m_dialogType == TemplateDialogType.OpenDialog)
            {
                // Starts disabled in open mode. LoadTemplates or a selection turns it on.
                btnOK.Enabled = false;
                this.itemPanelTemplate.Focus();
            }
            else
                this.edtNameArch.Focus();
            itemPanelTemplate.ItemClick += new EventHandler(itemPanelTemplate_ItemClick);
            itemPanelTemplate.SelectedIndexChanged += new EventHandler(itemPanelTemplate_SelectedIndexChanged);
            LoadTemplates();
            // Focus set during construction may not take on a control that is not yet visible, so
            // FormTemplates_Shown sets it again.
            this.Shown += new EventHandler(FormTemplates_Shown);
        }
        private void FormTemplates_Shown(object sender, EventArgs e)
        {
            if (m_dialogType == TemplateDialogType.OpenDialog)
                this.itemPanelTemplate.Focus();
            else
                this.edtNameArch.Focus();
        }
        /// <summary>
        /// Rebuilds the list from the template collection. Index 0 is always the title label, open
        /// mode puts the new-document item at index 1, and templates follow.
        /// </summary>
        private void LoadTemplates()
        {
            m_listTemplate = OfficeDocument.OfficeTemplates;
            itemPanelTemplate.BeginUpdate();
            // Removes everything after the title so that repeated calls, such as entering or
            // leaving edit mode, do not duplicate entries.
            while (itemPanelTemplate.Items.Count > 1)
                itemPanelTemplate.Items.RemoveAt(1);
            if (m_dialogType == TemplateDialogType.OpenDialog)
            {
                ButtonItem item = new ButtonItem();
                item.Tag = "";
                item.Text = "<div><b><font size=\"+4\" color=\"navy\">" + MultiLang.ml.ml_string(1242, "Nuevo") + "</font></b></div><div>Nuevo documento</div>";
                item.Image = global::ValbeRel.Properties.Resources.NewDocH32;
                item.ButtonStyle = eButtonStyle.ImageAndText;
                // AutoCheckOnClick lets a click check the item. Inside an option group only one
                // item stays checked, which gives single selection outside delete mode.
                item.AutoCheckOnClick = true;
                item.ImagePaddingHorizontal = 16;
                item.ImagePaddingVertical = 20;
                if (bDeleting)
                {
                    // In delete mode the new-document entry cannot be clicked and leaves the
                    // option group, so it can never be marked for deletion.
                    item.Enabled = false;
                    item.OptionGroup = String.Empty;
                }
                else
                {
                    item.Enabled = true;
                    item.OptionGroup = "panelTemplates";
                    item.Checked = true;
                    // Normal mode checks this entry by default, so open mode starts with a blank
                    // document as the answer.
                    m_SelectFile = "";
                }
                itemPanelTemplate.Items.Add(item);
            }

            if (m_listTemplate.Count > 0)
            {
                ButtonItem newItem;
                for (int i = 0; i < m_listTemplate.Count; i++)
                {
                    newItem = new ButtonItem();
                    // The Tag holds the full path. Both FileName and the delete code read it back
                    // from here.
                    newItem.Tag = Path.Combine(OfficeDocument.OfficeTemplatesFolder, this.m_listTemplate[i].TemplateName);
                    newItem.Text = this.m_listTemplate[i].HtmlText;
                    newItem.Image = global::ValbeRel.Properties.Resources.XPAD32;
                    newItem.ButtonStyle = eButtonStyle.ImageAndText;
                    newItem.AutoCheckOnClick = true;
                    newItem.ImagePaddingHorizontal = 16;
                    newItem.ImagePaddingVertical = 20;
                    // The first template gets a group separator, but only when the new-document
                    // entry sits above it.
                    newItem.BeginGroup = i == 0 && this.m_dialogType == TemplateDialogType.OpenDialog;
                    if (bDeleting)
                    { 
                        // With no option group, each item checks on its own, so several templates
                        // can be marked at once.
                        newItem.OptionGroup = String.Empty; 
                    }
                    else
                    { 
                        newItem.OptionGroup = "panelTemplates"; 
                    }
                    itemPanelTemplate.Items.Add(newItem);
                }
            }
            itemPanelTemplate.EndUpdate();
            if (m_dialogType == TemplateDialogType.OpenDialog)
            {
                // Enabled only if something is already checked. In normal mode that is the
                // new-document entry.
                btnOK.Enabled = itemPanelTemplate.SelectedItems.Count > 0;
                this.itemPanelTemplate.InvalidateLayout();
            }
            else
                btnOK.Enabled = true;
            // The edit button is hidden when there is nothing to delete.
            btnEdit.Visible = m_listTemplate.Count > 0;
            PanelTemplate_DrawImageCell();
        }
        private void itemPanelTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (itemPanelTemplate.SelectedItems.Count > 0)
            {
                if (!bDeleting)
                {
                    // Outside delete mode the first selected item becomes the answer. In open
                    // mode, choosing the new-document entry sets m_SelectFile to "" and clears the
                    // name box.
                    this.m_SelectFile = (string)((ButtonItem)itemPanelTemplate.SelectedItems[0]).Tag;
                    this.edtNameArch.Text = Path.GetFileNameWithoutExtension(m_SelectFile);
                }
                btnOK.Enabled = true;
            }
        }
        private void itemPanelTemplate_ItemClick(object sender, EventArgs e)
        {
            // In delete mode each click refreshes the icons so they match the new checked state.
            if (bDeleting)
                PanelTemplate_DrawImageCell();
        }
        /// <summary>
        /// Only acts in delete mode. A checked template shows the delete icon and an unchecked one
        /// shows the empty check box.
        /// </summary>
        private void PanelTemplate_DrawImageCell()
        {
            if (bDeleting)
            {
                ButtonItem item;
                // Skips the title at index 0, and in open mode also the new-document entry. For
                // example, open mode with three templates visits indices 2, 3 and 4.
                int iniVar = 1;
                if (m_dialogType == TemplateDialogType.OpenDialog)
                    iniVar = iniVar + 1;
                for (int i = iniVar; i < itemPanelTemplate.Items.Count; i++)
                {
                    item = itemPanelTemplate.Items[i] as ButtonItem;
                    if (item != null)
                    {
                        if (itemPanelTemplate.Items[i] as ButtonItem != null && ((ButtonItem)itemPanelTemplate.Items[i]).Checked)
                        {
                            ((ButtonItem)itemPanelTemplate.Items[i]).Image = global::ValbeRel.Properties.Resources.delete32;
                        }
                        else
                        {
                            ((ButtonItem)itemPanelTemplate.Items[i]).Image = global::ValbeRel.Properties.Resources.Emptycheck32;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Sets or clears the check on every template item using the same start index as the icon
        /// drawing, then redraws the icons.
        /// </summary>
        private void SelectItem(bool select)
        {
            ButtonItem item;
            int iniVar = 1;
            if (m_dialogType == TemplateDialogType.OpenDialog)
                iniVar = iniVar + 1;
            for (int i = iniVar; i < itemPanelTemplate.Items.Count; i++)
            {
                item = itemPanelTemplate.Items[i] as ButtonItem;
                if (item != null)
                    (((ButtonItem)itemPanelTemplate.Items[i])).Checked = select;
            }

            PanelTemplate_DrawImageCell();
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
        /// Wired to btnCancelEdit. It leaves delete mode and reloads the list.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            CancelEdit(true);
        }
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (!bDeleting)
            {
                bDeleting = true;
                // The list is rebuilt after bDeleting is set, so the new-document entry is
                // disabled and items lose their option group. SelectItem(false) then clears any
                // check that carried over and draws the empty-box icons.
                this.LoadTemplates();
                this.SelectItem(false);
                btnCancelEdit.Visible = true;
                btnEdit.Visible = false;
                btnSelectAll.Visible = true;
                btnUnselectAll.Visible = true;
                btnDelete.Visible = true;
                btnOK.Visible = false;
                btnCancel.Visible = false;
            }
        }
        /// <summary>
        /// Restores the normal button set. OK is enabled only in save mode here, and in open mode
        /// the reload recomputes it from the checked item.
        /// </summary>
        private void CancelEdit(bool reload)
        {
            bDeleting = false;
            btnCancelEdit.Visible = false;
            btnEdit.Visible = true;
            btnSelectAll.Visible = false;
            btnUnselectAll.Visible = false;
            btnDelete.Visible = false;
            btnOK.Visible = true;
            btnCancel.Visible = true;
            btnOK.Enabled = m_dialogType == TemplateDialogType.SaveDialog;
            if (reload)
                this.LoadTemplates();
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (bDeleting)
            {
                if (itemPanelTemplate.SelectedItems.Count > 0)
                {
                    if (Messages.MessageWarningYESNO(MultiLang.ml.ml_string(1243, "Desea eliminar las Plantillas seleccionadas?")))
                    {
                        // The count is taken once before the loop. Each pass reads index 0, so
                        // each removal is expected to take that item out of SelectedItems.
                        int count = itemPanelTemplate.SelectedItems.Count;
                        ButtonItem item;
                        string fileName = "";
                        for (int i = 0; i < count; i++)
                        {
                            item = itemPanelTemplate.SelectedItems[0] as ButtonItem;
                            if (item != null)
                            {
                                itemPanelTemplate.Items.Remove(item);
                                fileName = item.Tag as string;
                                // The file on disk is deleted only if it exists. Its list entry is
                                // removed either way.
                                if (File.Exists(fileName))
                                    File.Delete(fileName);
                            }
                        }
                        itemPanelTemplate.RefreshItems();
                        this.itemPanelTemplate.Invalidate();
                    }
                }
                // Runs whether or not anything was deleted, so delete mode always ends and the
                // list is reloaded from the template collection.
                CancelEdit(true);
            }
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.m_dialogType == TemplateDialogType.OpenDialog)
                this.DialogResult = DialogResult.OK;
            else
            {
                // An empty name leaves DialogResult unset, so the dialog stays open with no
                // message.
                if (edtNameArch.Text.Length > 0)
                {
                    if (!Common.ValidFileName(edtNameArch.Text))
                    {
                        Messages.MessageWarningOK(this, MultiLang.ml.ml_string(968, "El nombre del archivo contiene caracteres no válidos."));
                        // DialogResult.None keeps the modal dialog open so the name can be
                        // corrected.
                        this.DialogResult = DialogResult.None;
                        this.edtNameArch.Focus();
                        return;
                    }
                    this.DialogResult = DialogResult.OK;
                    for (int i = 0; i < m_listTemplate.Count; i++)
                    {
                        // Matches case-insensitively on the name without extension. For example, a
                        // template "Invoice.x" matches a typed "invoice".
                        if (Path.GetFileNameWithoutExtension(m_listTemplate[i].TemplateName).ToUpper() == edtNameArch.Text.ToUpper())
                        {
                            if (Messages.MessageWarningYESNO(this, MultiLang.ml.ml_string(1244, "La plantilla") + Common.CRCR + MultiLang.ml.ml_string(1240, "ya existe, Desea sobreescribirla")))
                                this.DialogResult = DialogResult.OK;
                            else
                            {
                                this.edtNameArch.Focus();
                                // Declining the overwrite cancels the OK set above, and the dialog
                                // stays open.
                                this.DialogResult = DialogResult.None;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// In open mode this returns the full path from the checked item's Tag, or "" for a new
        /// document. In save mode it returns the bare typed name.
        /// </summary>
        public string FileName
        {
            get
            {
                if (this.m_dialogType == TemplateDialogType.OpenDialog)
                    return m_SelectFile;
                return this.edtNameArch.Text;
            }
        }
    }
}
