/*
 * Presents a list of dlgMenuItem entries as buttons and sets DialogResult to OK as soon as one is
 * selected, or to Cancel through the cancel button. The constructor binds each entry's Caption and
 * Image onto a copy of the button template and hooks the selection and check events. Afterwards,
 * callers read the choice through SelectCommand or SelectedOption, which map the selected button
 * back to the source list by position. ItemIndex preselects an entry by checking its button, and
 * on Load the selected button is scrolled into view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;

namespace ElsaRix
{
    public class dlgMenuSelect : MIRITIAOfficeForm
    {
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ItemPanel listCommand;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.LabelX lbSubTitle;
        /// <summary>
        /// Starts at 0 and becomes -1 when ItemIndex is given an out-of-range value.
        /// </summary>
        private int m_ItemIndex;

        public dlgMenuSelect(string caption, string subtitle, List<dlgMenuItem> cmdItems)
        {
            InitializeComponent();

            this.TitleText = caption;

            this.lbSubTitle.Text = subtitle;

            this.m_ItemIndex = 0;

            this.listCommand.Items.Clear();

            // Cleared first so that only the two bindings added below map entry properties onto
            // the generated buttons.
            this.listCommand.ItemTemplateBindings.Clear();

            // Sets each button's Text from the entry's Caption; the next line sets Image from
            // Image.
            this.listCommand.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Caption"));

            this.listCommand.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Image", "Image"));

            // This must remain a List<dlgMenuItem>, because GetCommand casts DataSource back to
            // that type.
            this.listCommand.DataSource = cmdItems;
            this.listCommand.RefreshItems();
            // force a repaint
            this.listCommand.Invalidate();

            this.listCommand.SelectedIndexChanged += new System.EventHandler(this.listCommand_SelectedIndexChanged);
            // A click is routed to the same handler, so clicking an item also ends the dialog with
            // OK once something is selected.
            this.listCommand.ItemClick += new System.EventHandler(this.listCommand_SelectedIndexChanged);
            this.listCommand.ButtonCheckedChanged += new System.EventHandler(this.listCommand_ButtonCheckedChanged);
            this.listCommand.MouseHover += new System.EventHandler(this.listCommand_ButtonCheckedChanged);
            this.Load += new System.EventHandler(this.dlgMenuSelect_Load);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgMenuSelect));
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.listCommand = new DevComponents.DotNetBar.ItemPanel();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.lbSubTitle = new DevComponents.DotNetBar.LabelX();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelEx1.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            // 
            // listCommand
            // 
            resources.ApplyResources(this.listCommand, "listCommand");
            this.listCommand.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.listCommand.BackgroundStyle.BorderColor = System.Drawing.Color.Transparent;
            this.listCommand.BackgroundStyle.Class = "ItemPanelMetro";
            this.listCommand.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.listCommand.ContainerControlProcessDialogKey = true;
            this.listCommand.ForeColor = System.Drawing.Color.Black;
            this.listCommand.ItemTemplate = this.buttonItem2;
            this.listCommand.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.listCommand.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.listCommand.Name = "listCommand";
            // 
            // buttonItem2
            // 
            this.buttonItem2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem2.FixedSize = new System.Drawing.Size(0, 40);
            this.buttonItem2.GlobalItem = false;
            this.buttonItem2.ImagePaddingHorizontal = 16;
            this.buttonItem2.ImagePaddingVertical = 20;
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.OptionGroup = "list";
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelEx2.Controls.Add(this.listCommand);
            this.panelEx2.Controls.Add(this.lbSubTitle);
            resources.ApplyResources(this.panelEx2, "panelEx2");
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(159)))), ((int)(((byte)(159)))));
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            // 
            // lbSubTitle
            // 
            this.lbSubTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lbSubTitle, "lbSubTitle");
            this.lbSubTitle.Name = "lbSubTitle";
            // 
            // dlgMenuSelect
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgMenuSelect";
            this.ShowIcon = false;
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        void dlgMenuSelect_Load(object sender, System.EventArgs e)
        {
            this.lbSubTitle.ForeColor = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor;

            // When an entry is preselected and the panel reports a selection, the first selected
            // button is scrolled into view.
            if (m_ItemIndex > -1)
            {
                if (this.listCommand.SelectedItems.Count > 0)
                {
                    this.listCommand.EnsureVisible(this.listCommand.SelectedItems[0]);
                }
            }
        }

        void listCommand_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            if (this.listCommand.SelectedItems.Count > 0)
            {
                // Any selection change that leaves at least one item selected ends the dialog with
                // OK.
                this.DialogResult = DialogResult.OK;
            }
        }

        void listCommand_ButtonCheckedChanged(object sender, EventArgs e)
        {
            ButtonItem BtnItem = sender as ButtonItem;

            if (BtnItem != null)
            {
                // Bold text marks the checked button in both normal and hot states.
                BtnItem.FontBold = BtnItem.Checked;
                BtnItem.HotFontBold = BtnItem.Checked;
            }
        }

        #region findCommand
        /// <summary>
        /// Maps a button to its entry by position: the Nth button in Items is the Nth element of
        /// the bound list. It returns null when the button is not in Items or its index is past the
        /// list's end; for example, index 3 with a 3-element list gives null.
        /// </summary>
        private dlgMenuItem GetCommand(BaseItem item)
        {
            {
                int index = this.listCommand.Items.IndexOf(item);
                if (index >= 0 && index < ((List<dlgMenuItem>)this.listCommand.DataSource).Count)
                {
                    return ((List<dlgMenuItem>)this.listCommand.DataSource)[index];
                }
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Returns the entry behind the first selected button, or null if there is none or it
        /// cannot be mapped.
        /// </summary>
        public dlgMenuItem SelectCommand
        {
            get
            {
                if (this.listCommand.SelectedItems.Count > 0)
                    return GetCommand(this.listCommand.SelectedItems[0]);
                else
                    return null;
            }
        }
        /// <summary>
        /// Returns the selected entry's IdxCommand, or -1 when nothing is selected or the button
        /// has no matching entry.
        /// </summary>
        public Int16 SelectedOption
        {
            get
            {
                if (this.listCommand.SelectedItems.Count > 0)
                {
                    dlgMenuItem menuItem = GetCommand(this.listCommand.SelectedItems[0]);
                    if (menuItem != null)
                        return menuItem.IdxCommand;
                    else
                        return -1;
                }
                else
                    return -1;
            }
        }
        public int ItemIndex
        {
            get
            {
                return m_ItemIndex;
            }
            set
            {
                // Valid values run from 0 to Items.Count - 1. For example, with 4 items a value of
                // 4 stores -1 and checks nothing.
                if (value >= 0 && value < this.listCommand.Items.Count)
                {
                    m_ItemIndex = value;
                    ((ButtonItem)this.listCommand.Items[value]).Checked = true;
                }
                else
                    m_ItemIndex = -1;
            }
        }
    }
}
