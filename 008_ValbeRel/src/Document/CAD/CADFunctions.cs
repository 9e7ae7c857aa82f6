/*
 * Interactive measuring commands for a VectorDraw document: angle, distance, point identification
 * and area. Each public command loops on user picks made through the document's ActionUtility.
 * Before each pick it clears the shared doc.LastOsnapFigure and reads it right after, so a figure
 * left over from an earlier pick is not taken for the current one. The picked points and figures
 * go to a private Fill...InfoMessage builder, which returns labelled PopupLineMessage rows that
 * doc.ShowInfoMessagePopUp shows, anchored to an overlay leader or polyline. Picking ends when a
 * prompt returns anything other than StatusCode.Normal.
 */
using System;
using System.Collections.Generic;
using MultiLang;
using VectorDraw.Geometry;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.ActionUtility;
using VectorDraw.Actions;
using ValbeRel.Document.Survey;

namespace ValbeRel.Document.CAD
{
    public class CADFunctions
    {
        #region Angle

        /// <summary>
        /// Runs two nested loops. The outer loop picks a first side and the inner loop picks any
        /// number of second sides against it, showing a new angle each time. When the inner loop
        /// ends, the outer loop starts again with a new first side. The command ends only when the
        /// first-side pick (or the vertex pick) does not return Normal.
        /// </summary>
        public static void Angle(vdDocument caddoc, FormDocument doc)
        {
            doc.LastOsnapFigure = null;
            caddoc.Prompt(ml.ml_string(690, "Angle definition:    Select vertex point ..."));

            gPoint pC;
            StatusCode rc = caddoc.ActionUtility.getUserPoint(out pC);
            caddoc.Prompt(null);

            if (rc == StatusCode.Normal)
            {
                // The vertex figure is captured here because LastOsnapFigure is cleared again on
                // every pass of the loops below.
                vdFigure optCentro = doc.LastOsnapFigure;

                vdFigure optFinP1 = null;
                vdFigure optFinP2 = null;
                vdLeader leaderLast = null;
                gPoint pRef;
                gPoint pSecond;

                do
                {
                    // Starting a new first side wipes the leaders and popup left by the previous
                    // measurement.
                    doc.ClearAllOverlay();
                    leaderLast = null;
                    doc.LastOsnapFigure = null;

                    caddoc.Prompt(ml.ml_string(692, "Angle definition:    Select 1st side point ..."));
                    rc = caddoc.ActionUtility.getUserRefPoint(pC, out pRef);
                    caddoc.Prompt(null);

                    if (rc == StatusCode.Normal)
                    {
                        optFinP1 = doc.LastOsnapFigure;
                        // This leader stays in the overlay for the whole inner loop, until the
                        // next ClearAllOverlay.
                        var leaderRef = doc.AddOverlayLeader(pC, pRef, 2);

                        do
                        {
                            // This is called on every inner pass, before each second-side pick,
                            // with the first side point.
                            doc.SetActionDrawArc(pRef);
                            doc.LastOsnapFigure = null;

                            caddoc.Prompt(ml.ml_string(691, "Angle definition:    Select 2nd side point ..."));
                            rc = caddoc.ActionUtility.getUserRefPoint(pC, out pSecond);
                            caddoc.Prompt(null);

                            if (rc == StatusCode.Normal)
                            {
                                optFinP2 = doc.LastOsnapFigure;

                                // The inner loop never clears the overlay, so a leader is added
                                // for each second-side pick and they stay until the next first
                                // side is chosen.
                                leaderLast = doc.AddOverlayLeader(pC, pSecond, 1);

                                doc.ShowInfoMessagePopUp(FillAngleInfoMessage(doc.OfficeDocument.DocumentSettings, pC, pRef, pSecond, optCentro, optFinP1, optFinP2), leaderLast);
                            }
                        }
                        while (rc == StatusCode.Normal);

                        // The action is reset once the inner loop stops.
                        doc.ResetAction();
                        // Forcing Normal turns the end of the inner loop into a return to the
                        // first-side pick instead of an exit from the command.
                        rc = StatusCode.Normal;
                    }
                }
                while (rc == StatusCode.Normal);

                // Overlays are removed only when the whole command finishes.
                doc.ClearAllOverlay();
            }

            doc.LastOsnapFigure = null;
        }

