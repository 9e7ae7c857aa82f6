/*
 * Reads and writes survey data as plain text laid out by an ASCIISchemaData schema, either split
 * on a separator character or cut into fixed-width slices. Each import opens the file, skips the
 * first RowsHeader lines and turns every later line into a column array. It then walks
 * schema.Fields in order with a column cursor that each recognised field index moves forward,
 * fills a new point, survey code or measure, and adds it to the active survey of the stored
 * document. Each export goes the other way: for each item it walks the same field list and appends
 * one formatted piece per field through GetData. The document supplies the unit, precision and
 * coordinate-order settings used on both sides, so these must match between an export and a later
 * import for values to read back the same. Every file method shows a wait cursor, closes its
 * reader or writer in finally, and reports its results through out counters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Geometry;
using ValbeRel.Document;
using ValbeRel.Document.Survey;
using ValbeRel.Document.ImportExport;
using LorleTor;
using MultiLang;
using VectorDraw.Professional.CmdLine;
using VectorDraw.Professional.Control;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Actions;


namespace ValbeRel.ImportExport
{
    /// <summary>
    /// Holds only the two references passed to the constructor, so each public method is a
    /// self-contained call that opens, processes and closes its own file. Nothing carries over
    /// between calls except the changes made to the document's active survey. Import methods return
    /// their counts through out parameters and export methods return a written count. The
    /// GetString... methods build a single line for one item and can be called on their own, with
    /// or without preview markers.
    /// </summary>
    public class ImpExpASCII
    {
        /// <summary>
        /// Read on every import and export for ActiveSurvey and for DocumentSettings: distance
        /// unit, angle type and direction, decimal precision and coordinate order. Whatever survey
        /// is active at call time is the one items are added to or read from.
        /// </summary>
        private OfficeDocument m_doc;
        /// <summary>
        /// Used only for its ActiveDocument, which is handed to the MeasureTPS and MeasureGPS
        /// constructors when measure rows are imported.
        /// </summary>
        private VectorDrawBaseControl m_cad;

        /// <summary>
        /// Stores both references as given, without checking them; a missing document or control
        /// only shows when a method first uses it.
        /// </summary>
        public ImpExpASCII(OfficeDocument doc, VectorDrawBaseControl cad)
        {
            this.m_doc = doc;
            this.m_cad = cad;
        }

        #region Import

        /// <summary>
        /// Shared by ImportTopoPoints and ImportRefPoints; pointType decides which kind of
        /// TopoPoint each row becomes. Each data row yields at most one point. It is added when it
        /// carries both an X and a Y column or a non-zero geographic position; otherwise it is
        /// counted in ignoreCount. Names that clash with existing points get a numbered suffix and
        /// are counted in renameCount. An exception stops the loop at the failing row, shows a
        /// message box and leaves the earlier points in the survey. The counters then hold the
        /// totals reached so far.
        /// </summary>
        private void ImportPoints(PointType pointType, string fileName, ASCIISchemaData schema, out int addCount, out int ignoreCount, out int renameCount)
        {
            StreamReader myReader = null;
            // Set before the try and reset to Default in finally, so the wait cursor is cleared
            // even when opening or reading the file fails.
            Cursor.Current = Cursors.WaitCursor;

            // Zeroed before the try so the out parameters hold defined values even when the file
            // cannot be opened at all.
            addCount = 0;
            ignoreCount = 0;
            renameCount = 0;

            // Counts every physical line read, header lines included, so it can be compared
            // directly with schema.RowsHeader.
            int n = 0;
            int i;
            double v;
            string sValue;
            // b receives the flag from each conversion call. b1 and b2 record that an X column and
            // a Y column were present in the current row.
            bool b = false, b1, b2;

            try
            {

                // A path that cannot be opened throws here and lands in the catch below, so the
                // call ends with a message box and all counters at zero.
                myReader = new StreamReader(fileName);

                TopoPoint p01, p02;
                TGPSPositionECEF pECEF;

                // The first line is read before the loop and each next one at the end of a pass,
                // so the loop test sees null once the stream is exhausted. An empty file makes no
                // pass.
                string strline = myReader.ReadLine();
                while (strline != null)
                {
                    n++;

                    if (n > schema.RowsHeader)
                    {
                        // A fresh point is made for every data row, tied to the active survey and
                        // the requested point type. BeginUpdate here is balanced by
                        // EndUpdate(false) on the path that adds the point.
                        p01 = new TopoPoint(m_doc.ActiveSurvey, pointType);
                        p01.BeginUpdate();
                        // pECEF is reused across rows, so all three components are reset to zero
                        // each time. Zero stands for a component that was not given, and the ECEF
                        // test after the field loop relies on that.
                        pECEF.X = 0d;
                        pECEF.Y = 0d;
                        pECEF.Z = 0d;
                        b1 = false;
                        b2 = false;
                        // The column cursor starts at -1 because every recognised field increments
                        // it before use, so the first such field reads col[0].
                        i = -1;
                        string[] col;

                        // String.Split keeps empty entries, so "P1,,12.5" gives three columns with
                        // an empty middle one, and later fields stay on their positions.
                        if (schema.Delimited)
                        {
                            col = strline.Split(schema.Separator);

                        }
                        else
                        {
                            // Fixed-width lines are cut into one slice per field with Index above
                            // 0, in schema order, each CharNumber characters long and starting
                            // where the previous slice ended. The slices are joined with '|', so
                            // the same Split-based column array serves both layouts. Fields with
                            // Index 0 take no characters. For widths 5, 10 and 10 the slices start
                            // at 0, 5 and 15.
                            StringBuilder sData = new StringBuilder();
                            int number = 0;
                            for (int j = 0; j < schema.Fields.Count; j++)
                            {
                                if (schema.Fields[j].Index > 0)
                                {
                                    // A slice that would run past the end of the line is left out,
                                    // yet the offset still moves on. On a 12-character line with
                                    // widths 5 and 10, the first slice is kept and the second
                                    // dropped, so that row has one value column.
                                    if (number + schema.Fields[j].CharNumber <= strline.Length)
                                        sData.Append(strline.Substring(number, schema.Fields[j].CharNumber) + '|');
                                    number += schema.Fields[j].CharNumber;
                                }
                            }

                            // The '|' after the last slice makes Split return one extra empty
                            // entry at the end, which no field reaches. When no slice fits at all,
                            // col becomes a one-element array, so the bounds checks below still
                            // have an array to test.
                            if (sData.ToString() != "")
                                col = sData.ToString().Split('|');
                            else
                                col = new string[1];
                        }


                        // Fields are matched to columns purely by order. Each field with a known
                        // index, or with index 100, takes the next column, so the schema order
                        // must follow the column order of the file. Any other index, 0 included,
                        // leaves the cursor where it is.
                        for (int j = 0; j < schema.Fields.Count; j++)
                        {
                            int index = schema.Fields[j].Index;
                            switch (index)
                            {
                                // Trimmed and upper-cased, so " p12 " is stored as "P12". The
                                // duplicate-name check below compares this form.
                                case 1:
                                    i++;
                                    if (i < col.Length)
                                        p01.PointName = col[i].Trim().ToUpper();
                                    break;
                                // b1 is set as soon as the column exists, whatever the conversion
                                // flag in b says. XYZData therefore reflects the presence of the X
                                // and Y columns rather than their content.
                                case 2:
                                    i++;
                                    if (i < col.Length)
                                    {
                                        p01.Origin.x = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                        b1 = true;
                                    }
                                    break;
                                case 3:
                                    i++;
                                    if (i < col.Length)
                                    {
                                        p01.Origin.y = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                        b2 = true;
                                    }
                                    break;
                                // Elevation is stored when its column is present but takes no part
                                // in deciding whether the row has XYZ data.
                                case 4:
                                    i++;
                                    if (i < col.Length)
                                    {
                                        p01.Origin.z = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                    }
                                    break;
                                // The code is trimmed and upper-cased, and when the survey knows
                                // the code its description is copied onto the point. A description
                                // field (index 6) placed after this one in the schema overwrites
                                // that copy; placed before it, the looked-up description wins.
                                case 5:
                                    i++;
                                    if (i < col.Length)
                                    {
                                        p01.PointCode = col[i].Trim().ToUpper();
                                        string descr = "";
                                        if (m_doc.ActiveSurvey.GetSurveyDescription(p01.PointCode, out descr))
                                            p01.PointDesc = descr;
                                    }

                                    break;
                                case 6:
                                    i++;
                                    if (i < col.Length)
                                        p01.PointDesc = col[i].Trim();

                                    break;
                                // The DMS parser is used when the trimmed text holds a degree sign
                                // after its first character, such as a value starting 45°;
                                // otherwise the text is parsed as decimal degrees. The latitude is
                                // stored only when the out flag comes back false; any other result
                                // leaves the point's latitude as it was.
                                case 7:
                                    i++;
                                    if (i < col.Length)
                                    {
                                        sValue = col[i].Trim();
                                        if (sValue.IndexOf('\u00b0') > 0)
                                            v = Maths.StringToAngle(sValue, TAngleType.tatDMS, TAngleDirection.tadHarizantalClock, true, out b);
                                        else
                                            v = Maths.StringToAngle(sValue, TAngleType.tatDECIMAL, TAngleDirection.tadHarizantalClock, true, out b);
                                        if (!b)
                                            p01.Latitude = v;
                                    }
                                    break;
                                // Longitude uses the same choice between DMS and decimal parsing
                                // as latitude, and the same rule that the value is stored only
                                // when the out flag is false.
                                case 8:
                                    i++;
                                    if (i < col.Length)
                                    {
                                        sValue = col[i].Trim();
                                        if (sValue.IndexOf('\u00b0') > 0)
                                            v = Maths.StringToAngle(sValue, TAngleType.tatDMS, TAngleDirection.tadHarizantalClock, true, out b);
                                        else
                                            v = Maths.StringToAngle(sValue, TAngleType.tatDECIMAL, TAngleDirection.tadHarizantalClock, true, out b);
                                        if (!b)
                                            p01.Longitude = v;
                                    }
                                    break;
                                // Geographic height, converted from the document distance unit. It
                                // plays no part in the GPSData decision, which looks only at
                                // latitude and longitude.
                                case 9:
                                    i++;
                                    if (i < col.Length)
                                        p01.Height = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                    break;
                                // The three ECEF components (indexes 10 to 12) go into pECEF, not
                                // onto the point. They are applied only after the field loop, once
                                // all three are known.
                                case 10:
                                    i++;
                                    if (i < col.Length)
                                        pECEF.X = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                    break;
                                case 11:
                                    i++;
                                    if (i < col.Length)
                                        pECEF.Y = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                    break;
                                case 12:
                                    i++;
                                    if (i < col.Length)
                                        pECEF.Z = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                    break;
                                // Index 100 marks a column to step over: it moves the cursor
                                // without storing anything.
                                default:
                                    if (index == 100)
                                        i++;
                                    break;
                            }

                        }


                        // Both the X and the Y column must have been present; a row with only one
                        // of them is not treated as planar data.
                        p01.XYZData = (b1 && b2);
                        // A position of exactly 0 latitude and 0 longitude counts as no geographic
                        // data, so a point lying there is only kept if it also has X and Y
                        // columns.
                        p01.GPSData = ((p01.PointGPSPosition.Latitude != 0d) || (p01.PointGPSPosition.Longitude != 0d));
                        // ECEF values replace the geographic position when all three ECEF
                        // components are non-zero. The flag is
                        // then recomputed from the converted position.
                        if ((pECEF.X != 0d) && (pECEF.Y != 0d) && (pECEF.Z != 0d))
                        {
                            // Whatever PointGPSPosition held from the latitude, longitude and
                            // height columns is replaced as a whole by the converted position.
                            p01.PointGPSPosition = MathsTopo.ECEF2LLH(pECEF);
                            p01.GPSData = ((p01.PointGPSPosition.Latitude != 0d) || (p01.PointGPSPosition.Longitude != 0d));
                        }

                        // Rows that fail both tests are counted in ignoreCount, and the point
                        // built for them is not added to the survey.
                        if (p01.XYZData || p01.GPSData)
                        {

                            // A blank name gets the survey's next point name and is not counted as
                            // a rename.
                            if (p01.PointName.Length == 0)
                                p01.PointName = m_doc.ActiveSurvey.GetNextPointName();
                            else
                            {
                                // The column cursor is no longer needed after the field loop, so i
                                // is reused as the rename suffix counter.
                                i = 0;

                                string newName = p01.PointName;
                                // Tries the plain name first, then the base name followed by
                                // TopoPoint.LetterPointReplaceRename and 1, 2, 3 and so on, until
                                // FindPointByName reports no match. If "P1" and its suffix-1 form
                                // both exist, the point gets the suffix-2 form. The suffix is
                                // always built on the original name, never stacked on an earlier
                                // attempt.
                                while (m_doc.ActiveSurvey.FindPointByName(newName, true, true, out p02))
                                {
                                    i++;
                                    newName = p01.PointName + TopoPoint.LetterPointReplaceRename + i.ToString();
                                }

                                // renameCount grows once per renamed point, however many suffixes
                                // had to be tried.
                                if (newName != p01.PointName)
                                {
                                    p01.PointName = newName;
                                    renameCount++;
                                }
                            }

                            // The update is closed before the point is handed to the survey, so it
                            // is added in its finished state.
                            p01.EndUpdate(false);

                            // Points are added one row at a time, so a name repeated further down
                            // the same file is looked up after the earlier rows are already in the
                            // survey.
                            m_doc.ActiveSurvey.AddTopoPoint(0, p01, true, false, false);
                            addCount++;
                        }
                        else
                            ignoreCount++;
                    }

                    strline = myReader.ReadLine();

                    // Lets the user interface process pending messages after every line, so a long
                    // file does not freeze the window. It also means UI events can run while the
                    // import is half done.
                    Application.DoEvents();

                }

            }
            catch (Exception e)
            {
                // The error is shown from inside the import, so callers get no exception; they see
                // only the counters, which hold the totals up to the failing row.
                MessageBoxEx.Show(Form.ActiveForm, ml.ml_string(1019, "Errore lettura punti:") + Common.CRCR + e.Message,
                   MainForm.OFFICE_SOFTWARE_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closing in finally releases the file whether the loop ended normally or through
                // the catch.
                if (myReader != null)
                    myReader.Close();

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Imports rows as PointType.TopoPoint through the shared point import; the counters mean
        /// the same as there.
        /// </summary>
        public void ImportTopoPoints(string fileName, ASCIISchemaData schema, out int addCount, out int ignoreCount, out int renameCount)
        {
            ImportPoints(PointType.TopoPoint, fileName, schema, out addCount, out ignoreCount, out renameCount);
        }

        /// <summary>
        /// Same import path as ImportTopoPoints, but each row becomes a PointType.RefPoint.
        /// </summary>
        public void ImportRefPoints(string fileName, ASCIISchemaData schema, out int addCount, out int ignoreCount, out int renameCount)
        {
            ImportPoints(PointType.RefPoint, fileName, schema, out addCount, out ignoreCount, out renameCount);
        }

        /// <summary>
        /// Reads survey codes: index 1 gives the code, index 2 the description, and index 100 is a
        /// skipped column. A code already in the survey keeps its entry and only gets the new
        /// description, counted in renameCount. An unknown code is appended as a new SurveyCode and
        /// counted in addCount. A row with an empty code is counted in ignoreCount. Any exception
        /// ends the import without a message, leaving earlier rows applied and the counters as they
        /// stood.
        /// </summary>
        public void ImportSurveyCodes(string fileName, ASCIISchemaData schema, out int addCount, out int ignoreCount, out int renameCount)
        {
            StreamReader myReader = null;
            Cursor.Current = Cursors.WaitCursor;

            addCount = 0;
            ignoreCount = 0;
            renameCount = 0;

            // Physical line counter, compared against schema.RowsHeader, header lines included.
            int n = 0;

            try
            {

                myReader = new StreamReader(fileName);

                int i;
                SurveyCode d01, d02;
                string sCode, sDescr;

                string strline = myReader.ReadLine();
                while (strline != null)
                {
                    n++;

                    if (n > schema.RowsHeader)
                    {

                        // Reset for every row, so a row without a code or description column never
                        // inherits the previous row's values.
                        i = -1;
                        sCode = "";
                        sDescr = "";

                        string[] col;

                        // Same column framing as ImportPoints: a separator split when delimited,
                        // otherwise fixed-width slices joined with '|'.
                        if (schema.Delimited)
                        {
                            col = strline.Split(schema.Separator);
                        }
                        else
                        {
                            StringBuilder sData = new StringBuilder();

                            int number = 0;
                            // Each field with Index above 0 takes CharNumber characters. A slice
                            // past the end of the line is dropped while the offset still advances.
                            for (int j = 0; j < schema.Fields.Count; j++)
                            {
                                if (schema.Fields[j].Index > 0)
                                {
                                    if (number + schema.Fields[j].CharNumber <= strline.Length)
                                        sData.Append(strline.Substring(number, schema.Fields[j].CharNumber) + '|');
                                    number += schema.Fields[j].CharNumber;
                                }
                            }

                            if (sData.ToString() != "")
                                col = sData.ToString().Split('|');
                            else
                                col = new string[1];
                        }

                        // Columns follow field order, with the same cursor rule as the point
                        // import: indexes 1, 2 and 100 each take the next column.
                        for (int j = 0; j < schema.Fields.Count; j++)
                        {
                            int index = schema.Fields[j].Index;
                            switch (index)
                            {
                                // Trimmed and upper-cased, so "ab " is both looked up and stored
                                // as "AB".
                                case 1:
                                    i++;
                                    if (i < col.Length)
                                        sCode = col[i].Trim().ToUpper();
                                    break;
                                case 2:
                                    i++;
                                    if (i < col.Length)
                                        sDescr = col[i].Trim();
                                    break;
                                default:
                                    if (index == 100)
                                        i++;
                                    break;
                            }
                        }

                        // An empty code, including one from a row whose code column was missing,
                        // makes the row ignored; the description alone is never stored.
                        if (sCode.Length > 0)
                        {
                            // When the code is found, its description is overwritten even if the
                            // row had no description column; in that case it becomes empty.
                            if (m_doc.ActiveSurvey.FindSurveyCode(sCode, null, out d02))
                            {
                                d02.Descrizione = sDescr;
                                renameCount++;
                            }
                            else
                            {
                                // New codes are appended at the end of SurveyCodes, in file order.
                                d01 = new SurveyCode();
                                d01.Codice = sCode;
                                d01.Descrizione = sDescr;
                                m_doc.ActiveSurvey.SurveyCodes.Add(d01);
                                addCount++;
                            }
                        }
                        else
                            ignoreCount++;

                    }

                    strline = myReader.ReadLine();

                    // Keeps the window responsive between lines, as in the point import.
                    Application.DoEvents();

                }


            }
            catch { }
            finally
            {
                if (myReader != null)
                    myReader.Close();

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Each data row becomes one MeasureTPS added to the survey. No row is filtered out, so
        /// addCount equals the number of data rows processed, while ignoreCount and renameCount
        /// stay 0. Names, angles, slope distance, heights, code, description and the station and
        /// point triples are read from their field indexes. An error stops the loop with a message
        /// box and keeps the measures added before it.
        /// </summary>
        public void ImportMeasureTPS(string fileName, ASCIISchemaData schema, out int addCount, out int ignoreCount, out int renameCount)
        {
            StreamReader myReader = null;
            Cursor.Current = Cursors.WaitCursor;

            addCount = 0;
            ignoreCount = 0;
            renameCount = 0;

            int n = 0;

            try
            {

                myReader = new StreamReader(fileName);

                int i;
                MeasureTPS m01;
                string sValue;

                string strline = myReader.ReadLine();
                string[] col;
                bool bOk = false;
                while (strline != null)
                {
                    n++;

                    if (n > schema.RowsHeader)
                    {

                        i = -1;
                        // One measure per row, built against the CAD control's active document and
                        // the active survey.
                        m01 = new MeasureTPS(m_cad.ActiveDocument, m_doc.ActiveSurvey);
                        // The record time is the moment the row is imported, not a value taken
                        // from the file.
                        m01.RecordDateTime = DateTime.Now;
                        double x, y, z;

                        if (schema.Delimited)
                        {
                            col = strline.Split(schema.Separator);

                        }
                        else
                        {
                            StringBuilder sData = new StringBuilder();
                            int number = 0;

                            // Index 12 and 13 fields pack three coordinates into one slice, so
                            // their slice is three CharNumber wide. With CharNumber 12 the slice
                            // is 36 characters, and the field loop later cuts it into its three
                            // parts.
                            int charNumber;
                            for (int j = 0; j < schema.Fields.Count; j++)
                            {
                                if (schema.Fields[j].Index > 0)
                                {
                                    charNumber = schema.Fields[j].CharNumber;
                                    if ((schema.Fields[j].Index == 12) || (schema.Fields[j].Index == 13))
                                    {
                                        charNumber = schema.Fields[j].CharNumber * 3;
                                    }

                                    if (number + charNumber <= strline.Length)
                                        sData.Append(strline.Substring(number, charNumber) + '|');
                                    number += charNumber;
                                }
                            }

                            if (sData.ToString() != "")
                                col = sData.ToString().Split('|');
                            else
                                col = new string[1];
                        }

                        for (int j = 0; j < schema.Fields.Count; j++)
                        {
                            int index = schema.Fields[j].Index;
                            switch (index)
                            {
                                // Names here are trimmed only, unlike the point import, which also
                                // upper-cases them.
                                case 1:
                                    i++;
                                    if (i < col.Length)
                                        m01.BaseName = col[i].Trim();
                                    break;
                                case 2:
                                    i++;
                                    if (i < col.Length)
                                        m01.PointName = col[i].Trim();
                                    break;
                                // Parsed in the document's angle type and direction, then passed
                                // through RadToTopoRad and normalised with AdjustAngle as radians.
                                // GetStringMeasureTPSData case 3 runs the same pair on the way
                                // out.
                                case 3:
                                    i++;
                                    if (i < col.Length)
                                    {
                                        m01.HorizAngle = Maths.StringToAngle(col[i].Trim(), m_doc.DocumentSettings.Units.AngleType,
                                            m_doc.DocumentSettings.Units.AngleDirection, false, out bOk);
                                        m01.HorizAngle = Maths.AdjustAngle(Maths.RadToTopoRad(m01.HorizAngle), TAngleType.tatRAD);
                                    }
                                    break;
                                // The angle type comes from the document, but the direction is
                                // always tadHarizantalClock rather than the document direction,
                                // matching export case 4.
                                case 4:
                                    i++;
                                    if (i < col.Length)
                                        m01.VertAngle = Maths.StringToAngle(col[i].Trim(), m_doc.DocumentSettings.Units.AngleType, TAngleDirection.tadHarizantalClock, false, out bOk);
                                    break;
                                case 5:
                                    i++;
                                    if (i < col.Length)
                                        m01.SlopeDist = new TDouble(Maths.StringToDistance(col[i].Trim(), m_doc.DocumentSettings.Units.DistanceUnit, out bOk), true);
                                    break;
                                // Instrument and prism heights (indexes 6 and 7) are converted
                                // from the document distance unit and narrowed to float.
                                case 6:
                                    i++;
                                    if (i < col.Length)
                                        m01.InstrumentBaseHeight = (float)Maths.StringToDistance(col[i].Trim(), m_doc.DocumentSettings.Units.DistanceUnit, out bOk);
                                    break;
                                case 7:
                                    i++;
                                    if (i < col.Length)
                                        m01.PrismRoverHeight = (float)Maths.StringToDistance(col[i].Trim(), m_doc.DocumentSettings.Units.DistanceUnit, out bOk);
                                    break;
                                // The code keeps its case from the file. As in the point import,
                                // the looked-up description is overwritten by an index 9 field
                                // that comes later in the schema.
                                case 8:
                                    i++;
                                    if (i < col.Length)
                                    {
                                        m01.PointCode = col[i].Trim();
                                        string descr = "";
                                        if (m_doc.ActiveSurvey.GetSurveyDescription(m01.PointCode, out descr))
                                            m01.PointDesc = descr;
                                    }
                                    break;
                                case 9:
                                    i++;
                                    if (i < col.Length)
                                        m01.PointDesc = col[i].Trim();
                                    break;
                                // Delimited, the triple is three consecutive columns, read as X,
                                // Y, Z when CoordOrderXY is true and as Y, X, Z otherwise. So with
                                // CoordOrderXY false, "200.0,100.0,5.0" gives x 100.0, y 200.0 and
                                // z 5.0. The cursor ends on the third column, ready for the next
                                // field.
                                case 12:  //stazione XYZ
                                    i++;
                                    if (i < col.Length)
                                    {
                                        if (schema.Delimited)
                                        {
                                            if (m_doc.DocumentSettings.Coordinates.CoordOrderXY)
                                            {
                                                x = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out bOk);
                                                i++;
                                                y = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out bOk); ;
                                            }
                                            else
                                            {
                                                y = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out bOk); ;
                                                i++;
                                                x = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out bOk);
                                            }
                                            i++;
                                            z = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out bOk);
                                            m01.StationPos = new TXYZPoint(x, y, z, true);

                                            
                                        }
                                        else
                                        {
                                            // Fixed width, the one 3×CharNumber slice is cut into
                                            // thirds. With CharNumber 10, characters 0–9 and 10–19
                                            // hold the two planar values in the document's
                                            // coordinate order and characters 20–29 hold Z. The
                                            // cursor moves by one column only, since the framing
                                            // made a single column from the whole slice.
                                            if (m_doc.DocumentSettings.Coordinates.CoordOrderXY)
                                            {
                                                sValue = col[i].Substring(0, schema.Fields[j].CharNumber);
                                                x = Maths.StringToDistance(sValue, m_doc.DocumentSettings.Units.DistanceUnit, out bOk);
                                                sValue = col[i].Substring(schema.Fields[j].CharNumber, schema.Fields[j].CharNumber);
                                                y = Maths.StringToDistance(sValue, m_doc.DocumentSettings.Units.DistanceUnit, out bOk);
                                            }
                                            else
                                            {
                                                sValue = col[i].Substring(0, schema.Fields[j].CharNumber);
                                                y = Maths.StringToDistance(sValue, m_doc.DocumentSettings.Units.DistanceUnit, out bOk);
                                                sValue = col[i].Substring(schema.Fields[j].CharNumber, schema.Fields[j].CharNumber);
                                                x = Maths.StringToDistance(sValue, m_doc.DocumentSettings.Units.DistanceUnit, out bOk);
                                            }
                                            sValue = col[i].Substring(schema.Fields[j].CharNumber * 2, schema.Fields[j].CharNumber);
                                            z = Maths.StringToDistance(sValue, m_doc.DocumentSettings.Units.DistanceUnit, out bOk);
                                            m01.StationPos = new TXYZPoint(x, y, z, true);
                                        }

                                    }

                                    break;
                                // Same layout rules as the station triple (index 12), but the
                                // result goes to PointPos.
                                case 13:  //punto XYZ
                                    i++;
                                    if (i < col.Length)
                                    {
                                        if (schema.Delimited)
                                        {
                                            if (m_doc.DocumentSettings.Coordinates.CoordOrderXY)
                                            {
                                                x = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out bOk);
                                                i++;
                                                y = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out bOk); ;
                                            }
                                            else
                                            {
                                                y = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out bOk); ;
                                                i++;
                                                x = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out bOk);
                                            }
                                            i++;
                                            z = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out bOk);
                                            m01.PointPos = new TXYZPoint(x, y, z, true);
                                        }
                                        else
                                        {
                                            if (m_doc.DocumentSettings.Coordinates.CoordOrderXY)
                                            {
                                                sValue = col[i].Substring(0, schema.Fields[j].CharNumber);
                                                x = Maths.StringToDistance(sValue, m_doc.DocumentSettings.Units.DistanceUnit, out bOk);
                                                sValue = col[i].Substring(schema.Fields[j].CharNumber, schema.Fields[j].CharNumber);
                                                y = Maths.StringToDistance(sValue, m_doc.DocumentSettings.Units.DistanceUnit, out bOk);
                                            }
                                            else
                                            {
                                                sValue = col[i].Substring(0, schema.Fields[j].CharNumber);
                                                y = Maths.StringToDistance(sValue, m_doc.DocumentSettings.Units.DistanceUnit, out bOk);
                                                sValue = col[i].Substring(schema.Fields[j].CharNumber, schema.Fields[j].CharNumber);
                                                x = Maths.StringToDistance(sValue, m_doc.DocumentSettings.Units.DistanceUnit, out bOk);
                                            }
                                            sValue = col[i].Substring(schema.Fields[j].CharNumber * 2, schema.Fields[j].CharNumber);
                                            z = Maths.StringToDistance(sValue, m_doc.DocumentSettings.Units.DistanceUnit, out bOk);
                                            m01.PointPos = new TXYZPoint(x, y, z, true);
                                        }
                                    }

                                    break;
                                // Export writes indexes 10 and 11 as distances worked out from the
                                // slope distance. On import they are not read and the cursor does
                                // not move for them.
                                case 10:
                                case 11:
                                    break;
                                default:
                                    if (index == 100)
                                        i++;
                                    break;
                            }


                        }

                        // Every data row reaching this point is added with the same flags and
                        // counted.
                        m_doc.ActiveSurvey.AddMeasure(m01, true, false);
                        addCount++;

                    }

                    strline = myReader.ReadLine();

                    Application.DoEvents();
                }

            }
            catch (Exception e)
            {
                // Only the exception text is shown; measures added before the failing row remain
                // in the survey.
                MessageBoxEx.Show(Form.ActiveForm, e.Message,
                   MainForm.OFFICE_SOFTWARE_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (myReader != null)
                    myReader.Close();

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Each data row becomes one MeasureGPS added to the survey, with ignoreCount and
        /// renameCount left at 0. The base and point positions in planar, geographic and ECEF form
        /// are read from their indexes. So are heights, satellite counts, DOP and RMS values, fix
        /// quality, covariance terms and begin and end times. Several indexes only step over
        /// columns that export derives from other values. An error stops the loop with a message
        /// box and keeps the measures added before it.
        /// </summary>
        public void ImportMeasureGPS(string fileName, ASCIISchemaData schema, out int addCount, out int ignoreCount, out int renameCount)
        {
            StreamReader myReader = null;
            Cursor.Current = Cursors.WaitCursor;

            addCount = 0;
            ignoreCount = 0;
            renameCount = 0;

            int n = 0;
            // b receives the flag from each conversion; only the latitude and longitude paths test
            // it.
            bool b = false;
            try
            {
                myReader = new StreamReader(fileName);

                int i;
                double v;
                double x, y, z;
                string[] col, sValues;
                MeasureGPS m01;
                string sValue;
                TGPSPositionECEF pECEF;

                string strline = myReader.ReadLine();
                while (strline != null)
                {
                    n++;

                    if (n > schema.RowsHeader)
                    {

                        i = -1;
                        // One measure per row, built against the CAD document and the active
                        // survey; RecordDateTime is the moment of import.
                        m01 = new MeasureGPS(m_cad.ActiveDocument, m_doc.ActiveSurvey);
                        m01.RecordDateTime = DateTime.Now;


                        if (schema.Delimited)
                        {
                            col = strline.Split(schema.Separator);

                        }
                        else
                        {
                            StringBuilder sData = new StringBuilder();
                            int number = 0;
                            int charNumber;
                            for (int j = 0; j < schema.Fields.Count; j++)
                            {
                                if (schema.Fields[j].Index > 0)
                                {
                                    charNumber = schema.Fields[j].CharNumber;
                                    // These indexes hold three values in one fixed-width slice:
                                    // base XYZ, base lat/long/height, base ECEF, point XYZ, point
                                    // lat/long/height, point ECEF and the ECEF base-point
                                    // differences (index 23). Index 21 holds the six
                                    // covariance terms. Every other index is one CharNumber wide.
                                    if ((schema.Fields[j].Index == 2) || (schema.Fields[j].Index == 4) ||
                                        (schema.Fields[j].Index == 3) || (schema.Fields[j].Index == 11) ||
                                        (schema.Fields[j].Index == 9) || (schema.Fields[j].Index == 10) ||
                                        (schema.Fields[j].Index == 23))
                                    {
                                        charNumber = schema.Fields[j].CharNumber * 3;
                                    }
                                    else if (schema.Fields[j].Index == 21)
                                    {
                                        charNumber = schema.Fields[j].CharNumber * 6;
                                    }

                                    // With CharNumber 10 for a base ECEF field (index 4) and 8 for
                                    // the covariance field (index 21), the first slice takes 30
                                    // characters and the second 48. A slice that would run past
                                    // the end of the line is dropped while the offset still
                                    // advances.
                                    if (number + charNumber <= strline.Length)
                                        sData.Append(strline.Substring(number, charNumber) + '|');
                                    number += charNumber;
                                }
                            }

                            if (sData.ToString() != "")
                                col = sData.ToString().Split('|');
                            else
                                col = new string[1];
                        }

                        // Columns are matched by field order as in the other imports. Multi-value
                        // fields move the cursor past all their columns when delimited, and past
                        // one column when fixed width.
                        for (int j = 0; j < schema.Fields.Count; j++)
                        {
                            int index = schema.Fields[j].Index;
                            switch (index)
                            {
                                case 1:  //nome base
                                    i++;
                                    if (i < col.Length)
                                        m01.BaseName = col[i].Trim();

                                    break;
                                // Base planar position: delimited reads three columns in the
                                // document's coordinate order, fixed width cuts the single slice
                                // into thirds. The result replaces BasePos.
                                case 2:  //stazione totale
                                    i++;
                                    if (i < col.Length)
                                    {
                                        if (schema.Delimited)
                                        {
                                            if (m_doc.DocumentSettings.Coordinates.CoordOrderXY)
                                            {
                                                x = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                                i++;
                                                y = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                            }
                                            else
                                            {
                                                y = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                                i++;
                                                x = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                            }
                                            i++;
                                            z = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                            m01.BasePos = new TXYZPoint(x, y, z, true);

                                        }
                                        else
                                        {
                                            if (m_doc.DocumentSettings.Coordinates.CoordOrderXY)
                                            {
                                                sValue = col[i].Substring(0, schema.Fields[j].CharNumber);
                                                x = Maths.StringToDistance(sValue, m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                                sValue = col[i].Substring(schema.Fields[j].CharNumber, schema.Fields[j].CharNumber);
                                                y = Maths.StringToDistance(sValue, m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                            }
                                            else
                                            {
                                                sValue = col[i].Substring(0, schema.Fields[j].CharNumber);
                                                y = Maths.StringToDistance(sValue, m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                                sValue = col[i].Substring(schema.Fields[j].CharNumber, schema.Fields[j].CharNumber);
                                                x = Maths.StringToDistance(sValue, m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                            }
                                            sValue = col[i].Substring(schema.Fields[j].CharNumber * 2, schema.Fields[j].CharNumber);
                                            z = Maths.StringToDistance(sValue, m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                            m01.BasePos = new TXYZPoint(x, y, z, true);
                                        }
                                    }

                                    break;
                                // Latitude and longitude are each parsed as DMS when they hold a
                                // degree sign after their first character, otherwise as decimal
                                // degrees, and each is stored only when the out flag is false. The
                                // height is always stored, converted from the document distance
                                // unit. Delimited, this field takes three columns; fixed width, it
                                // takes three thirds of one slice.
                                case 3:  //punto GPS base
                                    i++;
                                    if (i < col.Length)
                                    {
                                        if (schema.Delimited)
                                        {
                                            if ((col[i].IndexOf('\u00b0') > 0) || (col[i].IndexOf('°') > 0))
                                                v = Maths.StringToAngle(col[i], TAngleType.tatDMS, TAngleDirection.tadHarizantalClock, true, out b);
                                            else
                                                v = Maths.StringToAngle(col[i], TAngleType.tatDECIMAL, TAngleDirection.tadHarizantalClock, true, out b);

                                            if (!b)
                                                m01.BaseGPSPos.Latitude = v;

                                            i++;
                                            if ((col[i].IndexOf('\u00b0') > 0) || (col[i].IndexOf('°') > 0))
                                                v = Maths.StringToAngle(col[i], TAngleType.tatDMS, TAngleDirection.tadHarizantalClock, true, out b);
                                            else
                                                v = Maths.StringToAngle(col[i], TAngleType.tatDECIMAL, TAngleDirection.tadHarizantalClock, true, out b);

                                            if (!b)
                                                m01.BaseGPSPos.Longitude = v;

                                            i++;
                                            m01.BaseGPSPos.Height = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                        }
                                        else
                                        {
                                            sValue = col[i].Substring(0, schema.Fields[j].CharNumber);
                                            if ((sValue.IndexOf('\u00b0') > 0) || (sValue.IndexOf('°') > 0))
                                                v = Maths.StringToAngle(sValue, TAngleType.tatDMS, TAngleDirection.tadHarizantalClock, true, out b);
                                            else
                                                v = Maths.StringToAngle(sValue, TAngleType.tatDECIMAL, TAngleDirection.tadHarizantalClock, true, out b);

                                            if (!b)
                                                m01.BaseGPSPos.Latitude = v;

                                            sValue = col[i].Substring(schema.Fields[j].CharNumber, schema.Fields[j].CharNumber);
                                            if ((sValue.IndexOf('\u00b0') > 0) || (sValue.IndexOf('°') > 0))
                                                v = Maths.StringToAngle(sValue, TAngleType.tatDMS, TAngleDirection.tadHarizantalClock, true, out b);
                                            else
                                                v = Maths.StringToAngle(sValue, TAngleType.tatDECIMAL, TAngleDirection.tadHarizantalClock, true, out b);

                                            if (!b)
                                                m01.BaseGPSPos.Longitude = v;

                                            sValue = col[i].Substring(schema.Fields[j].CharNumber * 2, schema.Fields[j].CharNumber);
                                            m01.BaseGPSPos.Height = Maths.StringToDistance(sValue, m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                        }
                                    }
                                    break;
                                // The three ECEF values are converted with ECEF2LLH and replace
                                // BaseGPSPos as a whole. So when a schema has both index 3 and
                                // index 4, whichever comes later in the field order decides the
                                // base's geographic position.
                                case 4://ECEF base
                                    i++;
                                    if (i < col.Length)
                                    {
                                        // A fresh value for each field, so no component is left
                                        // over from another row.
                                        pECEF = new TGPSPositionECEF();
                                        if (schema.Delimited)
                                        {
                                            pECEF.X = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                            i++;
                                            pECEF.Y = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                            i++;
                                            pECEF.Z = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                        }
                                        else
                                        {
                                            sValue = col[i].Substring(0, schema.Fields[j].CharNumber);
                                            pECEF.X = Maths.StringToDistance(sValue, m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                            sValue = col[i].Substring(schema.Fields[j].CharNumber, schema.Fields[j].CharNumber);
                                            pECEF.Y = Maths.StringToDistance(sValue, m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                            sValue = col[i].Substring(schema.Fields[j].CharNumber * 2, schema.Fields[j].CharNumber);
                                            pECEF.Z = Maths.StringToDistance(sValue, m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                        }
                                        m01.BaseGPSPos = MathsTopo.ECEF2LLH(pECEF);

                                    }

                                    break;
                                // Converted from the document distance unit and narrowed to float.
                                case 5:  //altezza base
                                    i++;
                                    if (i < col.Length)
                                        m01.InstrumentBaseHeight = (float)Maths.StringToDistance(col[i].Trim(), m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                    break;
                                case 6:  //nome punto
                                    i++;
                                    if (i < col.Length)
                                        m01.PointName = col[i].Trim();
                                    break;
                                // The code keeps its case from the file. A description found for
                                // it in the survey is copied, and a later index 8 field overwrites
                                // that copy.
                                case 7:  //codice punto
                                    i++;
                                    if (i < col.Length)
                                    {
                                        m01.PointCode = col[i].Trim();
                                        string descr = "";
                                        if (m_doc.ActiveSurvey.GetSurveyDescription(m01.PointCode, out descr))
                                            m01.PointDesc = descr;
                                    }
                                    break;
                                case 8:  //descrizione punto
                                    i++;
                                    if (i < col.Length)
                                        m01.PointDesc = col[i].Trim();
                                    break;
                                // Point planar position, read with the same delimited and
                                // fixed-width rules as index 2 and stored in PointPos.
                                case 9:  //punto XYZ rilievo
                                    i++;
                                    if (i < col.Length)
                                    {
                                        if (schema.Delimited)
                                        {
                                            if (m_doc.DocumentSettings.Coordinates.CoordOrderXY)
                                            {
                                                x = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                                i++;
                                                y = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                            }
                                            else
                                            {
                                                y = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                                i++;
                                                x = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                            }
                                            i++;
                                            z = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                            m01.PointPos = new TXYZPoint(x, y, z, true);
                                        }
                                        else
                                        {
                                            if (m_doc.DocumentSettings.Coordinates.CoordOrderXY)
                                            {
                                                sValue = col[i].Substring(0, schema.Fields[j].CharNumber);
                                                x = Maths.StringToDistance(sValue, m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                                sValue = col[i].Substring(schema.Fields[j].CharNumber, schema.Fields[j].CharNumber);
                                                y = Maths.StringToDistance(sValue, m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                            }
                                            else
                                            {
                                                sValue = col[i].Substring(0, schema.Fields[j].CharNumber);
                                                y = Maths.StringToDistance(sValue, m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                                sValue = col[i].Substring(schema.Fields[j].CharNumber, schema.Fields[j].CharNumber);
                                                x = Maths.StringToDistance(sValue, m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                            }
                                            sValue = col[i].Substring(schema.Fields[j].CharNumber * 2, schema.Fields[j].CharNumber);
                                            z = Maths.StringToDistance(sValue, m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                            m01.PointPos = new TXYZPoint(x, y, z, true);
                                        }
                                    }
                                    break;
                                // Same parsing rules as index 3, filling PointGPSPos one part at a
                                // time. A latitude whose flag comes back true keeps its earlier
                                // value while the height is still set.
                                case 10:  //punto GPS rilevato
                                    i++;

                                    if (i < col.Length)
                                    {
                                        if (schema.Delimited)
                                        {
                                            if ((col[i].IndexOf('\u00b0') > 0) || (col[i].IndexOf('°') > 0))
                                                v = Maths.StringToAngle(col[i], TAngleType.tatDMS, TAngleDirection.tadHarizantalClock, true, out b);
                                            else
                                                v = Maths.StringToAngle(col[i], TAngleType.tatDECIMAL, TAngleDirection.tadHarizantalClock, true, out b);

                                            if (!b)
                                                m01.PointGPSPos.Latitude = v;

                                            i++;
                                            if ((col[i].IndexOf('\u00b0') > 0) || (col[i].IndexOf('°') > 0))
                                                v = Maths.StringToAngle(col[i], TAngleType.tatDMS, TAngleDirection.tadHarizantalClock, true, out b);
                                            else
                                                v = Maths.StringToAngle(col[i], TAngleType.tatDECIMAL, TAngleDirection.tadHarizantalClock, true, out b);

                                            if (!b)
                                                m01.PointGPSPos.Longitude = v;

                                            i++;
                                            m01.PointGPSPos.Height = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out b);

                                        }
                                        else
                                        {

                                            sValue = col[i].Substring(0, schema.Fields[j].CharNumber);
                                            if ((sValue.IndexOf('\u00b0') > 0) || (sValue.IndexOf('°') > 0))
                                                v = Maths.StringToAngle(sValue, TAngleType.tatDMS, TAngleDirection.tadHarizantalClock, true, out b);
                                            else
                                                v = Maths.StringToAngle(sValue, TAngleType.tatDECIMAL, TAngleDirection.tadHarizantalClock, true, out b);

                                            if (!b)
                                                m01.PointGPSPos.Latitude = v;

                                            sValue = col[i].Substring(schema.Fields[j].CharNumber, schema.Fields[j].CharNumber);
                                            if ((sValue.IndexOf('\u00b0') > 0) || (sValue.IndexOf('°') > 0))
                                                v = Maths.StringToAngle(sValue, TAngleType.tatDMS, TAngleDirection.tadHarizantalClock, true, out b);
                                            else
                                                v = Maths.StringToAngle(sValue, TAngleType.tatDECIMAL, TAngleDirection.tadHarizantalClock, true, out b);

                                            if (!b)
                                                m01.PointGPSPos.Longitude = v;

                                            sValue = col[i].Substring(schema.Fields[j].CharNumber * 2, schema.Fields[j].CharNumber);
                                            m01.PointGPSPos.Height = Maths.StringToDistance(sValue, m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                        }

                                    }
                                    break;
                                // Converted to latitude, longitude and height and assigned as a
                                // whole to PointGPSPos. As with index 4, field order decides
                                // between this and index 10.
                                case 11: //ECEF rilevamento
                                    i++;
                                    if (i < col.Length)
                                    {
                                        pECEF = new TGPSPositionECEF();
                                        if (schema.Delimited)
                                        {
                                            pECEF.X = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                            i++;
                                            pECEF.Y = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                            i++;
                                            pECEF.Z = Maths.StringToDistance(col[i], m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                        }
                                        else
                                        {
                                            sValue = col[i].Substring(0, schema.Fields[j].CharNumber);
                                            pECEF.X = Maths.StringToDistance(sValue, m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                            sValue = col[i].Substring(schema.Fields[j].CharNumber, schema.Fields[j].CharNumber);
                                            pECEF.Y = Maths.StringToDistance(sValue, m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                            sValue = col[i].Substring(schema.Fields[j].CharNumber * 2, schema.Fields[j].CharNumber);
                                            pECEF.Z = Maths.StringToDistance(sValue, m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                        }
                                        m01.PointGPSPos = MathsTopo.ECEF2LLH(pECEF);
                                    }
                                    break;
                                // Prism or rover height, converted from the document distance unit
                                // and narrowed to float.
                                case 12: //altezza prisma/rover
                                    i++;
                                    if (i < col.Length)
                                        m01.PrismRoverHeight = (float)Maths.StringToDistance(col[i].Trim(), m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                    break;
                                case 13:  //numero satelliti
                                    i++;
                                    if (i < col.Length)
                                    {
                                        // The text is split on semicolons or spaces, and the number
                                        // after '=' in each token is used: first GPS, second
                                        // GLONASS, optional third BeiDou. For example,
                                        // "GPS=9;GLS=6;BDU=4" gives 9, 6 and 4. A token without '='
                                        // is read whole, because IndexOf returns -1. With ';' as
                                        // the separator the export's three counts fill three
                                        // columns.
                                        sValues = col[i].Split(new char[] { ';', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                        // Taking the three neighbouring columns directly means the
                                        // cursor has to skip the two extra ones. With the cursor
                                        // at 5 and eight columns, 7 < 8 holds, so columns 5, 6 and
                                        // 7 are used and the cursor ends on 7. With fewer columns
                                        // left, the token split of the single column is used
                                        // instead.
                                        if (schema.Delimited && schema.Separator == ';' && i + 2 < col.Length)
                                        {
                                            sValues = new string[] { col[i], col[i + 1], col[i + 2] };
                                            i += 2;
                                        }
                                        // At least two tokens are needed. GPS and GLONASS are then
                                        // set, and BeiDou only when a third token exists. Each
                                        // number is parsed with Common.StringToInt and narrowed to
                                        // short. A single token leaves all three counts untouched.
                                        if (sValues.Length >= 2)
                                        {
                                            m01.SatCountGPS = (short)Common.StringToInt(sValues[0].Substring(sValues[0].IndexOf('=') + 1, sValues[0].Length - (sValues[0].IndexOf('=') + 1)).Trim());
                                            m01.SatCountGLS = (short)Common.StringToInt(sValues[1].Substring(sValues[1].IndexOf('=') + 1, sValues[1].Length - (sValues[1].IndexOf('=') + 1)).Trim());
                                            if (sValues.Length > 2)
                                            {
                                                m01.SatCountBDU = (short)Common.StringToInt(sValues[2].Substring(sValues[2].IndexOf('=') + 1, sValues[2].Length - (sValues[2].IndexOf('=') + 1)).Trim());
                                            }
                                        }
                                    }
                                    break;
                                // The four DOP values (indexes 14 to 17) are plain numbers read
                                // with Common.StringToDouble and stored as float, with no unit
                                // conversion.
                                case 14:  //HDOP
                                    i++;
                                    if (i < col.Length)
                                        m01.HDOP = (float)Common.StringToDouble(col[i].Trim());
                                    break;
                                case 15:  //VDOP
                                    i++;
                                    if (i < col.Length)
                                        m01.VDOP = (float)Common.StringToDouble(col[i].Trim());
                                    break;
                                case 16:  //PDOP
                                    i++;
                                    if (i < col.Length)
                                        m01.PDOP = (float)Common.StringToDouble(col[i].Trim());
                                    break;
                                case 17:  //GDOP
                                    i++;
                                    if (i < col.Length)
                                        m01.GDOP = (float)Common.StringToDouble(col[i].Trim());
                                    break;
                                // HRMS and VRMS are distances, so they go through the document
                                // distance unit before being narrowed to float.
                                case 18:  //HRMS
                                    i++;
                                    if (i < col.Length)
                                        m01.HRMS = (float)Maths.StringToDistance(col[i].Trim(), m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                    break;
                                case 19:  //VRMS
                                    i++;
                                    if (i < col.Length)
                                        m01.VRMS = (float)Maths.StringToDistance(col[i].Trim(), m_doc.DocumentSettings.Units.DistanceUnit, out b);
                                    break;
                                // The column is upper-cased but not trimmed, then compared with
                                // the texts returned by ml.ml_string for four entries. Text
                                // matching none, including text with surrounding spaces, leaves
                                // Quality as the constructor set it.
                                case 20:  //qualit
                                    i++;
                                    if (i < col.Length)
                                    {
                                        if (col[i].ToUpper() == ml.ml_string(1020, "SPS"))
                                            m01.Quality = GPSFixQuality.gfqAutonomous;
                                        else if (col[i].ToUpper() == ml.ml_string(1021, "DGPS"))
                                            m01.Quality = GPSFixQuality.gfqSBAS;
                                        else if (col[i].ToUpper() == ml.ml_string(801, "RTK"))
                                            m01.Quality = GPSFixQuality.gfqRTK;
                                        else if (col[i].ToUpper() == ml.ml_string(1022, "NTRIPRTK"))
                                            m01.Quality = GPSFixQuality.gfqNtripOnLineCast;
                                    }
                                    break;
                                // Delimited, this field takes six consecutive columns. Fixed
                                // width, one slice holds six CharNumber parts; with CharNumber 8
                                // they start at 0, 8, 16, 24, 32 and 40. Values are read with
                                // Common.StringToDouble, not as distances.
                                case 21: //matrice covarianza XX XY XZ YY YZ ZZ
                                    i++;
                                    if (i < col.Length)
                                    {
                                        if (schema.Delimited)
                                        {
                                            m01.CovXX = Common.StringToDouble(col[i].Trim());
                                            i++;
                                            m01.CovXY = Common.StringToDouble(col[i].Trim());
                                            i++;
                                            m01.CovXZ = Common.StringToDouble(col[i].Trim());
                                            i++;
                                            m01.CovYY = Common.StringToDouble(col[i].Trim());
                                            i++;
                                            m01.CovYZ = Common.StringToDouble(col[i].Trim());
                                            i++;
                                            m01.CovZZ = Common.StringToDouble(col[i].Trim());

                                        }
                                        else
                                        {
                                            sValue = col[i].Substring(0, schema.Fields[j].CharNumber);
                                            m01.CovXX = Common.StringToDouble(sValue.Trim());
                                            sValue = col[i].Substring(schema.Fields[j].CharNumber, schema.Fields[j].CharNumber);
                                            m01.CovXY = Common.StringToDouble(sValue.Trim());
                                            sValue = col[i].Substring(schema.Fields[j].CharNumber * 2, schema.Fields[j].CharNumber);
                                            m01.CovXZ = Common.StringToDouble(sValue.Trim());
                                            sValue = col[i].Substring(schema.Fields[j].CharNumber * 3, schema.Fields[j].CharNumber);
                                            m01.CovYY = Common.StringToDouble(sValue.Trim());
                                            sValue = col[i].Substring(schema.Fields[j].CharNumber * 4, schema.Fields[j].CharNumber);
                                            m01.CovYZ = Common.StringToDouble(sValue.Trim());
                                            sValue = col[i].Substring(schema.Fields[j].CharNumber * 5, schema.Fields[j].CharNumber);
                                            m01.CovZZ = Common.StringToDouble(sValue.Trim());
                                        }

                                    }
                                    break;
                                // The base-to-point distance is worked out on export and not
                                // stored, so on import it only takes up one column.
                                case 22:  //distanza base rilevo
                                    i++;
                                    break;
                                // The ECEF differences are likewise derived on export and not
                                // kept. Fixed width they form one column, so the single increment
                                // covers them there.
                                case 23:  //distanza ECEF base rilevo
                                    i++;
                                    // Delimited, the three ECEF differences are three columns.
                                    if (schema.Delimited)
                                        i += 2;
                                    break;
                                // The separate counts (26, 27, 29) each set one count directly. As
                                // with any field, one later in the schema wins over index 13 for
                                // the same count.
                                case 26:  //num satelliti da GPS
                                    i++;
                                    if (i < col.Length)
                                        m01.SatCountGPS = (short)Common.StringToInt(col[i]);
                                    break;
                                case 27:  //num satelliti da Gloness
                                    i++;
                                    if (i < col.Length)
                                        m01.SatCountGLS = (short)Common.StringToInt(col[i]);
                                    break;
                                case 29:  //num satelliti da Beidou
                                    i++;
                                    if (i < col.Length)
                                        m01.SatCountBDU = (short)Common.StringToInt(col[i]);
                                    break;
                                // Convert.ToDateTime parses with the current culture, and text it
                                // cannot read throws, ending the import with a message box. The
                                // begin value is replaced as a whole, time part included.
                                case 24:  //data inizio rilevo UTC
                                    i++;
                                    if (i < col.Length)
                                    {
                                        DateTime d1 = Convert.ToDateTime(col[i]);
                                        m01.UTCDateTimeBegin = d1;
                                    }
                                    break;
                                // Keeps the day already held in UTCDateTimeBegin and takes hours,
                                // minutes and seconds from the column, dropping any fraction. The
                                // date field (index 24) must therefore come before this one in the
                                // schema, or it would overwrite the time set here.
                                case 25:  //ora inizio rilevo UTC
                                    i++;
                                    if (i < col.Length)
                                    {
                                        DateTime d1 = Convert.ToDateTime(col[i]);
                                        m01.UTCDateTimeBegin = new DateTime(m01.UTCDateTimeBegin.Year, m01.UTCDateTimeBegin.Month, m01.UTCDateTimeBegin.Day, d1.Hour, d1.Minute, d1.Second);
                                    }
                                    break;
                                // End date, replacing UTCDateTimeEnd as a whole; index 31 then
                                // supplies the time of day.
                                case 30:  //data fine rilevo UTC
                                    i++;
                                    if (i < col.Length)
                                    {
                                        DateTime d1 = Convert.ToDateTime(col[i]);
                                        m01.UTCDateTimeEnd = d1;
                                    }
                                    break;
                                // Same day-plus-time rebuild as index 25, applied to the end
                                // value.
                                case 31:  //ora fine rilevo UTC
                                    i++;
                                    if (i < col.Length)
                                    {
                                        DateTime d1 = Convert.ToDateTime(col[i]);
                                        m01.UTCDateTimeEnd = new DateTime(m01.UTCDateTimeEnd.Year, m01.UTCDateTimeEnd.Month, m01.UTCDateTimeEnd.Day, d1.Hour, d1.Minute, d1.Second);
                                    }
                                    break;
                                // The local date is stored as parsed. The step to UTC is made by
                                // the local time field (index 33), which rebuilds the value and
                                // calls ToUniversalTime.
                                case 32:  //data inizio rilevo locale
                                    i++;
                                    if (i < col.Length)
                                    {
                                        DateTime d1 = Convert.ToDateTime(col[i]);
                                        m01.UTCDateTimeBegin = d1;
                                    }
                                    break;
                                case 33:  //ora inizio rilevo locale
                                    i++;
                                    if (i < col.Length)
                                    {
                                        DateTime d1 = Convert.ToDateTime(col[i]);
                                        // The rebuilt DateTime has Unspecified kind, which
                                        // ToUniversalTime treats as local time, so the stored
                                        // begin moves by the machine's UTC offset.
                                        m01.UTCDateTimeBegin = new DateTime(m01.UTCDateTimeBegin.Year, m01.UTCDateTimeBegin.Month, m01.UTCDateTimeBegin.Day, d1.Hour, d1.Minute, d1.Second).ToUniversalTime();
                                    }
                                    break;
                                // Local end date, stored as parsed; index 35 performs the
                                // conversion.
                                case 34:  //data fine rilevo locale
                                    i++;
                                    if (i < col.Length)
                                    {
                                        DateTime d1 = Convert.ToDateTime(col[i]);
                                        m01.UTCDateTimeEnd = d1;
                                    }
                                    break;
                                case 35:  //ora fine rilevo locale
                                    i++;
                                    if (i < col.Length)
                                    {
                                        DateTime d1 = Convert.ToDateTime(col[i]);
                                        // As index 33, applied to the end value.
                                        m01.UTCDateTimeEnd = new DateTime(m01.UTCDateTimeEnd.Year, m01.UTCDateTimeEnd.Month, m01.UTCDateTimeEnd.Day, d1.Hour, d1.Minute, d1.Second).ToUniversalTime();
                                    }
                                    break;
                                // The duration is derived from begin and end on export, so on
                                // import it only takes up a column.
                                case 36: //durata rilevo in secondi
                                    i++;
                                    break;
                                // Index 28 neither stores a value nor moves the cursor.
                                case 28:  //differenziale
                                    break;
                                default:
                                    if (index == 100)
                                        i++;
                                    break;
                            }

                        }

                        // Every data row is added, whatever fields were found, and counted.
                        m_doc.ActiveSurvey.AddMeasure(m01, true, false);
                        addCount++;

                    }

                    strline = myReader.ReadLine();

                    Application.DoEvents();

                }

            }
            catch (Exception e)
            {
                // Only the exception text is shown; measures added earlier remain in the survey.
                MessageBoxEx.Show(Form.ActiveForm, e.Message,
                   MainForm.OFFICE_SOFTWARE_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (myReader != null)
                    myReader.Close();

                Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        #region Export

        /// <summary>
        /// Formats one field for export. Delimited, it returns the value followed by the separator
        /// and ignores the width, so "P1" with ',' gives "P1," and every line ends with a
        /// separator. Fixed width, it pads with spaces or cuts to NChar: "P1" at 6 gives "P1" plus
        /// four spaces, and "ABCDEFGH" at 6 gives "ABCDEF". In preview, a '|' marks the end of a
        /// fixed-width field. Any exception yields an empty string for the field.
        /// </summary>
        private string GetData(string sValue, bool delimited, char separator, int NChar, bool preview)
        {
            string retval = "";

            try
            {
                if (delimited)
                {
                    retval = sValue + separator;
                }
                else
                {
                    // The cut at NChar keeps every fixed-width field at its exact width, so longer
                    // values lose their tail rather than shifting the fields after them.
                    if (NChar > sValue.Length)
                        retval = sValue + new string(' ', NChar - sValue.Length);
                    else
                        retval = sValue.Substring(0, NChar);

                    if (preview)
                        retval += '|';
                }
            }
            catch { }

            return retval;


        }

        /// <summary>
        /// Builds one output line for a point by walking schema.Fields and appending one GetData
        /// piece for each index from 1 to 12. Other indexes, including 100, add nothing, not even
        /// padding. Values the point lacks are written as empty fields, which in fixed width become
        /// blanks of the field width. With preview true, the fixed-width pieces carry '|' markers.
        /// </summary>
        public string GetStringPointData(TopoPoint point, ASCIISchemaData schema, bool preview)
        {
            string retval = "";
            int i;
            TGPSPositionECEF pos;

            // The ECEF position is computed once, for the three ECEF fields. Without geographic
            // data it is zero, so those fields show zero with six decimals instead of being empty.
            if (point.GPSData)
                pos = MathsTopo.LLH2ECEF(point.PointGPSPosition);
            else
            {
                pos.X = 0d;
                pos.Y = 0d;
                pos.Z = 0d;
            }

            string sValue;

            for (int j = 0; j < schema.Fields.Count; j++)
            {
                i = schema.Fields[j].Index;
                sValue = "";

                switch (i)
                {
                    case 1:
                        sValue = point.PointName;
                        retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                        break;
                    // X and Y are written only when the point has XYZ data, in the document
                    // distance unit with the coordinate precision.
                    case 2:
                        if (point.XYZData)
                            sValue = Maths.DistanceToString(point.Origin.x, m_doc.DocumentSettings.Units.DistanceUnit,
                                (int)m_doc.DocumentSettings.Precision.CoordsDecs, false);
                        retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                        break;
                    case 3:
                        if (point.XYZData)
                            sValue = Maths.DistanceToString(point.Origin.y, m_doc.DocumentSettings.Units.DistanceUnit,
                                (int)m_doc.DocumentSettings.Precision.CoordsDecs, false);
                        retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                        break;
                    // Z needs both XYZ data and an elevation, and uses the elevation precision
                    // instead of the coordinate precision.
                    case 4:
                        if (point.XYZData)
                        {
                            if (point.HasPointElevation)
                                sValue = Maths.DistanceToString(point.Origin.z, m_doc.DocumentSettings.Units.DistanceUnit,
                                    (int)m_doc.DocumentSettings.Precision.ElevationDecs, false);
                        }
                        retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                        break;
                    case 5:
                        sValue = point.PointCode;
                        retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                        break;
                    case 6:
                        sValue = point.PointDesc;
                        retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                        break;
                    // Latitude and longitude (7 and 8) are written only when there is GPS data and
                    // the value is not NaN; otherwise the field is empty.
                    case 7:
                        if (point.GPSData)
                        {
                            if (!Double.IsNaN(point.PointGPSPosition.Latitude))
                                sValue = Maths.LatLongToString(point.PointGPSPosition.Latitude, 4, true, false);
                        }
                        retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                        break;
                    case 8:
                        if (point.GPSData)
                        {
                            if (!Double.IsNaN(point.PointGPSPosition.Longitude))
                                sValue = Maths.LatLongToString(point.PointGPSPosition.Longitude, 4, false, false);
                        }
                        retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                        break;
                    // Geographic height in the document distance unit with elevation precision,
                    // under the same GPS and NaN checks.
                    case 9:
                        if (point.GPSData)
                        {
                            if (!Double.IsNaN(point.PointGPSPosition.Height))
                                sValue = Maths.DistanceToString(point.PointGPSPosition.Height, m_doc.DocumentSettings.Units.DistanceUnit,
                                (int)m_doc.DocumentSettings.Precision.ElevationDecs, false);
                        }
                        retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                        break;
                    // Formatted with "F6" and the Common.nfs.nfi number format, giving six
                    // decimals whatever the document precision.
                    case 10:
                        if (!Double.IsNaN(pos.X))
                        {
                            sValue = pos.X.ToString("F6", Common.nfs.nfi);
                        }
                        retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                        break;
                    case 11:
                        if (!Double.IsNaN(pos.Y))
                        {
                            sValue = pos.Y.ToString("F6", Common.nfs.nfi);
                        }
                        retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                        break;
                    case 12:
                        if (!Double.IsNaN(pos.Z))
                        {
                            sValue = pos.Z.ToString("F6", Common.nfs.nfi);
                        }
                        retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                        break;
                }

            }

            return retval;
        }

        /// <summary>
        /// Writes one line per point built by GetStringPointData, with no header line, and counts
        /// the lines. An exception shows a message box; lines written before it stay in the file,
        /// because the writer is closed in finally.
        /// </summary>
        private void ExportPoints(TopoPointsList points, string fileName, ASCIISchemaData schema, out int exportedCount)
        {
            StreamWriter myWriter = null;
            Cursor.Current = Cursors.WaitCursor;

            exportedCount = 0;

            try
            {

                // Creates the file or overwrites an existing one, writing UTF-8.
                myWriter = new StreamWriter(fileName);
                string sData;
                TopoPoint p01;

                //ciclo nei punti
                for (int i = points.Count - 1; i >= 0; i-- )
                {
                    p01 = points[i];

                    // Preview is false, so fixed-width fields are written without '|' markers.
                    sData = GetStringPointData(p01, schema, false);

                    myWriter.WriteLine(sData);

                    exportedCount++;

                }

            }
            catch (Exception e)
            {
                MessageBoxEx.Show(Form.ActiveForm, e.Message,
                   MainForm.OFFICE_SOFTWARE_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (myWriter != null)
                    myWriter.Close();

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Exports the active survey's TopoPoints list through ExportPoints.
        /// </summary>
        public void ExportTopoPoints(string fileName, ASCIISchemaData schema, out int exportedCount)
        {
            ExportPoints(m_doc.ActiveSurvey.TopoPoints, fileName, schema, out exportedCount);
        }

        /// <summary>
        /// Exports the active survey's RefPoints list through ExportPoints.
        /// </summary>
        public void ExportRefPoints(string fileName, ASCIISchemaData schema, out int exportedCount)
        {
            ExportPoints(m_doc.ActiveSurvey.RefPoints, fileName, schema, out exportedCount);
        }

        /// <summary>
        /// Builds one output line for a total-station measure. Angles, slope distance and prism
        /// height come from CalcNewMeasureFromOffset, while the vertical and horizontal distances
        /// (10 and 11) are worked out from the stored SlopeDist and VertAngle. Station and point
        /// triples are written only when the matching State flag is set. An exception ends the
        /// field loop, and the text built so far is returned.
        /// </summary>
        public string GetStringMeasureTPSData(MeasureTPS measure, ASCIISchemaData schema, bool preview)
        {
            string retval = "";

            try
            {
                int i;
                double orzAngle, vertAngle, dist;
                TDouble opr;
                double horzDist, bh;
                // Fills orzAngle, vertAngle, opr and bh once, before the loop; the field cases use
                // these values rather than reading the measure again.
                measure.CalcNewMeasureFromOffset(out orzAngle, out vertAngle, out opr,out bh );
                
                string sValue, sTmp;


                for (int j = 0; j < schema.Fields.Count; j++)
                {
                    i = schema.Fields[j].Index;
                    sValue = "";

                    switch (i)
                    {
                        case 1:
                            sValue = measure.BaseName;
                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                            break;
                        case 2:
                            sValue = measure.PointName;
                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                            break;
                        // RadToTopoRad and AdjustAngle are the same pair the TPS import applies
                        // after parsing; the result is formatted in the document angle type,
                        // direction and precision.
                        case 3:
                            orzAngle = Maths.RadToTopoRad(orzAngle);
                            orzAngle = Maths.AdjustAngle(orzAngle, TAngleType.tatRAD);
                            sValue = Maths.AngleToString(orzAngle, m_doc.DocumentSettings.Units.AngleType, m_doc.DocumentSettings.Units.AngleDirection,
                                (int)m_doc.DocumentSettings.Precision.AngleDecs, false, false);

                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                            break;
                        // The direction is fixed to tadHarizantalClock, as on import.
                        case 4:

                            sValue = Maths.AngleToString(vertAngle, m_doc.DocumentSettings.Units.AngleType, TAngleDirection.tadHarizantalClock,
                                (int)m_doc.DocumentSettings.Precision.AngleDecs, false, false);

                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                            break;
                        // An unset slope distance leaves the field empty.
                        case 5:
                            if (opr.IsValue)
                                sValue = Maths.DistanceToString(opr.Value, m_doc.DocumentSettings.Units.DistanceUnit, 
                                    (int)m_doc.DocumentSettings.Precision.CoordsDecs, false);

                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                            break;
                        case 6:
                            sValue = Maths.DistanceToString(measure.InstrumentBaseHeight, m_doc.DocumentSettings.Units.DistanceUnit,
                                (int)m_doc.DocumentSettings.Precision.ElevationDecs, false);

                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                            break;
                        // bh from CalcNewMeasureFromOffset is written here, and the TPS import
                        // reads index 7 into PrismRoverHeight.
                        case 7:
                            sValue = Maths.DistanceToString(bh, m_doc.DocumentSettings.Units.DistanceUnit,
                                (int)m_doc.DocumentSettings.Precision.ElevationDecs, false);

                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                            break;
                        case 8:
                            sValue = measure.PointCode;
                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                            break;
                        case 9:
                            sValue = measure.PointDesc;
                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                            break;
                        // Both derived distances use elevation precision.
                        case 10:
                            dist = MathsTopo.CalcVerticalDistance(measure.SlopeDist.Value, measure.VertAngle, true, new TDouble(0d, false));
                            sValue = Maths.DistanceToString(dist, m_doc.DocumentSettings.Units.DistanceUnit,
                                        (int)m_doc.DocumentSettings.Precision.ElevationDecs, false);

                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                            break;
                        case 11:
                            horzDist = MathsTopo.CalcHorizontalDistance(measure.SlopeDist.Value, measure.VertAngle, true,
                                new TDouble(0d, false), new TDouble(0d, false), new TDouble(0d, false));
                            sValue = Maths.DistanceToString(horzDist, m_doc.DocumentSettings.Units.DistanceUnit,
                                        (int)m_doc.DocumentSettings.Precision.ElevationDecs, false);
                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                            break;
                        // The triple is built from three parts: X and Y each go through
                        // AddSeparator, Z is appended bare, and the whole is passed to GetData
                        // with three times the width. Delimited with ',', this gives x, comma, y,
                        // comma, z, comma: three columns, as the import expects. Fixed width with
                        // CharNumber 10, the first two parts are padded to 10 each and the whole
                        // to 30, so Z sits in characters 20–29.
                        case 12:
                            if ((measure.State & MeasureTPSState.StationCoords) == MeasureTPSState.StationCoords)
                            {
                                if (m_doc.DocumentSettings.Coordinates.CoordOrderXY)
                                {
                                    sTmp = Maths.DistanceToString(measure.StationPos.X, m_doc.DocumentSettings.Units.DistanceUnit,
                                        (int)m_doc.DocumentSettings.Precision.CoordsDecs, false);
                                    AddSeparator(ref sTmp, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                                    sValue += sTmp;

                                    sTmp = Maths.DistanceToString(measure.StationPos.Y, m_doc.DocumentSettings.Units.DistanceUnit,
                                        (int)m_doc.DocumentSettings.Precision.CoordsDecs, false);
                                    AddSeparator(ref sTmp, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                                    sValue += sTmp;
                                }
                                else
                                {
                                    sTmp = Maths.DistanceToString(measure.StationPos.Y, m_doc.DocumentSettings.Units.DistanceUnit,
                                        (int)m_doc.DocumentSettings.Precision.CoordsDecs, false);
                                    AddSeparator(ref sTmp, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                                    sValue += sTmp;

                                    sTmp = Maths.DistanceToString(measure.StationPos.X, m_doc.DocumentSettings.Units.DistanceUnit,
                                        (int)m_doc.DocumentSettings.Precision.CoordsDecs, false);
                                    AddSeparator(ref sTmp, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                                    sValue += sTmp;
                                }

                                // Without an elevation Z is left out. Delimited, the field's final
                                // separator still follows, so Z reads back as an empty column.
                                if (measure.StationPos.Z.IsValue)
                                {
                                    sTmp = Maths.DistanceToString(measure.StationPos.Z.Value, m_doc.DocumentSettings.Units.DistanceUnit,
                                            (int)m_doc.DocumentSettings.Precision.ElevationDecs, false);
                                    sValue += sTmp;
                                }

                            }
                            // 3×CharNumber matches the slice width the TPS import cuts for indexes
                            // 12 and 13.
                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber * 3, preview);

                            break;
                        // Same layout as the station triple, taken from PointPos and gated by the
                        // PointCoords flag.
                        case 13:
                            if ((measure.State & MeasureTPSState.PointCoords) == MeasureTPSState.PointCoords)
                            {
                                if (m_doc.DocumentSettings.Coordinates.CoordOrderXY)
                                {
                                    sTmp = Maths.DistanceToString(measure.PointPos.X, m_doc.DocumentSettings.Units.DistanceUnit, 
                                        (int)m_doc.DocumentSettings.Precision.CoordsDecs, false);
                                    AddSeparator(ref sTmp, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                                    sValue += sTmp;

                                    sTmp = Maths.DistanceToString(measure.PointPos.Y, m_doc.DocumentSettings.Units.DistanceUnit,
                                        (int)m_doc.DocumentSettings.Precision.CoordsDecs, false);
                                    AddSeparator(ref sTmp, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                                    sValue += sTmp;
                                }
                                else
                                {
                                    sTmp = Maths.DistanceToString(measure.PointPos.Y, m_doc.DocumentSettings.Units.DistanceUnit,
                                        (int)m_doc.DocumentSettings.Precision.CoordsDecs, false);
                                    AddSeparator(ref sTmp, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                                    sValue += sTmp;

                                    sTmp = Maths.DistanceToString(measure.PointPos.X, m_doc.DocumentSettings.Units.DistanceUnit,
                                        (int)m_doc.DocumentSettings.Precision.CoordsDecs, false);
                                    AddSeparator(ref sTmp, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                                    sValue += sTmp;
                                }

                                if (measure.PointPos.Z.IsValue)
                                {
                                    sTmp = Maths.DistanceToString(measure.PointPos.Z.Value, m_doc.DocumentSettings.Units.DistanceUnit,
                                            (int)m_doc.DocumentSettings.Precision.ElevationDecs, false);
                                    sValue += sTmp;
                                }

                            }

                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber * 3, preview);

                            break;
                    }


                }



            }
            catch { }


            return retval;
        }

        /// <summary>
        /// Separates the parts inside a multi-value field. In preview only a '|' is appended, with
        /// no padding, so the parts are marked but not aligned. Otherwise the part goes through
        /// GetData, gaining the separator when delimited or padding to NChar when fixed width.
        /// </summary>
        private void AddSeparator(ref string value, bool delimited, char separator, int NChar, bool preview)
        {
            if (preview)
                value += '|';
            else
                value = GetData(value, delimited, separator, NChar, preview);
        }

        /// <summary>
        /// Builds one output line for a GPS measure, one GetData piece per recognised field index.
        /// Triples and the six covariance terms are built from parts joined by AddSeparator, with
        /// widths of three or six CharNumber that match the GPS import framing. Fields gated by
        /// State flags or ValidPosition checks are left empty when the check fails. An exception
        /// ends the loop, and the text built so far is returned.
        /// </summary>
        public string GetStringMeasureGPSData(MeasureGPS measure, ASCIISchemaData schema, bool preview)
        {
            string retval = "";

            try
            {
                string sValue, sTmp;
                int i;


                TGPSPositionECEF pos, pos2;

                for (int j = 0; j < schema.Fields.Count; j++)
                {
                    i = schema.Fields[j].Index;
                    sValue = "";

                    switch (i)
                    {
                        case 1:
                            sValue = measure.BaseName;
                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                            break;
                        // Base planar position in the document coordinate order, written only when
                        // State has BaseCoords; otherwise the field is empty.
                        case 2:
                            if ((measure.State & MeasureGPSState.BaseCoords) == MeasureGPSState.BaseCoords)
                            {
                                if (m_doc.DocumentSettings.Coordinates.CoordOrderXY)
                                {
                                    sTmp = Maths.DistanceToString(measure.BasePos.X, m_doc.DocumentSettings.Units.DistanceUnit, 
                                        (int)m_doc.DocumentSettings.Precision.CoordsDecs, false);
                                    AddSeparator(ref sTmp, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                                    sValue += sTmp;

                                    sTmp = Maths.DistanceToString(measure.BasePos.Y, m_doc.DocumentSettings.Units.DistanceUnit, 
                                        (int)m_doc.DocumentSettings.Precision.CoordsDecs, false);
                                    AddSeparator(ref sTmp, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                                    sValue += sTmp;
                                }
                                else
                                {
                                    sTmp = Maths.DistanceToString(measure.BasePos.Y, m_doc.DocumentSettings.Units.DistanceUnit,
                                        (int)m_doc.DocumentSettings.Precision.CoordsDecs, false);
                                    AddSeparator(ref sTmp, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                                    sValue += sTmp;

                                    sTmp = Maths.DistanceToString(measure.BasePos.X, m_doc.DocumentSettings.Units.DistanceUnit, 
                                        (int)m_doc.DocumentSettings.Precision.CoordsDecs, false);
                                    AddSeparator(ref sTmp, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                                    sValue += sTmp;
                                }

                                if (measure.BasePos.Z.IsValue)
                                {
                                    sTmp = Maths.DistanceToString(measure.BasePos.Z.Value, m_doc.DocumentSettings.Units.DistanceUnit,
                                            (int)m_doc.DocumentSettings.Precision.ElevationDecs, false);
                                    sValue += sTmp;
                                }

                            }
                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber * 3, preview);

                            break;
                        // The base geographic position is written without a validity check. The
                        // preview flag is also passed on to LatLongToString.
                        case 3:
                           

                            sTmp = Maths.LatLongToString(measure.BaseGPSPos.Latitude, 4, true, preview);
                            AddSeparator(ref sTmp, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                            sValue += sTmp;

                            sTmp = Maths.LatLongToString(measure.BaseGPSPos.Longitude, 4, false, preview);
                            AddSeparator(ref sTmp, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                            sValue += sTmp;

                            sTmp = Maths.DistanceToString(measure.BaseGPSPos.Height, m_doc.DocumentSettings.Units.DistanceUnit, 
                                                (int)m_doc.DocumentSettings.Precision.ElevationDecs, false);
                            sValue += sTmp;


                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber * 3, preview);

                            break;
                        // Base ECEF with six decimals, written only when
                        // BaseGPSPos.ValidPosition() holds. Import index 4 turns it back into a
                        // geographic position.
                        case 4:
                            if (measure.BaseGPSPos.ValidPosition())
                            {
                                pos = MathsTopo.LLH2ECEF(measure.BaseGPSPos);
                                sTmp = pos.X.ToString("F6",Common.nfs.nfi) ;
                                AddSeparator(ref sTmp, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                                sValue += sTmp;
                                sTmp = pos.Y.ToString("F6", Common.nfs.nfi);
                                AddSeparator(ref sTmp, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                                sValue += sTmp;
                                sTmp = pos.Z.ToString("F6", Common.nfs.nfi);
                                sValue += sTmp;
                            }

                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber * 3, preview);

                            break;
                        case 5:
                            sValue = Maths.DistanceToString(measure.InstrumentBaseHeight, m_doc.DocumentSettings.Units.DistanceUnit, 
                                            (int)m_doc.DocumentSettings.Precision.ElevationDecs, false);
                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                            break;
                        case 6:
                            sValue = measure.PointName;
                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                            break;
                        case 7:
                            sValue = measure.PointCode;
                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                            break;
                        case 8:
                            sValue = measure.PointDesc;
                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                            break;
                        // Point planar position, gated by the PointCoords flag, in the same layout
                        // as index 2.
                        case 9:
                            if ((measure.State & MeasureGPSState.PointCoords) == MeasureGPSState.PointCoords)
                            {
                                if (m_doc.DocumentSettings.Coordinates.CoordOrderXY)
                                {
                                    sTmp = Maths.DistanceToString(measure.PointPos.X, m_doc.DocumentSettings.Units.DistanceUnit, 
                                        (int)m_doc.DocumentSettings.Precision.CoordsDecs, false);
                                    AddSeparator(ref sTmp, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                                    sValue += sTmp;

                                    sTmp = Maths.DistanceToString(measure.PointPos.Y, m_doc.DocumentSettings.Units.DistanceUnit, 
                                        (int)m_doc.DocumentSettings.Precision.CoordsDecs, false);
                                    AddSeparator(ref sTmp, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                                    sValue += sTmp;
                                }
                                else
                                {
                                    sTmp = Maths.DistanceToString(measure.PointPos.Y, m_doc.DocumentSettings.Units.DistanceUnit,
                                        (int)m_doc.DocumentSettings.Precision.CoordsDecs, false);
                                    AddSeparator(ref sTmp, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                                    sValue += sTmp;

                                    sTmp = Maths.DistanceToString(measure.PointPos.X, m_doc.DocumentSettings.Units.DistanceUnit, 
                                        (int)m_doc.DocumentSettings.Precision.CoordsDecs, false);
                                    AddSeparator(ref sTmp, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                                    sValue += sTmp;
                                }

                                if (measure.PointPos.Z.IsValue)
                                {
                                    sTmp = Maths.DistanceToString(measure.PointPos.Z.Value, m_doc.DocumentSettings.Units.DistanceUnit,
                                            (int)m_doc.DocumentSettings.Precision.ElevationDecs, false);
                                    sValue += sTmp;
                                }

                            }
                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber * 3, preview);

                            break;
                        // Point geographic position, in the same format as index 3.
                        case 10:
                            sTmp = Maths.LatLongToString(measure.PointGPSPos.Latitude, 4, true, preview);
                            AddSeparator(ref sTmp, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                            sValue += sTmp;

                            sTmp = Maths.LatLongToString(measure.PointGPSPos.Longitude, 4, false, preview);
                            AddSeparator(ref sTmp, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                            sValue += sTmp;

                            sTmp = Maths.DistanceToString(measure.PointGPSPos.Height, m_doc.DocumentSettings.Units.DistanceUnit, 
                                            (int)m_doc.DocumentSettings.Precision.ElevationDecs, false);
                            sValue += sTmp;


                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber * 3, preview);

                            break;
                        // Point ECEF, in the same format as index 4 and gated by
                        // PointGPSPos.ValidPosition().
                        case 11:
                            if (measure.PointGPSPos.ValidPosition())
                            {
                                pos2 = MathsTopo.LLH2ECEF(measure.PointGPSPos);
                                sTmp = pos2.X.ToString("F6", Common.nfs.nfi);
                                AddSeparator(ref sTmp, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                                sValue += sTmp;
                                sTmp = pos2.Y.ToString("F6", Common.nfs.nfi);
                                AddSeparator(ref sTmp, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                                sValue += sTmp;
                                sTmp = pos2.Z.ToString("F6", Common.nfs.nfi);
                                sValue += sTmp;
                            }

                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber * 3, preview);

                            break;
                        case 12:
                            sValue = Maths.DistanceToString(measure.PrismRoverHeight, m_doc.DocumentSettings.Units.DistanceUnit,
                                            (int)m_doc.DocumentSettings.Precision.ElevationDecs, false);
                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                            break;
                        // All three counts go into one field as "GPS=n;GLS=n;BDU=n". In fixed
                        // width the text fills a single CharNumber width, so that width has to
                        // hold the whole text.
                        case 13:
                            sValue = "GPS=" + measure.SatCountGPS.ToString() + ";GLS=" + measure.SatCountGLS.ToString() + ";BDU=" + measure.SatCountBDU.ToString();
                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                            break;
                        // DOP values are written with three decimals in Common.nfs.nfi; index 17
                        // formats GDOP directly, without the float local.
                        case 14:
                            float f1 = measure.HDOP;
                            sValue = f1.ToString("F3", Common.nfs.nfi);
                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                            break;
                        case 15:
                            f1 = measure.VDOP;
                            sValue = f1.ToString("F3", Common.nfs.nfi);
                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                            break;
                        case 16:
                            f1 = measure.PDOP;
                            sValue = f1.ToString("F3", Common.nfs.nfi);
                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                            break;
                        case 17:
                            sValue = measure.GDOP.ToString("F3", Common.nfs.nfi);
                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                            break;
                        // RMS values use three decimals regardless of the document precision.
                        case 18:
                            sValue = Maths.DistanceToString(measure.HRMS, m_doc.DocumentSettings.Units.DistanceUnit, 3, false);
                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                            break;
                        case 19:
                            sValue = Maths.DistanceToString(measure.VRMS, m_doc.DocumentSettings.Units.DistanceUnit, 3, false);
                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                            break;
                        // The text comes from MeasureGPS.GetFixQualityText; import index 20
                        // compares text against its own four entries.
                        case 20:
                            sValue = MeasureGPS.GetFixQualityText(measure.Quality);
                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                            break;
                        // Six covariance terms in the order XX, XY, XZ, YY, YZ, ZZ, with six
                        // decimals, five inner separators and a width of 6×CharNumber.
                        case 21:
                            sTmp = measure.CovXX.ToString("F6", Common.nfs.nfi);
                            AddSeparator(ref sTmp, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                            sValue += sTmp;
                            sTmp = measure.CovXY.ToString("F6", Common.nfs.nfi);
                            AddSeparator(ref sTmp, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                            sValue += sTmp;
                            sTmp = measure.CovXZ.ToString("F6", Common.nfs.nfi);
                            AddSeparator(ref sTmp, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                            sValue += sTmp;
                            sTmp = measure.CovYY.ToString("F6", Common.nfs.nfi);
                            AddSeparator(ref sTmp, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                            sValue += sTmp;
                            sTmp = measure.CovYZ.ToString("F6", Common.nfs.nfi);
                            AddSeparator(ref sTmp, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                            sValue += sTmp;
                            sTmp = measure.CovZZ.ToString("F6", Common.nfs.nfi);
                            sValue += sTmp;
                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber * 6, preview);

                            break;
                        // Planar distance from Maths.Distance2D, written only when both the base
                        // and point coordinate flags are set, with distance precision.
                        case 22:
                            if ((measure.State & MeasureGPSState.BaseCoords) == MeasureGPSState.BaseCoords
                                && (measure.State & MeasureGPSState.PointCoords) == MeasureGPSState.PointCoords)
                            {
                                sValue = Maths.DistanceToString(Maths.Distance2D(measure.BasePos, measure.PointPos),
                                    m_doc.DocumentSettings.Units.DistanceUnit, (int)m_doc.DocumentSettings.Precision.DistanceDecs, false);
                            }
                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                            break;
                        // Point minus base in ECEF, three decimals: base X 4510000.000 and point X
                        // 4510012.345 give 12.345. Written only when both positions are valid.
                        case 23:
                            if (measure.BaseGPSPos.ValidPosition() && measure.PointGPSPos.ValidPosition())
                            {
                                pos = MathsTopo.LLH2ECEF(measure.BaseGPSPos);
                                pos2 = MathsTopo.LLH2ECEF(measure.PointGPSPos);

                                sTmp = (pos2.X - pos.X).ToString("F3", Common.nfs.nfi);
                                AddSeparator(ref sTmp, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                                sValue += sTmp;
                                double dif2 = (pos2.Y - pos.Y);
                                sTmp = dif2.ToString("F3", Common.nfs.nfi);
                                AddSeparator(ref sTmp, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);
                                sValue += sTmp;
                                double dif3 = (pos2.Z - pos.Z);
                                sTmp = dif3.ToString("F3", Common.nfs.nfi);
                                sValue += sTmp;


                            }
                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber * 3, preview);

                            break;
                        // ToShortDateString uses the current culture, which is also what
                        // Convert.ToDateTime uses on import under the same settings.
                        case 24:
                            sValue = measure.UTCDateTimeBegin.ToShortDateString();

                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                            break;
                        // The custom format "HH:mm:ss" gives 24-hour time, such as 14:05:30.
                        case 25:
                            sValue = measure.UTCDateTimeBegin.ToString("HH:mm:ss");

                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                            break;
                        case 30:
                            sValue = measure.UTCDateTimeEnd.ToShortDateString();

                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                            break;
                        case 31:
                            sValue = measure.UTCDateTimeEnd.ToString("HH:mm:ss");

                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                            break;
                        // Satellite counts are written as plain integers, one per field.
                        case 26:
                            short s1 = measure.SatCountGPS;
                            sValue = s1.ToString();

                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                            break;
                        case 27:
                            sValue = measure.SatCountGLS.ToString();

                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                            break;
                        case 29:
                            sValue = measure.SatCountBDU.ToString();

                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                            break;
                        // Local values come from ToLocalTime, which treats a DateTime of
                        // Unspecified kind as UTC.
                        case 32:
                            DateTime d1 = measure.UTCDateTimeBegin.ToLocalTime();
                            sValue = d1.ToShortDateString();

                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                            break;
                        case 33:
                            d1 = measure.UTCDateTimeBegin.ToLocalTime();
                            sValue = d1.ToString("HH:mm:ss");

                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                            break;
                        case 34:
                            DateTime d2 = measure.UTCDateTimeEnd.ToLocalTime();
                            sValue = d2.ToShortDateString();

                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                            break;
                        case 35:
                            sValue = measure.UTCDateTimeEnd.ToLocalTime().ToString("HH:mm:ss");

                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                            break;
                        // Whole seconds from begin to end, formatted with "F0": 10:00:00 to
                        // 10:02:30 gives 150, and an end before the begin gives a negative number.
                        case 36:
                            TimeSpan t1 = (TimeSpan)(measure.UTCDateTimeEnd - measure.UTCDateTimeBegin);
                            double v1 = t1.TotalSeconds;
                            sValue = v1.ToString("F0");

                            retval += GetData(sValue, schema.Delimited, schema.Separator, schema.Fields[j].CharNumber, preview);

                            break;

                    }


                }



            }
            catch { }


            return retval;
        }

        /// <summary>
        /// Exports measures of one kind, chosen by schema.DataType. ExportMeasuresTPS writes only
        /// total-station measures and ExportMeasuresGPS only GPS ones; any other DataType writes at
        /// most the header. Measures are written in list order, and exportedCount counts the data
        /// lines, not the header.
        /// </summary>
        public void ExportMeasure(string fileName, ASCIISchemaData schema, out int exportedCount)
        {
            StreamWriter myWriter = null;
            Cursor.Current = Cursors.WaitCursor;

            exportedCount = 0;

            try
            {
                // Creates the file or overwrites an existing one, writing UTF-8.
                myWriter = new StreamWriter(fileName);
                Measure m01;
                string sData = "";
                bool bOk = false;

                // A single header line is written whenever RowsHeader is above 0, so a schema with
                // RowsHeader 3 still gets one line. An empty header text is not written.
                if (schema.RowsHeader > 0)
                {
                    sData = GetStringHeader(schema.Separator, schema.Fields);
                    if (sData.Length > 0)
                        myWriter.WriteLine(sData);
                }

                for (int i = 0; i < m_doc.ActiveSurvey.Measures.Count; i++)
                {
                    // Reset for every measure, so a measure of the other kind writes nothing
                    // instead of repeating the previous line.
                    bOk = false;
                    m01 = m_doc.ActiveSurvey.Measures[i];
                    if (schema.DataType == TImportExportData.ExportMeasuresTPS)
                    {
                        if (m01.MeasureType == MeasureType.MeasureTPS)
                        {
                            // Preview is false, so fixed-width parts are padded and no '|' markers
                            // reach the file.
                            sData = GetStringMeasureTPSData((MeasureTPS)m01, schema, false);
                            bOk = true;
                        }
                    }
                    else if (schema.DataType == TImportExportData.ExportMeasuresGPS)
                    {
                        if (m01.MeasureType == MeasureType.MeasureGPS)
                        {
                            sData = GetStringMeasureGPSData((MeasureGPS)m01, schema, false);
                            bOk = true;
                        }
                    }

                    if (bOk)
                    {
                        myWriter.WriteLine(sData);
                        exportedCount++;
                    }

                }

            }
            catch (Exception e)
            {
                // Shown with the exception text; lines written before the failure stay in the
                // file, since finally closes the writer.
                DialogResult dr =  MessageBoxEx.Show(Form.ActiveForm, ml.ml_string(844, "Errore esportazione rilievi: ") + Common.CRCR + e.Message,
                    MainForm.OFFICE_SOFTWARE_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (myWriter != null)
                    myWriter.Close();

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Joins the Header of every field with Index above 0, each followed by cSep, the last one
        /// included: headers "Name" and "X" with ';' give "Name;X;". The separator is used even for
        /// fixed-width schemas, and the headers are not padded to the field widths.
        /// </summary>
        public string GetStringHeader(char cSep, List<ASCIIField> Fields)
        {
            string retval = "";
            for (int i = 0; i < Fields.Count; i++)
            {
                if (Fields[i].Index > 0)
                    retval += Fields[i].Header + cSep;
            }
            return retval;
        }

        #endregion
    }
}
