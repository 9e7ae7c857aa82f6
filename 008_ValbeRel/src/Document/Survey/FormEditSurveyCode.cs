/*
 * Collects a survey code and its description in a dialog, either for a new entry or to edit an
 * existing SurveyCode of the document's active survey. The constructor that is called sets the
 * insert flag. SetForm then uses that flag to pick the title, prefill or clear the fields, and
 * show or hide the continue-adding toggle. Pressing OK runs btnOK_Click, which checks the trimmed
 * code for a valid name and for uniqueness in the active survey. On failure it sets DialogResult
 * back to None so the dialog stays open; in edit mode a passing entry is written into the edited
 * item through SetDataCode.
 */
using ElsaRix;
using ElsaRix.Messages;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MultiLang;

namespace ValbeRel.Document.Survey
{
    /// <summary>
    /// Form to add or edit a survey code
    /// </summary>
    public class FormEditSurveyCode : MIRITIAOfficeForm
    {
        private OfficeDocument m_doc;
        private SurveyCode m_SurveyCodeItem;
        /// <summary>
        /// True when the one-argument constructor is used; decides the title, which controls are
        /// visible and whether a code found in the survey may be accepted.
        /// </summary>
        bool m_Insert;
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx pnlButton;
        private DevComponents.DotNetBar.ButtonX btnClose;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.LabelX lbCodice;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.TextBoxX edtDescr;
        private MIRITIA.Components.TextEditInput edtCodice;
        private DevComponents.DotNetBar.LabelX lblContinue;
        private MIRITIA.Components.OnOffButton onoffContinue;

        public FormEditSurveyCode(OfficeDocument document)
        {
            InitializeComponent();

            m_doc = document;
            m_SurveyCodeItem = null;
            m_Insert = true;

            SetForm();
        }

        public FormEditSurveyCode(OfficeDocument document, SurveyCode surveyCode)
        {
            InitializeComponent();

            m_doc = document;
            m_SurveyCodeItem = surveyCode;
            m_Insert = false;

            SetForm();
        }

        /// <summary>
        /// Must run after InitializeComponent, because it writes to the controls created there.
        /// </summary>
        private void SetForm()
        {
            if (m_Insert)
            {
                base.TitleText = MultiLang.ml.ml_string(823, "Nuovo codice di rilievo");
                ClearField();
                lblContinue.Visible = true;
                onoffContinue.Visible = true;
            }
            else
            {
                base.TitleText = MultiLang.ml.ml_string(824, "Modifica codice di rilievo");
                if (m_SurveyCodeItem != null)
                {
                    base.TitleText += " - " + m_SurveyCodeItem.Codice;
                }
                edtCodice.Text = m_SurveyCodeItem.Codice;
                edtDescr.Text = m_SurveyCodeItem.Descrizione;
                lblContinue.Visible = false;
                onoffContinue.Visible = false;
            }

            this.Shown += FormEditSurveyCode_Shown;
        }

        private void FormEditSurveyCode_Shown(object sender, EventArgs e)
        {
            edtCodice.Focus();
        }

        /// <summary>
        /// btnOK has DialogResult.OK, so the dialog closes with OK unless a return path below sets
        /// it back to None.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!LorleTor.Common.ValidNameExt(edtCodice.Text.Trim()))
            {
                Messages.MessageWarningOK(this, MainForm.OFFICE_SOFTWARE_NAME, MultiLang.ml.ml_string(825, "Nome non valido."));
                edtCodice.Focus();
                this.DialogResult = DialogResult.None;
                return;
            }

            SurveyCode SurveyCode;
            // For example, when editing item "A1" and keeping the code "A1", the lookup finds that
            // item itself, the codes match, and it is saved instead of being rejected as a
            // duplicate.
            if (m_doc.ActiveSurvey.FindSurveyCode(edtCodice.Text.Trim(), null, out SurveyCode))
            {
                if ((!m_Insert) && (m_SurveyCodeItem != null))
                {
                    if (SurveyCode.Codice == m_SurveyCodeItem.Codice)
                    {
                        this.SetDataCode(m_SurveyCodeItem);
                        this.DialogResult = DialogResult.OK;
                        return;
                    }
                }
                Messages.MessageWarningOK(this, MainForm.OFFICE_SOFTWARE_NAME, MultiLang.ml.ml_string(826, "Codice già presente, utilizzare un altro nome."));
                edtCodice.Focus();
                this.DialogResult = DialogResult.None;
                return;
            }

