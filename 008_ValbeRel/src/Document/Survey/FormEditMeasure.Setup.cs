/*
 * Sets up a dialog for entering or editing one survey measurement, whose kind is held in
 * m_EntityType (TPS, GPS, GPS align-offset or GPS distance-distance), with m_MeasureTPSMode
 * choosing the TPS layout. SetForm sets the title and shows the tabs for that kind and mode. It
 * also orders the coordinate labels as the document settings say, fills the solution list and sets
 * units and decimals on the edit boxes. PrepareForm clears m_Measure in insert mode, calls SetData
 * and picks the starting tab. GetMeasure later creates a measure of the matching kind if m_Measure
 * is still null, passes it to SetData(Measure) and returns it. The Shown handler then moves focus
 * to the first input for the kind.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;

using MIRITIA; 
using MIRITIA.Components;


using LorleTor;
using ElsaRix;

using JaltaLin;

using MultiLang;


using VectorDraw.Geometry;

#endregion

namespace ValbeRel.Document.Survey
{
    public partial class FormEditMeasure : ElsaRix.MIRITIAOfficeForm
    {
        /// <summary>
        /// Stores the given measure in m_LastMeasure as is, with no null check or other validation.
        /// </summary>
        public void SetLastMeasure(Measure lastMeasure)
        {
            m_LastMeasure = lastMeasure;
        }
        public void PrepareForm(bool showMediaPage)
        {
            // In insert mode any existing measure is dropped, so SetData sees no measure and
            // GetMeasure later builds a fresh one of the right kind.
            if (m_Insert) 
            {
                m_Measure = null;
            }
            
            // Runs after the insert-mode reset, so the order of these two steps matters.
            SetData();

            // A request for the media page wins over the choice of tab by measure kind.
            if (showMediaPage)
            {   
                tabMain.SelectedTab = tabOthers;
            }
            else
            {
                // The index follows the order of the tabs in tabMain: TPS gives 0, GPS gives 1,
                // and both GPS offset kinds give 3. Any other kind leaves the selected tab as it
                // is.
                if (m_EntityType == MeasureType.MeasureTPS)
                {
                    tabMain.SelectedTabIndex = 0;
                }
                else if (m_EntityType == MeasureType.MeasureGPS)
                {
                    tabMain.SelectedTabIndex = 1;
                }
                else if (m_EntityType == MeasureType.MeasureGPSAlignOff)
                {
                    // Align-offset and distance-distance share tab 3, which SetForm shows as
                    // tabGPSOffset for both kinds.
                    tabMain.SelectedTabIndex = 3;
                }
                else if (m_EntityType == MeasureType.MeasureGPSDistDist)
                {
                    tabMain.SelectedTabIndex = 3;
                }
            }
        }

        public Measure GetMeasure() 
        {
            // A new measure is built only when none is held, as after PrepareForm in insert mode.
            // When editing, the existing instance is reused. For example, inserting a GPS measure
            // creates a MeasureGPS bound to the active CAD document and the active survey.
            if (m_Measure == null)
            {
                // If m_EntityType matches none of the cases, m_Measure stays null and null is
                // passed on to SetData.
                switch (m_EntityType)
                {
                    case MeasureType.MeasureTPS:
                        // A TPS measure also gets the form's TPS mode, so it agrees with the
                        // offset and F1/F2 panels the form shows.
                        m_Measure = new MeasureTPS(m_doc.ActiveCAD.ActiveDocument, m_doc.ActiveSurvey);
                        ((MeasureTPS)m_Measure).MeasureMode = m_MeasureTPSMode; 
                        break;
                    case MeasureType.MeasureGPS:
                        m_Measure = new MeasureGPS(m_doc.ActiveCAD.ActiveDocument, m_doc.ActiveSurvey);
                        break;
                    case MeasureType.MeasureGPSAlignOff:
                        m_Measure = new MeasureGPSAlignOffset(m_doc.ActiveCAD.ActiveDocument, m_doc.ActiveSurvey);
                        break;
                    case MeasureType.MeasureGPSDistDist:
                        m_Measure = new MeasureGPSDistDist(m_doc.ActiveCAD.ActiveDocument, m_doc.ActiveSurvey);
                        break;
                }
            }

            // The same instance is kept in m_Measure and returned, so later calls work on the
            // object the caller already holds.
            SetData(m_Measure);
            return m_Measure;
        }

        /// <summary>
        /// Reads the onoffContinue switch each time, so the value is the switch state at the moment
        /// of reading.
        /// </summary>
        public bool ContinueAdd { get { return onoffContinue.Value; } }

        private void SetForm()
        {
            #region Title
            if (m_Insert)
            {
                Text = ml.ml_string(795, "Ingresso misurazione");
            }
            else
            {
                Text = ml.ml_string(796, "Modifica misurazione");
            }
            #endregion //Title

            SetPrecision(); 
            // The two inequality tests are implied by the equality, so tabGPSData shows only for
            // plain GPS measures, the same rule as tabGPSAdvanced.
            tabGPSData.Visible = m_EntityType == MeasureType.MeasureGPS && m_EntityType != MeasureType.MeasureGPSAlignOff && m_EntityType != MeasureType.MeasureGPSDistDist;
            tabGPSAdvanced.Visible = m_EntityType == MeasureType.MeasureGPS;
            tabGPSOffset.Visible = m_EntityType == MeasureType.MeasureGPSAlignOff || m_EntityType == MeasureType.MeasureGPSDistDist;

            tabTPSData.Visible = m_EntityType == MeasureType.MeasureTPS;
            // The TPS offset tab shows for TPS modes other than OnlyHA and Standard, such as
            // OffsetHA, OffsetVA, OffsetDistance and F1F2.
            tabTPSOffset.Visible = m_EntityType == MeasureType.MeasureTPS && m_MeasureTPSMode != MeasureTPSMode.OnlyHA && m_MeasureTPSMode != MeasureTPSMode.Standard;

            // Point and base coordinate tabs appear only when editing an existing TPS or GPS
            // measure, never during insert.
            tabPointCoords.Visible = !m_Insert && (m_EntityType == MeasureType.MeasureGPS || m_EntityType == MeasureType.MeasureTPS);
            tabBaseCoords.Visible = !m_Insert && (m_EntityType == MeasureType.MeasureGPS || m_EntityType == MeasureType.MeasureTPS);

            // Every non-TPS kind gets the GPS station caption, including the offset kinds, for
            // which this tab is hidden anyway.
            if (m_EntityType == MeasureType.MeasureTPS)
            {
                tabBaseCoords.Text = ml.ml_string(797, "Stazione totale");
            }
            else
            {
                tabBaseCoords.Text = ml.ml_string(196, "Stazione GPS");
            }

            // Copied after localisation, so the panel caption always matches the tab caption.
            pnlBaseCoords.Text = tabBaseCoords.Text; 
            

            #region Coordinates 
            // When CoordOrderXY is true, the east name comes first; otherwise the north name does.
            // The labels follow screen position, not axis: with names "E", "N" and "Z", the first
            // order gives "ENZ", while the other gives "NEZ" and puts "N" on lbEPoint.
            if (m_doc.DocumentSettings.Coordinates.CoordOrderXY)
            {
                pnlPointENZ.Text = m_doc.DocumentSettings.Coordinates.EastName +
                                           m_doc.DocumentSettings.Coordinates.NorthName +
                                           m_doc.DocumentSettings.Coordinates.ElevName;

                lbEPoint.Text = m_doc.DocumentSettings.Coordinates.EastName;
                lbNPoint.Text = m_doc.DocumentSettings.Coordinates.NorthName;

                pnlBaseENZ.Text = m_doc.DocumentSettings.Coordinates.EastName +
                                           m_doc.DocumentSettings.Coordinates.NorthName +
                                           m_doc.DocumentSettings.Coordinates.ElevName;

                lbEBase.Text = m_doc.DocumentSettings.Coordinates.EastName;
                lbNBase.Text = m_doc.DocumentSettings.Coordinates.NorthName;
            }
            else
            {
                pnlPointENZ.Text = m_doc.DocumentSettings.Coordinates.NorthName +
                                           m_doc.DocumentSettings.Coordinates.EastName +
                                           m_doc.DocumentSettings.Coordinates.ElevName;

                lbEPoint.Text = m_doc.DocumentSettings.Coordinates.NorthName;
                lbNPoint.Text = m_doc.DocumentSettings.Coordinates.EastName;

                pnlBaseENZ.Text = m_doc.DocumentSettings.Coordinates.NorthName +
                                           m_doc.DocumentSettings.Coordinates.EastName +
                                           m_doc.DocumentSettings.Coordinates.ElevName;

                lbEBase.Text = m_doc.DocumentSettings.Coordinates.NorthName;
                lbNBase.Text = m_doc.DocumentSettings.Coordinates.EastName;
            }

            // The elevation name is always third, whatever the horizontal order.
            lbZPoint.Text = m_doc.DocumentSettings.Coordinates.ElevName;
            lbZBase.Text = m_doc.DocumentSettings.Coordinates.ElevName;
            #endregion //Coordinates

            #region Solution

            // The list is cleared before the five entries are added in a fixed order, so each
            // entry has the same index every time SetForm runs.
            edtSolution.ClearItem();
            edtSolution.AddItem(ml.ml_string(798, "Nessuna"));
            edtSolution.AddItem(ml.ml_string(799, "Baseline stazione o rover GPS"));
            edtSolution.AddItem(ml.ml_string(800, "Distanza e punto di partenza"));
            edtSolution.AddItem(ml.ml_string(801, "Punto di partenza"));
            edtSolution.AddItem(ml.ml_string(802, "Codice effettivo(2,3 o 4)"));

            #endregion //Solution

            #region Tab Dati Misure
            
            // Measure data tabs are set after SetPrecision has set the units and digits of their
            // edit boxes.
            SetTabDatiMeasure(); 
            SetTabDatiMeasureTPS(); 

            SetTabDatiGPSOffset(); 

            // Focus is set in Shown rather than here because Focus() has no effect on a control
            // that is not yet visible.
            this.Shown += new EventHandler(FormEditMeasure_Shown);

            #endregion
        }

        /// <summary>
        /// Links the point-picker boxes to the document and sets units and decimals on each numeric
        /// box. Distances and heights use the active survey's settings, with DistanceDecs for
        /// distances and AngleDecs for angles. Coordinates use the document's own settings, with
        /// CoordsDecs for east and north and ElevationDecs for elevation.
        /// </summary>
        private void SetPrecision()
        {
            edtTPSStation.OfficeDocument = m_doc;
            edtGPSBase.OfficeDocument = m_doc;
            edtDDPuntoA.OfficeDocument = m_doc;
            edtDDPuntoB.OfficeDocument = m_doc;
            edtAOPointA.OfficeDocument = m_doc;
            edtAOPointB.OfficeDocument = m_doc;

            #region Measures Tab
            edtGPSHBase.DistanceUnits = m_doc.ActiveSurvey.DocumentSettings.Units.DistanceUnit;
            edtGPSHBase.DecDigits = m_doc.ActiveSurvey.DocumentSettings.Precision.DistanceDecs;

            edtTPSHStrum.DistanceUnits = m_doc.ActiveSurvey.DocumentSettings.Units.DistanceUnit;
            edtTPSHStrum.DecDigits = m_doc.ActiveSurvey.DocumentSettings.Precision.DistanceDecs;

            edtGPSHRover.DistanceUnits = m_doc.ActiveSurvey.DocumentSettings.Units.DistanceUnit;
            edtGPSHRover.DecDigits = m_doc.ActiveSurvey.DocumentSettings.Precision.DistanceDecs;

            edtTPSHTarget.DistanceUnits = m_doc.ActiveSurvey.DocumentSettings.Units.DistanceUnit;
            edtTPSHTarget.DecDigits = m_doc.ActiveSurvey.DocumentSettings.Precision.DistanceDecs;

            edtTPSHA.AngleType = m_doc.ActiveSurvey.DocumentSettings.Units.AngleType;
            edtTPSHA.DecDigits = m_doc.ActiveSurvey.DocumentSettings.Precision.AngleDecs;

            edtTPSVA.AngleType = m_doc.ActiveSurvey.DocumentSettings.Units.AngleType;
            // Vertical angles are read from the zenith, as on the F1 and F2 vertical-angle boxes
            // below.
            edtTPSVA.AngleDirection = TAngleDirection.AngleToZenith;
            edtTPSVA.DecDigits = m_doc.ActiveSurvey.DocumentSettings.Precision.AngleDecs;

            edtTPSSD.DistanceUnits = m_doc.ActiveSurvey.DocumentSettings.Units.DistanceUnit;
            edtTPSSD.DecDigits = m_doc.ActiveSurvey.DocumentSettings.Precision.DistanceDecs;

            edtOffsetHAVA.AngleType = m_doc.ActiveSurvey.DocumentSettings.Units.AngleType;
            edtOffsetHAVA.DecDigits = m_doc.ActiveSurvey.DocumentSettings.Precision.AngleDecs;
            // One box serves both horizontal and vertical offsets. It is set to zenith only in
            // OffsetVA mode and otherwise keeps its default direction.
            if (m_MeasureTPSMode == MeasureTPSMode.OffsetVA)
            {
                edtOffsetHAVA.AngleDirection = TAngleDirection.AngleToZenith; 
            }

            edtHDist.DistanceUnits = m_doc.ActiveSurvey.DocumentSettings.Units.DistanceUnit;
            edtHDist.DecDigits = m_doc.ActiveSurvey.DocumentSettings.Precision.DistanceDecs;

            edtSq.DistanceUnits = m_doc.ActiveSurvey.DocumentSettings.Units.DistanceUnit;
            edtSq.DecDigits = m_doc.ActiveSurvey.DocumentSettings.Precision.DistanceDecs;

            edtVDist.DistanceUnits = m_doc.ActiveSurvey.DocumentSettings.Units.DistanceUnit;
            edtVDist.DecDigits = m_doc.ActiveSurvey.DocumentSettings.Precision.DistanceDecs;

            edtHAF1.AngleType = m_doc.ActiveSurvey.DocumentSettings.Units.AngleType;
            edtHAF1.DecDigits = m_doc.ActiveSurvey.DocumentSettings.Precision.AngleDecs;

            edtVAF1.AngleType = m_doc.ActiveSurvey.DocumentSettings.Units.AngleType;
            edtVAF1.DecDigits = m_doc.ActiveSurvey.DocumentSettings.Precision.AngleDecs;
            edtVAF1.AngleDirection = TAngleDirection.AngleToZenith;

            edtSDF1.DistanceUnits = m_doc.ActiveSurvey.DocumentSettings.Units.DistanceUnit;
            edtSDF1.DecDigits = m_doc.ActiveSurvey.DocumentSettings.Precision.DistanceDecs;

            edtHAF2.AngleType = m_doc.ActiveSurvey.DocumentSettings.Units.AngleType;
            edtHAF2.DecDigits = m_doc.ActiveSurvey.DocumentSettings.Precision.AngleDecs;

            edtVAF2.AngleType = m_doc.ActiveSurvey.DocumentSettings.Units.AngleType;
            edtVAF2.DecDigits = m_doc.ActiveSurvey.DocumentSettings.Precision.AngleDecs;
            edtVAF2.AngleDirection = TAngleDirection.AngleToZenith;

            edtSDF2.DistanceUnits = m_doc.ActiveSurvey.DocumentSettings.Units.DistanceUnit;
            edtSDF2.DecDigits = m_doc.ActiveSurvey.DocumentSettings.Precision.DistanceDecs;

            edtDDDistA.DistanceUnits = m_doc.ActiveSurvey.DocumentSettings.Units.DistanceUnit;
            edtDDDistA.DecDigits = m_doc.ActiveSurvey.DocumentSettings.Precision.DistanceDecs;

            edtDDDislA.DistanceUnits = m_doc.ActiveSurvey.DocumentSettings.Units.DistanceUnit;
            edtDDDislA.DecDigits = m_doc.ActiveSurvey.DocumentSettings.Precision.DistanceDecs;
            // Displacement fields may be left empty, unlike the distance fields they are paired
            // with.
            edtDDDislA.AcceptBlankField = true;

            edtDDDistB.DistanceUnits = m_doc.ActiveSurvey.DocumentSettings.Units.DistanceUnit;
            edtDDDistB.DecDigits = m_doc.ActiveSurvey.DocumentSettings.Precision.DistanceDecs;

            edtDDDislB.DistanceUnits = m_doc.ActiveSurvey.DocumentSettings.Units.DistanceUnit;
            edtDDDislB.DecDigits = m_doc.ActiveSurvey.DocumentSettings.Precision.DistanceDecs;
            edtDDDislB.AcceptBlankField = true;

            edtAllOffDistA.DistanceUnits = m_doc.ActiveSurvey.DocumentSettings.Units.DistanceUnit;
            edtAllOffDistA.DecDigits = m_doc.ActiveSurvey.DocumentSettings.Precision.DistanceDecs;

            edtAllOffDislA.DistanceUnits = m_doc.ActiveSurvey.DocumentSettings.Units.DistanceUnit;
            edtAllOffDislA.DecDigits = m_doc.ActiveSurvey.DocumentSettings.Precision.DistanceDecs;
            edtAllOffDislA.AcceptBlankField = true;

            edtAllOffOffset.DistanceUnits = m_doc.ActiveSurvey.DocumentSettings.Units.DistanceUnit;
            edtAllOffOffset.DecDigits = m_doc.ActiveSurvey.DocumentSettings.Precision.DistanceDecs;
            #endregion //Measures Tab

            #region Base Coords Tab
            // Coordinate boxes take units and digits from m_doc.DocumentSettings, not from the
            // active survey's settings.
            edtEBase.DistanceUnits = m_doc.DocumentSettings.Units.DistanceUnit;
            edtEBase.DecDigits = m_doc.DocumentSettings.Precision.CoordsDecs;
            edtEBase.AcceptBlankField = true;

            edtNBase.DistanceUnits = m_doc.DocumentSettings.Units.DistanceUnit;
            edtNBase.DecDigits = m_doc.DocumentSettings.Precision.CoordsDecs;
            edtNBase.AcceptBlankField = true;

            edtZBase.DistanceUnits = m_doc.DocumentSettings.Units.DistanceUnit;
            edtZBase.DecDigits = m_doc.DocumentSettings.Precision.ElevationDecs;
            edtZBase.AcceptBlankField = true;

            edtEPoint.DistanceUnits = m_doc.DocumentSettings.Units.DistanceUnit;
            edtEPoint.DecDigits = m_doc.DocumentSettings.Precision.CoordsDecs;
            edtEPoint.AcceptBlankField = true;

            edtNPoint.DistanceUnits = m_doc.DocumentSettings.Units.DistanceUnit;
            edtNPoint.DecDigits = m_doc.DocumentSettings.Precision.CoordsDecs;
            edtNPoint.AcceptBlankField = true;

            edtZPoint.DistanceUnits = m_doc.DocumentSettings.Units.DistanceUnit;
            edtZPoint.DecDigits = m_doc.DocumentSettings.Precision.ElevationDecs;
            edtZPoint.AcceptBlankField = true;

            edtHBase.DistanceUnits = m_doc.ActiveSurvey.DocumentSettings.Units.DistanceUnit;
            edtHBase.DecDigits = m_doc.ActiveSurvey.DocumentSettings.Precision.DistanceDecs;
            edtHBase.AcceptBlankField = true;

            edtGPSPointHeight.DistanceUnits = m_doc.ActiveSurvey.DocumentSettings.Units.DistanceUnit;
            edtGPSPointHeight.DecDigits = m_doc.ActiveSurvey.DocumentSettings.Precision.DistanceDecs;
            edtGPSPointHeight.AcceptBlankField = true;

            // Point and base heights, like the GPS point height, use survey distance settings and
            // may stay blank.
            edtHPoint.DistanceUnits = m_doc.ActiveSurvey.DocumentSettings.Units.DistanceUnit;
            edtHPoint.DecDigits = m_doc.ActiveSurvey.DocumentSettings.Precision.DistanceDecs;
            edtHPoint.AcceptBlankField = true;
            #endregion //Base Coords Tab

            #region Measure Accuracy Tab
            // Only units are set for the RMS boxes; their decimal digits are left unchanged.
            edtHRMS.DistanceUnits = m_doc.ActiveSurvey.DocumentSettings.Units.DistanceUnit;
            edtVRMS.DistanceUnits = m_doc.ActiveSurvey.DocumentSettings.Units.DistanceUnit;
            #endregion //Measure Accuracy Tab
        }

        private void SetTabDatiMeasure()
        {
            #region Tab Campagne
            // With only a horizontal angle there is no slope distance, so its label and box are
            // hidden.
            lblTPSSD.Visible = m_MeasureTPSMode != MeasureTPSMode.OnlyHA; 
            edtTPSSD.Visible = m_MeasureTPSMode != MeasureTPSMode.OnlyHA;

            // The latitude, longitude and height boxes are moved onto the DX, DY and DZ slots, so
            // each pair overlaps on the same spot.
            edtGPSPointLat.Location = edtGPSPointDX.Location;
            edtGPSPointLon.Location = edtGPSPointDY.Location;
            edtGPSPointHeight.Location = edtGPSPointDZ.Location;

            // Every survey code goes into both the TPS and the GPS code lists. The shown text is
            // "code - description", and the code itself is the value; for example, code "A1" with
            // description "Wall" shows "A1 - Wall". The lists are not cleared first.
            for (int i = 0; i < m_doc.ActiveSurvey.SurveyCodes.Count; ++i)
            {
                edtTPSCode.AddItem(m_doc.ActiveSurvey.SurveyCodes[i].Codice + " - " + m_doc.ActiveSurvey.SurveyCodes[i].Descrizione,
                    m_doc.ActiveSurvey.SurveyCodes[i].Codice);
                edtGPSCode.AddItem(m_doc.ActiveSurvey.SurveyCodes[i].Codice + " - " + m_doc.ActiveSurvey.SurveyCodes[i].Descrizione,
                    m_doc.ActiveSurvey.SurveyCodes[i].Codice);
            }
            #endregion //Tab Campagne
        }

        private void SetTabDatiMeasureTPS()
        {
            // Offset distanza
            edtHDist.Visible = m_MeasureTPSMode == MeasureTPSMode.OffsetDistance;
            // The distance-offset boxes and their switches appear only in OffsetDistance mode.
            edtVDist.Visible = m_MeasureTPSMode == MeasureTPSMode.OffsetDistance;
            edtSq.Visible = m_MeasureTPSMode == MeasureTPSMode.OffsetDistance;
            cbHDist.Visible = m_MeasureTPSMode == MeasureTPSMode.OffsetDistance;
            // The switches use the metro base colour as their off background.
            cbHDist.OffBackColor = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor; 

            cbSq.Visible = m_MeasureTPSMode == MeasureTPSMode.OffsetDistance;
            cbSq.OffBackColor = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor; 

            cbVDist.Visible = m_MeasureTPSMode == MeasureTPSMode.OffsetDistance;
            cbVDist.OffBackColor = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor; 

            cbDDSolution.OffBackColor = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor; 

            // Allineamenti e offset
            cbAllOffRif.OffBackColor = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor; 

            // In F1F2 mode the main angle and distance boxes are read-only, while the F1 and F2
            // panels are shown.
            if (m_MeasureTPSMode == MeasureTPSMode.F1F2)
            {
                edtTPSHA.ReadOnly = true; 
                edtTPSVA.ReadOnly = true; 
                edtTPSSD.ReadOnly = true; 
            }
            pnlF1.Visible = m_MeasureTPSMode == MeasureTPSMode.F1F2;
            pnlF2.Visible = m_MeasureTPSMode == MeasureTPSMode.F1F2;
            // F2 is stacked under F1 with a 6-pixel gap. For example, an F1 height of 100 places
            // F2 at y = 12 + 100 + 6 = 118.
            pnlF1.Location = new Point(12, 12);
            pnlF2.Location = new Point(12, 12 + pnlF1.Height + 6);
            if (m_EntityType == MeasureType.MeasureTPS)
            {
                // Sets captions per TPS mode. OffsetDistance also hides the angle offset label and
                // box, OnlyHA changes nothing, and Standard has no case.
                switch (m_MeasureTPSMode)
                {
                    case MeasureTPSMode.OffsetHA: 
                        tabTPSOffset.Text = ml.ml_string(194, "Offset HA");
                        pnlTPSOffset.Text = ml.ml_string(803, "Punto di allineamento");
                        lbOffset.Text = tabTPSOffset.Text;
                        break;
                    case MeasureTPSMode.OffsetVA: 
                        tabTPSOffset.Text = ml.ml_string(804, "Offset nella direzione");
                        pnlTPSOffset.Text = ml.ml_string(805, "Punto di allineamento offset verticale");
                        lbOffset.Text = tabTPSOffset.Text;
                        break;
                    case MeasureTPSMode.OffsetDistance: 
                        tabTPSOffset.Text = ml.ml_string(806, "Offset distanza");
                        pnlTPSOffset.Text = ml.ml_string(807, "Allineamento per distanza"); 
                        lbOffset.Visible = false; 
                        edtOffsetHAVA.Visible = false; 
                        break;
                    case MeasureTPSMode.F1F2: 
                        tabTPSOffset.Text = ml.ml_string(808, "Doppio puntamento");
                        pnlTPSOffset.Text = ml.ml_string(809, "Allineamenti brevi a doppio puntamento");
                        break;
                    case MeasureTPSMode.OnlyHA: 
                        break;
                }
            }
        }

        private void SetTabDatiGPSOffset()
        {
            // At most one GPS offset panel is visible, chosen by kind. The align-offset panel is
            // moved to a fixed position at (12, 98).
            pnlGPSOffsetDistDist.Visible = m_EntityType == MeasureType.MeasureGPSDistDist; 
            pnlGPSOffset2.Visible = m_EntityType == MeasureType.MeasureGPSAlignOff;
            pnlGPSOffset2.Location = new Point(12, 98);
        }

        /// <summary>
        /// Puts focus on the first point box of the visible data tab. Other kinds get no focus
        /// change.
        /// </summary>
        private void FormEditMeasure_Shown(object sender, EventArgs e)
        {
            if (m_EntityType == MeasureType.MeasureTPS) 
            {
                edtTPSPoint.Focus(); 
            }
            else if (m_EntityType == MeasureType.MeasureGPS)
            {
                edtGPSPoint.Focus();
            }
            else if (m_EntityType == MeasureType.MeasureGPSAlignOff)
            {
                edtAOPointA.Focus();
            }
            else if (m_EntityType == MeasureType.MeasureGPSDistDist)
            {
                edtDDPuntoA.Focus();
            }
        }
    }
}
