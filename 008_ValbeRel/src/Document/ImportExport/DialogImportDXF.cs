/*
 * Shows a modal dialog of options for importing DXF data into a survey document. The constructor
 * keeps the document and builds the controls. When the form loads, it fills the start-name box
 * from the document. After the dialog closes, the caller reads the user's choices through
 * read-only properties that pull straight from the controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using MIRITIA.Components;

using ValbeRel.Document.Survey;

namespace ValbeRel.Document.ImportExport
{
    public class DialogImportDXF : MetroForm
    {
        private IContainer components;
        private ButtonX btnOK;
        private ButtonX btnCancel;
        private GroupPanel pnlImportPoints;
        private LabelX lblConvertPoints;
        private OnOffButton cbPointsOnElements;
        private LabelX lblPointsOnElements;
        private OnOffButton cbRecognizeName;
        private LabelX lblRecognizeName;
        private OnOffButton cbConvertBlocks;
        private LabelX lblConvertBlocks;
        private OnOffButton cbConvertPoints;
        private LabelX lblDefaultDesc;
        private LabelX lblDefaultCode;
        private TextBoxX edtDefaultCode;
        private LabelX lblStartName;
        private TextBoxX edtStartName;
        private TextBoxX edtDefaultDesc;

        /// <summary>
        /// The dialog asks this document for a value only once, in the Load handler, to prefill the
        /// start name.
        /// </summary>
        private SurveyDocument m_docSurvey;
        public DialogImportDXF(SurveyDocument docSurvey)
        {
            // This is assigned before InitializeComponent, so the document is already set when the
            // Load handler it wires up runs.
            m_docSurvey = docSurvey;
            this.InitializeComponent();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DialogImportDXF));
            this.btnOK = new ButtonX();
            this.btnCancel = new ButtonX();
            this.pnlImportPoints = new GroupPanel();
            this.lblConvertPoints = new LabelX();
            this.cbConvertPoints = new OnOffButton();
            this.lblConvertBlocks = new LabelX();
            this.cbConvertBlocks = new OnOffButton();
            this.lblPointsOnElements = new LabelX();
            this.cbPointsOnElements = new OnOffButton();
            this.lblRecognizeName = new LabelX();
            this.cbRecognizeName = new OnOffButton();
            this.lblStartName = new LabelX();
            this.edtStartName = new TextBoxX();
            this.lblDefaultCode = new LabelX();
            this.edtDefaultCode = new TextBoxX();
            this.lblDefaultDesc = new LabelX();
            this.edtDefaultDesc = new TextBoxX();
            this.pnlImportPoints.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = AccessibleRole.PushButton;
            this.btnOK.ColorTable = eButtonColor.BlueWithBackground;
            this.btnOK.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.btnOK, A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(5148));
            this.btnOK.Name = A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(5148);
            this.btnOK.Style = eDotNetBarStyle.StyleManagerControlled;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.ColorTable = eButtonColor.BlueWithBackground;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(1039));
            this.btnCancel.Name = A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(1039);
            this.btnCancel.Style = eDotNetBarStyle.StyleManagerControlled;
            // 
            // pnlImportPoints
            // 
            this.pnlImportPoints.BackColor = Color.White;
            this.pnlImportPoints.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.pnlImportPoints.Controls.Add(this.lblConvertPoints);
            this.pnlImportPoints.Controls.Add(this.cbConvertPoints);
            this.pnlImportPoints.Controls.Add(this.lblConvertBlocks);
            this.pnlImportPoints.Controls.Add(this.cbConvertBlocks);
            this.pnlImportPoints.Controls.Add(this.lblPointsOnElements);
            this.pnlImportPoints.Controls.Add(this.cbPointsOnElements);
            this.pnlImportPoints.Controls.Add(this.lblRecognizeName);
            this.pnlImportPoints.Controls.Add(this.cbRecognizeName);
            this.pnlImportPoints.Controls.Add(this.lblStartName);
            this.pnlImportPoints.Controls.Add(this.edtStartName);
            this.pnlImportPoints.Controls.Add(this.lblDefaultCode);
            this.pnlImportPoints.Controls.Add(this.edtDefaultCode);
            this.pnlImportPoints.Controls.Add(this.lblDefaultDesc);
            this.pnlImportPoints.Controls.Add(this.edtDefaultDesc);
            resources.ApplyResources(this.pnlImportPoints, A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(115152));
            this.pnlImportPoints.Name = A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(115152);
            this.pnlImportPoints.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.pnlImportPoints.Style.BackColorGradientAngle = 90;
            this.pnlImportPoints.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.pnlImportPoints.Style.BorderBottom = eStyleBorderType.Solid;
            this.pnlImportPoints.Style.BorderBottomWidth = 1;
            this.pnlImportPoints.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.pnlImportPoints.Style.BorderLeft = eStyleBorderType.Solid;
            this.pnlImportPoints.Style.BorderLeftWidth = 1;
            this.pnlImportPoints.Style.BorderRight = eStyleBorderType.Solid;
            this.pnlImportPoints.Style.BorderRightWidth = 1;
            this.pnlImportPoints.Style.BorderTop = eStyleBorderType.Solid;
            this.pnlImportPoints.Style.BorderTopWidth = 1;
            this.pnlImportPoints.Style.CornerDiameter = 4;
            this.pnlImportPoints.Style.CornerType = eCornerType.Rounded;
            this.pnlImportPoints.Style.Font = new Font(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(3522), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.pnlImportPoints.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.pnlImportPoints.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.pnlImportPoints.StyleMouseDown.CornerType = eCornerType.Square;
            this.pnlImportPoints.StyleMouseOver.CornerType = eCornerType.Square;
            // 
            // lblConvertPoints
            // 
            this.lblConvertPoints.BackColor = Color.Transparent;
            this.lblConvertPoints.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblConvertPoints.ForeColor = Color.Black;
            resources.ApplyResources(this.lblConvertPoints, A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(115183));
            this.lblConvertPoints.Name = A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(115183);
            // 
            // cbConvertPoints
            // 
            this.cbConvertPoints.BackColor = Color.White;
            this.cbConvertPoints.BackgroundStyle.CornerType = eCornerType.Square;
            this.cbConvertPoints.ForeColor = Color.Black;
            resources.ApplyResources(this.cbConvertPoints, A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(115216));
            this.cbConvertPoints.Name = A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(115216);
            this.cbConvertPoints.Style = eDotNetBarStyle.StyleManagerControlled;
            this.cbConvertPoints.Value = true;
            this.cbConvertPoints.ValueObject = A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(2257);
            // 
            // lblConvertBlocks
            // 
            this.lblConvertBlocks.BackColor = Color.Transparent;
            this.lblConvertBlocks.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblConvertBlocks.ForeColor = Color.Black;
            resources.ApplyResources(this.lblConvertBlocks, A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(115247));
            this.lblConvertBlocks.Name = A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(115247);
            // 
            // cbConvertBlocks
            // 
            this.cbConvertBlocks.BackColor = Color.White;
            this.cbConvertBlocks.BackgroundStyle.CornerType = eCornerType.Square;
            this.cbConvertBlocks.ForeColor = Color.Black;
            resources.ApplyResources(this.cbConvertBlocks, A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(115280));
            this.cbConvertBlocks.Name = A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(115280);
            this.cbConvertBlocks.Style = eDotNetBarStyle.StyleManagerControlled;
            // 
            // lblPointsOnElements
            // 
            this.lblPointsOnElements.BackColor = Color.Transparent;
            this.lblPointsOnElements.BackgroundStyle.CornerType = eCornerType.Square;
            resources.ApplyResources(this.lblPointsOnElements, A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(115311));
            this.lblPointsOnElements.ForeColor = Color.Black;
            this.lblPointsOnElements.Name = A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(115311);
            this.lblPointsOnElements.WordWrap = true;
            // 
            // cbPointsOnElements
            // 
            this.cbPointsOnElements.BackColor = Color.White;
            this.cbPointsOnElements.BackgroundStyle.CornerType = eCornerType.Square;
            this.cbPointsOnElements.ForeColor = Color.Black;
            resources.ApplyResources(this.cbPointsOnElements, A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(115350));
            this.cbPointsOnElements.Name = A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(115350);
            this.cbPointsOnElements.Style = eDotNetBarStyle.StyleManagerControlled;
            // 
            // lblRecognizeName
            // 
            this.lblRecognizeName.BackColor = Color.Transparent;
            this.lblRecognizeName.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblRecognizeName.ForeColor = Color.Black;
            resources.ApplyResources(this.lblRecognizeName, A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(115387));
            this.lblRecognizeName.Name = A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(115387);
            // 
            // cbRecognizeName
            // 
            this.cbRecognizeName.BackColor = Color.White;
            this.cbRecognizeName.BackgroundStyle.CornerType = eCornerType.Square;
            this.cbRecognizeName.ForeColor = Color.Black;
            resources.ApplyResources(this.cbRecognizeName, A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(115420));
            this.cbRecognizeName.Name = A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(115420);
            this.cbRecognizeName.Style = eDotNetBarStyle.StyleManagerControlled;
            // 
            // lblStartName
            // 
            this.lblStartName.BackColor = Color.Transparent;
            this.lblStartName.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblStartName.ForeColor = Color.Black;
            resources.ApplyResources(this.lblStartName, A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(115451));
            this.lblStartName.Name = A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(115451);
            // 
            // edtStartName
            // 
            this.edtStartName.AcceptsReturn = true;
            this.edtStartName.BackColor = Color.White;
            this.edtStartName.Border.Class = A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(3216);
            this.edtStartName.Border.CornerType = eCornerType.Square;
            this.edtStartName.ForeColor = Color.Black;
            resources.ApplyResources(this.edtStartName, A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(115476));
            this.edtStartName.Name = A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(115476);
            // 
            // lblDefaultCode
            // 
            this.lblDefaultCode.BackColor = Color.Transparent;
            this.lblDefaultCode.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblDefaultCode.ForeColor = Color.Black;
            resources.ApplyResources(this.lblDefaultCode, A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(115501));
            this.lblDefaultCode.Name = A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(115501);
            // 
            // edtDefaultCode
            // 
            this.edtDefaultCode.BackColor = Color.White;
            this.edtDefaultCode.Border.Class = A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(3216);
            this.edtDefaultCode.Border.CornerType = eCornerType.Square;
            this.edtDefaultCode.ForeColor = Color.Black;
            resources.ApplyResources(this.edtDefaultCode, A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(115530));
            this.edtDefaultCode.Name = A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(115530);
            this.edtDefaultCode.WatermarkBehavior = eWatermarkBehavior.HideNonEmpty;
            // 
            // lblDefaultDesc
            // 
            this.lblDefaultDesc.BackColor = Color.Transparent;
            this.lblDefaultDesc.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblDefaultDesc.ForeColor = Color.Black;
            resources.ApplyResources(this.lblDefaultDesc, A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(115559));
            this.lblDefaultDesc.Name = A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(115559);
            // 
            // edtDefaultDesc
            // 
            this.edtDefaultDesc.BackColor = Color.White;
            this.edtDefaultDesc.Border.Class = A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(3216);
            this.edtDefaultDesc.Border.CornerType = eCornerType.Square;
            this.edtDefaultDesc.ForeColor = Color.Black;
            resources.ApplyResources(this.edtDefaultDesc, A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(115588));
            this.edtDefaultDesc.Name = A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(115588);
            // 
            // DialogImportDXF
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(1099));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.pnlImportPoints);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(115617);
            this.ShowInTaskbar = false;
            this.TitleText = A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(115648);
            this.Load += new EventHandler(this.TfrmImportDXF_Load);
            this.pnlImportPoints.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// This runs once, when the form is first shown, so the start name matches the document's
        /// state at that moment and replaces any text set from resources.
        /// </summary>
        private void TfrmImportDXF_Load(object sender, EventArgs e)
        {
            edtStartName.Text = m_docSurvey.GetNextPointName();
        }
        /// <summary>
        /// These getters read the live controls and keep no copies, so the caller must read them
        /// before the form is disposed.
        /// </summary>
        public string PointStartName
        {
            get { return edtStartName.Text; }
        }
        public string PointDefaultCode
        {
            get { return edtDefaultCode.Text; }
        }
        public string PointDefaultDesc
        {
            get { return edtDefaultDesc.Text; }
        }
        public bool PointsToTopoPoints
        {
            // This returns true unless the user turns it off, because InitializeComponent sets
            // cbConvertPoints.Value to true.
            get { return cbConvertPoints.Value; }
        }
        public bool BlocksToTopoPoints
        {
            get { return cbConvertBlocks.Value; }
        }
        public bool PointsOnDrawing
        {
            get { return cbPointsOnElements.Value; }
        }
        public bool SearchPointName
        {
            get { return cbRecognizeName.Value; }
        }
    }
}