        /// <summary>
        /// Builds a header row with an empty value, then a name row for the vertex, P1 and P2 when
        /// that figure is a TopoPoint, then the angle and its complement to a full turn, both
        /// formatted with the document's angle units, direction and decimals.
        /// </summary>
        private static List<PopupLineMessage> FillAngleInfoMessage
            (DocumentSettings settings, gPoint pC, gPoint p1, gPoint p2, vdFigure figureC, vdFigure figure1, vdFigure figure2)
        {
            var items = new List<PopupLineMessage>();
            var item = new PopupLineMessage();
            item.Label = ml.ml_string(430, "Angle");
            item.Value = "";
            items.Add(item);

            var tpoint = figureC as TopoPoint;
            if (tpoint != null)
            {
                item = new PopupLineMessage();
                item.Label = ml.ml_string(146, "Point");
                item.Value = tpoint.PointName;
                items.Add(item);
            }
            tpoint = figure1 as TopoPoint;
            if (tpoint != null)
            {
                item = new PopupLineMessage();
                item.Label = ml.ml_string(693, "P1");
                item.Value = tpoint.PointName;
                items.Add(item);
            }
            tpoint = figure2 as TopoPoint;
            if (tpoint != null)
            {
                item = new PopupLineMessage();
                item.Label = ml.ml_string(694, "P2");
                item.Value = tpoint.PointName;
                items.Add(item);
            }

            // The vertex is passed first, then the two side points.
            var sA1 = LorleTor.Maths.CalcAngle(Utilities.vdPoint2XYZPoint(pC), Utilities.vdPoint2XYZPoint(p1), Utilities.vdPoint2XYZPoint(p2));

            item = new PopupLineMessage();
            item.Label = ml.ml_string(430, "Angle");
            item.Value = LorleTor.Maths.AngleToString(sA1, settings.Units.AngleType, settings.Units.AngleDirection, (int)settings.Precision.AngleDecs, true, true);
            items.Add(item);

            item = new PopupLineMessage();
            item.Label = ml.ml_string(695, "Angle (odx)");
            // The result of CalcAngle is treated as radians here. For example, if sA1 is 0.5π,
            // this row shows 1.5π in the chosen units.
            item.Value = LorleTor.Maths.AngleToString(2.0 * System.Math.PI - sA1, settings.Units.AngleType, settings.Units.AngleDirection, (int)settings.Precision.AngleDecs, true, true);
            items.Add(item);

            return items;
        }

        #endregion

        #region Distance

        /// <summary>
        /// When pRef is given, the start pick is skipped and pRef is used as the start. In that
        /// case LastOsnapFigure is not cleared first, so optInizio takes whatever value it already
        /// holds.
        /// </summary>
        public static void Distance(bool bDistObj, vdDocument caddoc, FormDocument doc, gPoint pRef)
        {
            gPoint pC;
            StatusCode rc;
            if (pRef == null)
            {
                doc.LastOsnapFigure = null;
                caddoc.Prompt(ml.ml_string(696, "Distance definition:    Select start point ..."));
                rc = caddoc.ActionUtility.getUserPoint(out pC);
                caddoc.Prompt(null);
            }
            else
            {
                pC = pRef;
                rc = StatusCode.Normal;
            }
            if (rc == StatusCode.Normal)
            {
                // With bDistObj set, end picks use perpendicular snapping. The previous mode is
                // saved here and restored after the loop.
                var oldOsnap = caddoc.osnapMode;
                if (bDistObj)
                {
                    caddoc.osnapMode = OsnapMode.PER;
                }

                vdFigure optInizio = doc.LastOsnapFigure;
                vdFigure optFine = null;
                vdLeader leaderLast = null;
                gPoint pEnd;
                do
                {
                    doc.LastOsnapFigure = null;
                    caddoc.Prompt(ml.ml_string(697, "Distance definition:    Select end point ..."));
                    rc = caddoc.ActionUtility.getUserRefPoint(pC, out pEnd);
                    caddoc.Prompt(null);
                    if (rc == StatusCode.Normal)
                    {
                        optFine = doc.LastOsnapFigure;
                        // Unlike Angle, each new end pick clears the overlay, so only the latest
                        // leader and popup remain.
                        doc.ClearAllOverlay();
                        leaderLast = doc.AddOverlayLeader(pC, pEnd, 1);
                        doc.ShowInfoMessagePopUp(FillDistanceInfoMessage(doc.OfficeDocument.DocumentSettings, pC, pEnd, optInizio, optFine), leaderLast);
                    }
                }
                while (rc == StatusCode.Normal);

                doc.ClearAllOverlay();
                doc.LastOsnapFigure = null;

                // The restore happens inside the Normal branch, which is the only path on which
                // the mode was changed.
                if (bDistObj)
                {
                    caddoc.osnapMode = oldOsnap;
                }
            }
        }

