/*
 * A modal dialog that collects the settings for a new parcel in the active survey of an
 * OfficeDocument: a name, a building flag, a colour choice and a linetype choice. The constructor
 * builds the controls, then SetForm proposes the survey's next parcel name and fills both combo
 * boxes with their first entry selected. Pressing OK checks the trimmed name against the survey's
 * existing parcels and keeps the dialog open on a match. After it closes, callers read the public
 * properties, which turn the combo indexes into colour and linetype names.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using MultiLang;
using System.Management;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using MIRITIA;

using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Professional.Printing;
using VectorDraw.Render;
using VectorDraw.Serialize;
using VectorDraw.Professional.TextObjects;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.Constants;


namespace ValbeRel.Document.Survey

{
    public class FormEditParcel : DevComponents.DotNetBar.Metro.MetroForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.ButtonX btnClose;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.Controls.GroupPanel pnlGroup;
        private OfficeDocument m_doc;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private MIRITIA.Components.OnOffButton onOffBuilding;
        private MIRITIA.Components.TextEditInput edtName;
        private DevComponents.DotNetBar.StyleManagerAmbient styleManagerAmbient1;
        private DevComponents.DotNetBar.LabelX lblLinetype;
        private DevComponents.DotNetBar.LabelX lblColor;
        private MIRITIA.Components.AdvanceComboBoxDialog cbLinetype;
        private MIRITIA.Components.AdvanceComboBoxDialog cbColor;

        public FormEditParcel(OfficeDocument document)
        {
            InitializeComponent();

            m_doc = document;

            // Runs after InitializeComponent and after m_doc is set, because it fills the created
            // controls and reads the active survey through the document.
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditParcel));
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.pnlGroup = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblLinetype = new DevComponents.DotNetBar.LabelX();
            this.lblColor = new DevComponents.DotNetBar.LabelX();
            this.cbLinetype = new MIRITIA.Components.AdvanceComboBoxDialog();
            this.cbColor = new MIRITIA.Components.AdvanceComboBoxDialog();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.onOffBuilding = new MIRITIA.Components.OnOffButton();
            this.edtName = new MIRITIA.Components.TextEditInput();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.styleManagerAmbient1 = new DevComponents.DotNetBar.StyleManagerAmbient(this.components);
            this.pnlGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pnlGroup
            // 
            this.pnlGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.pnlGroup.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.pnlGroup.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlGroup.Controls.Add(this.lblLinetype);
            this.pnlGroup.Controls.Add(this.lblColor);
            this.pnlGroup.Controls.Add(this.cbLinetype);
            this.pnlGroup.Controls.Add(this.cbColor);
            this.pnlGroup.Controls.Add(this.labelX2);
            this.pnlGroup.Controls.Add(this.onOffBuilding);
            this.pnlGroup.Controls.Add(this.edtName);
            this.pnlGroup.Controls.Add(this.labelX1);
            resources.ApplyResources(this.pnlGroup, "pnlGroup");
            this.pnlGroup.Name = "pnlGroup";
            this.pnlGroup.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlGroup.Style.BackColorGradientAngle = 90;
            this.pnlGroup.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlGroup.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlGroup.Style.BorderBottomWidth = 1;
            this.pnlGroup.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlGroup.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlGroup.Style.BorderLeftWidth = 1;
            this.pnlGroup.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlGroup.Style.BorderRightWidth = 1;
            this.pnlGroup.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlGroup.Style.BorderTopWidth = 1;
            this.pnlGroup.Style.CornerDiameter = 4;
            this.pnlGroup.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pnlGroup.Style.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlGroup.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlGroup.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.pnlGroup.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pnlGroup.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // lblLinetype
            // 
            this.lblLinetype.BackColor = System.Drawing.Color.Transparent;
            this.lblLinetype.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lblLinetype, "lblLinetype");
            this.lblLinetype.ForeColor = System.Drawing.Color.Black;
            this.lblLinetype.Name = "lblLinetype";
            // 
            // lblColor
            // 
            this.lblColor.BackColor = System.Drawing.Color.Transparent;
            this.lblColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lblColor, "lblColor");
            this.lblColor.ForeColor = System.Drawing.Color.Black;
            this.lblColor.Name = "lblColor";
            // 
            // cbLinetype
            // 
            this.cbLinetype.BackColor = System.Drawing.Color.White;
            this.cbLinetype.Border.Class = "TextBoxBorder";
            this.cbLinetype.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbLinetype.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("cbLinetype.ButtonCustom.Image")));
            this.cbLinetype.ButtonCustom.Visible = true;
            this.cbLinetype.DialogTitle = null;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.cbLinetype, DevComponents.DotNetBar.eAmbientSettings.None);
            this.cbLinetype.ForeColor = System.Drawing.Color.Black;
            this.cbLinetype.ItemIndex = -1;
            this.cbLinetype.LargeFont = false;
            resources.ApplyResources(this.cbLinetype, "cbLinetype");
            this.cbLinetype.Name = "cbLinetype";
            this.cbLinetype.ReturnGoToNextControl = false;
            this.cbLinetype.Style = MIRITIA.Components.EditInputStyle.None;
            this.cbLinetype.ToolTipText = "";
            // 
            // cbColor
            // 
            this.cbColor.BackColor = System.Drawing.Color.White;
            this.cbColor.Border.Class = "TextBoxBorder";
            this.cbColor.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbColor.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("cbColor.ButtonCustom.Image")));
            this.cbColor.ButtonCustom.Visible = true;
            this.cbColor.DialogTitle = null;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.cbColor, DevComponents.DotNetBar.eAmbientSettings.None);
            this.cbColor.ForeColor = System.Drawing.Color.Black;
            this.cbColor.ItemIndex = -1;
            this.cbColor.LargeFont = false;
            resources.ApplyResources(this.cbColor, "cbColor");
            this.cbColor.Name = "cbColor";
            this.cbColor.ReturnGoToNextControl = false;
            this.cbColor.Style = MIRITIA.Components.EditInputStyle.None;
            this.cbColor.ToolTipText = "";
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.ForeColor = System.Drawing.Color.Black;
            this.labelX2.Name = "labelX2";
            // 
            // onOffBuilding
            // 
            this.onOffBuilding.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.onOffBuilding.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.onOffBuilding.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.onOffBuilding, "onOffBuilding");
            this.onOffBuilding.Name = "onOffBuilding";
            this.onOffBuilding.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // edtName
            // 
            this.edtName.BackColor = System.Drawing.Color.White;
            this.edtName.Border.Class = "TextBoxBorder";
            this.edtName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtName.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtName.ButtonCustom.Image")));
            this.edtName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtName, DevComponents.DotNetBar.eAmbientSettings.None);
            this.edtName.ForeColor = System.Drawing.Color.Black;
            this.edtName.LargeFont = false;
            resources.ApplyResources(this.edtName, "edtName");
            this.edtName.Name = "edtName";
            this.edtName.ReturnGoToNextControl = false;
            this.edtName.Style = MIRITIA.Components.EditInputStyle.None;
            this.edtName.ToolTipText = "";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.ForeColor = System.Drawing.Color.Black;
            this.labelX1.Name = "labelX1";
            // 
            // FormEditParcel
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.pnlGroup);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEditParcel";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.FormEditParcel_Shown);
            this.pnlGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void SetForm()
        {
            // The proposed name is only a default that the user may overwrite, and the edit box
            // turns typed letters to upper case.
            edtName.Text = m_doc.ActiveSurvey.GetNextParcelName();

            int ipos1 = cbColor.Items.Add(ml.ml_string(397, "Current"));
            int ipos3 = cbColor.Items.Add(ml.ml_string(398, "Residential"));

            cbColor.ItemIndex = 0;
            cbColor.DialogTitle = lblColor;

            cbLinetype.Items.Add(ml.ml_string(393, "Current"));
            int ipos = cbLinetype.Items.Add(ml.ml_string(394, "Commercial"));
            int ipos2 = cbLinetype.Items.Add(ml.ml_string(395, "Residential"));
            cbLinetype.ItemIndex = 0;
            cbLinetype.DialogTitle = lblLinetype;
        }

        private void FormEditParcel_Shown(object sender, EventArgs e)
        {
            bool bok = this.edtName.Focus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Parcel parcel;

            // FindParcelByName returns true when a parcel with the trimmed name already exists;
            // the parcel it hands back is not used here.
            if (m_doc.ActiveSurvey.FindParcelByName(edtName.Text.Trim(), out parcel) == true)
            {
                DialogResult dlgResult = DevComponents.DotNetBar.MessageBoxEx.Show(this, ml.ml_string(822, "This Name is already exit!"), MainForm.OFFICE_SOFTWARE_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                edtName.Focus();
                // btnOK carries DialogResult OK, so clicking it would close the form; setting None
                // here cancels that close and leaves the dialog open for a new name.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }

        public string ParcelName
        {
            get
            {
                return edtName.Text;
            }
        }

        public bool Building
        {
            get
            { 
                return onOffBuilding.Value;
            }
        }

        public string ParcelColor
        {
            get
            {
                // Only index 1, the second entry added in SetForm, yields Yellow; index 0 and an
                // unselected -1 both fall through to Blue.
                if (cbColor.ItemIndex == 1)
                    return ml.ml_string(591, "Yellow");

                return ml.ml_string(589, "Blue");
            }
        }

        public string ParcelLinetype
        {
            get
            {
                // Example: index 2, the third entry added in SetForm, gives ZigZag, index 1 gives
                // dash dot dot, and index 0 or -1 gives the continuous line.
                if (cbLinetype.ItemIndex == 2)
                    return ml.ml_string(587, "ZigZag");

                if (cbLinetype.ItemIndex == 1)
                    return ml.ml_string(585, "dash dot dot");

                return ml.ml_string(170, "continousLine");
            }
        }
    }
}
