/*
 * Moves one survey measure's data between a measure object and the edit form's controls, in both
 * directions. The parameterless SetData fills the controls. For a new entry it seeds defaults,
 * either from the previous measure or from fixed values. For an existing measure it copies every
 * stored field, choosing TPS, GPS, dist-dist or align-offset fields by entity type, then invokes
 * dependent handlers so visibility and derived fields catch up. SetData(Measure) writes the
 * controls back and then updates the saved point's message flag. CalcF1F2, CalcLLH and
 * CalcBaseline recompute one group of controls from another through MathsTopo.
 */
using System;
using System.Windows.Forms;
using LorleTor;
using MIRITIA.Components;
using ElsaRix;
using DevComponents.DotNetBar.Controls;
using ExtraMethods;

namespace ValbeRel.Document.Survey
{
    public partial class FormEditMeasure : MIRITIAOfficeForm
    {
        /// <summary>
        /// Carica i dati della misura
        /// </summary>
        private void SetData()
        {
            // The new-entry path runs only when inserting and no measure object exists yet. An
            // insert that already has a measure falls into the edit branch and is shown as
            // existing data.
            if (m_Insert && m_Measure == null)
            {
                // The continue switch is offered only for new entries; the edit branch hides it
                // and forces it off.
                lblContinue.Visible = true;
                onoffContinue.Visible = true;

                // Base and station names stay editable only while creating; the edit branch makes
                // them read-only.
                edtGPSBase.ReadOnly = false;
                edtTPSStation.ReadOnly = false;

                // The date defaults to now. The edit branch instead shows the stored UTC time
                // converted to local, and saving converts it back with ToUniversalTime.
                edtData.Value = DateTime.Now;
                // Angles are in radians: PI/2 is 90 degrees, PI is 180 and PI/2 + PI is 270. The
                // offset angle gets its default only in OffsetVA mode.
                if (m_MeasureTPSMode == MeasureTPSMode.OffsetVA)
                {
                    edtOffsetHAVA.Value = Math.PI / 2.0;
                }
                // The F2 set is seeded half a turn from F1: horizontal 0 against PI, vertical PI/2
                // against 3PI/2.
                edtHAF2.Value = Math.PI;
                edtTPSVA.Value = Math.PI / 2.0;
                edtVAF1.Value = Math.PI / 2.0;
                edtVAF2.Value = (Math.PI / 2.0) + Math.PI;

                // With a previous measure, its base, heights, code and description carry over, and
                // the point name is advanced from its name with GetNextName.
                if (m_LastMeasure != null)
                {
                    // Chosen by form type. The two GPS offset form types carry over only code,
                    // name and description.
                    if (m_formType == FormMeasureType.frmMeasureGPS)
                    {
                        edtGPSBase.SetPointName(m_LastMeasure.BaseName);
                        edtGPSHBase.Value = m_LastMeasure.InstrumentBaseHeight;
                        edtGPSCode.Text = m_LastMeasure.PointCode;
                        edtGPSHRover.Value = m_LastMeasure.PrismRoverHeight;
                        // For example, if GetNextName turns "P10" into the next name, consecutive
                        // inserts number themselves without consulting the survey.
                        edtGPSPoint.Text = LorleTor.Common.GetNextName(m_LastMeasure.PointName);
                        edtGPSDesc.Text = m_LastMeasure.PointDesc;
                    }
                    else if (m_formType == FormMeasureType.frmMeasureGPSDistDist || m_formType == FormMeasureType.frmMeasureGPSOffset)
                    {
                        edtGPSOffsetCode.Text = m_LastMeasure.PointCode;
                        edtGPSOffsetPoint.Text = LorleTor.Common.GetNextName(m_LastMeasure.PointName);
                        edtGPSOffsetDesc.Text = m_LastMeasure.PointDesc;
                    }
                    else
                    {
                        edtTPSStation.SetPointName(m_LastMeasure.BaseName);
                        edtTPSHStrum.Value = m_LastMeasure.InstrumentBaseHeight;
                        edtTPSCode.Text = m_LastMeasure.PointCode;
                        edtTPSHTarget.Value = m_LastMeasure.PrismRoverHeight;
                        edtTPSPoint.Text = LorleTor.Common.GetNextName(m_LastMeasure.PointName);
                        edtTPSDescr.Text = m_LastMeasure.PointDesc;
                    }
                }
                else
                {
                    // With no previous measure, fixed defaults apply: GPS base mode off with
                    // heights 1.50 and 2.0, TPS heights 1.50 and 1.70. The point name comes from
                    // the active survey's GetNextPointName.
                    if (m_formType == FormMeasureType.frmMeasureGPS)
                    {
                        // Only the switch value is set here; onoffBaseRover_ValueChanged at the
                        // end of the method applies its effect.
                        onoffBaseRover.Value = false;
                        edtGPSBase.SetPointName(StationName.METRICO.t());
                        edtGPSHBase.Value = 1.50;
                        edtGPSHRover.Value = 2.0;

                        edtGPSPoint.Text = m_doc.ActiveSurvey.GetNextPointName();
                    }
                    else if (m_formType == FormMeasureType.frmMeasureGPSDistDist || m_formType == FormMeasureType.frmMeasureGPSOffset)
                    {
                        edtGPSOffsetPoint.Text = m_doc.ActiveSurvey.GetNextPointName();
                    }
                    else
                    {
                        edtTPSStation.SetPointName(StationName.METRICO.t());
                        edtTPSHStrum.Value = 1.50;
                        edtTPSHTarget.Value = 1.70;
                        edtTPSPoint.Text = m_doc.ActiveSurvey.GetNextPointName();
                    }
                }
            }
            else
            {
                // Edit path. The continue option is hidden and reset so it cannot stay on from an
                // earlier use of the form.
                lblContinue.Visible = false;
                onoffContinue.Visible = false;
                onoffContinue.Value = false;

                edtGPSBase.ReadOnly = true;
                edtTPSStation.ReadOnly = true;

                edtData.Value = (m_Measure.RecordDateTime.ToLocalTime());
                // Point identity is chosen by form type. Only frmMeasureGPS uses the GPS controls;
                // every other form type fills the TPS controls. The offset entity branches below
                // fill the GPS offset controls themselves.
                if (m_formType == FormMeasureType.frmMeasureGPS)
                {
                    edtGPSBase.SetPointName(m_Measure.BaseName);
                    edtGPSHBase.Value = m_Measure.InstrumentBaseHeight;
                    edtGPSPoint.Text = m_Measure.PointName;
                    edtGPSCode.Text = m_Measure.PointCode;
                    edtGPSDesc.Text = m_Measure.PointDesc;
                    edtGPSHRover.Value = m_Measure.PrismRoverHeight;
                }
                else
                {
                    edtTPSStation.SetPointName(m_Measure.BaseName);
                    edtTPSHStrum.Value = m_Measure.InstrumentBaseHeight;
                    edtTPSPoint.Text = m_Measure.PointName;
                    edtTPSCode.Text = m_Measure.PointCode;
                    edtTPSDescr.Text = m_Measure.PointDesc;
                    edtTPSHTarget.Value = m_Measure.PrismRoverHeight;
                }

                // Type-specific fields are chosen by m_EntityType, and each branch casts m_Measure
                // to the matching class. m_EntityType must therefore agree with the measure's
                // runtime type, or the cast throws InvalidCastException.
                if (m_EntityType == MeasureType.MeasureTPS)
                {
                    edtTPSHA.Value = ((MeasureTPS)m_Measure).HorizAngle;
                    edtTPSVA.Value = ((MeasureTPS)m_Measure).VertAngle;
                    // SlopeDist is a TDouble whose IsValue flag marks presence. An absent distance
                    // is shown as a blank field rather than as 0.
                    if (((MeasureTPS)m_Measure).SlopeDist.IsValue == true)
                    {
                        edtTPSSD.Value = ((MeasureTPS)m_Measure).SlopeDist.Value;
                    }
                    else
                    {
                        edtTPSSD.Text = "";
                    }
                    // Calls the vertical-angle leave handler directly with null sender and
                    // arguments, so whatever it derives from the loaded angle is refreshed without
                    // the user focusing the field.
                    edtTPSVA_Leave(null, null);

                    // With CoordOrderXY, East shows X and North shows Y; otherwise they swap. For
                    // example, X=100, Y=200 shows E=100, N=200, or E=200, N=100. The same mapping
                    // is used for the station and point positions.
                    if (m_doc.DocumentSettings.Coordinates.CoordOrderXY)
                    {
                        edtEBase.Value = ((MeasureTPS)m_Measure).StationPos.X;
                        edtNBase.Value = ((MeasureTPS)m_Measure).StationPos.Y;
                    }
                    else
                    {
                        edtEBase.Value = ((MeasureTPS)m_Measure).StationPos.Y;
                        edtNBase.Value = ((MeasureTPS)m_Measure).StationPos.X;
                    }
                    // Z is optional; without a value the field is left blank instead of showing 0.
                    if (((MeasureTPS)m_Measure).StationPos.Z.IsValue == true)
                    {
                        edtZBase.Value = ((MeasureTPS)m_Measure).StationPos.Z.Value;
                    }
                    else
                    {
                        edtZBase.Text = "";
                    }

                    if (m_doc.DocumentSettings.Coordinates.CoordOrderXY)
                    {
                        edtEPoint.Value = ((MeasureTPS)m_Measure).PointPos.X;
                        edtNPoint.Value = ((MeasureTPS)m_Measure).PointPos.Y;
                    }
                    else
                    {
                        edtEPoint.Value = ((MeasureTPS)m_Measure).PointPos.Y;
                        edtNPoint.Value = ((MeasureTPS)m_Measure).PointPos.X;
                    }
                    if (((MeasureTPS)m_Measure).PointPos.Z.IsValue == true)
                    {
                        edtZPoint.Value = ((MeasureTPS)m_Measure).PointPos.Z.Value;
                    }
                    else
                    {
                        edtZPoint.Text = "";
                    }

                    // The three offset fields change meaning by mode. OffsetHA and OffsetVA keep
                    // their value in OffsetDistance, and OffsetDistance mode keeps signed
                    // distances. F1F2 reuses all three for the F1 horizontal angle, vertical angle
                    // and slope distance.
                    switch (m_MeasureTPSMode)
                    {
                        case MeasureTPSMode.OffsetHA:
                        case MeasureTPSMode.OffsetVA:
                            edtOffsetHAVA.Value = ((MeasureTPS)m_Measure).OffsetDistance;
                            break;
                        case MeasureTPSMode.OffsetDistance:
                            // Signed values are split into a magnitude and a checkbox.
                            // OffsetDistance -2.5 shows 2.5 with cbHDist checked; saving rebuilds
                            // -2.5.
                            edtHDist.Value = Math.Abs(((MeasureTPS)m_Measure).OffsetDistance);
                            edtSq.Value = Math.Abs(((MeasureTPS)m_Measure).OffsetOffset);
                            edtVDist.Value = Math.Abs(((MeasureTPS)m_Measure).OffsetVertical);
                            cbHDist.Value = (((MeasureTPS)m_Measure).OffsetDistance < 0.0);
                            cbSq.Value = (((MeasureTPS)m_Measure).OffsetOffset < 0.0);
                            cbVDist.Value = (((MeasureTPS)m_Measure).OffsetVertical < 0.0);
                            break;
                        case MeasureTPSMode.F1F2:
                            // F1 values come from the reused offset fields; F2 values have their
                            // own properties HorizAngle2, VertAngle2 and SlopeDist2.
                            edtHAF1.Value = ((MeasureTPS)m_Measure).OffsetDistance;
                            edtVAF1.Value = ((MeasureTPS)m_Measure).OffsetOffset;
                            edtSDF1.Value = ((MeasureTPS)m_Measure).OffsetVertical;

                            edtHAF2.Value = ((MeasureTPS)m_Measure).HorizAngle2;
                            edtVAF2.Value = ((MeasureTPS)m_Measure).VertAngle2;
                            edtSDF2.Value = ((MeasureTPS)m_Measure).SlopeDist2;
                            // Recomputes the main HA, VA and SD fields from both reading sets,
                            // overwriting the values loaded above from HorizAngle, VertAngle and
                            // SlopeDist.
                            CalcF1F2();
                            break;
                    }
                }
                else if (m_EntityType == MeasureType.MeasureGPS)
                {
                    // Base mode is shown as on only when a base name exists and its GPS position
                    // is valid. Either missing turns it off.
                    if (m_Measure.BaseName.Length > 0 &&
                        ((MeasureGPS)m_Measure).BaseGPSPos.ValidPosition() == true)
                    {
                        onoffBaseRover.Value = true;
                    }
                    else
                    {
                        onoffBaseRover.Value = false;
                    }

                    if (m_doc.DocumentSettings.Coordinates.CoordOrderXY)
                    {
                        edtEBase.Value = ((MeasureGPS)m_Measure).BasePos.X;
                        edtNBase.Value = ((MeasureGPS)m_Measure).BasePos.Y;
                    }
                    else
                    {
                        edtEBase.Value = ((MeasureGPS)m_Measure).BasePos.Y;
                        edtNBase.Value = ((MeasureGPS)m_Measure).BasePos.X;
                    }
                    if (((MeasureGPS)m_Measure).BasePos.Z.IsValue == true)
                    {
                        edtZBase.Value = ((MeasureGPS)m_Measure).BasePos.Z.Value;
                    }
                    else
                    {
                        edtZBase.Text = "";
                    }

                    if (m_doc.DocumentSettings.Coordinates.CoordOrderXY)
                    {
                        edtEPoint.Value = ((MeasureGPS)m_Measure).PointPos.X;
                        edtNPoint.Value = ((MeasureGPS)m_Measure).PointPos.Y;
                    }
                    else
                    {
                        edtEPoint.Value = ((MeasureGPS)m_Measure).PointPos.Y;
                        edtNPoint.Value = ((MeasureGPS)m_Measure).PointPos.X;
                    }
                    if (((MeasureGPS)m_Measure).PointPos.Z.IsValue == true)
                    {
                        edtZPoint.Value = ((MeasureGPS)m_Measure).PointPos.Z.Value;
                    }
                    else
                    {
                        edtZPoint.Text = "";
                    }

                    // Latitude, longitude and height are loaded as stored, independently of the
                    // baseline deltas below. Neither is recomputed from the other here.
                    edtGPSPointLat.Value = ((MeasureGPS)m_Measure).PointGPSPos.Latitude;
                    edtGPSPointLon.Value = ((MeasureGPS)m_Measure).PointGPSPos.Longitude;
                    edtGPSPointHeight.Value = ((MeasureGPS)m_Measure).PointGPSPos.Height;

                    edtGPSPointDX.Value = ((MeasureGPS)m_Measure).Baseline.X;
                    edtGPSPointDY.Value = ((MeasureGPS)m_Measure).Baseline.Y;
                    edtGPSPointDZ.Value = ((MeasureGPS)m_Measure).Baseline.Z;

                    // The quality enum's numeric value is used as the list index, so the solution
                    // list's item order must follow the enum's values.
                    edtSolution.ItemIndex = (int)((MeasureGPS)m_Measure).Quality;
                    edtHRMS.Value = ((MeasureGPS)m_Measure).HRMS;
                    edtVRMS.Value = ((MeasureGPS)m_Measure).VRMS;
                    edtEpoche.Value = ((MeasureGPS)m_Measure).EpochsCount;
                    edtVDOP.Value = ((MeasureGPS)m_Measure).VDOP;
                    edtHDOP.Value = ((MeasureGPS)m_Measure).HDOP;
                    edtGDOP.Value = ((MeasureGPS)m_Measure).GDOP;
                    edtPDOP.Value = ((MeasureGPS)m_Measure).PDOP;
                    edtGPS.Value = ((MeasureGPS)m_Measure).SatCountGPS;
                    edtGlonass.Value = ((MeasureGPS)m_Measure).SatCountGLS;

                    // Six entries of the position covariance; the matrix is symmetric, so XY, XZ
                    // and YZ stand for both off-diagonal halves.
                    edtXX.Value = ((MeasureGPS)m_Measure).CovXX;
                    edtXY.Value = ((MeasureGPS)m_Measure).CovXY;
                    edtXZ.Value = ((MeasureGPS)m_Measure).CovXZ;
                    edtYY.Value = ((MeasureGPS)m_Measure).CovYY;
                    edtYZ.Value = ((MeasureGPS)m_Measure).CovYZ;
                    edtZZ.Value = ((MeasureGPS)m_Measure).CovZZ;
                }
                else if (m_EntityType == MeasureType.MeasureGPSDistDist)
                {
                    // Dist-dist measure: the point is located from reference points A and B, each
                    // with a horizontal distance and an optional vertical difference.
                    edtGPSOffsetPoint.Text = ((MeasureGPSDistDist)m_Measure).PointName;
                    edtGPSOffsetCode.Text = ((MeasureGPSDistDist)m_Measure).PointCode;
                    edtGPSOffsetDesc.Text = ((MeasureGPSDistDist)m_Measure).PointDesc;

                    edtDDPuntoA.SetPointName(((MeasureGPSDistDist)m_Measure).Point1Name);
                    edtDDDistA.Value = ((MeasureGPSDistDist)m_Measure).HorizDistanceFrom1;
                    if (((MeasureGPSDistDist)m_Measure).VertDistanceFrom1.IsValue == true)
                    {
                        edtDDDislA.Value = ((MeasureGPSDistDist)m_Measure).VertDistanceFrom1.Value;
                    }
                    else
                    {
                        edtDDDislA.Text = "";
                    }

                    edtDDPuntoB.SetPointName(((MeasureGPSDistDist)m_Measure).Point2Name);
                    edtDDDistB.Value = ((MeasureGPSDistDist)m_Measure).HorizDistanceFrom2;
                    if (((MeasureGPSDistDist)m_Measure).VertDistanceFrom2.IsValue == true)
                    {
                        edtDDDislB.Value = ((MeasureGPSDistDist)m_Measure).VertDistanceFrom2.Value;
                    }
                    else
                    {
                        edtDDDislB.Text = "";
                    }

                    // The stored RightSolution flag drives the checkbox; SetDataDistDist receives
                    // it back on save.
                    cbDDSolution.Value = ((MeasureGPSDistDist)m_Measure).RightSolution;
                }
                else if (m_EntityType == MeasureType.MeasureGPSAlignOff)
                {
                    edtGPSOffsetPoint.Text = ((MeasureGPSAlignOffset)m_Measure).PointName;
                    edtGPSOffsetCode.Text = ((MeasureGPSAlignOffset)m_Measure).PointCode;
                    edtGPSOffsetDesc.Text = ((MeasureGPSAlignOffset)m_Measure).PointDesc;

                    // Align-offset measure: reference choice, the two alignment points, distance
                    // along the alignment, optional vertical offset and horizontal offset.
                    cbAllOffRif.Value = ((MeasureGPSAlignOffset)m_Measure).ReferencePointFirst;
                    edtAOPointA.SetPointName(((MeasureGPSAlignOffset)m_Measure).Point1Name);
                    edtAOPointB.SetPointName(((MeasureGPSAlignOffset)m_Measure).Point2Name);

                    edtAllOffDistA.Value = ((MeasureGPSAlignOffset)m_Measure).Distance;
                    if (((MeasureGPSAlignOffset)m_Measure).VertOffset.IsValue == true)
                    {
                        edtAllOffDislA.Value = ((MeasureGPSAlignOffset)m_Measure).VertOffset.Value;
                    }
                    else
                    {
                        edtAllOffDislA.Text = "";
                    }
                    edtAllOffOffset.Value = ((MeasureGPSAlignOffset)m_Measure).HorizOffset;

                    // Invokes the reference checkbox handler so the form reflects the loaded
                    // reference choice, as if the user had toggled it.
                    cbAllOffRif_ValueChanged(null, null);
                }
            }

            // These calls run on both paths and must follow the loading above, so each handler
            // sees final values. On the new-entry path SetMessage and SetPhoto receive a null
            // m_Measure.
            onoffBaseRover_ValueChanged(null, null);
            onoffBaseline_ValueChanged(null, null);
            SetMessage(m_Measure);
            SetPhoto(m_Measure);
        }
        /// <summary>
        /// salva i dati della misura
        /// </summary>
        private void SetData(Measure measure)
        {
            // Local form time is stored as UTC, the inverse of the ToLocalTime used when loading.
            measure.RecordDateTime = edtData.Value.ToUniversalTime();
            // The first test reads measure.MeasureType while later ones read m_EntityType. Common
            // fields go to the measure parameter, while typed fields go to m_Measure through
            // casts, so both must refer to the object being saved.
            if (measure.MeasureType == MeasureType.MeasureTPS)
            {
                measure.BaseName = edtTPSStation.Text;
                // Heights are stored as float, so the double from the control is narrowed.
                measure.InstrumentBaseHeight =  (float)edtTPSHStrum.Value;
                measure.PointName = edtTPSPoint.Text;
                measure.PointDesc = edtTPSDescr.Text;
                measure.PointCode = edtTPSCode.Text;
                measure.PrismRoverHeight = (float)edtTPSHTarget.Value;

                // In F1F2 mode the main angles and distance are recomputed first, so the values
                // read next match the current reading sets and not stale typed values.
                if (m_MeasureTPSMode == MeasureTPSMode.F1F2)
                {
                    CalcF1F2();
                }

                ((MeasureTPS)m_Measure).HorizAngle = edtTPSHA.Value;
                ((MeasureTPS)m_Measure).VertAngle = edtTPSVA.Value;
                // A blank slope distance is saved as TDouble(0.0, false), the absent form that
                // loading turns back into a blank field.
                if (edtTPSSD.IsBlankField == false)
                {
                    ((MeasureTPS)m_Measure).SlopeDist = new TDouble(edtTPSSD.Value, true);
                }
                else
                {
                    ((MeasureTPS)m_Measure).SlopeDist = new TDouble(0.0, false);
                }

                // Mirrors the load mapping: the offset fields get the offset value, the signed
                // offsets or the F1 readings, depending on mode.
                switch (m_MeasureTPSMode)
                {
                    case MeasureTPSMode.OffsetHA:
                    case MeasureTPSMode.OffsetVA:
                        ((MeasureTPS)m_Measure).OffsetDistance = edtOffsetHAVA.Value;
                        break;
                    case MeasureTPSMode.OffsetDistance:
                        // Each checkbox restores its sign: a magnitude of 2.5 with cbHDist checked
                        // is saved as -2.5.
                        if (cbHDist.Value == true)
                            ((MeasureTPS)m_Measure).OffsetDistance = -edtHDist.Value;
                        else
                            ((MeasureTPS)m_Measure).OffsetDistance = edtHDist.Value;
                        if (cbSq.Value == true)
                            ((MeasureTPS)m_Measure).OffsetOffset = -edtSq.Value;
                        else
                            ((MeasureTPS)m_Measure).OffsetOffset = edtSq.Value;

                        if (cbVDist.Value == true)
                            ((MeasureTPS)m_Measure).OffsetVertical = -edtVDist.Value;
                        else
                            ((MeasureTPS)m_Measure).OffsetVertical = edtVDist.Value;
                        break;
                    case MeasureTPSMode.F1F2:
                        ((MeasureTPS)m_Measure).OffsetDistance = edtHAF1.Value;
                        ((MeasureTPS)m_Measure).OffsetOffset = edtVAF1.Value;
                        ((MeasureTPS)m_Measure).OffsetVertical = edtSDF1.Value;

                        ((MeasureTPS)m_Measure).HorizAngle2 = edtHAF2.Value;
                        ((MeasureTPS)m_Measure).VertAngle2 = edtVAF2.Value;
                        ((MeasureTPS)m_Measure).SlopeDist2 = edtSDF2.Value;
                        break;
                }

                // The station position is rebuilt with the inverse of the load mapping: without
                // CoordOrderXY, X comes from the North field and Y from the East field. Only the
                // station position is written here.
                TXYZPoint p = new TXYZPoint();
                if (m_doc.DocumentSettings.Coordinates.CoordOrderXY)
                {
                    p.X = edtEBase.Value;
                    p.Y = edtNBase.Value;
                }
                else
                {
                    p.X = edtNBase.Value;
                    p.Y = edtEBase.Value;
                }
                // Z is reset first, so a blank field leaves it without a value instead of keeping
                // an old one.
                p.Z.Reset();
                if (edtZBase.IsBlankField == false)
                {
                    p.Z.Value = edtZBase.Value;
                    p.Z.IsValue = true;
                }
                ((MeasureTPS)m_Measure).StationPos = p;
            }
            else if (m_EntityType == MeasureType.MeasureGPS)
            {
                // Base data is kept only when base mode is on and the selected base point has GPS
                // data. Otherwise the name is cleared, height and base latitude, longitude and
                // height are zeroed, and BasePos becomes a zero point flagged false.
                if (onoffBaseRover.Value == true &&
                        ((edtGPSBase.PointSelected != null) && (edtGPSBase.PointSelected.GPSData == true)))
                {
                    measure.BaseName = edtGPSBase.Text;
                    measure.InstrumentBaseHeight = (float)edtGPSHBase.Value;
                    ((MeasureGPS)m_Measure).BaseGPSPos = edtGPSBase.PointSelected.PointGPSPosition;
                }
                else
                {
                    measure.BaseName = "";
                    measure.InstrumentBaseHeight = 0.0f;
                    ((MeasureGPS)m_Measure).BaseGPSPos.Latitude = 0.0;
                    ((MeasureGPS)m_Measure).BaseGPSPos.Longitude = 0.0;
                    ((MeasureGPS)m_Measure).BaseGPSPos.Height = 0.0;
                    ((MeasureGPS)m_Measure).BasePos = new TXYZPoint(0, 0, 0, false);
                }
                // Point identity, baseline deltas and point latitude, longitude and height are
                // written whatever the base mode.
                measure.PointName = edtGPSPoint.Text;
                measure.PointDesc = edtGPSDesc.Text;
                measure.PointCode = edtGPSCode.Text;
                measure.PrismRoverHeight = (float)edtGPSHRover.Value;
                ((MeasureGPS)m_Measure).Baseline.X = edtGPSPointDX.Value;
                ((MeasureGPS)m_Measure).Baseline.Y = edtGPSPointDY.Value;
                ((MeasureGPS)m_Measure).Baseline.Z = edtGPSPointDZ.Value;
                ((MeasureGPS)m_Measure).PointGPSLatitude = edtGPSPointLat.Value;
                ((MeasureGPS)m_Measure).PointGPSLongitude = edtGPSPointLon.Value;
                ((MeasureGPS)m_Measure).PointGPSHeight = edtGPSPointHeight.Value;
            }
            else if (m_EntityType == MeasureType.MeasureGPSDistDist)
            {
                // Both offset types save point identity from the GPS offset controls, then pass
                // their specific values through one setter call.
                measure.PointName = edtGPSOffsetPoint.Text;
                measure.PointCode = edtGPSOffsetCode.Text;
                measure.PointDesc = edtGPSOffsetDesc.Text;

                // Each vertical difference starts reset and is filled only when its field is not
                // blank, so an empty field reaches SetDataDistDist as an absent value.
                TDouble Fr1 = new TDouble();
                Fr1.Reset();
                if (edtDDDislA.IsBlankField == false)
                {
                    Fr1.IsValue = true;
                    Fr1.Value = edtDDDislA.Value;
                }
                TDouble Fr2 = new TDouble();
                Fr2.Reset();
                if (edtDDDislB.IsBlankField == false)
                {
                    Fr2.IsValue = true;
                    Fr2.Value = edtDDDislB.Value;
                }
                ((MeasureGPSDistDist)m_Measure).SetDataDistDist(cbDDSolution.Value,
                            edtDDPuntoA.Text, edtDDDistA.Value,
                            Fr1,
                            edtDDPuntoB.Text, edtDDDistB.Value, Fr2);

            }
            else if (m_EntityType == MeasureType.MeasureGPSAlignOff)
            {
                measure.PointName = edtGPSOffsetPoint.Text;
                measure.PointCode = edtGPSOffsetCode.Text;
                measure.PointDesc = edtGPSOffsetDesc.Text;

                // Same optional-value pattern for the vertical offset passed to
                // SetDataAlignOffset.
                TDouble Fr1 = new TDouble();
                Fr1.Reset();
                if (edtAllOffDislA.IsBlankField == false)
                {
                    Fr1.IsValue = true;
                    Fr1.Value = edtAllOffDislA.Value;
                }

                ((MeasureGPSAlignOffset)m_Measure).SetDataAlignOffset(cbAllOffRif.Value,
                            edtAOPointA.Text, edtAOPointB.Text,
                            edtAllOffDistA.Value, Fr1, edtAllOffOffset.Value);
            }

            // After saving, the point with the measure's name is looked up in the active survey;
            // if none is found, no flag changes.
            TopoPoint pt;
            if (m_doc.ActiveSurvey.FindPointByName(measure.PointName, true, false, out pt) == true)
            {
                // lblMessage.Tag is read as a file path. A non-string tag gives null, File.Exists
                // returns false, and the flag is cleared, so the flag is set only when the file
                // actually exists.
                if (lblMessage.Tag != null &&
                        System.IO.File.Exists(lblMessage.Tag as string) == true)
                {
                    pt.PointFlags |= TopoPointFlags.pfMessageAvailable;
                }
                else
                {
                    pt.PointFlags &= ~TopoPointFlags.pfMessageAvailable;
                }
            }
        }
        /// <summary>
        /// Passes both reading sets to MathsTopo.CalcF1F2 and discards its last three outputs. It
        /// writes the resulting horizontal angle, vertical angle and slope distance, then reruns
        /// the vertical-angle leave handler so its dependents follow.
        /// </summary>
        private void CalcF1F2()
        {
            double HA, VA, SlopeDist;
            MathsTopo.CalcF1F2(edtHAF1.Value, edtVAF1.Value, edtSDF1.Value,
                edtHAF2.Value, edtVAF2.Value, edtSDF2.Value,
                out HA, out VA, out SlopeDist, out _, out _, out _);

            edtTPSHA.Value = HA;
            edtTPSVA.Value = VA;
            edtTPSSD.Value = SlopeDist;
            edtTPSVA_Leave(null, null);
        }