        /// <summary>
        /// The elevation flags start true. They are turned off only when an end is a TopoPoint
        /// without elevation, and that suppresses the 3D distance, elevation difference and slope
        /// rows.
        /// </summary>
        private static List<PopupLineMessage> FillDistanceInfoMessage
            (DocumentSettings settings, gPoint pStart, gPoint pEnd, vdFigure figure1, vdFigure figure2)
        {
            var items = new List<PopupLineMessage>();
            var item = new PopupLineMessage();
            item.Label = ml.ml_string(428, "Distance");
            item.Value = "";
            items.Add(item);

            bool tHasElevStart = true;
            bool tHasElevEnd = true;
            var tpoint = figure1 as TopoPoint;
            if (tpoint != null)
            {
                item = new PopupLineMessage();
                item.Label = ml.ml_string(693, "P1");
                item.Value = tpoint.PointName;
                items.Add(item);
                tHasElevStart = tpoint.HasPointElevation;
            }
            tpoint = figure2 as TopoPoint;
            if (tpoint != null)
            {
                item = new PopupLineMessage();
                item.Label = ml.ml_string(694, "P2");
                item.Value = tpoint.PointName;
                items.Add(item);
                tHasElevEnd = tpoint.HasPointElevation;
            }
           
            double dX = 0;
            double dY = 0;
            double dZ = 0;
            double d3D = 0;
            double dXY = 0;

            // dXY feeds the minimum-distance row and the slope denominator, while dX and dY feed
            // the bearing below.
            LorleTor.Maths.Versore(Utilities.vdPoint2XYZPoint(pStart), Utilities.vdPoint2XYZPoint(pEnd), out dX, out dY, out dZ, out d3D, out dXY);

            item = new PopupLineMessage();
            item.Label = ml.ml_string(698, "Min.distance");
            item.Value = settings.DistanceToString(dXY);
            // The header row is always present at this point, so this is always true.
            item.BeginGroup = (items.Count > 0);
            items.Add(item);

            if (tHasElevStart && tHasElevEnd)
            {
                item = new PopupLineMessage();
                item.Label = ml.ml_string(699, "Distance 3D");
                item.Value = settings.DistanceToString(LorleTor.Maths.Distance3D(Utilities.vdPoint2XYZPoint(pStart), Utilities.vdPoint2XYZPoint(pEnd)));
                items.Add(item);
            }

            item = new PopupLineMessage();
            item.Label = "d" + settings.Coordinates.EastName;
            // The easting delta is end minus start. For example, start x = 10 and end x = 13.5
            // give 3.5.
            item.Value = settings.DistanceToString(pEnd.x - pStart.x);
            item.BeginGroup = (items.Count > 0);
            items.Add(item);

            item = new PopupLineMessage();
            item.Label = "d" + settings.Coordinates.NorthName;
            item.Value = settings.DistanceToString(pEnd.y - pStart.y);
            items.Add(item);

            if (tHasElevStart && tHasElevEnd)
            {
                double _deltaZ = pEnd.z - pStart.z;
                item = new PopupLineMessage();
                item.Label = ml.ml_string(700, "Elevation difference");
                item.Value = settings.ElevationToString(_deltaZ);
                items.Add(item);

                item = new PopupLineMessage();
                item.Label = ml.ml_string(701, "Slope");
                // If the horizontal distance is zero, the division is skipped and a placeholder is
                // shown instead. For example, a rise of 2 over dXY = 100 passes 0.02 to
                // SlopeToString.
                if (dXY > 0)
                {
                    item.Value = settings.SlopeToString(_deltaZ / dXY);
                }
                else
                {
                    item.Value = "#.##";
                }
                items.Add(item);
            }

            item = new PopupLineMessage();
            item.BeginGroup = true;
            item.Label = ml.ml_string(702, "Bearing (Angle Az.)");
            item.Value = settings.AngleToString(LorleTor.Maths.Versore2Ang(dX, dY));
            items.Add(item);

            return items;
        }

