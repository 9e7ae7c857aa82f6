/*
 * Dialog that moves the GPS origin of the active survey: the user picks a GPS point, sees its
 * latitude, longitude and height, and types new values. Picking a point fills the fields, OK
 * checks the choice and may ask for confirmation, then runs the shift inside a progress-bar
 * dialog. The shift adds the new-minus-old difference to the point, to every GPS measure whose
 * base has that name, to the points those measures produce and to two-point measures whose
 * reference points were already shifted. If the point is the single-point localization point, the
 * localization is moved too and the survey recalculated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MIRITIA.Components;
using LorleTor;
using ElsaRix;
using ValbeRel.Document.CoordSystem;

namespace ValbeRel.Document.Survey
{
    /// <summary>
    /// Modal dialog whose OK button is both AcceptButton and DialogResult.OK, so the click handler
    /// must reset DialogResult to keep it open.
    /// </summary>
    public class FormShiftBaseGPS : MIRITIAOfficeForm
    {
        private IContainer components;

        private PanelEx pnlButton;

        private ButtonX btnClose;

        private ButtonX btnOK;

        private LabelX labelX10;

        private DistanceEditInput edtNewHGPSBase;

        private LatLongEditField edtNewLonGPSBase;

        private LatLongEditField edtNewLatGPSBase;

        private DistanceEditInput edtHGPSBase;

        private LatLongEditField edtLonGPSBase;

        private LatLongEditField edtLatGPSBase;

        private LabelX labelX13;

        private LabelX labelX14;

        private LabelX labelX15;

        private TopoPointEditInput edtShiftBaseGPS;

        private LabelX lbGPSBase;

        /// <summary>
        /// Document whose ActiveSurvey is read and changed by the shift.
        /// </summary>
        private OfficeDocument m_doc;

        /// <summary>
        /// Points moved during the current shift. Two-point measures are shifted only when both
        /// their reference names are in this list.
        /// </summary>
        private List<TopoPoint> m_lstUpdatePoints;

        public FormShiftBaseGPS(OfficeDocument document)
        {
            InitializeComponent();
            // Stored before SetForm, which hands it to the point picker.
            m_doc = document;
            m_lstUpdatePoints = new List<TopoPoint>();
            // Runs after InitializeComponent so it can override designer values, such as the
            // picker's PointType.
            SetForm();
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose and only if it exists, then
        /// lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates the old and new latitude, longitude and height fields, the
        /// point picker, labels and the OK/Cancel panel. Texts and positions come from the form's
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FormShiftBaseGPS));
            pnlButton = new PanelEx();
            btnClose = new ButtonX();
            btnOK = new ButtonX();
            labelX10 = new LabelX();
            edtNewHGPSBase = new DistanceEditInput();
            edtNewLonGPSBase = new LatLongEditField();
            edtNewLatGPSBase = new LatLongEditField();
            edtHGPSBase = new DistanceEditInput();
            edtLonGPSBase = new LatLongEditField();
            edtLatGPSBase = new LatLongEditField();
            labelX13 = new LabelX();
            labelX14 = new LabelX();
            labelX15 = new LabelX();
            edtShiftBaseGPS = new TopoPointEditInput();
            lbGPSBase = new LabelX();
            pnlButton.SuspendLayout();
            SuspendLayout();
            pnlButton.CanvasColor = SystemColors.Control;
            pnlButton.ColorSchemeStyle = eDotNetBarStyle.Metro;
            pnlButton.Controls.Add(btnClose);
            pnlButton.Controls.Add(btnOK);
            componentResourceManager.ApplyResources(pnlButton, "pnlButton");
            pnlButton.Name = "pnlButton";
            pnlButton.Style.Alignment = StringAlignment.Center;
            pnlButton.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            pnlButton.Style.ForeColor.ColorSchemePart = eColorSchemePart.ItemText;
            pnlButton.Style.GradientAngle = 90;
            btnClose.AccessibleRole = AccessibleRole.PushButton;
            componentResourceManager.ApplyResources(btnClose, "btnClose");
            btnClose.ColorTable = eButtonColor.OrangeWithBackground;
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Name = "btnClose";
            btnClose.Style = eDotNetBarStyle.Metro;
            btnOK.AccessibleRole = AccessibleRole.PushButton;
            componentResourceManager.ApplyResources(btnOK, "btnOK");
            btnOK.ColorTable = eButtonColor.OrangeWithBackground;
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Name = "btnOK";
            btnOK.Style = eDotNetBarStyle.Metro;
            labelX10.BackColor = Color.Transparent;
            labelX10.BackgroundStyle.CornerType = eCornerType.Square;
            componentResourceManager.ApplyResources(labelX10, "labelX10");
            labelX10.ForeColor = Color.Black;
            labelX10.Name = "labelX10";
            edtNewHGPSBase.AcceptBlankField = false;
            edtNewHGPSBase.BackColor = Color.White;
            edtNewHGPSBase.Border.Class = "TextBoxBorder";
            edtNewHGPSBase.Border.CornerType = eCornerType.Square;
            edtNewHGPSBase.ButtonCustom.Image = (Image)componentResourceManager.GetObject("edtNewHGPSBase.ButtonCustom.Image");
            edtNewHGPSBase.DecDigits = 3;
            edtNewHGPSBase.DistanceUnits = TDistanceUnits.duMeter;
            styleManagerAmbient1.SetEnableAmbientSettings(edtNewHGPSBase, eAmbientSettings.Background);
            componentResourceManager.ApplyResources(edtNewHGPSBase, "edtNewHGPSBase");
            edtNewHGPSBase.ForeColor = Color.Black;
            edtNewHGPSBase.LargeFont = false;
            edtNewHGPSBase.Name = "edtNewHGPSBase";
            edtNewHGPSBase.ReturnGoToNextControl = true;
            edtNewHGPSBase.Style = EditInputStyle.Normal;
            edtNewHGPSBase.ToolTipText = "";
            edtNewHGPSBase.Value = 0.0;
            edtNewLonGPSBase.AngleDirection = TAngleDirection.NorthClockwise;
            edtNewLonGPSBase.AngleType = TAngleType.dmsNE;
            edtNewLonGPSBase.BackColor = Color.White;
            edtNewLonGPSBase.Border.Class = "TextBoxBorder";
            edtNewLonGPSBase.Border.CornerType = eCornerType.Square;
            edtNewLonGPSBase.ButtonCustom.Image = (Image)componentResourceManager.GetObject("edtNewLonGPSBase.ButtonCustom.Image");
            edtNewLonGPSBase.DecDigits = 4;
            styleManagerAmbient1.SetEnableAmbientSettings(edtNewLonGPSBase, eAmbientSettings.Background
                | eAmbientSettings.Border);
            componentResourceManager.ApplyResources(edtNewLonGPSBase, "edtNewLonGPSBase");
            edtNewLonGPSBase.ForeColor = Color.Black;
            edtNewLonGPSBase.LargeFont = false;
            edtNewLonGPSBase.LatitudeInput = false;
            edtNewLonGPSBase.LongitudeInput = true;
            edtNewLonGPSBase.Name = "edtNewLonGPSBase";
            edtNewLonGPSBase.ReturnGoToNextControl = true;
            edtNewLonGPSBase.Style = EditInputStyle.Normal;
            edtNewLonGPSBase.ToolTipText = "";
            edtNewLonGPSBase.Value = 0.0;
            edtNewLatGPSBase.AngleDirection = TAngleDirection.NorthClockwise;
            edtNewLatGPSBase.AngleType = TAngleType.dmsNE;
            edtNewLatGPSBase.BackColor = Color.White;
            edtNewLatGPSBase.Border.Class = "TextBoxBorder";
            edtNewLatGPSBase.Border.CornerType = eCornerType.Square;
            edtNewLatGPSBase.ButtonCustom.Image = (Image)componentResourceManager.GetObject("edtNewLatGPSBase.ButtonCustom.Image");
            edtNewLatGPSBase.DecDigits = 4;
            styleManagerAmbient1.SetEnableAmbientSettings(edtNewLatGPSBase, eAmbientSettings.Background
                | eAmbientSettings.Border);
            componentResourceManager.ApplyResources(edtNewLatGPSBase, "edtNewLatGPSBase");
            edtNewLatGPSBase.ForeColor = Color.Black;
            edtNewLatGPSBase.LargeFont = false;
            edtNewLatGPSBase.LatitudeInput = true;
            edtNewLatGPSBase.LongitudeInput = false;
            edtNewLatGPSBase.Name = "edtNewLatGPSBase";
            edtNewLatGPSBase.ReturnGoToNextControl = true;
            edtNewLatGPSBase.Style = EditInputStyle.Normal;
            edtNewLatGPSBase.ToolTipText = "";
            edtNewLatGPSBase.Value = 0.0;
            edtHGPSBase.AcceptBlankField = false;
            edtHGPSBase.BackColor = Color.White;
            edtHGPSBase.Border.Class = "TextBoxBorder";
            edtHGPSBase.Border.CornerType = eCornerType.Square;
            edtHGPSBase.ButtonCustom.Image = (Image)componentResourceManager.GetObject("edtHGPSBase.ButtonCustom.Image");
            edtHGPSBase.DecDigits = 3;
            edtHGPSBase.DistanceUnits = TDistanceUnits.duMeter;
            styleManagerAmbient1.SetEnableAmbientSettings(edtHGPSBase, eAmbientSettings.Background);
            componentResourceManager.ApplyResources(edtHGPSBase, "edtHGPSBase");
            edtHGPSBase.ForeColor = Color.Black;
            edtHGPSBase.LargeFont = false;
            edtHGPSBase.Name = "edtHGPSBase";
            edtHGPSBase.ReturnGoToNextControl = true;
            edtHGPSBase.Style = EditInputStyle.Normal;
            edtHGPSBase.ToolTipText = "";
            edtHGPSBase.Value = 0.0;
            edtLonGPSBase.AngleDirection = TAngleDirection.NorthClockwise;
            edtLonGPSBase.AngleType = TAngleType.dmsNE;
            edtLonGPSBase.BackColor = Color.White;
            edtLonGPSBase.Border.Class = "TextBoxBorder";
            edtLonGPSBase.Border.CornerType = eCornerType.Square;
            edtLonGPSBase.ButtonCustom.Image = (Image)componentResourceManager.GetObject("edtLonGPSBase.ButtonCustom.Image");
            edtLonGPSBase.DecDigits = 4;
            styleManagerAmbient1.SetEnableAmbientSettings(edtLonGPSBase, eAmbientSettings.Background
                | eAmbientSettings.Border);
            componentResourceManager.ApplyResources(edtLonGPSBase, "edtLonGPSBase");
            edtLonGPSBase.ForeColor = Color.Black;
            edtLonGPSBase.LargeFont = false;
            edtLonGPSBase.LatitudeInput = false;
            edtLonGPSBase.LongitudeInput = true;
            edtLonGPSBase.Name = "edtLonGPSBase";
            edtLonGPSBase.ReturnGoToNextControl = true;
            edtLonGPSBase.Style = EditInputStyle.Normal;
            edtLonGPSBase.ToolTipText = "";
            edtLonGPSBase.Value = 0.0;
            edtLatGPSBase.AngleDirection = TAngleDirection.NorthClockwise;
            edtLatGPSBase.AngleType = TAngleType.dmsNE;
            edtLatGPSBase.BackColor = Color.White;
            edtLatGPSBase.Border.Class = "TextBoxBorder";
            edtLatGPSBase.Border.CornerType = eCornerType.Square;
            edtLatGPSBase.ButtonCustom.Image = (Image)componentResourceManager.GetObject("edtLatGPSBase.ButtonCustom.Image");
            edtLatGPSBase.DecDigits = 4;
            styleManagerAmbient1.SetEnableAmbientSettings(edtLatGPSBase, eAmbientSettings.Background
                | eAmbientSettings.Border);
            componentResourceManager.ApplyResources(edtLatGPSBase, "edtLatGPSBase");
            edtLatGPSBase.ForeColor = Color.Black;
            edtLatGPSBase.LargeFont = false;
            edtLatGPSBase.LatitudeInput = true;
            edtLatGPSBase.LongitudeInput = false;
            edtLatGPSBase.Name = "edtLatGPSBase";
            edtLatGPSBase.ReturnGoToNextControl = true;
            edtLatGPSBase.Style = EditInputStyle.Normal;
            edtLatGPSBase.ToolTipText = "";
            edtLatGPSBase.Value = 0.0;
            labelX13.BackColor = Color.Transparent;
            labelX13.BackgroundStyle.CornerType = eCornerType.Square;
            labelX13.ForeColor = Color.Black;
            componentResourceManager.ApplyResources(labelX13, "labelX13");
            labelX13.Name = "labelX13";
            labelX14.BackColor = Color.Transparent;
            labelX14.BackgroundStyle.CornerType = eCornerType.Square;
            labelX14.ForeColor = Color.Black;
            componentResourceManager.ApplyResources(labelX14, "labelX14");
            labelX14.Name = "labelX14";
            labelX15.BackColor = Color.Transparent;
            labelX15.BackgroundStyle.CornerType = eCornerType.Square;
            labelX15.ForeColor = Color.Black;
            componentResourceManager.ApplyResources(labelX15, "labelX15");
            labelX15.Name = "labelX15";
            edtShiftBaseGPS.BackColor = Color.White;
            edtShiftBaseGPS.Border.Class = "TextBoxBorder";
            edtShiftBaseGPS.Border.CornerType = eCornerType.Square;
            edtShiftBaseGPS.ButtonCustom.Image = (Image)componentResourceManager.GetObject("edtShiftBaseGPS.ButtonCustom.Image");
            edtShiftBaseGPS.ButtonCustom.Visible = true;
            styleManagerAmbient1.SetEnableAmbientSettings(edtShiftBaseGPS, eAmbientSettings.Border);
            edtShiftBaseGPS.ForeColor = Color.Black;
            edtShiftBaseGPS.LargeFont = false;
            componentResourceManager.ApplyResources(edtShiftBaseGPS, "edtShiftBaseGPS");
            edtShiftBaseGPS.Name = "edtShiftBaseGPS";
            edtShiftBaseGPS.PointSelected = null;
            edtShiftBaseGPS.PointType = PointType.MeasuredPoint;
            edtShiftBaseGPS.ReturnGoToNextControl = false;
            edtShiftBaseGPS.Style = EditInputStyle.Normal;
            edtShiftBaseGPS.ToolTipText = "";
            lbGPSBase.BackColor = Color.Transparent;
            lbGPSBase.BackgroundStyle.CornerType = eCornerType.Square;
            lbGPSBase.ForeColor = Color.Black;
            componentResourceManager.ApplyResources(lbGPSBase, "lbGPSBase");
            lbGPSBase.Name = "lbGPSBase";
            AcceptButton = btnOK;
            componentResourceManager.ApplyResources(this, "$this");
            CancelButton = btnClose;
            Controls.Add(labelX10);
            Controls.Add(edtNewHGPSBase);
            Controls.Add(edtNewLonGPSBase);
            Controls.Add(edtNewLatGPSBase);
            Controls.Add(edtHGPSBase);
            Controls.Add(edtLonGPSBase);
            Controls.Add(edtLatGPSBase);
            Controls.Add(labelX13);
            Controls.Add(labelX14);
            Controls.Add(labelX15);
            Controls.Add(edtShiftBaseGPS);
            Controls.Add(lbGPSBase);
            Controls.Add(pnlButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormShiftBaseGPS";
            pnlButton.ResumeLayout(false);
            ResumeLayout(false);
        }

        private void SetForm()
        {
            base.TitleText = MultiLang.ml.ml_string(1303, "Spostamento origine misure");
            edtShiftBaseGPS.OfficeDocument = m_doc;
            // Restricts the picker to GPS points, replacing the MeasuredPoint type set in
            // InitializeComponent.
            edtShiftBaseGPS.PointType = PointType.GPSPoint;
            edtShiftBaseGPS.OnSelectedPoint += new EventHandler(edtShiftBaseGPS_OnSelectedPoint);
            btnOK.Click += new EventHandler(btnOK_Click);
            // The old-value fields start at zero and the new-value fields blank until a point is
            // chosen.
            edtLatGPSBase.Value = 0.0;
            edtLonGPSBase.Value = 0.0;
            edtHGPSBase.Value = 0.0;
            edtNewLatGPSBase.Text = "";
            edtNewLonGPSBase.Text = "";
            edtNewHGPSBase.Text = "";
            // Focus is set in Load because the picker cannot take focus before the form is shown.
            Load += new EventHandler(FormShiftBaseGPS_Load);
        }

        private void FormShiftBaseGPS_Load(object sender, EventArgs e)
        {
            edtShiftBaseGPS.Focus();
        }

        /// <summary>
        /// All checks and the shift itself live in ShiftBaseGPS.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            ShiftBaseGPS();
        }

        /// <summary>
        /// Raised by the picker whenever its selection changes, including to none.
        /// </summary>
        private void edtShiftBaseGPS_OnSelectedPoint(object sender, EventArgs e)
        {
            if (edtShiftBaseGPS.PointSelected != null)
            {
                edtLatGPSBase.Value = edtShiftBaseGPS.PointSelected.PointGPSPosition.Latitude;
                edtLonGPSBase.Value = edtShiftBaseGPS.PointSelected.PointGPSPosition.Longitude;
                edtHGPSBase.Value = edtShiftBaseGPS.PointSelected.PointGPSPosition.Height;
                // The new fields start as copies of the old ones, so pressing OK without editing
                // gives deltas of zero.
                edtNewLatGPSBase.Value = edtShiftBaseGPS.PointSelected.PointGPSPosition.Latitude;
                edtNewLonGPSBase.Value = edtShiftBaseGPS.PointSelected.PointGPSPosition.Longitude;
                edtNewHGPSBase.Value = edtShiftBaseGPS.PointSelected.PointGPSPosition.Height;
                edtNewLatGPSBase.Enabled = true;
                edtNewLonGPSBase.Enabled = true;
                edtNewHGPSBase.Enabled = true;
            }
            else
            {
                // With no point, the old fields reset to zero and the new ones are cleared and
                // disabled, matching the state SetForm sets up.
                edtLatGPSBase.Value = 0.0;
                edtLonGPSBase.Value = 0.0;
                edtHGPSBase.Value = 0.0;
                edtNewLatGPSBase.Enabled = false;
                edtNewLonGPSBase.Enabled = false;
                edtNewHGPSBase.Enabled = false;
                edtNewLatGPSBase.Text = "";
                edtNewLonGPSBase.Text = "";
                edtNewHGPSBase.Text = "";
            }
        }

        /// <summary>
        /// Runs on OK: without a point it warns and keeps the dialog open. Otherwise it may ask for
        /// confirmation and then runs DoShiftBaseProc through the progress dialog.
        /// </summary>
        private void ShiftBaseGPS()
        {
            if (edtShiftBaseGPS.PointSelected == null)
            {
                edtShiftBaseGPS.Focus();
                MessageBoxEx.Show(this, MultiLang.ml.ml_string(1309, "Indicare un punto GPS"), MultiLang.ml.ml_string(839, "Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Cancels the DialogResult.OK set by the button so the form stays open for a
                // choice.
                base.DialogResult = DialogResult.None;
            }
            else
            {
                // Short-circuit: the confirmation box appears only when IsBaseLocalSystem is
                // true, and answering No skips the shift entirely.
                bool num = !IsBaseLocalSystem(edtShiftBaseGPS.Text, edtShiftBaseGPS.PointSelected.PointGPSPosition) || MessageBoxEx.Show(this, MultiLang.ml.ml_string(1310, "Attenzione il punto di stazione appartiene al sistema di riferimento impostato") + Common.CRCR + MultiLang.ml.ml_string(1311, "Cambiando le sue coordinate GPS non sarà piu possibile ritornare al sistema di riferimento impostato."), MultiLang.ml.ml_string(839, "Error"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes;
                if (num)
                {
                    // DoShiftBaseProc is passed as the work callback with a null parameter. The
                    // progress form calls it and hands itself in as form.
                    TfrmProgressBar tfrmProgressBar = new TfrmProgressBar(MultiLang.ml.ml_string(1303, "Spostamento origine misure"), MultiLang.ml.ml_string(1312, "Variazione del riferimento misure in corso"), DoShiftBaseProc, null);
                    tfrmProgressBar.ShowDialog();
                    tfrmProgressBar.Dispose();
                }
            }
        }

        /// <summary>
        /// Does the shift for TfrmProgressBar and returns OK when it finishes. All survey edits
        /// happen between BeginUpdate and EndUpdate.
        /// </summary>
        public DialogResult DoShiftBaseProc(TfrmProgressBar form, object parameter)
        {
            // Stays Cancel unless the body runs to its end.
            DialogResult result = DialogResult.Cancel;
            try
            {
                // Matched by EndUpdate in the finally block, so updating ends even if the body
                // throws.
                m_doc.ActiveSurvey.BeginUpdate(updateMeasure: true);
                // Deltas are new minus old, taken from the fields. For example, an old height of
                // 120.000 and a new one of 120.350 give deltaHeight = 0.350, which is added to every
                // shifted height.
                double deltaLatitude = edtNewLatGPSBase.Value - edtLatGPSBase.Value;
                double deltaLongitude = edtNewLonGPSBase.Value - edtLonGPSBase.Value;
                double deltaHeight = edtNewHGPSBase.Value - edtHGPSBase.Value;
                // Clears points left from an earlier run so they cannot unlock two-point measures
                // in this one.
                m_lstUpdatePoints.Clear();
                // Must be checked before the selected point is moved. Afterwards its coordinates
                // would no longer equal the localization point's, and the check would fail.
                bool baseIsLocalSystem = IsBaseLocalSystem(edtShiftBaseGPS.Text, edtShiftBaseGPS.PointSelected.PointGPSPosition);
                TopoPoint pointSelected = edtShiftBaseGPS.PointSelected;
                pointSelected.PointGPSPosition.Latitude += deltaLatitude;
                pointSelected.PointGPSPosition.Longitude += deltaLongitude;
                pointSelected.PointGPSPosition.Height += deltaHeight;
                if (!baseIsLocalSystem)
                {
                    // Outside the localization, the moved point's XYZData flag is cleared. The
                    // same happens to each point shifted below.
                    pointSelected.XYZData = false;
                }
                // The two-point measures below are shifted only if both reference points were
                // already collected in m_lstUpdatePoints. Because the loop runs from the first
                // measure up, those points must come from measures at lower indices.
                for (int num4 = 0; num4 < m_doc.ActiveSurvey.Measures.Count; num4++)
                {
                    Measure measure = m_doc.ActiveSurvey.Measures[num4];
                    // Integer percentage that counts up as the loop runs. With Count = 200,
                    // index 199 gives 100 and index 0 gives 0. An empty list never enters the
                    // loop, so there is no division by zero.
                    form.ProgressBarValue = (num4 + 1) * 100 / m_doc.ActiveSurvey.Measures.Count;
                    if (measure.MeasureType == MeasureType.MeasureGPS)
                    {
                        MeasureGPS measureGPS = (MeasureGPS)measure;
                        // Measures are matched to the base by name, using the picker's text.
                        if (measureGPS.BaseName == edtShiftBaseGPS.Text)
                        {
                            measureGPS.BaseGPSPos.Latitude += deltaLatitude;
                            measureGPS.BaseGPSPos.Longitude += deltaLongitude;
                            measureGPS.BaseGPSPos.Height += deltaHeight;
                            measureGPS.PointGPSPos.Latitude += deltaLatitude;
                            measureGPS.PointGPSPos.Longitude += deltaLongitude;
                            measureGPS.PointGPSPos.Height += deltaHeight;
                            // Only topo points found by name that carry GPS data are moved and
                            // recorded as shifted.
                            if (m_doc.ActiveSurvey.FindPointByName(measureGPS.PointName, bTopoPoints: true, bRefPoints: false, out var mPPoint) && mPPoint.GPSData)
                            {
                                mPPoint.PointGPSPosition.Latitude += deltaLatitude;
                                mPPoint.PointGPSPosition.Longitude += deltaLongitude;
                                mPPoint.PointGPSPosition.Height += deltaHeight;
                                if (!baseIsLocalSystem)
                                {
                                    mPPoint.XYZData = false;
                                }
                                m_lstUpdatePoints.Add(mPPoint);
                            }
                        }
                    }
                    // A plain if, not else-if. A MeasureGPS has already been handled and matches
                    // none of the type tests that follow.
                    if (measure.MeasureType == MeasureType.MeasureGPSAlignOff)
                    {
                        MeasureGPSAlignOffset measureGPSAlignOffset = (MeasureGPSAlignOffset)measure;
                        if (FindUpdatePoint(measureGPSAlignOffset.Point1Name) && FindUpdatePoint(measureGPSAlignOffset.Point2Name))
                        {
                            measureGPSAlignOffset.Point1GPSPos.Latitude += deltaLatitude;
                            measureGPSAlignOffset.Point1GPSPos.Longitude += deltaLongitude;
                            measureGPSAlignOffset.Point1GPSPos.Height += deltaHeight;
                            measureGPSAlignOffset.Point2GPSPos.Latitude += deltaLatitude;
                            measureGPSAlignOffset.Point2GPSPos.Longitude += deltaLongitude;
                            measureGPSAlignOffset.Point2GPSPos.Height += deltaHeight;
                            // Besides both reference positions, the measure's own result position
                            // is moved.
                            measureGPSAlignOffset.PointGPSPos.Latitude += deltaLatitude;
                            measureGPSAlignOffset.PointGPSPos.Longitude += deltaLongitude;
                            measureGPSAlignOffset.PointGPSPos.Height += deltaHeight;
                            if (m_doc.ActiveSurvey.FindPointByName(measureGPSAlignOffset.PointName, bTopoPoints: true, bRefPoints: false, out var mPPoint2) && mPPoint2.GPSData)
                            {
                                mPPoint2.PointGPSPosition.Latitude += deltaLatitude;
                                mPPoint2.PointGPSPosition.Longitude += deltaLongitude;
                                mPPoint2.PointGPSPosition.Height += deltaHeight;
                                if (!baseIsLocalSystem)
                                {
                                    mPPoint2.XYZData = false;
                                }
                                m_lstUpdatePoints.Add(mPPoint2);
                            }
                        }
                    }
                    else if (measure.MeasureType == MeasureType.MeasureGPSDistDist)
                    {
                        MeasureGPSDistDist measureGPSDistDist = (MeasureGPSDistDist)measure;
                        if (FindUpdatePoint(measureGPSDistDist.Point1Name) && FindUpdatePoint(measureGPSDistDist.Point2Name))
                        {
                            measureGPSDistDist.Point1GPSPos.Latitude += deltaLatitude;
                            measureGPSDistDist.Point1GPSPos.Longitude += deltaLongitude;
                            measureGPSDistDist.Point1GPSPos.Height += deltaHeight;
                            measureGPSDistDist.Point2GPSPos.Latitude += deltaLatitude;
                            measureGPSDistDist.Point2GPSPos.Longitude += deltaLongitude;
                            measureGPSDistDist.Point2GPSPos.Height += deltaHeight;
                            measureGPSDistDist.PointGPSPos.Latitude += deltaLatitude;
                            measureGPSDistDist.PointGPSPos.Longitude += deltaLongitude;
                            measureGPSDistDist.PointGPSPos.Height += deltaHeight;
                            if (m_doc.ActiveSurvey.FindPointByName(measureGPSDistDist.PointName, bTopoPoints: true, bRefPoints: false, out var mPPoint3) && mPPoint3.GPSData)
                            {
                                mPPoint3.PointGPSPosition.Latitude += deltaLatitude;
                                mPPoint3.PointGPSPosition.Longitude += deltaLongitude;
                                mPPoint3.PointGPSPosition.Height += deltaHeight;
                                if (!baseIsLocalSystem)
                                {
                                    mPPoint3.XYZData = false;
                                }
                                m_lstUpdatePoints.Add(mPPoint3);
                            }
                        }
                    }
                    else if (measure.MeasureType == MeasureType.MeasureTPS && m_doc.ActiveSurvey.FindPointByName(((MeasureTPS)measure).PointName, bTopoPoints: true, bRefPoints: false, out var mPPoint4) && mPPoint4.GPSData)
                    {
                        mPPoint4.PointGPSPosition.Latitude += deltaLatitude;
                        mPPoint4.PointGPSPosition.Longitude += deltaLongitude;
                        mPPoint4.PointGPSPosition.Height += deltaHeight;
                        if (!baseIsLocalSystem)
                        {
                            mPPoint4.XYZData = false;
                        }
                        m_lstUpdatePoints.Add(mPPoint4);
                    }
                    // Sets the same percentage again once the measure has been handled.
                    form.ProgressBarValue = (num4 + 1) * 100 / m_doc.ActiveSurvey.Measures.Count;
                }
                // The localization point is moved by the same deltas, so it stays on the shifted
                // base.
                if (baseIsLocalSystem)
                {
                    m_doc.ActiveSurvey.Localization.LocalizationSinglePoint.LocalizationPoint.GPSPosition.Latitude += deltaLatitude;
                    m_doc.ActiveSurvey.Localization.LocalizationSinglePoint.LocalizationPoint.GPSPosition.Longitude += deltaLongitude;
                    m_doc.ActiveSurvey.Localization.LocalizationSinglePoint.LocalizationPoint.GPSPosition.Height += deltaHeight;
                    // The local position takes the point's Origin in the document's coordinate
                    // order. With CoordOrderXY false, Origin.x goes to Y and Origin.y to X.
                    if (m_doc.DocumentSettings.Coordinates.CoordOrderXY)
                    {
                        m_doc.ActiveSurvey.Localization.LocalizationSinglePoint.LocalizationPoint.LocalPosition.X = edtShiftBaseGPS.PointSelected.Origin.x;
                        m_doc.ActiveSurvey.Localization.LocalizationSinglePoint.LocalizationPoint.LocalPosition.Y = edtShiftBaseGPS.PointSelected.Origin.y;
                    }
                    else
                    {
                        m_doc.ActiveSurvey.Localization.LocalizationSinglePoint.LocalizationPoint.LocalPosition.Y = edtShiftBaseGPS.PointSelected.Origin.x;
                        m_doc.ActiveSurvey.Localization.LocalizationSinglePoint.LocalizationPoint.LocalPosition.X = edtShiftBaseGPS.PointSelected.Origin.y;
                    }
                    m_doc.ActiveSurvey.Localization.LocalizationSinglePoint.LocalizationPoint.LocalPosition.Z.Value = edtShiftBaseGPS.PointSelected.Origin.z;
                    // The changed localization point is applied first, then the survey is
                    // recalculated with the new parameters.
                    m_doc.ActiveSurvey.Localization.LocalizationSinglePoint.ApplyParameters();
                    SurveyFunctions.CalculateSurvey(m_doc.ActiveCAD.ActiveDocument, MainForm.ActiveFormDocument);
                }
                result = DialogResult.OK;
                return result;
            }
            finally
            {
                // Runs on success and on an exception. An exception still goes to the caller, and
                // no result is returned.
                m_doc.ActiveSurvey.EndUpdate(updateMeasure: true);
            }
        }

        /// <summary>
        /// Linear search by exact, case-sensitive name. An empty list or an unmatched name gives
        /// false.
        /// </summary>
        private bool FindUpdatePoint(string sPointName)
        {
            bool result = false;
            for (int i = 0; i < m_lstUpdatePoints.Count; i++)
            {
                if (m_lstUpdatePoints[i].PointName == sPointName)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// True only if localization is active, in single-point horizontal mode, and its GPS point
        /// has this name and exactly the same latitude, longitude and height. Any difference in a
        /// coordinate gives false.
        /// </summary>
        private bool IsBaseLocalSystem(string sBaseName, TGPSPosition gpsPos)
        {
            if (m_doc.ActiveSurvey.Localization.Active() && m_doc.ActiveSurvey.Localization.LocalizationHorizMode == TLocalizationHorizMode.SinglePoint && m_doc.ActiveSurvey.Localization.LocalizationSinglePoint.LocalizationPoint.GPSPointName == sBaseName && m_doc.ActiveSurvey.Localization.LocalizationSinglePoint.LocalizationPoint.GPSPosition.Latitude == gpsPos.Latitude && m_doc.ActiveSurvey.Localization.LocalizationSinglePoint.LocalizationPoint.GPSPosition.Longitude == gpsPos.Longitude && m_doc.ActiveSurvey.Localization.LocalizationSinglePoint.LocalizationPoint.GPSPosition.Height == gpsPos.Height)
            {
                return true;
            }
            return false;
        }
    }
}
