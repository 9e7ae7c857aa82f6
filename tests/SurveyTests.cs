/*
 * Tests the survey document model: saving and reopening, parcels after a point is deleted, survey
 * calculation from total-station and GPS measures, the importers' naming rules, ASCII import
 * schemas, and new documents made from a template. Each test builds its documents through Doc, and
 * adds points with Point. Points and Measures turn points and measures into strings, so whole
 * lists can be compared with one Assert.Equal. Each test instance gets its own temporary folder
 * and its own timer. The timer closes any form that opens while the test runs, and Dispose fails
 * the test if any form appeared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LorleTor;
using ValbeRel;
using ValbeRel.Document;
using ValbeRel.Document.ImportExport;
using ValbeRel.Document.Survey;
using ValbeRel.ImportExport;
using VectorDraw.Professional.Control;
using Xunit;

// The document is built as FormDocument builds it: a CAD control, an OfficeDocument on it and
// the point and measure grids handed over before NewDocument/OpenDocument.
[Collection("UI")]
public class SurveyTests : IDisposable
{
    /// <summary>
    /// xUnit creates a new instance for each test, so each test gets a fresh, empty folder. The
    /// schema and template tests rely on it being empty.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "SurveyTests_" + Guid.NewGuid().ToString("N"));

    /// <summary>
    /// A Windows Forms timer ticks through the message loop. A modal message box runs its own loop,
    /// so the timer still fires while the box waits, about every 300 ms.
    /// </summary>
    readonly Timer guard = new Timer { Interval = 300 };
    /// <summary>
    /// Holds one entry for each form the timer closed. Dispose asserts that it is empty.
    /// </summary>
    readonly List<string> dialogs = new List<string>();

    // A message box would wait for a click: it is closed and its text fails the test.
    public SurveyTests()
    {
        Directory.CreateDirectory(dir);
        // Pending messages are handled first, so forms that are still opening count as existing
        // forms and are not later reported as dialogs.
        Application.DoEvents();
        Form[] before = Application.OpenForms.Cast<Form>().ToArray();
        guard.Tick += (o, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Except(before).ToArray())
            {
                // Collects the title and every private string field of the form, so the failure
                // shows the message the box held.
                dialogs.Add(f.Text + ": " + string.Join(" ", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f))));
                f.Close();
            }
        };
        guard.Start();
    }

    public void Dispose()
    {
        // The timer is stopped before the folder is removed, so no tick runs during cleanup.
        guard.Dispose();
        Directory.Delete(dir, true);
        // The check runs after cleanup, so a reported dialog still leaves no folder behind.
        Assert.Empty(dialogs);
    }

    static OfficeDocument Doc(string open)
    {
        // Passing null for open makes a new document; any other value is a path to open. A failed
        // create or open fails the test at once.
        OfficeDocument doc = new OfficeDocument(null, new VectorDrawBaseControl());
        doc.SetPointsGrid(new ucTablePoint(doc, TablePointType.tableTopoPoints), new ucTablePoint(doc, TablePointType.tableRefPoints), new ucTableMeasures(doc));
        Assert.True(open == null ? doc.NewDocument() : doc.OpenDocument(open));
        // The status handler forwards to the FormDocument window inside the MainForm.
        foreach (SurveyDocument s in doc.SurveyList)
            typeof(SurveyDocument).GetField("OnCalcSurveyStatusChanged", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(s, null);
        return doc;
    }

    static TopoPoint Point(SurveyDocument s, PointType type, string name, string code, double x, double y, double z)
    {
        TopoPoint p = new TopoPoint(s, type);
        p.PointName = name;
        p.PointCode = code;
        // The description is made from the name, so every point carries a distinct, non-empty
        // description for the round-trip comparison.
        p.PointDesc = "d " + name;
        p.Origin = new VectorDraw.Geometry.gPoint(x, y, z);
        p.XYZData = true;
        s.AddTopoPoint(p, true, false, false);
        return p;
    }

    static double Deg(double d) { return d * Math.PI / 180.0; }

    static string[] Points(TopoPointsList l)
    {
        // Coordinates are formatted to four decimals, so two lists match when their points agree
        // to 0.0001 and are in the same order.
        return l.Select(p => string.Join("|", p.PointName, p.PointType, p.PointCode, p.PointDesc, p.X.ToString("F4"), p.Y.ToString("F4"), p.Z.ToString("F4"), p.PointDateTime.Ticks)).ToArray();
    }

    static string[] Measures(SurveyDocument s)
    {
        // Each measure is compared through its type, names, data, heights and record time, in list
        // order.
        return s.Measures.Select(m => string.Join("|", m.MeasureType, m.BaseName, m.PointName, m.PointCode, m.PointDesc, m.Data, m.IDSubproject, m.InstrumentBaseHeight, m.PrismRoverHeight, m.RecordDateTime.Ticks)).ToArray();
    }

    [Fact]
    public void SavedDocument_OpensWithSameSurvey()
    {
        OfficeDocument doc = Doc(null);
        SurveyDocument s = doc.ActiveSurvey;
        s.AddSurveyCode(new SurveyCode { Codice = "PAL", Descrizione = "Palo" });
        s.AddSurveyCode(new SurveyCode { Codice = "SP", Descrizione = "Spigolo" });
        Point(s, PointType.PointTypeRefPoint, "S1", "", 1000, 1000, 100);
        Point(s, PointType.TopoPoint, "P1", "PAL", 1010.5, 990.25, 101.125);
        bool err;
        // Angles are given in radians through Deg. This measure adds P2 from station S1.
        s.External_ImportMeasureTPS(new DateTime(2024, 5, 6, 7, 8, 9), "S1", "P2", "SP", 1.5, Deg(30), Deg(88), 45.678, 1.8, 0, 0, 0, TPSReflectorType.Prism, out err);
        s.External_ImportMeasureGPS(new DateTime(2024, 5, 6), "B1", "G1", "PAL", Deg(45.1), Deg(9.2), 210.5, 2.0, 1.6, DateTime.MinValue, DateTime.MinValue, "gps",
            5, 8, 6, 0.9f, 1.2f, 1.5f, 1.1f, 0.012f, 0.02f, GPSFixQuality.RTKFixed, 0, 0, 0, 0, 0, 0, out err);
        // Together with the two imported measures, this gives five measures. The distance-distance
        // and align-offset measures refer to points P1 and S1, which were added above.
        MeasureGPSDistDist dd = new MeasureGPSDistDist(s.CADDocument, s);
        dd.Point1Name = "P1"; dd.Point2Name = "S1"; dd.PointName = "Q1"; dd.HorizDistanceFrom1 = 12.5; dd.HorizDistanceFrom2 = 20.25;
        s.AddMeasure(dd, true, false);
        MeasureGPSAlignOffset ao = new MeasureGPSAlignOffset(s.CADDocument, s);
        ao.Point1Name = "P1"; ao.Point2Name = "S1"; ao.PointName = "Q2"; ao.Distance = 3.5; ao.HorizOffset = -1.25;
        s.AddMeasure(ao, true, false);
        MeasureNote note = new MeasureNote(s.CADDocument, s);
        note.Note = "cancello"; note.NoteType = MeasureNoteType.ntPPStart;
        // The note is added last, so after reopening it is expected at index 4.
        s.AddMeasure(note, true, false);
        string file = Path.Combine(dir, "Rilievo.xpad");
        Assert.True(doc.SaveDocument(file));
        doc.CloseDocument();

        OfficeDocument back = Doc(file);
        SurveyDocument r = back.ActiveSurvey;
        Assert.Equal(Points(s.TopoPoints), Points(r.TopoPoints));
        Assert.Equal(Points(s.RefPoints), Points(r.RefPoints));
        // The count is checked before the list comparison, so a lost or duplicated measure shows
        // up as a plain count failure.
        Assert.Equal(5, r.Measures.Count);
        Assert.Equal(Measures(s), Measures(r));
        Assert.Equal(MeasureNoteType.ntPPStart, ((MeasureNote)r.Measures[4]).NoteType);
        Assert.Equal(new[] { "PAL=Palo", "SP=Spigolo" }, r.SurveyCodes.Select(c => c.Codice + "=" + c.Descrizione).ToArray());
    }

    // A file of another database version opens under its name; a file beside it whose text after
    // "_rev" is no number is no revision, so the document can still be opened.
    [Fact]
    public void OtherVersionFile_OpensWithItsName_OddRevisionNameIgnored()
    {
        string file = Path.Combine(dir, "Rilievo.xpad");
        Database old = new Database(99);
        Assert.True(old.OpenFile(file));
        old.CloseFile();
        File.WriteAllText(Path.Combine(dir, "Rilievo_revA.xpad"), "");

        Assert.True(OfficeDocument.CanOpenFile(file));
        // The opened document keeps the full path it was opened from as its name.
        Assert.Equal(file, Doc(file).DocumentName);
    }

    // Deleting a point takes its vertex out of the parcel; area, perimeter and label then follow
    // the vertices left.
    [Fact]
    public void DeletedPoint_ParcelAreaAndLabelFollowTheVerticesLeft()
    {
        SurveyDocument s = Doc(null).ActiveSurvey;
        Parcel parcel = new Parcel(s.CADDocument, s, "P1");
        TopoPoint[] v = { Point(s, PointType.TopoPoint, "A", "", 0, 0, 0), Point(s, PointType.TopoPoint, "B", "", 10, 0, 0),
            Point(s, PointType.TopoPoint, "C", "", 10, 10, 0), Point(s, PointType.TopoPoint, "D", "", 0, 10, 0) };
        foreach (TopoPoint p in v)
            parcel.AddVertex(p.Origin, p.PointName, "", "", p.Handle);
        parcel.Close();
        s.AddParcel(parcel, true, false);
        // A 10 by 10 square through A, B, C and D has an area of 100.
        Assert.Equal(100.0, parcel.Area, 6);
        Assert.Equal(4.0, parcel.GetGripPoints()[0].x, 6);

        // Removing C(10,10) leaves the triangle A(0,0), B(10,0), D(0,10). Its area is 10·10/2 =
        // 50. Its perimeter is 10 + 10 + √200 ≈ 34.142.
        s.RemovePoint(v[2]);

        // The vertex count asserted after the removal is still 4.
        Assert.Equal(4, parcel.VertexesCount);
        // Math.Abs drops the sign, so the check does not depend on the winding of the remaining
        // vertices.
        Assert.Equal(50.0, Math.Abs(parcel.Area), 6);
        Assert.Equal(20 + Math.Sqrt(200), parcel.Perimeter, 6);
        Assert.Equal(2.5, parcel.GetGripPoints()[0].x, 6);
    }

    // Station S1 (1000,1000,100), backsight B due north read at HA 30°: the correction -30° turns
    // HA 120° to azimuth 90° (east) and HA 210° to azimuth 180° (south).
    [Fact]
    public void CalculateSurvey_OrientsOnBacksightAndRadiatesPoints()
    {
        OfficeDocument doc = Doc(null);
        SurveyDocument s = doc.ActiveSurvey;
        Point(s, PointType.PointTypeRefPoint, "S1", "", 1000, 1000, 100);
        Point(s, PointType.PointTypeRefPoint, "B", "", 1000, 1100, 101);
        bool err;
        s.External_ImportMeasureTPS(DateTime.Now, "S1", "B", "", 1.5, Deg(30), Deg(90), 100, 1.5, 0, 0, 0, TPSReflectorType.Prism, out err);
        // Heights from S1 work out as 100 + 1.5 (instrument) + 100·cos 90° (0) − 1.8 (prism) =
        // 99.7 for P1, at X 1000 + 100 = 1100.
        s.External_ImportMeasureTPS(DateTime.Now, "S1", "P1", "", 1.5, Deg(120), Deg(90), 100, 1.8, 0, 0, 0, TPSReflectorType.Prism, out err);
        s.External_ImportMeasureTPS(DateTime.Now, "S1", "P2", "", 1.5, Deg(210), Deg(60), 50, 2.0, 0, 0, 0, TPSReflectorType.Prism, out err);
        // Then on P1 (a point radiated before): backsight S1, due west, read at 10°, so HA 100° is north.
        s.External_ImportMeasureTPS(DateTime.Now, "P1", "S1", "", 1.6, Deg(10), Deg(90), 100, 1.6, 0, 0, 0, TPSReflectorType.Prism, out err);
        // Twenty metres north of P1 (1100,1000,99.7) is (1100,1020). The height stays 99.7 because
        // the instrument and prism heights are both 1.6.
        s.External_ImportMeasureTPS(DateTime.Now, "P1", "P3", "", 1.6, Deg(100), Deg(90), 20, 1.6, 0, 0, 0, TPSReflectorType.Prism, out err);
        s.SetCalcSurveyOptions(false, false, true);
        // Saving gives the document a path inside the test folder. The calculation report checked
        // at the end is looked for in that same folder.
        doc.SaveDocument(Path.Combine(dir, "Calc.xpad"));

        Assert.True(s.CalculateSurvey());

        TopoPoint p1, p2;
        Assert.True(s.FindPointByName("P1", true, false, out p1));
        Assert.True(s.FindPointByName("P2", true, false, out p2));
        // P1 was radiated before it is used as a station, so the station on P1 depends on the
        // first calculated position.
        Assert.Equal(new[] { 1100.0, 1000.0, 99.7 }, new[] { Math.Round(p1.X, 6), Math.Round(p1.Y, 6), Math.Round(p1.Z, 6) });
        // SD 50 at zenith 60°: horizontal 50·sin 60° = 43.30127, vertical 50·cos 60° = 25.
        Assert.Equal(new[] { 1000.0, 956.69873, 124.5 }, new[] { Math.Round(p2.X, 5), Math.Round(p2.Y, 5), Math.Round(p2.Z, 5) });
        // P2 records the station it was radiated from.
        Assert.Equal("S1", p2.ReferenceStation);
        Assert.True(s.FindPointByName("P3", true, false, out p1));
        Assert.Equal(new[] { 1100.0, 1020.0, 99.7 }, new[] { Math.Round(p1.X, 6), Math.Round(p1.Y, 6), Math.Round(p1.Z, 6) });
        Assert.True(File.Exists(Path.Combine(dir, "reportcalc.txt")));
    }

    // Station X is no known point: its backsight on B is reported, and its later measures from X
    // are neither oriented nor radiated from the previous station's position.
    [Fact]
    public void CalculateSurvey_UnresolvedStation_RadiatesNothing()
    {
        OfficeDocument doc = Doc(null);
        SurveyDocument s = doc.ActiveSurvey;
        Point(s, PointType.PointTypeRefPoint, "S1", "", 1000, 1000, 100);
        Point(s, PointType.PointTypeRefPoint, "B", "", 1000, 1100, 101);
        bool err;
        s.External_ImportMeasureTPS(DateTime.Now, "S1", "B", "", 1.5, Deg(30), Deg(90), 100, 1.5, 0, 0, 0, TPSReflectorType.Prism, out err);
        // X is neither a topographic nor a reference point, so the calculation has no position to
        // orient this station on.
        s.External_ImportMeasureTPS(DateTime.Now, "X", "B", "", 1.5, Deg(0), Deg(90), 80, 1.5, 0, 0, 0, TPSReflectorType.Prism, out err);
        s.External_ImportMeasureTPS(DateTime.Now, "X", "B", "", 1.5, Deg(0), Deg(90), 80, 1.5, 0, 0, 0, TPSReflectorType.Prism, out err);
        s.External_ImportMeasureTPS(DateTime.Now, "X", "P9", "", 1.5, Deg(90), Deg(90), 30, 1.5, 0, 0, 0, TPSReflectorType.Prism, out err);
        s.SetCalcSurveyOptions(false, false, true);
        doc.SaveDocument(Path.Combine(dir, "Calc.xpad"));

        // A calculation with an unresolved station returns false. The points it could not radiate
        // are still left out.
        Assert.False(s.CalculateSurvey());

        TopoPoint p9;
        Assert.False(s.FindPointByName("P9", true, false, out p9));
    }

    // BASE1 is the single point of the local system at 5000, 10000, 120. Used as base again after
    // BASE2, its position is the mean of its own placings, not of the rovers measured from it.
    [Fact]
    public void CalculateSurvey_RepeatedGpsBase_KeepsItsPosition()
    {
        OfficeDocument doc = Doc(null);
        SurveyDocument s = doc.ActiveSurvey;
        bool err;
        s.External_ImportTopoPoint(PointType.ptGPSBase, "BASE1", "", "", 0, 0, 0, Deg(45), Deg(9), 150, false, out err);
        s.External_ImportTopoPoint(PointType.ptGPSBase, "BASE2", "", "", 0, 0, 0, Deg(45.001), Deg(9.001), 150, false, out err);
        string[] bases = { "BASE1", "BASE2", "BASE1" };
        // Rovers G1, G2 and G3 are measured from BASE1, BASE2 and BASE1 again, at latitudes
        // 45.0005°, 45.0007° and 45.0009°.
        for (int i = 0; i < 3; i++)
            s.External_ImportMeasureGPS(DateTime.Now, bases[i], "G" + (i + 1), "", Deg(45.0005 + i * 0.0002), Deg(9.0005), 151, 2, 1.5, DateTime.MinValue, DateTime.MinValue, "",
                1, 8, 0, 1, 1, 1, 1, 0.01f, 0.02f, GPSFixQuality.RTKFixed, 0, 0, 0, 0, 0, 0, out err);
        // Only BASE1 is tied to local coordinates. Its geographic position, 45°, 9°, 150, maps to
        // 5000, 10000, 120.
        s.Localization.CreateBasicLocalSystem("BASE1", new TGPSPosition(Deg(45), Deg(9), 150), new TXYZPoint(5000, 10000, 120, true));
        s.SetCalcSurveyOptions(true, false, false);
        doc.SaveDocument(Path.Combine(dir, "Calc.xpad"));

        Assert.True(s.CalculateSurvey());

        TopoPoint b;
        Assert.True(s.FindPointByName("BASE1", true, false, out b));
        // BASE1 must come back exactly at its local-system coordinates, even after serving as a
        // base twice.
        Assert.Equal(new[] { 5000.0, 10000.0, 120.0 }, new[] { Math.Round(b.X, 6), Math.Round(b.Y, 6), Math.Round(b.Z, 6) });
    }

    // The importers' callbacks: a topographic name already taken gets _1, then _2; a reference
    // point is checked against reference points only; no name gives the next after the last.
    [Fact]
    public void ImportedPoint_WithTakenName_IsRenamed()
    {
        SurveyDocument s = Doc(null).ActiveSurvey;
        bool[] renamed = new bool[4];
        // "p10" is stored as P10 and is not renamed, because no point has that name yet.
        s.External_ImportTopoPoint(PointType.TopoPoint, "p10", "PAL", "", 1, 2, 3, 0, 0, 0, false, out renamed[0]);
        s.External_ImportTopoPoint(PointType.TopoPoint, "P10", "", "", 4, 5, 6, 0, 0, 0, false, out renamed[1]);
        s.External_ImportTopoPoint(PointType.TopoPoint, "P10", "", "", 7, 8, 9, 0, 0, 0, false, out renamed[2]);
        // Only reference points are searched, so the taken topographic name P10 does not make this
        // one renamed.
        s.External_ImportRefPoint("P10", "", "", 10, 11, 12, 0, 0, 0, out renamed[3]);
        bool unnamed;
        // The out value for the unnamed point is not checked. Only its stored name, P10_3, is
        // asserted.
        s.External_ImportTopoPoint(PointType.TopoPoint, "", "", "", 13, 14, 15, 0, 0, 0, false, out unnamed);

        Assert.Equal(new[] { false, true, true, false }, renamed);
        Assert.Equal(new[] { "P10", "P10_1", "P10_2", "P10_3" }, s.TopoPoints.Select(p => p.PointName).ToArray());
        // The X values show that the renamed points keep their own coordinates, in import order.
        Assert.Equal(new[] { 1.0, 4.0, 7.0, 13.0 }, s.TopoPoints.Select(p => p.X).ToArray());
        Assert.Equal("P10", s.RefPoints.Single().PointName);
        Assert.True(s.External_TopoPointExists("P10_2"));
    }

    // Names are stored in upper case: an update or a lookup by "p7" finds the stored P7.
    [Fact]
    public void UpdatedPoint_WithLowerCaseName_ChangesStoredPoint()
    {
        SurveyDocument s = Doc(null).ActiveSurvey;
        bool renamed;
        s.External_ImportTopoPoint(PointType.TopoPoint, "p7", "", "", 1, 2, 3, 0, 0, 0, false, out renamed);
        // The update finds the point stored as P7 and changes it in place, so there is still one
        // point.
        s.External_UpdateTopoPoint(PointType.TopoPoint, "p7", "", "", 4, 5, 6, 0, 0, 0, false, out renamed);

        Assert.False(renamed);
        Assert.Equal("P7|4|5|6", string.Join("|", s.TopoPoints.Select(p => p.PointName + "|" + p.X + "|" + p.Y + "|" + p.Z)));
        Assert.True(s.External_TopoPointExists("p7"));
    }

    [Fact]
    public void AsciiSchema_SavedAndLoaded()
    {
        // The trailing separator makes the folder usable as the application path the schema class
        // expects. The folder is new, so there are no schemes yet.
        string app = dir + Path.DirectorySeparatorChar;
        Assert.Empty(ASCIISchemaData.GetSchemes(app));
        ASCIISchemaData schema = new ASCIISchemaData(app, TImportExportData.ImportMeasuresTPS, "E", "N", "Q");
        schema.FileExt = "csv";
        schema.Separator = '\t';
        schema.Delimited = false;
        schema.RowsHeader = 2;
        // A field value that differs from the default is set, to show that per-field settings
        // survive saving.
        schema.Fields[1].CharNumber = 12;
        schema.Save("Stazioni");

        ASCIISchemaData back = new ASCIISchemaData(app);
        Assert.True(back.Load("Stazioni"));
        Assert.Equal(new object[] { "csv", '\t', false, 2, TImportExportData.ImportMeasuresTPS }, new object[] { back.FileExt, back.Separator, back.Delimited, back.RowsHeader, back.DataType });
        Assert.Equal(schema.Fields.Select(f => f.Index + ":" + f.CharNumber + ":" + f.Header), back.Fields.Select(f => f.Index + ":" + f.CharNumber + ":" + f.Header));
        // A saved scheme is listed as its name, a bar, and the extension after an asterisk.
        Assert.Equal(new object[] { "Stazioni|*csv" }, ASCIISchemaData.GetSchemes(app).ToArray());
    }

    // Documents go to the settings' document folder (under HOME's Documents); each new one from
    // a template gets its own numbered folder.
    [Fact]
    public void NewDocumentsFromTemplate_GetTwoNames()
    {
        string home = Environment.GetEnvironmentVariable("HOME"), data = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        // On Unix, .NET takes the user's folders from HOME and XDG_DATA_HOME. Pointing both at the
        // test folder keeps the settings and documents inside it.
        Environment.SetEnvironmentVariable("HOME", dir);
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(dir, "share"));
        try
        {
            // The settings are created again after the variables change, so the document path is
            // worked out from the new HOME.
            MainForm.ValbeRel_Settings = new ValbeRel.Misc.TValbeRel_Settings();
            Assert.StartsWith(dir, MainForm.ApplicationSettings.DocumentPath);
            string template = Path.Combine(dir, "Modello.xpad");
            OfficeDocument model = Doc(null);
            model.SaveDocument(template);
            model.CloseDocument();

            // Each call picks the next free numbered name. The first call makes Relazione1 and the
            // second makes Relazione2, each in a folder of the same name.
            string first = OfficeDocument.NewDocumentFromTemplate(template);
            string second = OfficeDocument.NewDocumentFromTemplate(template);

            // Backslashes are turned into slashes, so the returned path matches the Path.Combine
            // result where the separator is a slash.
            Assert.Equal(Path.Combine(MainForm.ApplicationSettings.DocumentPath, "Relazione1", "Relazione1.xpad"), first.Replace('\\', '/'));
            Assert.Equal(Path.Combine(MainForm.ApplicationSettings.DocumentPath, "Relazione2", "Relazione2.xpad"), second.Replace('\\', '/'));
            Assert.True(File.Exists(second));
            // The copied template opens as a document that has an active survey.
            Assert.True(Doc(second).ActiveSurvey != null);
        }
        finally
        {
            // The original values are restored even when an assertion fails, so later tests see
            // the real environment.
            Environment.SetEnvironmentVariable("HOME", home);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
        }
    }
}