        #endregion

        #region ID

        /// <summary>
        /// Repeats single-point picks until a prompt does not return Normal. Each pick shows its
        /// own popup with no anchor figure.
        /// </summary>
        public static void ID(vdDocument caddoc, FormDocument doc)
        {
            gPoint pP;
            StatusCode rc;
            vdFigure optFig;
            do
            {
                doc.LastOsnapFigure = null;
                caddoc.Prompt(ml.ml_string(703, "ID:    Select point ..."));
                rc = caddoc.ActionUtility.getUserPoint(out pP);
                caddoc.Prompt(null);
                if (rc == StatusCode.Normal)
                {
                    optFig = doc.LastOsnapFigure;
                    doc.ShowInfoMessagePopUp(FillIDInfoMessage(doc.OfficeDocument.DocumentSettings, pP, optFig), null);
                }
            }
            while (rc == StatusCode.Normal);

            doc.LastOsnapFigure = null;
        }

        /// <summary>
        /// The name row and the elevation flag come from the snapped figure only when it is a
        /// TopoPoint. Otherwise the elevation is assumed present.
        /// </summary>
        private static List<PopupLineMessage> FillIDInfoMessage(DocumentSettings settings, gPoint pP, vdFigure figure)
        {
            var items = new List<PopupLineMessage>();
            var item = new PopupLineMessage();
            item.Label = ml.ml_string(427, "ID");
            item.Value = "";
            items.Add(item);

            bool tHasElev = true;
            var tpoint = figure as TopoPoint;
            if (tpoint != null)
            {
                item = new PopupLineMessage();
                item.Label = ml.ml_string(410, "Name");
                item.Value = tpoint.PointName;
                items.Add(item);
                tHasElev = tpoint.HasPointElevation;
            }

            // The coordinate rows are told whether to include elevation, and the last argument
            // starts a group, which is always true here because the header row exists.
            PopupMessage.AddPointCoordinates(settings, items, pP, tHasElev, (items.Count > 0));

            return items;
        }

        #endregion

        #region Area

