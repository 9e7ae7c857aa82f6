/*
 * Shows a list of choices as checkable buttons and reports the one picked. The constructor loads
 * one ButtonItem per description and value pair, storing the value in Tag; the button whose value
 * equals editText starts checked and bold. Load then scrolls that button into view. Clicking an
 * item or changing the selection stores its Tag as SelectedValue and its position as
 * SelectedIndex, then sets DialogResult to OK, which ends ShowDialog; Escape cancels.
 * FormMetroTileColorComboDialog reuses the form but labels each entry from a metro tile color's
 * RGB.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;

namespace MIRITIA.Components
{
    public class FormComboDialog : MetroForm
    {
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        internal DevComponents.DotNetBar.ItemPanel itemPanelItems;
        /// <summary>
        /// Value of the entry to start checked. Each item's value is compared with it, and Load
        /// scrolls only when it is non-empty.
        /// </summary>
        private string m_CurEditText;
        private string m_Value;
        /// <summary>
        /// Starts as the caller's itemIndex and is changed only by SetItemIndex, so SelectedIndex
        /// reports the passed index until a selection is made.
        /// </summary>
        private int m_ItemIndex;

        public FormComboDialog()
        {
            this.InitializeComponent();
            this.m_CurEditText = "";
            this.m_Value = "";
            this.m_ItemIndex = 0;
            // KeyPreview lets the form's KeyDown see Escape even while the item panel has focus.
            this.KeyPreview = true;
        }

        public FormComboDialog(ArrayList descriptions, ArrayList values, string editText, int itemIndex)
        {
            this.InitializeComponent();
            this.m_CurEditText = editText;
            this.m_Value = "";
            this.m_ItemIndex = itemIndex;
            this.KeyPreview = true;
            this.LoadItems(descriptions, values);
            this.Load += new System.EventHandler(this.FormComboDialog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormComboDialog_KeyDown);
        }

        /// <summary>
        /// Scrolls only when editText was non-empty and some item is selected.
        /// </summary>
        private void FormComboDialog_Load(object sender, System.EventArgs e)
        {
            if (this.m_CurEditText.Length > 0)
            {
                if (this.itemPanelItems.SelectedItems.Count > 0)
                {
                    this.itemPanelItems.EnsureVisible(this.itemPanelItems.SelectedItems[0]);
                }
            }
        }

        private void FormComboDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// values must hold at least descriptions.Count entries, and both lists must contain
        /// strings, because each index is read from both lists and cast. Every button shares one
        /// OptionGroup, so checking one unchecks the others. The handlers are attached after the
        /// loop, so the initial Checked settings never reach the selection handler.
        /// </summary>
        private void LoadItems(ArrayList descriptions, ArrayList values)
        {
            this.itemPanelItems.Items.Clear();

            for (int i = 0; i < descriptions.Count; i++)
            {
                string text = (string)descriptions[i];
                string value = (string)values[i];

                DevComponents.DotNetBar.ButtonItem itemButton = new ButtonItem();
                itemButton.Tag = value;
                itemButton.Text = text;
                itemButton.ButtonStyle = eButtonStyle.ImageAndText;
                itemButton.AutoCheckOnClick = true;
                itemButton.ImagePaddingHorizontal = 16;
                itemButton.ImagePaddingVertical = 20;
                itemButton.OptionGroup = "askCursorChoices";

                itemButton.Checked = (this.m_CurEditText == value);
                if (itemButton.Checked)
                {
                    itemButton.FontBold = true;
                    itemButton.HotFontBold = true;
                }

                int index = itemPanelItems.Items.Add(itemButton);
            }

            this.itemPanelItems.SelectedIndexChanged += new System.EventHandler(itemPanelItems_SelectedIndexChanged);
            this.itemPanelItems.MouseHover += new System.EventHandler(this.itemPanelItems_ButtonCheckedChanged);
            this.itemPanelItems.ItemClick += new System.EventHandler(this.itemPanelItems_SelectedIndexChanged);
        }

        /// <summary>
        /// Finds the selected item's position in Items by reference, leaving -1 if it is not found.
        /// Callers check SelectedItems.Count before calling.
        /// </summary>
        private void SetItemIndex()
        {
            m_ItemIndex = -1;
            for (int i = 0; i < this.itemPanelItems.Items.Count; i++)
            {
                if (this.itemPanelItems.SelectedItems[0] == this.itemPanelItems.Items[i])
                {
                    m_ItemIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Both SelectedIndexChanged and ItemClick are routed here, so clicking an item reports the
        /// choice even when the selection does not change.
        /// </summary>
        private void itemPanelItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(this.itemPanelItems.SelectedItems.Count>0)
            {
                m_Value = (string)((ButtonItem)this.itemPanelItems.SelectedItems[0]).Tag;
                this.SetItemIndex();
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        /// <summary>
        /// Keeps bold text in step with the checked state and ignores senders that are not
        /// ButtonItems.
        /// </summary>
        private void itemPanelItems_ButtonCheckedChanged(object sender, EventArgs e)
        {
            ButtonItem b = (sender as ButtonItem);
            if (b != null)
            {
                b.FontBold = b.Checked;
                b.HotFontBold = b.Checked;
            }
        }

        public string SelectedValue
        {
            get { return m_Value; }
        }

        public int SelectedIndex
        {
            get { return m_ItemIndex; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.itemPanelItems = new DevComponents.DotNetBar.ItemPanel();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // panelEx2
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.itemPanelItems);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(14, 14);
            this.panelEx2.Name = "panelCanvas";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(19, 7, 19, 18);
            this.panelEx2.Size = new System.Drawing.Size(430, 274);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(159)))), ((int)(((byte)(159)))));
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 3;
            // itemPanel1
            this.itemPanelItems.AutoScroll = true;
            this.itemPanelItems.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.itemPanelItems.BackgroundStyle.BorderColor = System.Drawing.Color.Transparent;
            this.itemPanelItems.BackgroundStyle.Class = "";
            this.itemPanelItems.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanelItems.ContainerControlProcessDialogKey = true;
            this.itemPanelItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemPanelItems.ForeColor = System.Drawing.Color.Black;
            this.itemPanelItems.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanelItems.LicenseKey = "YOUR-LICENSE-KEY";
            this.itemPanelItems.Location = new System.Drawing.Point(19, 7);
            this.itemPanelItems.Name = "itemPanel1";
            this.itemPanelItems.Size = new System.Drawing.Size(392, 249);
            this.itemPanelItems.TabIndex = 0;
            this.itemPanelItems.Text = "itemPanel1";
            this.itemPanelItems.ButtonCheckedChanged += new System.EventHandler(this.itemPanelItems_ButtonCheckedChanged);
            // FormComboDialog
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(458, 302);
            this.Controls.Add(this.panelEx2);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormComboDialog";
            this.Padding = new System.Windows.Forms.Padding(14);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }

    /// <summary>
    /// The base constructor runs first, then this class reloads the panel through its own
    /// LoadItems, which clears the items again. Its fields, Load, KeyDown and selection handlers
    /// share names with the base ones, and its SelectedValue and SelectedIndex read this class's
    /// fields.
    /// </summary>
    public class FormMetroTileColorComboDialog : FormComboDialog
    {
        private string m_CurEditText;
        private string m_Value;
        private int m_ItemIndex;

        public FormMetroTileColorComboDialog()
        {
        }

        public FormMetroTileColorComboDialog(ArrayList descriptions, ArrayList values, string editText, int itemIndex):base(descriptions,values,editText,itemIndex)
        {
            this.m_CurEditText = editText;
            this.m_Value = "";
            this.m_ItemIndex = itemIndex;
            this.KeyPreview = true;
            this.LoadItems(descriptions, values);
            this.Load += new System.EventHandler(this.FormComboDialog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormComboDialog_KeyDown);
        }

        private void FormComboDialog_Load(object sender, System.EventArgs e)
        {
            if (this.m_CurEditText.Length > 0)
            {
                if (this.itemPanelItems.SelectedItems.Count > 0)
                {
                    this.itemPanelItems.EnsureVisible(this.itemPanelItems.SelectedItems[0]);
                }
            }
        }

        private void FormComboDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// Each entry's Tag, and the match against editText, use values[i], while the label comes
        /// from the metro tile color at position i. That label joins the color's R, G and B decimal
        /// strings with no separator; for example 27, 161, 226 gives "( 27161226 ) ".
        /// colorDescription stays empty, so every label takes the second form.
        /// </summary>
        private void LoadItems(ArrayList descriptions, ArrayList values)
        {
            this.itemPanelItems.Items.Clear();

            for (int i = 0; i < descriptions.Count; i++)
            {
                string colorDescription = "";
                string colorNumber = (string)values[i];
                string text;
                DevComponents.DotNetBar.ButtonItem itemButton = new ButtonItem();
                itemButton.Tag = colorNumber;
                Color col = MetroTileColorComboBoxDialog.GetColor((eMetroTileColor)i);
                string value = col.R.ToString() + col.G.ToString() + col.B.ToString();
                if (colorDescription.Length > 0)
                    text = "( " + value + " ) " + colorDescription;
                else
                    text = "( " + value + " ) ";
                itemButton.Text = text;
                itemButton.ButtonStyle = eButtonStyle.ImageAndText;
                itemButton.AutoCheckOnClick = true;
                itemButton.ImagePaddingHorizontal = 16;
                itemButton.ImagePaddingVertical = 20;
                itemButton.OptionGroup = "askCursorChoices";

                itemButton.Checked = (this.m_CurEditText == colorNumber);
                if (itemButton.Checked)
                {
                    itemButton.FontBold = true;
                    itemButton.HotFontBold = true;
                }

                int index = itemPanelItems.Items.Add(itemButton);
            }

            this.itemPanelItems.SelectedIndexChanged += new System.EventHandler(itemPanelItems_SelectedIndexChanged);
            this.itemPanelItems.MouseHover += new System.EventHandler(this.itemPanelItems_ButtonCheckedChanged);
            this.itemPanelItems.ItemClick += new System.EventHandler(this.itemPanelItems_SelectedIndexChanged);
        }
        
        private void SetItemIndex()
        {
            m_ItemIndex = -1;
            for (int i = 0; i < this.itemPanelItems.Items.Count; i++)
            {
                if (this.itemPanelItems.SelectedItems[0] == this.itemPanelItems.Items[i])
                {
                    m_ItemIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Works like the base handler but writes this class's fields, which this class's
        /// SelectedValue and SelectedIndex return.
        /// </summary>
        private void itemPanelItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.itemPanelItems.SelectedItems.Count > 0)
            {
                m_Value = (string)((ButtonItem)this.itemPanelItems.SelectedItems[0]).Tag;
                this.SetItemIndex();
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void itemPanelItems_ButtonCheckedChanged(object sender, EventArgs e)
        {
            ButtonItem b = (sender as ButtonItem);
            if (b != null)
            {
                b.FontBold = b.Checked;
                b.HotFontBold = b.Checked;
            }
        }

        public string SelectedValue
        {
            get { return m_Value; }
        }

        public int SelectedIndex
        {
            get { return m_ItemIndex; }
        }

    }


}
