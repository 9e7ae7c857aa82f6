/*
 * Computes point coordinates for a survey document from its list of measures and writes a
 * plain-text calculation report as it goes. Execute walks the measures in order and handles four
 * kinds: total station (TPS) readings, GPS readings, GPS alignment-offset measures and GPS
 * distance-distance intersections. Each result goes through AddPoint into an in-memory list that
 * later measures search when they need a station, an orientation target or a reference point, so a
 * measure can only use points produced by measures before it. When the loop ends,
 * SaveCalculatedPoints copies that list into the survey document and flags points that were
 * skipped. The report writer is opened at the start of Execute and closed in its finally block,
 * and every Write method needs it open.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using LorleTor;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;

namespace ValbeRel.Document.Survey
{
    /// <summary>
    /// Holds the state of one calculation run. The two lists are created once in the constructor
    /// and never cleared, so a second Execute on the same instance starts with the first run's
    /// points already in the list.
    /// </summary>
    public class SurveyCalculation
    {
        /// <summary>
        /// Used only for the report file's location and for the folder name printed in the report
        /// header.
        /// </summary>
        private OfficeDocument m_doc;
        /// <summary>
        /// Supplies the measures, settings, localization and existing points, and receives the
        /// calculated points at the end of a run.
        /// </summary>
        private SurveyDocument m_survdoc;
        /// <summary>
        /// Points calculated in this run, in the order they were first produced.
        /// FindCalculatedPoint searches this list by name, and SaveCalculatedPoints copies it into
        /// the document.
        /// </summary>
        private BindingList<TopoPoint> m_lstCalcPoints;
        /// <summary>
        /// Names of measures skipped because their calculation option is off. SaveCalculatedPoints
        /// removes one entry for each point that was calculated anyway, and marks the points still
        /// named here as not calculated.
        /// </summary>
        private BindingList<string> m_lstNotCalcPoints;
        /// <summary>
        /// Report writer. It is non-null only between OpenReportFile and CloseReportFile, and every
        /// Write method writes through it without a null check.
        /// </summary>
        private StreamWriter sw;
        /// <summary>
        /// Only stores the two documents and creates empty lists. No file is opened until Execute
        /// runs.
        /// </summary>
        public SurveyCalculation(OfficeDocument doc, SurveyDocument survdoc)
        {
            m_doc = doc;
            m_survdoc = survdoc;
            m_lstCalcPoints = new BindingList<TopoPoint>();
            m_lstNotCalcPoints = new BindingList<string>();
        }
        /// <summary>
        /// Appended to DocumentPath by plain string concatenation, so the leading backslash is the
        /// path separator between folder and file name.
        /// </summary>
        public static string REPORT_CALC_FILE = "\\reportcalc.txt";
        /// <summary>
        /// Returns true only when no measure wrote an error line and no exception was thrown.
        /// Measures are processed strictly in list order because stations, orientations and
        /// reference points must already have been calculated when a later measure needs them.
        /// </summary>
        public bool Execute()
        {
            bool bErrors = false;

            // The wait cursor is set back to the default cursor in the finally block, whatever the
            // outcome.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // Paired with EndUpdate in the finally block, so the survey document leaves update
            // mode even when the calculation throws.
            m_survdoc.BeginUpdate();

            try
            {
                // True means the current TPS station could not be located. Every measure from that
                // station then writes the "station not defined" line until BaseName changes.
                bool bParentFound = false;
                // True once the current station is oriented. The first station met in a run counts
                // as oriented without a backsight, so its points are calculated with corrangle
                // still at zero. Any later station needs an orientation reading before its detail
                // points can be calculated.
                bool baseStationFound = false;
                // Name of the current TPS station. It is empty only before the first TPS measure,
                // and that emptiness is how the first station is recognised.
                string stationName = "";
                string stationNameGPS = "";
                // Orientation correction carried from measure to measure. It is set by each
                // orientation reading and reused for every following detail point. It is not reset
                // when the station changes, so the first station uses zero and later stations
                // depend on their own orientation.
                double corrangle = 0.0;
                TXYZPoint stationpos = new TXYZPoint(0.0, 0.0, 0.0, true);
                // Scratch positions reused by every branch. pTPSpos holds the main result, pGPSpos
                // holds the GPS local position or the second intersection solution, and pAuxpos
                // holds the auxiliary output of the TPS calculation.
                TXYZPoint pTPSpos = new TXYZPoint();
                TXYZPoint pGPSpos = new TXYZPoint();
                TXYZPoint pAuxpos = new TXYZPoint();
                TPSCalcMode tpsmode;
                TopoPoint tpoint;
                TopoPoint tpoint2;
                Measure measure;
                MeasureTPS measuretps;
                MeasureGPS measuregps;
                MeasureGPSAlignOffset measuregpsofs;
                MeasureGPSDistDist measuregpsdd;
                TDouble lat = new TDouble(0.0, false);
                TDouble lon = new TDouble(0.0, false);
                TDouble h = new TDouble(0.0, false);

                // The three options are read once from the settings bit flags, so changing the
                // settings during a run has no effect on it.
                bool bCalcTPS = (m_survdoc.SurveySettings.SurvCalcOptions & SurveyCalculationOptions.CalculateTPS) ==
                                SurveyCalculationOptions.CalculateTPS;
                bool bCalcGPS = (m_survdoc.SurveySettings.SurvCalcOptions & SurveyCalculationOptions.CalculateGPS) ==
                                SurveyCalculationOptions.CalculateGPS;
                bool bCalcGPSOffset =
                    (m_survdoc.SurveySettings.SurvCalcOptions & SurveyCalculationOptions.CalculateGPSOffset) ==
                    SurveyCalculationOptions.CalculateGPSOffset;

                // The report is started before the loop. The local-system block is written only
                // when localization is already active.
                OpenReportFile();
                WriteHeader();
                WriteGPSLocalSystemData();
                for (int nMeasure = 0; nMeasure < m_survdoc.Measures.Count; ++nMeasure)
                {
                    measure = m_survdoc.Measures[nMeasure];
                    // A measure whose kind is switched off is recorded by name, so a point left
                    // over from an earlier run can be flagged as not calculated. The
                    // distance-distance measure is controlled by the same option as the
                    // alignment-offset measure.
                    if ((measure is MeasureTPS && !bCalcTPS) || ((measure is MeasureGPS && !bCalcGPS) ||
                                                                 ((measure is MeasureGPSAlignOffset && !bCalcGPSOffset) ||
                                                                  (measure is MeasureGPSDistDist && !bCalcGPSOffset))))
                        m_lstNotCalcPoints.Add(measure.PointName);
                    // TPS measures with an empty BaseName, an empty PointName or the OnlyHA mode
                    // fall through silently. They compute nothing, write nothing and raise no
                    // error.
                    if (measure is MeasureTPS && bCalcTPS)
                    {
                        measuretps = (MeasureTPS)measure;
                        if (measuretps.BaseName.Length > 0)
                        {
                            if (measuretps.PointName.Length > 0 && measuretps.MeasureMode != MeasureTPSMode.OnlyHA)
                            {
                                // Station lookup runs only when the station name changes. The
                                // position comes from the first source that has it: an existing
                                // document point, a point calculated earlier in this run, the
                                // configured start station, or the origin if this is the first
                                // station. Otherwise the station is an error.
                                if (measuretps.BaseName != stationName)
                                {
                                    bParentFound = false;
                                    // Resets the orientation for the new station. Only when no
                                    // earlier station exists is the station treated as already
                                    // oriented.
                                    baseStationFound = stationName.Length == 0;
                                    // A station taken from the document is also registered in the
                                    // run's point list as a station position, with a zero GPS
                                    // position and no source measure.
                                    if (m_survdoc.FindPointByName(measuretps.BaseName, false, true, out tpoint))
                                    {
                                        stationpos = Utilities.vdPoint2XYZPoint(tpoint.Origin);
                                        AddPoint(measuretps.BaseName, measuretps.BaseName, stationpos,
                                                 new TGPSPosition(0.0, 0.0, 0.0), PointType.TotalStationPosition, null);
                                    }
                                    else if (FindCalculatedPoint(measuretps.BaseName, out tpoint))
                                    {
                                        // A point calculated earlier from another station becomes
                                        // this station. Its type is changed in place, and it keeps
                                        // its position and measures.
                                        tpoint.PointType = PointType.TotalStationPosition;
                                        stationpos = Utilities.vdPoint2XYZPoint(tpoint.Origin);
                                    }
                                    else if (FindStartStation(measuretps.BaseName, out pTPSpos))
                                    {
                                        stationpos = pTPSpos;
                                        AddPoint(measuretps.BaseName, measuretps.BaseName, stationpos,
                                                 new TGPSPosition(0.0, 0.0, 0.0), PointType.TotalStationPosition, null);
                                    }
                                    else if (stationName.Length == 0)
                                    {
                                        stationpos = new TXYZPoint(0.0, 0.0, 0.0, true);
                                        AddPoint(measuretps.BaseName, measuretps.BaseName, stationpos,
                                                 new TGPSPosition(0.0, 0.0, 0.0), PointType.TotalStationPosition, null);
                                    }
                                    else
                                    {
                                        // Routes this and later measures from this station to the
                                        // "station not defined" report line instead of calculating them.
                                        bParentFound = true;
                                        bErrors = true;
                                    }
                                    // Updated even when the station failed, so the following
                                    // measures from the same station skip the lookup and go
                                    // straight to the error line.
                                    stationName = measuretps.BaseName;
                                    // The station block appears in the report only for a station
                                    // whose position was found.
                                    if (!bParentFound)
                                        WriteTPSStationPos(stationName, stationpos);
                                }
                                if (bParentFound)
                                    WriteTPSMeasureError(measuretps);
                                else
                                {
                                    // A reading is an orientation when its target is a document
                                    // point, or a point calculated in this run from a different
                                    // station. A point calculated earlier from this same station
                                    // does not count, so it falls through to the detail branch and
                                    // is measured again, which averages its position.
                                    if (m_survdoc.FindPointByName(measuretps.PointName, false, true, out tpoint) ||
                                        (FindCalculatedPoint(measuretps.PointName, out tpoint) &&
                                         tpoint.ReferenceStation != measuretps.BaseName))
                                    {
                                        double Vx = 0.0;
                                        double Vy = 0.0;
                                        double Vz = 0.0;
                                        double Vxy = 0.0;
                                        double Dxy = 0.0;
                                        // Gets the direction from the station to the target in the
                                        // XY plane. The correction is the grid azimuth of that
                                        // direction minus the measured horizontal angle. For
                                        // example, an azimuth of 100 and a reading of 30 give a
                                        // corrangle of 70.
                                        Maths.Versore(stationpos.X, stationpos.Y, tpoint.Origin.x, tpoint.Origin.y,
                                                      out Vx, out Vy, out Vz, out Vxy, out Dxy);
                                        corrangle = Maths.Versore2Azimut(Vx, Vy) - measuretps.HorizAngle;
                                        // The target's coordinate is calculated here only to check
                                        // the reading. The result in pTPSpos is not kept; success
                                        // is what marks the station as oriented.
                                        if (
                                            MathsTopo.CalcCoordinate(stationpos, measuretps.InstrumentBaseHeight,
                                                                     measuretps.PrismRoverHeight, measuretps.HorizAngle,
                                                                     corrangle, measuretps.VertAngle,
                                                                     measuretps.SlopeDist.Value,
                                                                     false, lat, lon, h, out pTPSpos))
                                        {
                                            baseStationFound = true;
                                            // The correction is stored on the measure so that the
                                            // value used can be read back from the measure later.
                                            measuretps.AzimutCorr = corrangle;
                                            WriteTPSOrientation(measuretps, corrangle);
                                        }
                                        else
                                        {
                                            WriteTPSOrientationError(measuretps);
                                            bErrors = true;
                                        }
                                    }
                                    else
                                    {
                                        // Detail points are calculated only after the station is
                                        // oriented. Otherwise the measure is reported as lacking
                                        // orientation.
                                        if (baseStationFound)
                                        {
                                            double horzang;
                                            double vertang;
                                            double slopedist;
                                            double offsetX = 0.0;
                                            double offsetY = 0.0;
                                            double offsetZ = 0.0;
                                            horzang = measuretps.HorizAngle;
                                            vertang = measuretps.VertAngle;
                                            slopedist = measuretps.SlopeDist.Value;
                                            // Maps the measure mode onto the calculation mode.
                                            // Offset modes keep the raw angles and distance and
                                            // pass the offset values through, and any mode not
                                            // listed uses the basic calculation.
                                            if (measuretps.MeasureMode == MeasureTPSMode.OffsetDistance)
                                                tpsmode = TPSCalcMode.DistanceOffset;
                                            else if (measuretps.MeasureMode == MeasureTPSMode.OffsetHA)
                                                tpsmode = TPSCalcMode.HAOffset;
                                            else if (measuretps.MeasureMode == MeasureTPSMode.OffsetVA)
                                                tpsmode = TPSCalcMode.ZAOffset;
                                            else if (measuretps.MeasureMode == MeasureTPSMode.F1F2)
                                            {
                                                // A face-one/face-two pair is reduced to a single
                                                // horizontal angle, vertical angle and slope
                                                // distance, which are then calculated in basic mode.
                                                MathsTopo.CalcF1F2(measuretps.HorizAngle, measuretps.VertAngle,
                                                                   measuretps.SlopeDist.Value, measuretps.HorizAngle2,
                                                                   measuretps.VertAngle2, measuretps.SlopeDist2,
                                                                   out horzang, out vertang, out slopedist, out offsetX,
                                                                   out offsetY, out offsetZ);
                                                tpsmode = TPSCalcMode.Basic;
                                            }
                                            else
                                                tpsmode = TPSCalcMode.Basic;
                                            // On success, pTPSpos is the measured point, and
                                            // pGPSpos and pAuxpos are the two auxiliary positions,
                                            // which are stored on the measure as PointAux1 and
                                            // PointAux2.
                                            if (MathsTopo.CalcCoordinate(tpsmode, stationpos,
                                                                         measuretps.InstrumentBaseHeight,
                                                                         measuretps.PrismRoverHeight, horzang,
                                                                         corrangle, vertang,
                                                                         slopedist, measuretps.OffsetDistance,
                                                                         measuretps.OffsetDistance,
                                                                         measuretps.OffsetDistance,
                                                                         measuretps.OffsetOffset,
                                                                         measuretps.OffsetVertical,
                                                                         false, lat, lon, h, out pTPSpos, out pGPSpos,
                                                                         out pAuxpos))
                                            {
                                                measuretps.PointAux1 = pGPSpos;
                                                measuretps.PointAux2 = pAuxpos;
                                                measuretps.PointPos = pTPSpos;
                                                measuretps.AzimutCorr = corrangle;
                                                // The station name is recorded as the point's
                                                // reference station. A point name already calculated
                                                // in this run is averaged with its earlier measures
                                                // instead of being added again.
                                                AddPoint(measuretps.BaseName, measuretps.PointName, pTPSpos,
                                                         new TGPSPosition(0.0, 0.0, 0.0), PointType.TotalStationPoint,
                                                         measuretps);
                                                WriteTPSCoordinate(measuretps);
                                            }
                                            else
                                            {
                                                WriteTPSCoordinateError(measuretps);
                                                bErrors = true;
                                            }
                                        }
                                        else
                                        {
                                            // A detail reading before any orientation is an error,
                                            // and the measure is left without a position.
                                            WriteTPSNoOrientation(measuretps);
                                            bErrors = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // GPS measures convert the base and rover latitude, longitude and height into
                    // local coordinates through the document's localization.
                    if (measure is MeasureGPS && bCalcGPS == true)
                    {
                        measuregps = (MeasureGPS)measure;
                        // Checked on every GPS measure. When there is no active single-point
                        // localization, a basic local system is built from this measure's rover
                        // GPS position, and the local-system block is written to the report again.
                        if (!m_survdoc.Localization.Active() ||
                            m_survdoc.Localization.LocalizationHorizMode != CoordSystem.TLocalizationHorizMode.SinglePoint)
                        {
                            m_survdoc.Localization.CreateBasicLocalSystem(measuregps.PointName, measuregps.PointGPSPos,
                                                                          new TXYZPoint(0.0, 0.0, 0.0, false));
                            WriteGPSLocalSystemData();
                        }
                        // The base is handled once each time the base name changes. stationNameGPS
                        // is updated only when the base position is valid, so a base with an
                        // invalid position is checked again on the next measure.
                        if (stationNameGPS != measuregps.BaseName)
                        {
                            if (measuregps.BaseGPSPos.ValidPosition())
                            {
                                stationNameGPS = measuregps.BaseName;
                                // Converts the base's latitude, longitude and height into local
                                // coordinates, which are written into the fields of pGPSpos.
                                if (m_survdoc.Localization.CalculateNEZ(measuregps.BaseGPSPos.Latitude,
                                                                        measuregps.BaseGPSPos.Longitude,
                                                                        measuregps.BaseGPSPos.Height, out pGPSpos.X,
                                                                        out pGPSpos.Y, out pGPSpos.Z))
                                {
                                    measuregps.BasePos = pGPSpos;
                                    AddPoint(measuregps.BaseName, measuregps.BaseName, pGPSpos, measuregps.BaseGPSPos,
                                             PointType.GPSBase, measuregps);
                                    // The base line is built here with the same 15 and 20 column
                                    // padding that WriteGPSCoordinate uses for rover points.
                                    WriteCoordinate2(MultiLang.ml.ml_string(1121, "Punto GPS").PadRight(15) + measuregps.BaseName.PadRight(20), "", measuregps.BasePos);
                                    sw.WriteLine("");
                                }
                                else
                                {
                                    WriteGPSCoordinateError(measuregps);
                                    bErrors = true;
                                }
                            }
                        }
                        // The rover point is converted whether or not its base could be placed.
                        // The base only adds a point of its own.
                        if (m_survdoc.Localization.CalculateNEZ(measuregps.PointGPSPos.Latitude,
                                                                measuregps.PointGPSPos.Longitude,
                                                                measuregps.PointGPSPos.Height, out pGPSpos.X,
                                                                out pGPSpos.Y, out pGPSpos.Z))
                        {
                            measuregps.PointPos = pGPSpos;
                            AddPoint(measuregps.BaseName, measuregps.PointName, pGPSpos, measuregps.PointGPSPos,
                                     PointType.GPSPoint, measuregps);
                            WriteGPSCoordinate(measuregps);
                        }
                        else
                        {
                            WriteGPSCoordinateError(measuregps);
                            bErrors = true;
                        }
                    }
                    else if (measure is MeasureGPSAlignOffset && bCalcGPSOffset == true)
                    {
                        measuregpsofs = (MeasureGPSAlignOffset)measure;
                        if (FindCalculatedPoint(measuregpsofs.Point1Name, out tpoint))
                        {
                            if (FindCalculatedPoint(measuregpsofs.Point2Name, out tpoint2))
                            {
                                // The order of the reference points and the signs of distance and
                                // horizontal offset are swapped together, so either point can be
                                // the reference. The elevation is the reference point's elevation
                                // plus the vertical offset, or left without a value when there is
                                // no offset.
                                if (measuregpsofs.ReferencePointFirst)
                                {
                                    Maths.DistSq2XY(tpoint.Origin.x, tpoint.Origin.y, tpoint2.Origin.x, tpoint2.Origin.y,
                                                    measuregpsofs.Distance, measuregpsofs.HorizOffset, out pTPSpos.X,
                                                    out pTPSpos.Y, out pGPSpos.X, out pGPSpos.Y);
                                    if (measuregpsofs.VertOffset.IsValue)
                                    {
                                        pTPSpos.Z.Value = tpoint.Origin.z + measuregpsofs.VertOffset.Value;
                                        pTPSpos.Z.IsValue = true;
                                    }
                                    else
                                    {
                                        pTPSpos.Z.Value = 0.0;
                                        pTPSpos.Z.IsValue = false;
                                    }
                                }
                                else
                                {
                                    Maths.DistSq2XY(tpoint2.Origin.x, tpoint2.Origin.y, tpoint.Origin.x, tpoint.Origin.y,
                                                    -measuregpsofs.Distance, -measuregpsofs.HorizOffset, out pTPSpos.X,
                                                    out pTPSpos.Y, out pGPSpos.X, out pGPSpos.Y);
                                    if (measuregpsofs.VertOffset.IsValue)
                                    {
                                        pTPSpos.Z.Value = tpoint2.Origin.z + measuregpsofs.VertOffset.Value;
                                        pTPSpos.Z.IsValue = true;
                                    }
                                    else
                                    {
                                        pTPSpos.Z.Value = 0.0;
                                        pTPSpos.Z.IsValue = false;
                                    }
                                }
                                // The point is stored as an intersection with no reference
                                // station. The continue skips the error lines shared by both
                                // failure cases below.
                                measuregpsofs.PointPos = pTPSpos;
                                AddPoint("", measuregpsofs.PointName, measuregpsofs.PointPos,
                                         new TGPSPosition(0.0, 0.0, 0.0), PointType.Intersection, measuregpsofs);
                                WriteGPSOffsetCoordinate(measuregpsofs);
                                continue;
                            }
                        }
                        // Reached when either reference point is missing from the run's list.
                        WriteGPSOffsetCoordinateError(measuregpsofs);
                        bErrors = true;
                    }
                    else if (measure is MeasureGPSDistDist)
                    {
                        // A disabled distance-distance measure has already been recorded as not
                        // calculated, so it is simply skipped.
                        if (bCalcGPSOffset != true) continue;
                        measuregpsdd = (MeasureGPSDistDist)measure;
                        if (FindCalculatedPoint(measuregpsdd.Point1Name, out tpoint))
                        {
                            if (FindCalculatedPoint(measuregpsdd.Point2Name, out tpoint2))
                            {
                                // Intersects two circles centred on the reference points, with the
                                // horizontal distances as radii. The return value is the number of
                                // solutions, placed in pTPSpos and pGPSpos. Zero solutions fall
                                // through to the error line.
                                int nIntersections =
                                    Maths.IntersectCircles(Utilities.vdPoint2XYZPoint(tpoint.Origin),
                                                           measuregpsdd.HorizDistanceFrom1,
                                                           Utilities.vdPoint2XYZPoint(tpoint2.Origin),
                                                           measuregpsdd.HorizDistanceFrom2, out pTPSpos, out pGPSpos);
                                if (nIntersections >= 1)
                                {
                                    // Each available vertical distance gives a height from its own
                                    // reference point, and two heights are averaged. For example,
                                    // 10 + 2 and 11 + 1.5 give 12.25. With neither distance, the
                                    // two reference elevations are averaged, so the result always
                                    // has an elevation.
                                    if (measuregpsdd.VertDistanceFrom1.IsValue && measuregpsdd.VertDistanceFrom2.IsValue)
                                    {
                                        pTPSpos.Z.Value = (tpoint.Origin.z + measuregpsdd.VertDistanceFrom1.Value +
                                                           (tpoint2.Origin.z + measuregpsdd.VertDistanceFrom2.Value))/2.0;
                                        pTPSpos.Z.IsValue = true;
                                    }
                                    else if (measuregpsdd.VertDistanceFrom1.IsValue)
                                    {
                                        pTPSpos.Z.Value = tpoint.Origin.z + measuregpsdd.VertDistanceFrom1.Value;
                                        pTPSpos.Z.IsValue = true;
                                    }
                                    else if (measuregpsdd.VertDistanceFrom2.IsValue)
                                    {
                                        pTPSpos.Z.Value = tpoint2.Origin.z + measuregpsdd.VertDistanceFrom2.Value;
                                        pTPSpos.Z.IsValue = true;
                                    }
                                    else
                                    {
                                        pTPSpos.Z.Value = (tpoint.Origin.z + tpoint2.Origin.z)/2.0;
                                        pTPSpos.Z.IsValue = true;
                                    }
                                    // Both solutions share the elevation, whichever one is chosen.
                                    pGPSpos.Z = pTPSpos.Z;
                                    // With two solutions, the first solution's position relative
                                    // to the line from point 1 to point 2 decides the choice. It
                                    // is kept only when RightSolution is set and the fourth output
                                    // of XY2DistSq is non-negative; in every other case the second
                                    // solution is used.
                                    if (nIntersections == 2)
                                    {
                                        double ddumm = 0.0, ddumm2 = 0.0, ddumm3 = 0.0, ddumm4 = 0.0;
                                        Maths.XY2DistSq(tpoint.Origin.x, tpoint.Origin.y, tpoint2.Origin.x,
                                                        tpoint2.Origin.y, pTPSpos.X, pTPSpos.Y, out ddumm, out ddumm2,
                                                        out ddumm3, out ddumm4);
                                        if (measuregpsdd.RightSolution == true && ddumm4 >= 0.0)
                                            measuregpsdd.PointPos = pTPSpos;
                                        else
                                            measuregpsdd.PointPos = pGPSpos;
                                        AddPoint("", measuregpsdd.PointName, measuregpsdd.PointPos,
                                                 new TGPSPosition(0.0, 0.0, 0.0), PointType.Intersection, measuregpsdd);
                                        WriteGPSInterCoordinate(measuregpsdd);
                                        continue;
                                    }
                                    // A single solution, where the circles touch, is used
                                    // directly.
                                    measuregpsdd.PointPos = pTPSpos;
                                    AddPoint("", measuregpsdd.PointName, measuregpsdd.PointPos,
                                             new TGPSPosition(0.0, 0.0, 0.0), PointType.Intersection, measuregpsdd);
                                    WriteGPSInterCoordinate(measuregpsdd);
                                    continue;
                                }
                            }
                        }
                        // Reached when a reference point is missing or the circles do not meet.
                        WriteGPSInterCoordinateError(measuregpsdd);
                        bErrors = true;
                    }
                }
                // The points are saved and the dependent document updates run only when the loop
                // finishes without an exception. On an exception nothing calculated in this run
                // reaches the document.
                SaveCalculatedPoints();
                WriteFinalReport();
                m_survdoc.UpdateParcelsVertexesPos();
                m_survdoc.UpdateMeasuresPosition();
            }
            catch (Exception)
            {
                // Any exception turns the result into false. The report keeps whatever was written
                // before the failure, because the file is still closed in the finally block.
                bErrors = true;
            }
            finally
            {
                // The report is closed before update mode ends and the cursor is reset.
                CloseReportFile();
                m_survdoc.EndUpdate();
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
            return !bErrors;
        }
        /// <summary>
        /// For each calculated point, updates the document point with the same name or creates a
        /// new one, copying names, codes, positions, GPS data and time. The measures attached to
        /// the in-memory point during averaging are not copied. Afterwards, document points named
        /// only in the not-calculated list get the NotCalculated flag.
        /// </summary>
        private void SaveCalculatedPoints()
        {
            bool bnewpoint;
            int npos;
            TopoPoint tpointnew;
            TopoPoint tpoint;
            for (int n = 0; n < m_lstCalcPoints.Count; ++n)
            {
                tpointnew = m_lstCalcPoints[n];
                if (m_survdoc.FindPointByName(tpointnew.PointName, true, false, out tpoint))
                    bnewpoint = false;
                else
                {
                    tpoint = new TopoPoint(m_survdoc);
                    bnewpoint = true;
                }
                // Every field copy is bracketed by BeginUpdate and EndUpdate(false), and each
                // point found or created here goes through this pair.
                tpoint.BeginUpdate();
                tpoint.PointName = tpointnew.PointName;
                tpoint.PointCode = tpointnew.PointCode;
                tpoint.PointDesc = tpointnew.PointDesc;
                tpoint.ReferenceStation = tpointnew.ReferenceStation;
                tpoint.XYZData = tpointnew.XYZData;
                tpoint.Origin = tpointnew.Origin;
                tpoint.HasPointElevation = tpointnew.HasPointElevation;
                tpoint.PointType = tpointnew.PointType;
                tpoint.GPSData = tpointnew.GPSData;
                tpoint.Latitude = tpointnew.Latitude;
                tpoint.Longitude = tpointnew.Longitude;
                tpoint.Height = tpointnew.Height;
                tpoint.PointDateTime = tpointnew.PointDateTime;
                tpoint.SurveyDocument = m_survdoc;
                // A point calculated in this run clears any not-calculated flag left from an
                // earlier run.
                tpoint.NotCalculated = false;
                tpoint.EndUpdate(false);
                if (bnewpoint)
                {
                    // Only newly created points are added to the document. Existing ones were
                    // changed in place.
                    m_survdoc.AddTopoPoint(tpoint, true, false, false);
                }
                // A point that was calculated removes one matching skipped-measure entry, so it is
                // not flagged as not calculated below.
                npos = m_lstNotCalcPoints.IndexOf(tpoint.PointName);
                if (npos >= 0)
                    m_lstNotCalcPoints.RemoveAt(npos);
            }
            for (int n = 0; n < m_lstNotCalcPoints.Count; ++n)
            {
                if (m_survdoc.FindPointByName(m_lstNotCalcPoints[n], true, false, out tpoint))
                {
                    tpoint.BeginUpdate();
                    tpoint.NotCalculated = true;
                    tpoint.EndUpdate(false);
                }
            }
        }
        /// <summary>
        /// Registers a result in the run's point list. A new name creates a point. A name seen
        /// before takes the new position; when a source measure is given, that position is replaced
        /// by the average over all measures attached to the point. Latitude and longitude come from
        /// the localization for calculated types, and from the given GPS position for GPS points.
        /// </summary>
        private void AddPoint(string sStationName, string sPointName, TXYZPoint pPos, TGPSPosition pGPSPos,
                              PointType ptype, Measure measuresource)
        {
            double dlat;
            double dlon;
            double dH;
            TopoPoint tpoint;

            // Repeated names reach this branch. The point's type and reference station stay as
            // first recorded, and only position and GPS data change.
            if (FindCalculatedPoint(sPointName, out tpoint))
            {
                if (measuresource != null)
                {
                    // The source measure is copied into a new MeasureTPS whatever its own kind,
                    // with the position just calculated, so every kind of measure can take part in
                    // the average.
                    MeasureTPS measuretps = new MeasureTPS();
                    measuretps.MatchProperties(measuresource, measuresource.Document);
                    measuretps.PointPos = pPos;
                    tpoint.Measures.Add(measuretps);
                    double dx = 0.0;
                    double dy = 0.0;
                    double dz = 0.0;
                    int ndz = 0;
                    Measure measure;
                    // X and Y are averaged over all attached measures, and Z only over those with
                    // an elevation. For example, (100, 200, z 50) followed by (102, 204, no z)
                    // gives (101, 202, 50).
                    for (int n = 0; n < tpoint.Measures.Count; ++n)
                    {
                        measure = tpoint.Measures[n];
                        dx += measure.PointPos.X;
                        dy += measure.PointPos.Y;
                        if (measure.PointPos.Z.IsValue)
                        {
                            dz += measure.PointPos.Z.Value;
                            ++ndz;
                        }
                    }
                    dx = dx/tpoint.Measures.Count;
                    dy = dy/tpoint.Measures.Count;
                    pPos.X = dx;
                    pPos.Y = dy;
                    if (ndz > 0)
                    {
                        dz = dz/ndz;
                        pPos.Z.Value = dz;
                        pPos.Z.IsValue = true;
                    }
                    else
                    {
                        pPos.Z.Value = 0.0;
                        pPos.Z.IsValue = false;
                    }
                }
                // With no source measure, as for a station found again, the given position simply
                // replaces the stored one without averaging.
                tpoint.Origin = Utilities.XYZPoint2vdPoint(pPos);
                tpoint.HasPointElevation = pPos.Z.IsValue;
                // Station positions and GPS bases found again keep their earlier GPS data.
                if (ptype == PointType.TotalStationPoint || ptype == PointType.Intersection || ptype == PointType.GPSInterpolation)
                {
                    // Calculamos GPS
                    if (CalcGPSCoordinate(pPos, out dlat, out dlon, out dH))
                    {
                        tpoint.GPSData = true;
                        tpoint.Latitude = dlat;
                        tpoint.Longitude = dlon;
                        tpoint.Height = dH;
                    }
                    else
                    {
                        tpoint.GPSData = false;
                        tpoint.Latitude = 0.0;
                        tpoint.Longitude = 0.0;
                        tpoint.Height = 0.0;
                    }
                }
                else if (ptype == PointType.GPSPoint)
                {
                    tpoint.GPSData = pGPSPos.ValidPosition();
                    tpoint.PointGPSPosition = pGPSPos;
                }
            }
            else
            {
                // New points go only into the run's list. They reach the document through
                // SaveCalculatedPoints.
                tpoint = new TopoPoint();
                tpoint.IDSubproject = m_survdoc.ID;
                tpoint.Origin = Utilities.XYZPoint2vdPoint(pPos);
                tpoint.HasPointElevation = pPos.Z.IsValue;
                if (measuresource != null)
                {
                    tpoint.PointCode = measuresource.PointCode;
                    tpoint.PointDateTime = measuresource.RecordDateTime;
                    tpoint.PointDesc = measuresource.PointDesc;
                }
                // Every point created here is marked as having local XYZ data, including GPS
                // points.
                tpoint.XYZData = true;
                // Calculamos GPS
                if (ptype == PointType.TotalStationPoint || ptype == PointType.TotalStationPosition || ptype == PointType.Intersection || ptype == PointType.GPSInterpolation)
                {
                    if (CalcGPSCoordinate(pPos, out dlat, out dlon, out dH))
                    {
                        tpoint.GPSData = true;
                        tpoint.Latitude = dlat;
                        tpoint.Longitude = dlon;
                        tpoint.Height = dH;
                    }
                    else
                    {
                        tpoint.GPSData = false;
                        tpoint.Latitude = 0.0;
                        tpoint.Longitude = 0.0;
                        tpoint.Height = 0.0;
                    }
                }
                else if (ptype == PointType.GPSPoint || ptype == PointType.GPSBase)
                {
                    tpoint.GPSData = pGPSPos.ValidPosition();
                    tpoint.PointGPSPosition = pGPSPos;
                }
                
                tpoint.PointName = sPointName;
                tpoint.PointType = ptype;
                tpoint.ReferenceStation = sStationName;
                tpoint.SurveyDocument = m_survdoc;
                // The first measure is attached so that later measures of the same name can be
                // averaged with it.
                if (measuresource != null)
                {
                    MeasureTPS measuretps = new MeasureTPS();
                    measuretps.MatchProperties(measuresource, measuresource.Document);
                    measuretps.PointPos = pPos;
                    tpoint.Measures.Add(measuretps);
                }
                m_lstCalcPoints.Add(tpoint);
            }
        }
        /// <summary>
        /// Converts local coordinates back to latitude, longitude and height through the
        /// localization. On failure, the callers set the GPS fields to zero themselves.
        /// </summary>
        private bool CalcGPSCoordinate(TXYZPoint pPos, out double dLat, out double dLon, out double dH)
        {
            if (m_survdoc.Localization.CalculateLLH(pPos.X, pPos.Y, pPos.Z, out dLat, out dLon, out dH))
                return true;
            else
                return false;
        }
        /// <summary>
        /// Matches only when the UseTPSStartStation option is set and the configured start station
        /// name is non-empty and equal to the requested name. Otherwise it returns false with an
        /// origin point.
        /// </summary>
        private bool FindStartStation(string sPointName, out TXYZPoint pPos)
        {
            bool btpsstart =
                (m_survdoc.SurveySettings.SurvCalcOptions & SurveyCalculationOptions.UseTPSStartStation) ==
                SurveyCalculationOptions.UseTPSStartStation;
            if (btpsstart)
                if (m_survdoc.SurveySettings.TPSStartStationName.Length > 0)
                    if (m_survdoc.SurveySettings.TPSStartStationName == sPointName)
                    {
                        pPos = m_survdoc.SurveySettings.TPSStartStationPos;
                        return true;
                    }
            pPos = new TXYZPoint(0.0, 0.0, 0.0, false);
            return false;
        }
        /// <summary>
        /// Linear search for the first point in this run's list whose name matches exactly, using
        /// ordinal comparison. It returns false and sets the out value to null when nothing
        /// matches.
        /// </summary>
        private bool FindCalculatedPoint(string sPointName, out TopoPoint pFoundPoint)
        {
            pFoundPoint = null;
            TopoPoint tpoint;
            for (int n = 0; n < m_lstCalcPoints.Count; ++n)
            {
                tpoint = m_lstCalcPoints[n];
                if (tpoint.PointName == sPointName)
                {
                    pFoundPoint = tpoint;
                    break;
                }
            }
            return pFoundPoint != null;
        }         
        /// <summary>
        /// Each run replaces the previous report in the document folder. The path is DocumentPath
        /// with REPORT_CALC_FILE appended.
        /// </summary>
        private void OpenReportFile()
        {
            string doc = m_doc.DocumentPath + REPORT_CALC_FILE;
            if (System.IO.File.Exists(doc))
                System.IO.File.Delete(doc);
            sw = new StreamWriter(doc);
        }
        /// <summary>
        /// Does nothing when sw is already null, so the finally block in Execute can call it even
        /// if opening the file failed.
        /// </summary>
        private void CloseReportFile()
        {
            if (sw != null)
            {
                sw.Close();
                sw = null;
            }
        }
        /// <summary>
        /// Writes three lines: the folder of the document, the date and the time. Each label is
        /// padded to 20 characters, and the block ends with a separator line.
        /// </summary>
        private void WriteHeader()
        {
            // Each label comes from the MultiLang table by number, with the Spanish text given
            // here as its default.
            string stmp = MultiLang.ml.ml_string(1107, "Carpeta del Subproyecto:");
            stmp = stmp.PadRight(20, ' ');
            stmp += Path.GetDirectoryName(m_doc.DocumentName);
            sw.WriteLine(stmp);
            stmp = MultiLang.ml.ml_string(126, "Fecha:");
            stmp = stmp.PadRight(20, ' ');
            stmp += DateTime.Now.ToShortDateString();
            sw.WriteLine(stmp);
            stmp = MultiLang.ml.ml_string(1108, "Hora:");
            stmp = stmp.PadRight(20, ' ');
            stmp += DateTime.Now.ToLongTimeString();
            sw.WriteLine(stmp);
            WriteSeparator();
        }
        /// <summary>
        /// A separator line of 60 asterisks.
        /// </summary>
        private void WriteSeparator()
        {
            string sdummy = "";
            sdummy = sdummy.PadLeft(60, '*');
            sw.WriteLine(sdummy);
        }
        /// <summary>
        /// Writes the localization's single local point, both as GPS coordinates and as local X, Y,
        /// Z, between separator lines. It writes nothing when localization is inactive.
        /// </summary>
        private void WriteGPSLocalSystemData()
        {
            if (m_survdoc.Localization.Active())
            {
                WriteSeparator();
                string sdummy = MultiLang.ml.ml_string(1109, "Sistema Local Definido:");
                sw.WriteLine(sdummy);
                sdummy = MultiLang.ml.ml_string(1110, "Coordenadas GPS del Cero Local:");
                sdummy = sdummy.PadRight(25);
                WriteGPSCoordinate(sdummy, m_survdoc.Localization.LocalizationSinglePoint.LocalizationPoint.GPSPosition);
                sw.WriteLine("");
                sdummy = MultiLang.ml.ml_string(1111, "Coordenadas X, Y Z del Cero Local:");
                sdummy = sdummy.PadRight(25);
                WriteCoordinate2(sdummy, "", m_survdoc.Localization.LocalizationSinglePoint.LocalizationPoint.LocalPosition);
                WriteSeparator();
            }
        }
        /// <summary>
        /// Writes a position as two or three aligned lines. The first line starts with sText, the
        /// second with sText2 or with blanks of the same width as sText, and the elevation line
        /// with blanks. Each axis name is padded to 5 and each value to 15. CoordOrderXY decides
        /// whether east or north comes first, and the elevation line appears only when Z has a
        /// value.
        /// </summary>
        private void WriteCoordinate2(string sText, string sText2, TXYZPoint pos)
        {
            int nlen = sText.Length;
            string sblanks = "";
            for (int n = 0; n < nlen; ++n)
                sblanks += ' ';
            // With no second label, blanks keep the second value under the first. For example, a
            // 35-character prefix gives 35 blanks.
            if (sText2.Length == 0)
                sText2 = sblanks;
            if (m_survdoc.DocumentSettings.Coordinates.CoordOrderXY)
            {
                sText += m_survdoc.DocumentSettings.Coordinates.EastName.PadRight(5);
                sText += m_survdoc.DocumentSettings.CoordinateToString(pos.X).PadLeft(15);
                sw.WriteLine(sText);
                sText = sText2 + m_survdoc.DocumentSettings.Coordinates.NorthName.PadRight(5);
                sText += m_survdoc.DocumentSettings.CoordinateToString(pos.Y).PadLeft(15);
                sw.WriteLine(sText);
            }
            else
            {
                sText += m_survdoc.DocumentSettings.Coordinates.NorthName.PadRight(5);
                sText += m_survdoc.DocumentSettings.CoordinateToString(pos.Y).PadLeft(15);
                sw.WriteLine(sText);
                sText = sText2 + m_survdoc.DocumentSettings.Coordinates.EastName.PadRight(5);
                sText += m_survdoc.DocumentSettings.CoordinateToString(pos.X).PadLeft(15);
                sw.WriteLine(sText);
            }
            if (pos.Z.IsValue)
            {
                sText = sblanks + m_survdoc.DocumentSettings.Coordinates.ElevName.PadRight(5);
                sText += m_survdoc.DocumentSettings.ElevationToString(pos.Z.Value).PadLeft(15);
                sw.WriteLine(sText);
            }
        }
        /// <summary>
        /// Writes latitude, longitude and height on three lines. The later lines are indented by
        /// blanks as wide as sText, each label is padded to 10 and each value to 15.
        /// </summary>
        private void WriteGPSCoordinate(string sText, TGPSPosition pos)
        {
            int nlen = sText.Length;
            string sblanks = "";
            for (int n = 0; n < nlen; ++n)
                sblanks += ' ';
            sText += MultiLang.ml.ml_string(1112, "Latitud:").PadRight(10);
            sText += m_survdoc.DocumentSettings.LatLongToString(pos.Latitude, true).PadLeft(15);
            sw.WriteLine(sText);
            sText = sblanks + MultiLang.ml.ml_string(1113, "Longitud:").PadRight(10);
            sText += m_survdoc.DocumentSettings.LatLongToString(pos.Longitude, false).PadLeft(15);
            sw.WriteLine(sText);
            sText = sblanks + MultiLang.ml.ml_string(988, "Altura:").PadRight(10);
            sText += m_survdoc.DocumentSettings.ElevationToString(pos.Height).PadLeft(15);
            sw.WriteLine(sText);
        }
        /// <summary>
        /// Station blocks are framed by separators, which visually group the following measures
        /// under their station.
        /// </summary>
        private void WriteTPSStationPos(string sStation, TXYZPoint pos)
        {
            WriteSeparator();
            string sText = MultiLang.ml.ml_string(992, "Estación:");
            sText = sText.PadRight(15);
            sText += sStation.PadRight(20);
            WriteCoordinate2(sText, "", pos);
            WriteSeparator();
        }
        /// <summary>
        /// Written for every measure taken from a station that could not be located.
        /// </summary>
        private void WriteTPSMeasureError(MeasureTPS measuretps)
        {
            string sText = MultiLang.ml.ml_string(1114, "Error de Punto");
            sText = sText.PadRight(15);
            sText += MultiLang.ml.ml_string(1115, "Estación sin Definir");
            sText += " " + measuretps.BaseName;
            sw.WriteLine(sText);
        }
        /// <summary>
        /// One line naming the station and the orientation target. The correction angle itself is
        /// not printed.
        /// </summary>
        private void WriteTPSOrientation(MeasureTPS measuretps, double dCorrAngle)
        {
            string sText = MultiLang.ml.ml_string(1116, "Orientación");
            sText = sText.PadRight(15);
            sText += measuretps.BaseName + " " + measuretps.PointName;
            sw.WriteLine(sText);
        }
        /// <summary>
        /// Written when a detail reading comes before any orientation for its station.
        /// </summary>
        private void WriteTPSNoOrientation(MeasureTPS measuretps)
        {
            string sText = MultiLang.ml.ml_string(1114, "Error de Punto");
            sText = sText.PadRight(15);
            sText += MultiLang.ml.ml_string(1117, "Definir Orientación");
            sText += " " + measuretps.BaseName + " " + measuretps.PointName;
            sw.WriteLine(sText);
        }
        /// <summary>
        /// Written when the orientation target's coordinate could not be calculated.
        /// </summary>
        private void WriteTPSOrientationError(MeasureTPS measuretps)
        {
            string sText = MultiLang.ml.ml_string(1114, "Error de Punto");
            sText = sText.PadRight(15);
            sText += MultiLang.ml.ml_string(1118, "Error Calc. Orientación");
            sText += " " + measuretps.BaseName + " " + measuretps.PointName;
            sw.WriteLine(sText);
        }
        /// <summary>
        /// The 15 plus 20 padding of the label and the name sets the column where the coordinates
        /// start. A blank line follows each point.
        /// </summary>
        private void WriteTPSCoordinate(MeasureTPS measuretps)
        {
            string sText = MultiLang.ml.ml_string(1119, "Punto TPS:");
            sText = sText.PadRight(15);
            sText += measuretps.PointName.PadRight(20);
            WriteCoordinate2(sText, "", measuretps.PointPos);
            sw.WriteLine("");
        }
        /// <summary>
        /// Written when the detail point's coordinate could not be calculated.
        /// </summary>
        private void WriteTPSCoordinateError(MeasureTPS measuretps)
        {
            string sText = MultiLang.ml.ml_string(1114, "Error de Punto");
            sText = sText.PadRight(15);
            sText += MultiLang.ml.ml_string(1120, "Error Calc. TPS");
            sText += " " + measuretps.BaseName + " " + measuretps.PointName;
            sw.WriteLine(sText);
        }
        /// <summary>
        /// Shows the rover's local position, which is set just before this is called.
        /// </summary>
        private void WriteGPSCoordinate(MeasureGPS measuregps)
        {
            string sText = MultiLang.ml.ml_string(1121, "Punto GPS");
            sText = sText.PadRight(15);
            sText += measuregps.PointName.PadRight(20);
            WriteCoordinate2(sText, "", measuregps.PointPos);
            sw.WriteLine("");
        }
        /// <summary>
        /// Used for both base and rover conversion failures.
        /// </summary>
        private void WriteGPSCoordinateError(MeasureGPS measuregps)
        {
            string sText = MultiLang.ml.ml_string(1114, "Error de Punto");
            sText = sText.PadRight(15);
            sText += MultiLang.ml.ml_string(1122, "Error Calc. GPS");
            sText += " " + measuregps.BaseName + " " + measuregps.PointName;
            sw.WriteLine(sText);
        }
        /// <summary>
        /// The second line carries a label padded to the same 35-character width as the first, so
        /// the coordinate columns stay aligned.
        /// </summary>
        private void WriteGPSOffsetCoordinate(MeasureGPSAlignOffset measureao)
        {
            string sText = MultiLang.ml.ml_string(1121, "Punto GPS");
            sText = sText.PadRight(15);
            sText += measureao.PointName.PadRight(20);
            string sText2 = MultiLang.ml.ml_string(1092, "Alineación:");
            sText2 = sText2.PadRight(15);
            sText2 += "".PadRight(20);
            WriteCoordinate2(sText, sText2, measureao.PointPos);
            sw.WriteLine("");
        }
        /// <summary>
        /// Written when either reference point of the alignment is missing from the run's list.
        /// </summary>
        private void WriteGPSOffsetCoordinateError(MeasureGPSAlignOffset measureao)
        {
            string sText = MultiLang.ml.ml_string(1114, "Error de Punto");
            sText = sText.PadRight(15);
            sText += MultiLang.ml.ml_string(1123, "Error Alineación");
            sText += " " + measureao.PointName;
            sw.WriteLine(sText);
        }
        /// <summary>
        /// Same layout as the alignment offset, with the intersection label on the second line.
        /// </summary>
        private void WriteGPSInterCoordinate(MeasureGPSDistDist measuredd)
        {
            string sText = MultiLang.ml.ml_string(1121, "Punto GPS");
            sText = sText.PadRight(15);
            sText += measuredd.PointName.PadRight(20);
            string sText2 = MultiLang.ml.ml_string(148, "Intersección:");
            sText2 = sText2.PadRight(15);
            sText2 += "".PadRight(20);
            WriteCoordinate2(sText, sText2, measuredd.PointPos);
            sw.WriteLine("");
        }
        /// <summary>
        /// Written when a reference point is missing or the two circles do not intersect.
        /// </summary>
        private void WriteGPSInterCoordinateError(MeasureGPSDistDist measuredd)
        {
            string sText = MultiLang.ml.ml_string(1114, "Error de Punto");
            sText = sText.PadRight(15);
            sText += MultiLang.ml.ml_string(1124, "Error de Intersección");
            sText += " " + measuredd.PointName;
            sw.WriteLine(sText);
        }           
        private void WriteFinalReport()
        {
        }
    }
}