        /// <summary>
        /// The polygon is built in a polyline that is not registered in the drawing and lives only
        /// in the overlay. It has a semi-transparent red solid fill and the closed flag, so the
        /// shape and its area close back to the first vertex.
        /// </summary>
        public static void Area(vdDocument caddoc, FormDocument doc)
        {
            object oPoint;
            gPoint pr = null;
            bool fine = false;

            var polyRef = new vdPolyline();
            polyRef.SetUnRegisterDocument(caddoc);
            polyRef.setDocumentDefaults();

            polyRef.HatchProperties = new vdHatchProperties(VdConstFill.VdFillModeSolid);
            polyRef.HatchProperties.FillColor.FromRGB(255, 0, 0);
            polyRef.HatchProperties.FillColor.AlphaBlending = 125;
            polyRef.Flag = VdConstPlineFlag.PlFlagCLOSE;

            doc.AddOverlayFigure(polyRef);

            do
            {
                // The first vertex is picked freely. Later picks are taken relative to the last
                // vertex and also accept the Undo keyword.
                if (polyRef.VertexList.Count == 0)
                {
                    caddoc.Prompt(ml.ml_string(704, "Area:    Select first point ..."));
                    oPoint = caddoc.ActionUtility.getUserPoint();
                    caddoc.Prompt(null);
                }
                else
                {
                    caddoc.Prompt(ml.ml_string(705, "Area:    Select other vertex point or"));
                    caddoc.ActionUtility.SetAcceptedStringValues(new string[] { ml.ml_string(706, "Undo") }, "");
                    oPoint = caddoc.ActionUtility.getUserRefPoint(pr);
                    caddoc.Prompt(null);
                }

                // Any result that is not a point is handled as a keyword string. A null result
                // compares unequal to Undo and ends the loop.
                if (oPoint is gPoint)
                {
                    pr = (gPoint)oPoint;
                    bool bOk = polyRef.AppendVertex(new Vertex(pr));
                    polyRef.Update();
                    polyRef.Invalidate();
                }
                else
                {
                    if (string.Compare((string)oPoint, ml.ml_string(706, "Undo")) == 0)
                    {
                        polyRef.Invalidate();

                        // Undo removes the most recent vertex.
                        polyRef.VertexList.RemoveAt(polyRef.VertexList.Count - 1);

                        polyRef.Update();
                        polyRef.Invalidate();

                        // Undoing the last remaining vertex ends the command with no popup.
                        if (polyRef.VertexList.Count == 0)
                        {
                            fine = true;
                        }
                        else
                        {
                            // The reference point moves back to the new last vertex, so the next
                            // pick is made relative to it.
                            pr = polyRef.VertexList[polyRef.VertexList.Count - 1].VertexPoint;
                        }
                    }
                    else
                        fine = true;
                }
            }
            while (!fine);

            // The popup is shown only when at least one vertex exists, and it is anchored to the
            // overlay polygon.
            if (polyRef.VertexList.Count > 0)
            {
                doc.ShowInfoMessagePopUp(FillAreaInfoMessage(doc.OfficeDocument.DocumentSettings, polyRef), polyRef);
            }
        }

        /// <summary>
        /// Area and length come from the polyline itself and are formatted with the document's area
        /// and distance settings. For example, a 10 × 10 square gives an area of 100.
        /// </summary>
        private static List<PopupLineMessage> FillAreaInfoMessage(DocumentSettings settings, vdPolyline poly)
        {
            var items = new List<PopupLineMessage>();
            var item = new PopupLineMessage();
            item.Label = ml.ml_string(431, "Area");
            item.Value = "";
            items.Add(item);

            item = new PopupLineMessage();
            item.Label = ml.ml_string(431, "Area");
            item.Value = settings.AreaToString(poly.Area());
            items.Add(item);

            item = new PopupLineMessage();
            item.Label = ml.ml_string(707, "Perimeter");
            item.Value = settings.DistanceToString(poly.Length());
            items.Add(item);

            return items;
        }

        #endregion

        #region etc.

        /// <summary>
        /// Functions IsPolylineClosed returns true if the the polyline is "flagged" as closed
        /// or the first and last vertices are joined and coincident
        /// </summary>
        /// <param name="entity">polyline.</param>
        /// <returns>true if Polyline is close.</returns>
        public static bool IsPolylineClosed(vdPolyline entity)
        {
            // The closed flag always wins. When it is not set, the first and last vertices are
            // compared with ==, and a one-vertex list compares its only vertex with itself. An
            // empty list falls back to the flag alone.
            if (entity.VertexList.Count > 0)
            {
                if ((entity.Flag & VdConstPlineFlag.PlFlagCLOSE) != VdConstPlineFlag.PlFlagCLOSE)
                {
                    return (entity.VertexList[0] == entity.VertexList[entity.VertexList.Count - 1]);
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return (entity.Flag & VdConstPlineFlag.PlFlagCLOSE) == VdConstPlineFlag.PlFlagCLOSE;
            }

        }

        #endregion
    }
}