        /// <summary>
        /// Derives point latitude, longitude and height as the base position plus the baseline,
        /// with the sum taken in ECEF. Without a selected base point that has GPS data, the fields
        /// are left untouched.
        /// </summary>
        private void CalcLLH()
        {
            if ((edtGPSBase.PointSelected != null) && (edtGPSBase.PointSelected.GPSData == true))
            {
                TGPSPositionECEF poECEF = MathsTopo.LLH2ECEF(edtGPSBase.PointSelected.PointGPSPosition);
                TGPSPositionECEF pECEF;
                // Deltas add per axis: a base ECEF X of 4400000.0 with DX 12.3 gives 4400012.3
                // before conversion back to latitude, longitude and height.
                pECEF.X = poECEF.X + edtGPSPointDX.Value;
                pECEF.Y = poECEF.Y + edtGPSPointDY.Value;
                pECEF.Z = poECEF.Z + edtGPSPointDZ.Value;
                TGPSPosition pLLH = MathsTopo.ECEF2LLH(pECEF);
                edtGPSPointLat.Value = pLLH.Latitude;
                edtGPSPointLon.Value = pLLH.Longitude;
                edtGPSPointHeight.Value = pLLH.Height;
            }
        }

        /// <summary>
        /// Inverse of CalcLLH: the baseline is point ECEF minus base ECEF, with both converted from
        /// latitude, longitude and height. It has the same base-point requirement and leaves the
        /// deltas unchanged without it.
        /// </summary>
        private void CalcBaseline()
        {
            if ((edtGPSBase.PointSelected != null) && (edtGPSBase.PointSelected.GPSData == true))
            {
                TGPSPositionECEF poECEF = MathsTopo.LLH2ECEF(edtGPSBase.PointSelected.PointGPSPosition);
                TGPSPositionECEF pECEF = MathsTopo.LLH2ECEF(new TGPSPosition(edtGPSPointLat.Value, edtGPSPointLon.Value, edtGPSPointHeight.Value));
                edtGPSPointDX.Value = pECEF.X - poECEF.X;
                edtGPSPointDY.Value = pECEF.Y - poECEF.Y;
                edtGPSPointDZ.Value = pECEF.Z - poECEF.Z;
            }
        }
    }
}