            // In insert mode m_SurveyCodeItem is null, so nothing is written here; the entries
            // stay in the controls until SetDataCode is called with an object.
            if (m_SurveyCodeItem != null)
            {
                this.SetDataCode(m_SurveyCodeItem);
            }
        }

        private void ClearField()
        {
            edtCodice.Text = "";
            edtDescr.Text = "";
        }

        /// <summary>
        /// Copies the code text as typed, without trimming; a null argument changes nothing.
        /// </summary>
        public void SetDataCode(SurveyCode surveyCode)
        {
            if (surveyCode != null)
            {
                surveyCode.Codice = edtCodice.Text;
                surveyCode.Descrizione = edtDescr.Text;
            }
        }

        /// <summary>
        /// Only visible and relevant in insert mode; the designer starts the toggle switched on.
        /// </summary>
        public bool ContinueAdd
        {
            get
            {
                return onoffContinue.Value;
            }
        }

        /// <summary>
        /// Runs when the form first loads, after SetForm, and clears the inputs again for a new
        /// code.
        /// </summary>
        private void FormEditSurveyCode_Load(object sender, EventArgs e)
        {
            if (m_Insert)
            {
                ClearField();
            }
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

        /// <summary>
        /// Designer layout; edtCodice converts typed text to upper case, so codes reach validation
        /// and lookup in upper case; btnOK and btnClose act as the accept and cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditSurveyCode));
            this.pnlButton = new DevComponents.DotNetBar.PanelEx();
            this.lblContinue = new DevComponents.DotNetBar.LabelX();
            this.onoffContinue = new MIRITIA.Components.OnOffButton();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.lbCodice = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.edtDescr = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.edtCodice = new MIRITIA.Components.TextEditInput();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // pnlButton
            this.pnlButton.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlButton.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlButton.Controls.Add(this.lblContinue);
            this.pnlButton.Controls.Add(this.onoffContinue);
            this.pnlButton.Controls.Add(this.btnClose);
            this.pnlButton.Controls.Add(this.btnOK);
            resources.ApplyResources(this.pnlButton, "pnlButton");
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlButton.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlButton.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlButton.Style.GradientAngle = 90;
            // lblContinue
            this.lblContinue.BackColor = System.Drawing.Color.Transparent;
            this.lblContinue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblContinue.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblContinue, "lblContinue");
            this.lblContinue.Name = "lblContinue";
            // onoffContinue
            this.onoffContinue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.onoffContinue, "onoffContinue");
            this.onoffContinue.Name = "onoffContinue";
            this.onoffContinue.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.onoffContinue.Value = true;
            this.onoffContinue.ValueObject = "Y";
            // btnClose
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // btnOK
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // lbCodice
            this.lbCodice.BackColor = System.Drawing.Color.Transparent;
            this.lbCodice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbCodice.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lbCodice, "lbCodice");
            this.lbCodice.Name = "lbCodice";
            // labelX3
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // edtDescr
            this.edtDescr.BackColor = System.Drawing.Color.White;
            this.edtDescr.Border.Class = "TextBoxBorder";
            this.edtDescr.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtDescr, ((DevComponents.DotNetBar.eAmbientSettings)(5)));
            this.edtDescr.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.edtDescr, "edtDescr");
            this.edtDescr.Name = "edtDescr";
            // edtCodice
            this.edtCodice.BackColor = System.Drawing.Color.White;
            this.edtCodice.Border.Class = "TextBoxBorder";
            this.edtCodice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtCodice.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtCodice.ButtonCustom.Image")));
            this.edtCodice.CharacterCasing = CharacterCasing.Upper;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtCodice, ((DevComponents.DotNetBar.eAmbientSettings)(4)));
            this.edtCodice.ForeColor = System.Drawing.Color.Black;
            this.edtCodice.LargeFont = false;
            resources.ApplyResources(this.edtCodice, "edtCodice");
            this.edtCodice.Name = "edtCodice";
            this.edtCodice.ReturnGoToNextControl = false;
            this.edtCodice.Style = MIRITIA.Components.EditInputStyle.Default;
            this.edtCodice.ToolTipText = "";
            // FormEditSurveyCode
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.edtCodice);
            this.Controls.Add(this.lbCodice);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.edtDescr);
            this.Controls.Add(this.pnlButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEditSurveyCode";
            this.Load += new System.EventHandler(this.FormEditSurveyCode_Load);
            this.pnlButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
