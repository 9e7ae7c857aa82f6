/*
 * Lists the format files held on a connected instrument and lets the user pick several and delete
 * them. The constructor loads the list through a progress dialog that calls back into
 * GetFormatsProc, which stores it in m_Formats, and FillFormats binds that list to the item panel.
 * Edit switches to delete mode (bDeleting): each item becomes a check toggle whose image shows
 * whether it is marked, and Select All or Unselect All set every item at once. Delete asks for
 * confirmation and runs DeleteFormatProc under a progress dialog. CancelEdit then returns to view
 * mode and rebinds the panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevComponents.DotNetBar;
using MIRITIA.Instrument;
using MIRITIA.Instrument.ZalnoLix;
using MultiLang;

namespace ValbeRel.Document.TPS
{
    public class FormManageFormats : ElsaRix.MIRITIAOfficeForm
    {
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.ItemPanel itemPanelFormats;
        private DevComponents.DotNetBar.PanelEx pnlButton;
        private DevComponents.DotNetBar.ButtonX btnClose;
        private DevComponents.DotNetBar.ButtonX btnDelete;
        private DevComponents.DotNetBar.ButtonX btnUnselectAll;
        private DevComponents.DotNetBar.ButtonX btnSelectAll;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnEdit;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;

        /// <summary>
        /// Instrument given to the constructor; when it is null, LoadFormats does nothing and the
        /// panel stays empty.
        /// </summary>
        private MIRITIA.Instrument.TPS_Base m_TPS = null;
        /// <summary>
        /// Bound to the panel in the same order as its items, which GetFormat relies on to map an
        /// item back to its format by position.
        /// </summary>
        private List<MIRITIA.Instrument.FormatFile> m_Formats = null;
        /// <summary>
        /// True while the panel is in delete mode; it gates image drawing, item-click redraws and
        /// the Delete button.
        /// </summary>
        private bool bDeleting;

        public FormManageFormats(MIRITIA.Instrument.TPS_Base TPS)
        {
            InitializeComponent();

            bDeleting = false;
            m_TPS = TPS;
            m_Formats = new List<MIRITIA.Instrument.FormatFile>();

            // Runs last because it needs m_TPS and the empty m_Formats list already set.
            LoadFormats();
        }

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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormManageFormats));
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.itemPanelFormats = new DevComponents.DotNetBar.ItemPanel();
            this.pnlButton = new DevComponents.DotNetBar.PanelEx();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnUnselectAll = new DevComponents.DotNetBar.ButtonX();
            this.btnSelectAll = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnEdit = new DevComponents.DotNetBar.ButtonX();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.panelEx2.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            //
            // panelEx2
            //
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx2.Controls.Add(this.itemPanelFormats);
            resources.ApplyResources(this.panelEx2, "panelEx2");
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(159)))), ((int)(((byte)(159)))));
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx2.Style.GradientAngle = 90;
            //
            // itemPanelFormats
            //
            resources.ApplyResources(this.itemPanelFormats, "itemPanelFormats");
            this.itemPanelFormats.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.itemPanelFormats.BackgroundStyle.BorderColor = System.Drawing.Color.Transparent;
            this.itemPanelFormats.BackgroundStyle.Class = "ItemPanel";
            this.itemPanelFormats.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanelFormats.ContainerControlProcessDialogKey = true;
            this.itemPanelFormats.ForeColor = System.Drawing.Color.Black;
            this.itemPanelFormats.ItemTemplate = this.buttonItem1;
            this.itemPanelFormats.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanelFormats.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanelFormats.Name = "itemPanelFormats";
            this.itemPanelFormats.ItemClick += new System.EventHandler(this.itemPanelFormats_ItemClick);
            //
            // pnlButton
            //
            this.pnlButton.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlButton.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlButton.Controls.Add(this.btnClose);
            this.pnlButton.Controls.Add(this.btnDelete);
            this.pnlButton.Controls.Add(this.btnUnselectAll);
            this.pnlButton.Controls.Add(this.btnSelectAll);
            this.pnlButton.Controls.Add(this.btnCancel);
            this.pnlButton.Controls.Add(this.btnEdit);
            resources.ApplyResources(this.pnlButton, "pnlButton");
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlButton.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlButton.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pnlButton.Style.GradientAngle = 90;
            //
            // btnClose
            //
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            //
            // btnDelete
            //
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            //
            // btnUnselectAll
            //
            this.btnUnselectAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUnselectAll.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            resources.ApplyResources(this.btnUnselectAll, "btnUnselectAll");
            this.btnUnselectAll.Name = "btnUnselectAll";
            this.btnUnselectAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnUnselectAll.Click += new System.EventHandler(this.btnUnselectAll_Click);
            //
            // btnSelectAll
            //
            this.btnSelectAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelectAll.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            resources.ApplyResources(this.btnSelectAll, "btnSelectAll");
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            //
            // btnCancel
            //
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // btnEdit
            //
            this.btnEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            //
            // buttonItem1
            //
            this.buttonItem1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem1.FixedSize = new System.Drawing.Size(0, 50);
            this.buttonItem1.GlobalItem = false;
            this.buttonItem1.ImagePaddingHorizontal = 16;
            this.buttonItem1.ImagePaddingVertical = 20;
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.OptionGroup = "panelEx9";
            //
            // FormManageFormats
            //
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.pnlButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormManageFormats";
            this.TitleText = MultiLang.ml.ml_string(341, "Manage Formats");

            this.panelEx2.ResumeLayout(false);
            this.pnlButton.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Fetches the list only for the model codes in the first case group. Codes 102 and 103,
        /// and any unlisted code, skip the fetch and bind whatever m_Formats already holds.
        /// </summary>
        private void LoadFormats()
        {
            if (m_TPS != null)
            {
                if (m_TPS.Connected)
                {
                    switch (m_TPS.TPS_Model)
                    {
                        case 100:
                        case 101:
                        case 104:
                        case 105:
                        case 200:
                        case 201:
                            ElsaRix.TfrmProgressBar progressbar = new ElsaRix.TfrmProgressBar(MultiLang.ml.ml_string(908, "Get Formats List"), MultiLang.ml.ml_string(909, "Get formats list from instrument"), GetFormatsProc, null);
                            DialogResult res = progressbar.ShowDialog();
                            progressbar.Dispose();
                            break;
                        case 102:
                            break;
                        case 103:
                            break;
                    }
                    // For models 102 and 103 this binds the empty list made in the constructor, so
                    // btnEdit ends up hidden. For the fetched models it repeats the fill that
                    // GetFormatsProc already did.
                    FillFormats();
                }
            }
        }
        /// <summary>
        /// Progress callback; returns OK only when the instrument is still connected and the list
        /// was read, otherwise Cancel. The finally block restores the cursor even if the read
        /// throws.
        /// </summary>
        public DialogResult GetFormatsProc(ElsaRix.TfrmProgressBar form, object parameter)      // callback
        {
            DialogResult res = DialogResult.Cancel;
            Cursor = Cursors.WaitCursor;
            Application.DoEvents();

            try
            {
                form.ProgressBarText = MultiLang.ml.ml_string(910, "Get formats list from instrument...");
                form.ProgressBarValue = 10;
                form.ProgressBarText = MultiLang.ml.ml_string(910, "Get formats list from instrument...");
                form.ProgressBarValue = 40;
                if (m_TPS.Connected)
                {
                    form.ProgressBarText = MultiLang.ml.ml_string(1260, "Get formats list from instrument...");
                    form.ProgressBarValue = 50;
                    // The cast needs m_TPS to be a TPS_ZalnoLix_Zoom20 instance, otherwise an
                    // InvalidCastException is thrown. LoadFormats reaches this only for the models
                    // it lists.
                    m_Formats = ((TPS_ZalnoLix_Zoom20)m_TPS).GetFormatList();
                    form.ProgressBarText = MultiLang.ml.ml_string(1260, "Get formats list from instrument...");
                    form.ProgressBarValue = 80;
                    FillFormats();
                    res = DialogResult.OK;
                    form.ProgressBarText = MultiLang.ml.ml_string(912, "Completed!");
                    form.ProgressBarValue = 100;
                    // Keeps the "Completed!" state on screen for half a second before the progress
                    // dialog closes.
                    System.Threading.Thread.Sleep(500);
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            return res;
        }
        private void FillFormats()
        {
            // carico elenco formati
            itemPanelFormats.Items.Clear();
            // Detaches the previous list before the bindings are replaced; reassigning DataSource
            // afterwards makes the panel rebuild its items from ItemTemplate.
            itemPanelFormats.DataSource = null;
            itemPanelFormats.ItemTemplateBindings.Clear();
            // Each generated item takes its caption from the format's Name and its Tag from the
            // format's Tag.
            itemPanelFormats.ItemTemplateBindings.Add(new BindingDef("Text", "Name"));
            itemPanelFormats.ItemTemplateBindings.Add(new BindingDef("Tag", "Tag"));
            itemPanelFormats.DataSource = m_Formats;
            itemPanelFormats.RefreshItems();
            itemPanelFormats.Invalidate();
            // Has a visible effect only in delete mode; in view mode the items keep the template's
            // image settings.
            PanelFormats_DrawImageCell();

            // With no formats there is nothing to delete, so the Edit button is hidden.
            btnEdit.Visible = (m_Formats.Count > 0);
        }
        private void itemPanelFormats_ItemClick(object sender, EventArgs e)
        {
            // In delete mode a click toggles the item's Checked state, so its image is redrawn to
            // match.
            if (bDeleting)
                PanelFormats_DrawImageCell();
        }
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Clearing the shared OptionGroup lets several items be checked at once. In view mode
            // the group "panelEx9" allows only one. The template change affects only items
            // generated after it, hence the FillFormats call below.
            if (!bDeleting)
            {
                (itemPanelFormats.ItemTemplate as DevComponents.DotNetBar.ButtonItem).AutoCheckOnClick = true;
                (itemPanelFormats.ItemTemplate as DevComponents.DotNetBar.ButtonItem).OptionGroup = "";
                bDeleting = true;
                FillFormats();
                // Starts delete mode with nothing marked and every item showing the empty-check
                // image.
                SelectFormat(false);
                btnCancel.Visible = true;
                btnEdit.Visible = false;
                btnSelectAll.Visible = true;
                btnUnselectAll.Visible = true;
                btnDelete.Visible = true;
                btnClose.Visible = false;
            }
        }
        /// <summary>
        /// Puts the template back into the single-choice group. With reload false, the existing
        /// items keep the settings they were generated with until the next FillFormats.
        /// </summary>
        private void CancelEdit(bool reload)
        {
            (itemPanelFormats.ItemTemplate as ButtonItem).AutoCheckOnClick = true;
            (itemPanelFormats.ItemTemplate as ButtonItem).OptionGroup = "panelEx9";
            bDeleting = false;
            btnCancel.Visible = false;
            btnEdit.Visible = true;
            btnSelectAll.Visible = false;
            btnUnselectAll.Visible = false;
            btnDelete.Visible = false;
            btnClose.Visible = true;
            if (reload) FillFormats();
            // Clears every check. Because bDeleting is already false, no images are redrawn here.
            SelectFormat(false);
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            CancelEdit(true);
        }
        /// <summary>
        /// Sets Checked on every panel item, then redraws the images, which only happens in delete
        /// mode.
        /// </summary>
        private void SelectFormat(bool select)
        {
            for (int i = 0; i < itemPanelFormats.Items.Count; i++)
            {
                (itemPanelFormats.Items[i] as ButtonItem).Checked = select;
            }
            PanelFormats_DrawImageCell();
        }
        /// <summary>
        /// In delete mode a checked item shows the delete image and an unchecked one the empty
        /// check. Outside delete mode images are left unchanged.
        /// </summary>
        private void PanelFormats_DrawImageCell()
        {
            if (bDeleting)
            {
                for (int i = 0; i < itemPanelFormats.Items.Count; i++)
                {
                    if ((itemPanelFormats.Items[i] as ButtonItem).Checked)
                        (itemPanelFormats.Items[i] as ButtonItem).Image = global::ValbeRel.Properties.Resources.delete32;
                    else
                        (itemPanelFormats.Items[i] as ButtonItem).Image = global::ValbeRel.Properties.Resources.Emptycheck32;
                }
            }
        }
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            SelectFormat(true);
        }

        private void btnUnselectAll_Click(object sender, EventArgs e)
        {
            SelectFormat(false);
        }
        // restituisce il formato associato al bottone
        private MIRITIA.Instrument.FormatFile GetFormat(BaseItem item)
        {
            // Maps a panel item to its format by position. It returns null when the item is not in
            // the panel or its index is past the end of m_Formats.
            int idx = itemPanelFormats.Items.IndexOf(item);
            if (idx >= 0)
            {
                if (idx < m_Formats.Count)
                    return m_Formats[idx];
            }
            return null;
        }
        /// <summary>
        /// Progress callback that deletes the selected formats on the instrument one by one and
        /// returns OK if the instrument was connected.
        /// </summary>
        public DialogResult DeleteFormatProc(ElsaRix.TfrmProgressBar form, object parameter)      // callback
        {
            DialogResult res = DialogResult.Cancel;
            Cursor = Cursors.WaitCursor;
            Application.DoEvents();

            try
            {
                form.ProgressBarText = MultiLang.ml.ml_string(1268, "Delete selected formats...");
                form.ProgressBarValue = 0;
                if (m_TPS.Connected)
                {
                    // The count is read once because the selection shrinks during the loop.
                    int nform = itemPanelFormats.SelectedItems.Count;
                    for (int i = 0; i < nform; i++)
                    {
                        // Always takes the first selected item. A success removes it and a failure
                        // unchecks it, so the next pass reaches the following selection.
                        MIRITIA.Instrument.FormatFile format = GetFormat(itemPanelFormats.SelectedItems[0]);
                        if (format != null)
                        {
                            form.ProgressBarText = MultiLang.ml.ml_string(1269, "Delete format") + " '" + format.Name + "'...";
                            bool ret = ((TPS_ZalnoLix_Zoom20)m_TPS).DeleteFormat(format);
                            if (ret)
                            {
                                // Reloading the list after each removal keeps m_Formats positions
                                // in step with the panel's remaining items for the next GetFormat
                                // call.
                                m_Formats = ((TPS_ZalnoLix_Zoom20)m_TPS).GetFormatList();
                                itemPanelFormats.Items.Remove(itemPanelFormats.SelectedItems[0]);
                            }
                            else
                                (itemPanelFormats.SelectedItems[0] as ButtonItem).Checked = false;
                        }
                        // With four selected formats the bar shows 0, 25, 50 and 75 during the
                        // loop, then 100 after it.
                        form.ProgressBarValue = i * 100 / nform;
                    }
                    res = DialogResult.OK;
                    // Rebinds the panel to the list as last read from the instrument.
                    FillFormats();
                    form.ProgressBarText = MultiLang.ml.ml_string(912, "Completed!");
                    form.ProgressBarValue = 100;
                    System.Threading.Thread.Sleep(500);
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            return res;
        }
        /// <summary>
        /// Acts only in delete mode. CancelEdit(true) runs whether or not anything was selected or
        /// confirmed, so the form always returns to view mode with a freshly bound list.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (bDeleting)
            {
                if (itemPanelFormats.SelectedItems.Count > 0)
                {
                    if (ElsaRix.Messages.Messages.MessageWarningYESNO(MultiLang.ml.ml_string(1270, "Do you want to delete selected formats?")))
                    {
                        ElsaRix.TfrmProgressBar progressbar = new ElsaRix.TfrmProgressBar(MultiLang.ml.ml_string(1271, "Delete Format"), MultiLang.ml.ml_string(1268, "Delete selected formats..."), DeleteFormatProc, null);
                        DialogResult res = progressbar.ShowDialog();
                        progressbar.Dispose();
                        itemPanelFormats.RefreshItems();
                        itemPanelFormats.Invalidate();
                    }
                }
                CancelEdit(true);
            }
        }
    }
}
