/*
 * Runs the survey commands started from the ribbon, taking input through the VectorDraw document's
 * prompt and pick utilities and writing the results into doc.OfficeDocument.ActiveSurvey.
 * AddParcel builds a parcel polygon by snapping each pick to an existing TopoPoint. AddTopoPoint
 * keeps placing new points until a pick does not succeed. AddMeasures builds total-station or GPS
 * measures from the coordinates of a chosen base point and a selection of target points. The
 * private helpers SelectTopoPoint, SelectTopoPoints and InputDouble each set a prompt, make one
 * user request and clear the prompt again. CalculateSurvey recalculates the survey, records the
 * outcome in its status and shows the report.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using DevComponents.DotNetBar;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtility;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using LorleTor;
using MultiLang;
using VectorDraw.Actions;

namespace ValbeRel.Document.Survey
{
    //**************
    // SurveyFunctions.cs
    //
    // Gestisce Function di Rilievo disponibili attraverso Ribbon
    //**************
    class SurveyFunctions
    {
        /// <summary>
        /// The constructor does nothing; every other member is static, so instances carry no state.
        /// </summary>
        public SurveyFunctions()
        {

        }

        /// <summary>
        /// Shows the parcel dialog and, on OK, adds the new parcel to the survey at once, before it
        /// has any vertex. Vertices then come from a pick loop; at the end a parcel with at most
        /// one vertex is deleted again. The parcel ribbon stays visible only for the duration of
        /// the loop.
        /// </summary>
        public static void AddParcel(vdDocument caddoc, FormDocument doc)
        {
            // The current colour and linetype are applied to each vertex added from here on;
            // keywords typed during the loop can change them between vertices.
            string sParcelColor;
            string sParcelLineType;
            FormEditParcel Dlg = new FormEditParcel(doc.OfficeDocument);
            if (Dlg.ShowDialog() == DialogResult.OK)
            {
                // Waits 250 ms after the dialog has closed, before the ribbon is changed and
                // drawing input starts.
                Thread.Sleep(250);
                // Reset in the finally block at the end, so the ribbon is hidden again even if the
                // loop throws.
                MainForm.AppMainForm.RibbonParcelVisible = true;
                try
                {
                    MainForm.AppMainForm.SetParcelName(Dlg.ParcelName);
                    MainForm.AppMainForm.SetParcelColorLinetype(Dlg.ParcelColor, Dlg.ParcelLinetype);
                    sParcelColor = Dlg.ParcelColor;
                    sParcelLineType = Dlg.ParcelLinetype;
                    
                    Object objPoint;

                    // Stays null until the first vertex is accepted; after that it holds the last
                    // vertex position and is the reference point for the next pick.
                    gPoint basePoint = null;
                    bool bExit = false;
                    Parcel Parcel = new Parcel(caddoc, doc.OfficeDocument.ActiveSurvey, Dlg.ParcelName);
                    Parcel.Building = Dlg.Building;
                    // Because the parcel is added to the survey before any input, a loop that ends
                    // with zero or one vertex must remove it again at the end.
                    doc.OfficeDocument.ActiveSurvey.AddParcel(Parcel, true, true);
                    do
                    {
                        // The first vertex is picked with no reference point. Later picks pass the
                        // last vertex to getUserRefPoint, and the extra exit and delete keywords
                        // are offered.
                        if (Parcel.VertexesCount == 0)
                        {
                            caddoc.Prompt(ml.ml_string(704, "Seleziona primo vertice Poligonale:"));
                            // With accepted string values set, the pick call returns either a
                            // gPoint or the typed keyword as a string, which the branches below
                            // tell apart.
                            caddoc.ActionUtility.SetAcceptedStringValues(new string[] { ml.ml_string(1125, "Material 1"), ml.ml_string(1126, "Material 2"), ml.ml_string(1127, "Linea spezzata"), ml.ml_string(1128, "Curva AutoCAD"), ml.ml_string(1129, "Curva Archeologica") }, "");
                            objPoint = caddoc.ActionUtility.getUserPoint();
                            caddoc.Prompt(null);
                        }
                        else
                        {
                            caddoc.Prompt(ml.ml_string(1130, "Seleziona prossimo vertice Poligonale <Return per finire>:"));
                            caddoc.ActionUtility.SetAcceptedStringValues(new string[] { ml.ml_string(706, "<ENTER> Esci"), ml.ml_string(1131, "Cancella"), ml.ml_string(1125, "Material 1"), ml.ml_string(1126, "Material 2"), ml.ml_string(1127, "Linea spezzata"), ml.ml_string(1128, "Curva AutoCAD"), ml.ml_string(1129, "Curva Archeologica") }, "");
                            objPoint = caddoc.ActionUtility.getUserRefPoint(basePoint);
                            caddoc.Prompt(null);
                        }
                        // A null result (input cancelled) ends the loop.
                        if (objPoint != null)
                        {
                            if (objPoint is gPoint)
                            {
                                TopoPoint selectedPoint = null;
                                // Select3d works on a screen point with a pick size in pixels, so
                                // the world pick is first mapped to pixels; the int casts drop the
                                // fraction, e.g. 120.7 becomes 120.
                                gPoint ptWorld = caddoc.World2PixelMatrix.Transform(objPoint as gPoint);
                                Point pt = new Point((int)ptWorld.x, (int)ptWorld.y);
                                vdEntities es;
                                es = caddoc.Select3d(pt, caddoc.ActiveLayOut.Render.GlobalProperties.PickSize);
                                if (es.Count > 0)
                                {
                                    // The first TopoPoint among the hit figures wins and other
                                    // figure types are skipped. A pick that hits no TopoPoint adds
                                    // nothing, and the loop simply asks again.
                                    foreach (vdFigure fig in es)
                                    {
                                        selectedPoint = fig as TopoPoint;
                                        if (selectedPoint != null)
                                        {
                                            break;
                                        }
                                    }
                                }
                                if (selectedPoint != null)
                                {
                                    // The vertex is snapped to the TopoPoint's own origin, not to
                                    // the raw pick position.
                                    basePoint = selectedPoint.Origin;
                                    bool bClosing = false;
                                    if (Parcel.VertexesCount > 0)
                                    {
                                        // Picking a point whose XY matches the first vertex (per
                                        // Maths.SamePoint2D with the 0.001 argument) closes the
                                        // parcel instead of adding that point a second time.
                                        if (Maths.SamePoint2D(basePoint.x, basePoint.y, (Parcel.GetVertex(0) as gPoint).x, (Parcel.GetVertex(0) as gPoint).y, 0.001))
                                        {
                                            Parcel.Close();
                                            bClosing = true;
                                        }
                                    }
                                    if (!bClosing)
                                    {
                                        // Along with the position, each vertex stores the point
                                        // name, the style in effect at that moment and the
                                        // TopoPoint handle, which ties the vertex to its source
                                        // point.
                                        Parcel.AddVertex(basePoint, selectedPoint.PointName, sParcelColor, sParcelLineType, selectedPoint.Handle);
                                    }
                                    Parcel.Update();
                                    Parcel.Invalidate();
                                    // Once closed, break leaves the loop directly and control goes
                                    // to the vertex-count check below.
                                    if (Parcel.Closed)
                                    {
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // Keywords are compared against localized strings from
                                // ml.ml_string, so a match depends on the current language. This
                                // branch removes the last vertex.
                                if (String.Compare((string)objPoint, ml.ml_string(1201, "RITORNA")) == 0)
                                {
                                    // The removal is wrapped in Invalidate calls before and after,
                                    // with Update in between, so the drawing is refreshed around
                                    // the change.
                                    Parcel.Invalidate();
                                    Parcel.RemoveVertexAt(Parcel.VertexesCount - 1);
                                    Parcel.Update();
                                    Parcel.Invalidate();
                                    // Removing the only vertex ends the command, and the empty
                                    // parcel is deleted after the loop. Otherwise the new last
                                    // vertex becomes the reference for the next pick.
                                    if (Parcel.VertexesCount == 0)
                                    {
                                        bExit = true;
                                    }
                                    else
                                    {
                                        basePoint = (gPoint)Parcel.GetVertex(Parcel.VertexesCount - 1).VertexPoint;
                                    }
                                }
                                else
                                {
                                    // Closing by keyword needs more than two vertices. With fewer,
                                    // nothing is closed; execution falls through to the style
                                    // comparisons below, which do not match, and the loop
                                    // continues.
                                    if (String.Compare((string)objPoint, ml.ml_string(1132, "CHIUDI")) == 0)
                                    {
                                        if (Parcel.VertexesCount > 2)
                                        {
                                            Parcel.Invalidate();
                                            Parcel.Close();
                                            Parcel.Update();
                                            Parcel.Invalidate();
                                            break;
                                        }
                                    }
                                    // The style keywords change the colour or linetype only for
                                    // vertices added after this point; vertices already placed
                                    // keep their stored style. The ribbon display is updated to
                                    // match.
                                    if (String.Compare((string)objPoint, ml.ml_string(397, "Material 1")) == 0)
                                    {
                                        sParcelColor = ml.ml_string(589, "red");
                                        MainForm.AppMainForm.SetParcelColorLinetype(sParcelColor, sParcelLineType);
                                    }
                                    else if (String.Compare((string)objPoint, ml.ml_string(398, "Material 2")) == 0)
                                    {
                                        sParcelColor = ml.ml_string(591, "orange");
                                        MainForm.AppMainForm.SetParcelColorLinetype(sParcelColor, sParcelLineType);
                                    }
                                    else if (String.Compare((string)objPoint, ml.ml_string(393, "Linea spezzata")) == 0)
                                    {
                                        sParcelLineType = ml.ml_string(170, "CONTINUOUS");
                                        MainForm.AppMainForm.SetParcelColorLinetype(sParcelColor, sParcelLineType);
                                    }
                                    else if (String.Compare((string)objPoint, ml.ml_string(394, "Curva AutoCAD")) == 0)
                                    {
                                        sParcelLineType = ml.ml_string(585, "CURVE2");
                                        MainForm.AppMainForm.SetParcelColorLinetype(sParcelColor, sParcelLineType);
                                    }
                                    else if (String.Compare((string)objPoint, ml.ml_string(1202, "Curva Archeologica")) == 0)
                                    {
                                        sParcelLineType = ml.ml_string(587, "CURVE7");
                                        MainForm.AppMainForm.SetParcelColorLinetype(sParcelColor, sParcelLineType);
                                    }
                                    else if ((string)objPoint == "")
                                    {
                                        bExit = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            bExit = true;
                        }
                    }
                    while (!bExit);
                    // A parcel with at most one vertex has no segment and is removed. Any other
                    // parcel, closed or open, becomes the survey's current parcel.
                    if (Parcel.VertexesCount <= 1)
                    {
                        doc.OfficeDocument.ActiveSurvey.DeleteParcel(Parcel);
                    }
                    else
                    {
                        doc.OfficeDocument.ActiveSurvey.CurrentParcelName = Parcel.ParcelName;
                    }
                }
                finally
                {
                    MainForm.AppMainForm.RibbonParcelVisible = false;
                }

            }
            // The dialog is disposed whether it returned OK or not.
            Dlg.Dispose();
        }

        /// <summary>
        /// Repeats point placement until getUserPoint returns anything but Success. When bDialog is
        /// true, each point goes through an edit dialog and bRefPoint is not used. Otherwise each
        /// point is added at once as a reference or normal point.
        /// </summary>
        public static void AddTopoPoint(vdDocument caddoc, FormDocument doc, Boolean bRefPoint, Boolean bDialog)
        {
            gPoint basePoint;
            StatusCode sc;
            do
            {
                caddoc.Prompt(ml.ml_string(1133, "Seleziona punto:"));

                // The library's return value is cast to StatusCode, and the loop condition at the
                // bottom depends on it.
                sc = (StatusCode)caddoc.ActionUtility.getUserPoint(out basePoint);
                caddoc.Prompt(null);

                if (sc == StatusCode.Success)
                {
                    TopoPoint figure;
                    if (bDialog)
                    {
                        // This figure is only a preview. It gets the next point name and the
                        // picked origin and is shown as an overlay while the dialog is open; it is
                        // not added to the survey.
                        figure = new TopoPoint(doc.OfficeDocument.ActiveSurvey);
                        figure.XYZData = true;
                        figure.PointName = doc.OfficeDocument.ActiveSurvey.GetNextPointName();
                        figure.Origin = basePoint;
                        doc.AddOverlayFigure(figure);
                        FormEditTopoPoint dlg = new FormEditTopoPoint(doc.OfficeDocument, figure);
                        try
                        {
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                // On OK, a new TopoPoint is filled from the dialog and added, so
                                // the overlay preview never enters the survey. On cancel nothing
                                // is added and the loop asks for another point.
                                figure = new TopoPoint(doc.OfficeDocument.ActiveSurvey);
                                dlg.SetDataPoint(figure);
                                doc.OfficeDocument.ActiveSurvey.AddTopoPoint(figure, true, true, true);
                            }
                        }
                        finally
                        {
                            // Close and Dispose sit in finally so the dialog is released even if
                            // adding the point throws.
                            dlg.Close();
                            dlg.Dispose();
                        }
                        // The preview overlay is cleared after every dialog, whatever the result.
                        doc.ClearAllOverlay();
                        Thread.Sleep(250);
                    }
                    else
                    {
                        figure = new TopoPoint(doc.OfficeDocument.ActiveSurvey);
                        figure.XYZData = true;
                        figure.Origin = basePoint;
                        // Reference points take their name from GetNextRefPointName and the
                        // Reference type. Other points take GetNextPointName and the Normal type.
                        if (bRefPoint)
                        {
                            figure.PointName = doc.OfficeDocument.ActiveSurvey.GetNextRefPointName();
                            figure.PointType = LorleTor.PointType.Reference;
                            doc.OfficeDocument.ActiveSurvey.AddTopoPoint(figure, true, true, true);
                        }
                        else
                        {
                            figure.PointName = doc.OfficeDocument.ActiveSurvey.GetNextPointName();
                            figure.PointType = LorleTor.PointType.Normal;
                            doc.OfficeDocument.ActiveSurvey.AddTopoPoint(figure, true, true, true);
                        }
                    }
                }
            }
            while (sc == StatusCode.Success);
        }

        /// <summary>
        /// Picks a base TopoPoint, gathers setup data, lets the user select target points and drops
        /// those already measured from that base. It then writes one measure per remaining target,
        /// computed from the stored coordinates. All additions happen between the survey's
        /// BeginUpdate and EndUpdate.
        /// </summary>
        public static void AddMeasures(vdDocument caddoc, FormDocument doc, Boolean bTPS)
        {
            TopoPoint basePoint;
            if (bTPS)
            {
                basePoint = SelectTopoPoint(caddoc, ml.ml_string(1215, "ATTENZIONE: Selezionare su cad il punto di stazione da cui misurare con la stazione totale:"));
            }
            else
            {
                basePoint = SelectTopoPoint(caddoc, ml.ml_string(1216, "ATTENZIONE: Selezionare su cad il punto di base da cui misurare con il ricevitore GPS:"));
            }
            // A missed or cancelled base pick returns null, and the method ends with no changes.
            if (basePoint != null)
            {
                Boolean bData;
                MeasureTPS lastTPS = null;
                MeasureGPS lastGPS = null;
                double dAzimutCorr = 0;
                double dInstrumentBaseHeight = 0;
                double dPrismRoverHeight = 0;
                if (bTPS)
                {
                    // When this station already has a TPS measure, its azimuth correction and
                    // heights are reused. Otherwise both heights are asked for, and the azimuth
                    // correction stays 0.
                    lastTPS = doc.OfficeDocument.ActiveSurvey.FindLastMeasureTPSByStation(basePoint.PointName);
                    if (lastTPS != null)
                    {
                        dAzimutCorr = lastTPS.AzimutCorr;
                        dInstrumentBaseHeight = lastTPS.InstrumentBaseHeight;
                        dPrismRoverHeight = lastTPS.PrismRoverHeight;
                        bData = true;
                    }
                    else
                    {
                        bData = false;
                        // If either height prompt is cancelled, bData stays false and no measure
                        // is written.
                        if (InputDouble(caddoc, ml.ml_string(1226, "Specificare Instrument height:"), out dInstrumentBaseHeight))
                        {
                            if (InputDouble(caddoc, ml.ml_string(1227, "Specificare Prism height/Rover height:"), out dPrismRoverHeight))
                            {
                                // The |= adds the start-station flag without clearing other
                                // options. The base point is then recorded as the TPS start
                                // station by name and position.
                                doc.OfficeDocument.ActiveSurvey.SurveySettings.SurvCalcOptions |= SurveyCalculationOptions.UseTPSStartStation;
                                doc.OfficeDocument.ActiveSurvey.SurveySettings.TPSStartStationName = basePoint.PointName;
                                doc.OfficeDocument.ActiveSurvey.SurveySettings.TPSStartStationPos = Utilities.vdPoint2XYZPoint(basePoint.Origin);
                                bData = true;
                            }
                        }
                    }
                }
                else
                {
                    // The last GPS measure only decides, further down, whether the quality fields
                    // of new measures are set explicitly.
                    lastGPS = (MeasureGPS)doc.OfficeDocument.ActiveSurvey.GetLastMeasure(MeasureType.MeasureGPS);
                    bData = basePoint.GPSData;
                    // A GPS base must already carry GPS data; without it a warning is shown and
                    // nothing else happens.
                    if (bData == false)
                    {
                        DevComponents.DotNetBar.MessageBoxEx.Show(doc, ml.ml_string(1219, "Errore Function Rilievi GPS:") + Common.CRCR + ml.ml_string(1220, "Il Punto non ha associato il dato GPS."), MainForm.OFFICE_SOFTWARE_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                if (bData)
                {
                    // Returns null when the selection is cancelled or holds no TopoPoint, and in
                    // that case BeginUpdate is never called.
                    List<TopoPoint> lstPoints = SelectTopoPoints(caddoc, ml.ml_string(1221, "Selezionare su cad i punti da misurare:"));
                    if (lstPoints != null)
                    {
                        // Paired with EndUpdate after the branches, so the measures below are
                        // added in a single batch.
                        doc.OfficeDocument.ActiveSurvey.BeginUpdate();
                        if (bTPS)
                        {
                            // The loop runs backwards so that RemoveAt does not shift items not
                            // yet visited. For example, in [A,B,C], removing C at index 2 and then
                            // B at index 1 leaves A in place. A target with the same name as the
                            // base is never removed here.
                            for (int iDat = lstPoints.Count - 1; iDat >= 0; iDat--)
                            {
                                TopoPoint toptopoint = lstPoints[iDat];
                                if (basePoint.PointName != toptopoint.PointName)
                                {
                                    if (doc.OfficeDocument.ActiveSurvey.FindMeasureTPS(basePoint.PointName, toptopoint.PointName) != null)
                                    {
                                        lstPoints.RemoveAt(iDat);
                                    }
                                }
                            }
                            // The base is turned into a Station point inside its own BeginUpdate,
                            // Update and EndUpdate.
                            basePoint.BeginUpdate();
                            basePoint.PointType = LorleTor.PointType.Station;
                            basePoint.Update();
                            basePoint.EndUpdate();
                            double x = 0, y = 0, z = 0, h = 0, v = 0;
                            for (int iDat = 0; iDat < lstPoints.Count; iDat++)
                            {
                                TopoPoint toptopoint = lstPoints[iDat];
                                // The slope distance runs from the instrument (base z plus
                                // instrument height) to the prism (target z plus prism height).
                                // Example: base (0,0,100) and target (30,40,100) with both heights
                                // 1.5 give 50.
                                double dSlopeDist = Maths.Distance3D(basePoint.Origin.x, basePoint.Origin.y, basePoint.Origin.z + dInstrumentBaseHeight, toptopoint.Origin.x, toptopoint.Origin.y, toptopoint.Origin.z + dPrismRoverHeight);
                                // Direction components come from the base and target XY, and the
                                // azimuth is derived from x and y. A measure is written only when
                                // the distance is positive and the returned v is positive.
                                Maths.Versore(basePoint.Origin.x, basePoint.Origin.y, toptopoint.Origin.x, toptopoint.Origin.y, out x, out y, out z, out h, out v);
                                double dHorizAngle = Maths.Versore2Azimut(x, y);
                                if (dSlopeDist > 0 && v > 0)
                                {
                                    MeasureTPS newMeasureTPS = new MeasureTPS(caddoc, doc.OfficeDocument.ActiveSurvey);
                                    newMeasureTPS.BaseName = basePoint.PointName;
                                    newMeasureTPS.AzimutCorr = dAzimutCorr;
                                    // The stored horizontal angle is the azimuth minus the
                                    // station's azimuth correction, normalised by AdjustAngle with
                                    // TAngleType.Angle360.
                                    newMeasureTPS.HorizAngle = Maths.AdjustAngle(dHorizAngle - newMeasureTPS.AzimutCorr, TAngleType.Angle360);
                                    newMeasureTPS.InstrumentBaseHeight = (float)dInstrumentBaseHeight;
                                    newMeasureTPS.PointCode = toptopoint.PointCode;
                                    newMeasureTPS.PointDesc = toptopoint.PointDesc;
                                    newMeasureTPS.PointName = toptopoint.PointName;
                                    newMeasureTPS.PointPos = Utilities.vdPoint2XYZPoint(toptopoint.Origin);
                                    newMeasureTPS.ReflectorType = LorleTor.TPSReflectorType.Prism;
                                    newMeasureTPS.SlopeDist = new LorleTor.TDouble(dSlopeDist, true);
                                    newMeasureTPS.StationPos = Utilities.vdPoint2XYZPoint(basePoint.Origin);
                                    // The vertical angle is the zenith angle acos(height difference /
                                    // slope distance), above π/2 for a target below the instrument.
                                    // Example: equal heights give acos(0), so the angle is π/2.
                                    newMeasureTPS.VertAngle = Math.Acos((toptopoint.Origin.z + dPrismRoverHeight - basePoint.Origin.z - dInstrumentBaseHeight) / dSlopeDist);
                                    // The time stamp is the moment of creation. The two handles
                                    // link the measure to both the station figure and the target
                                    // figure.
                                    newMeasureTPS.RecordDateTime = DateTime.Now;
                                    newMeasureTPS.StationPointHandle = basePoint.Handle;
                                    newMeasureTPS.PrismRoverHeight = (float)dPrismRoverHeight;
                                    newMeasureTPS.PointHandle = toptopoint.Handle;
                                    doc.OfficeDocument.ActiveSurvey.AddMeasure(newMeasureTPS, true, true);
                                }
                            }
                        }
                        else
                        {
                            for (int iDat = lstPoints.Count - 1; iDat >= 0; iDat--)
                            {
                                TopoPoint toptopoint = lstPoints[iDat];
                                if (basePoint.PointName != toptopoint.PointName)
                                {
                                    if (doc.OfficeDocument.ActiveSurvey.FindMeasureGPS(basePoint.PointName, toptopoint.PointName) != null)
                                    {
                                        lstPoints.RemoveAt(iDat);
                                    }
                                }
                            }
                            // The base becomes a fixed GPS base; unlike the TPS branch, this
                            // change is not wrapped in BeginUpdate and EndUpdate.
                            basePoint.PointType = LorleTor.PointType.GPSBaseFixed;
                            int iPointNumError = 0;
                            for (int iDat = 0; iDat < lstPoints.Count; iDat++)
                            {
                                TopoPoint toptopoint = lstPoints[iDat];
                                // A target without GPS data gets latitude, longitude and height
                                // from the survey localization, but only while that localization
                                // is active. The return value of CalculateLLH decides whether
                                // GPSData is set.
                                if (toptopoint.GPSData == false)
                                {
                                    if (doc.OfficeDocument.ActiveSurvey.Localization.Active())
                                    {
                                        // The out arguments write straight into the fields of the
                                        // target's PointGPSPosition, and the Z value is passed as
                                        // a TDouble.
                                        toptopoint.GPSData = doc.OfficeDocument.ActiveSurvey.Localization.CalculateLLH(toptopoint.Origin.x, toptopoint.Origin.y, Utilities.Double2TDouble(toptopoint.Origin.z), out toptopoint.PointGPSPosition.Latitude, out toptopoint.PointGPSPosition.Longitude, out toptopoint.PointGPSPosition.Height);
                                    }
                                }

                                // Targets still without GPS data are skipped and counted, so a
                                // single warning can be shown after the loop.
                                if (toptopoint.GPSData == true)
                                {
                                    MeasureGPS newMeasureGPS = new MeasureGPS(caddoc, doc.OfficeDocument.ActiveSurvey);
                                    newMeasureGPS.BaseGPSPos = basePoint.PointGPSPosition;
                                    newMeasureGPS.BaseName = basePoint.PointName;
                                    newMeasureGPS.BasePointHandle = basePoint.Handle;
                                    newMeasureGPS.BasePos = Utilities.vdPoint2XYZPoint(basePoint.Origin);
                                    newMeasureGPS.PointCode = toptopoint.PointCode;
                                    newMeasureGPS.PointDesc = toptopoint.PointDesc;
                                    newMeasureGPS.PointName = toptopoint.PointName;
                                    newMeasureGPS.PointPos = Utilities.vdPoint2XYZPoint(toptopoint.Origin);
                                    newMeasureGPS.PointGPSPos = toptopoint.PointGPSPosition;
                                    newMeasureGPS.PointHandle = toptopoint.Handle;
                                    newMeasureGPS.RecordDateTime = DateTime.Now;
                                    // The state flags record that base, point and reference
                                    // coordinates are all set on this measure.
                                    newMeasureGPS.State = MeasureGPSState.BaseCoords | MeasureGPSState.PointCoords | MeasureGPSState.ReferenceCoords;
                                    // With an earlier GPS measure present, the counters, DOP and
                                    // RMS values and heights are set to 0 and the quality to
                                    // RTK_Fixed. Without one, they keep whatever the constructor
                                    // gave them.
                                    if (lastGPS != null)
                                    {
                                        newMeasureGPS.EpochsCount = 0;
                                        newMeasureGPS.GDOP = 0;
                                        newMeasureGPS.PDOP = 0;
                                        newMeasureGPS.HDOP = 0;
                                        newMeasureGPS.VDOP = 0;
                                        newMeasureGPS.HRMS = 0;
                                        newMeasureGPS.VRMS = 0;
                                        newMeasureGPS.InstrumentBaseHeight = 0;
                                        newMeasureGPS.PrismRoverHeight = 0;
                                        newMeasureGPS.Quality = LorleTor.GPSFixQuality.RTK_Fixed;
                                        newMeasureGPS.SatCountGLS = 0;
                                        newMeasureGPS.SatCountBDU = 0;
                                        newMeasureGPS.SatCountGPS = 0;
                                    }
                                    // The baseline is computed only after the base and point
                                    // positions above are set, and before the measure is added to
                                    // the survey.
                                    newMeasureGPS.CalcBaseline();
                                    doc.OfficeDocument.ActiveSurvey.AddMeasure(newMeasureGPS, true, true);
                                }
                                else
                                {
                                    iPointNumError++;
                                }
                            }
                            // One warning covers all targets that could not be measured, instead
                            // of one message per point.
                            if (iPointNumError > 0)
                            {
                                DialogResult res = DevComponents.DotNetBar.MessageBoxEx.Show(doc, ml.ml_string(1222, "ATTENZIONE calcolo Topografico GPS:") + Common.CRCR + ml.ml_string(1223, "alcuni punti non hanno associato il dato GPS."), MainForm.OFFICE_SOFTWARE_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        doc.OfficeDocument.ActiveSurvey.EndUpdate();
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same pick-to-pixel selection as AddParcel and returns the first TopoPoint hit.
        /// It returns null on cancel, on a typed string or on a pick that hits no TopoPoint.
        /// </summary>
        static private TopoPoint SelectTopoPoint(vdDocument caddoc, string sPrompt)
        {
            TopoPoint selectedPoint = null;
            caddoc.Prompt(sPrompt);
            object objPoint = caddoc.ActionUtility.getUserPoint();
            caddoc.Prompt(null);
            if (objPoint != null)
            {
                if (objPoint is gPoint)
                {
                    gPoint ptWorld = caddoc.World2PixelMatrix.Transform(objPoint as gPoint);
                    Point pt = new Point((int)ptWorld.x, (int)ptWorld.y);
                    vdEntities es;
                    es = caddoc.Select3d(pt, caddoc.ActiveLayOut.Render.GlobalProperties.PickSize);
                    if (es.Count > 0)
                    {
                        foreach (vdFigure fig in es)
                        {
                            selectedPoint = fig as TopoPoint;
                            if (selectedPoint != null)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            return selectedPoint;
        }

        /// <summary>
        /// Keeps only the TopoPoint figures from the user's selection, in enumeration order. The
        /// list is created at the first match, so the method returns null rather than an empty list
        /// when none is found.
        /// </summary>
        static private List<TopoPoint> SelectTopoPoints(vdDocument caddoc, string sPrompt)
        {
            List<TopoPoint> selectedPoints = null;
            caddoc.Prompt(sPrompt);
            vdSelection selection = caddoc.ActionUtility.getUserSelection();
            caddoc.Prompt(null);
            if (selection != null)
            {
                TopoPoint tpselected;
                foreach (vdFigure fig in selection)
                {
                    tpselected = fig as TopoPoint;
                    if (tpselected == null)
                    {
                        continue;
                    }
                    if (selectedPoints == null)
                    {
                        selectedPoints = new List<TopoPoint>();
                    }
                    selectedPoints.Add(tpselected);
                }
            }
            return selectedPoints;
        }

        /// <summary>
        /// Returns true only when getUserDouble reports Success. Callers must ignore dValue when
        /// the result is false.
        /// </summary>
        static private Boolean InputDouble(vdDocument caddoc, string sPrompt, out double dValue)
        {
            caddoc.Prompt(sPrompt);
            StatusCode sc = (StatusCode)caddoc.ActionUtility.getUserDouble(out dValue);
            caddoc.Prompt(null);
            return sc == StatusCode.Success;
        }

        /// <summary>
        /// The survey's own CalculateSurvey result sets CalculatedOK or CalculatedErr, and the
        /// report is made visible in both cases.
        /// </summary>
        static public void CalculateSurvey(vdDocument caddoc, FormDocument doc)
        {
            if (doc.OfficeDocument.ActiveSurvey.CalculateSurvey())
            {
                doc.OfficeDocument.ActiveSurvey.CalcSurveyStatus = CalcSurveyStatus.CalculatedOK;
            }
            else
            {
                doc.OfficeDocument.ActiveSurvey.CalcSurveyStatus = CalcSurveyStatus.CalculatedErr;
            }
            doc.MakeReportSurveyVisible(true);
        }
    }
}
