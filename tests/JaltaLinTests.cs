/*
 * Exercises the file importers and exporters through the delegates they take. The recorder methods
 * AddPt, AddRef, AddTps, AddTps2 and AddGps append what each importer hands over to the lists pts,
 * refs, tps and gps, in arrival order. PtExists and RefExists answer the importers' lookups from
 * those same lists. xUnit builds a new instance for every test case, so each case starts with
 * empty lists and its own temporary folder, which Dispose removes. Exporters draw their points
 * from CountPoints and ExportPoint or from inline lambdas, and the tests then read back the lines
 * written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using JaltaLin;
using JaltaLin.Alrinor;
using JaltaLin.LandXml;
using JaltaLin.Nikon;
using JaltaLin.SurvCE;
using JaltaLin.Trimble;
using JaltaLin.ZalnoLix;
using LorleTor;
using Xunit;

// Each importer gets a small file in its format and callbacks that record what reaches them;
// each exporter gets callbacks that hand out a few points and the lines written are checked.
// Numbers are written with Common.nfs (decimal comma).
public class JaltaLinTests : IDisposable
{
    /// <summary>
    /// One recorded point. AddRef fixes Type to ptRefPoint and never sets Flag, so Flag is only
    /// meaningful for entries coming through AddPt.
    /// </summary>
    class Pt { public PointType Type; public string Name, Code, Desc; public double X, Y, Z, Lat, Lon, H; public bool Flag; }
    /// <summary>
    /// One recorded total-station measure. AddTps packs the target coordinates into Pos and leaves
    /// Stn null; AddTps2 receives both Stn and Pos ready-made.
    /// </summary>
    class Tps { public DateTime Date; public string Station, Name, Code; public double IH, HA, VA, SD, HP; public TXYZPoint Stn, Pos; public TPSReflectorType Refl; }
    /// <summary>
    /// Keeps ten of the measure callback's arguments. Base height, UTC times, description, epochs,
    /// satellite counts, DOPs, VRMS and the covariance terms are not recorded here, so no test in
    /// this class can check them.
    /// </summary>
    class Gps { public DateTime Date; public string Base, Name, Code; public double Lat, Lon, H, RoverH, HRMS; public GPSFixQuality Quality; }

    /// <summary>
    /// The "N" format gives 32 hex digits with no hyphens, so every instance gets a distinct folder
    /// and same-named files such as "r.gsi" from different cases never meet.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "JaltaLinTests_" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// TImportTrimble_DC and TImportLandXML are given AddPt for two of their delegates, so both
    /// kinds of point land in pts. Tests index pts by the order the importer calls back.
    /// </summary>
    readonly List<Pt> pts = new List<Pt>(), refs = new List<Pt>();
    readonly List<Tps> tps = new List<Tps>();
    readonly List<Gps> gps = new List<Gps>();

    /// <summary>
    /// The folder must exist before Write or any exporter puts a file into it.
    /// </summary>
    public JaltaLinTests() { Directory.CreateDirectory(dir); }
    /// <summary>
    /// Deletes recursively, taking every file the case wrote along with the folder.
    /// </summary>
    public void Dispose() { Directory.Delete(dir, true); }

    /// <summary>
    /// Writes one line per argument using File.WriteAllLines, which ends each line with a newline,
    /// and returns the full path for the importer to open.
    /// </summary>
    string Write(string name, params string[] lines)
    {
        string file = Path.Combine(dir, name);
        File.WriteAllLines(file, lines);
        return file;
    }

    /// <summary>
    /// Matches the point-import delegate. renamed is always false, so the importers never see a
    /// point reported as renamed.
    /// </summary>
    void AddPt(PointType t, string n, string c, string d, double x, double y, double z, double lat, double lon, double h, bool flag, out bool renamed)
    {
        pts.Add(new Pt { Type = t, Name = n, Code = c, Desc = d, X = x, Y = y, Z = z, Lat = lat, Lon = lon, H = h, Flag = flag });
        renamed = false;
    }

    /// <summary>
    /// The reference callback has no type or flag parameters; the fixed ptRefPoint keeps these
    /// entries apart from those in pts.
    /// </summary>
    void AddRef(string n, string c, string d, double x, double y, double z, double lat, double lon, double h, out bool renamed)
    {
        refs.Add(new Pt { Type = PointType.ptRefPoint, Name = n, Code = c, Desc = d, X = x, Y = y, Z = z, Lat = lat, Lon = lon, H = h });
        renamed = false;
    }

    /// <summary>
    /// The target's x, y, z are wrapped in a TXYZPoint. err is always false, so no measure is ever
    /// rejected by the callback.
    /// </summary>
    void AddTps(DateTime date, string st, string n, string c, double ih, double ha, double va, double sd, double hp, double x, double y, double z, TPSReflectorType r, out bool err)
    {
        tps.Add(new Tps { Date = date, Station = st, Name = n, Code = c, IH = ih, HA = ha, VA = va, SD = sd, HP = hp, Pos = new TXYZPoint(x, y, z, true), Refl = r });
        err = false;
    }

    /// <summary>
    /// The variant used by TImportZalnoLix_Zoom2030, which supplies station and target positions as
    /// points of their own.
    /// </summary>
    void AddTps2(DateTime date, string st, string n, string c, double ih, double ha, double va, double sd, double hp, TXYZPoint stn, TXYZPoint pos, TPSReflectorType r, out bool err)
    {
        tps.Add(new Tps { Date = date, Station = st, Name = n, Code = c, IH = ih, HA = ha, VA = va, SD = sd, HP = hp, Stn = stn, Pos = pos, Refl = r });
        err = false;
    }

    /// <summary>
    /// Matches the long GPS measure delegate. Only the fields listed in Gps are kept, and err is
    /// always false.
    /// </summary>
    void AddGps(DateTime date, string b, string n, string c, double lat, double lon, double h, double roverH, double baseH, DateTime utc1, DateTime utc2, string desc,
        int epochs, short gpsSat, short glonass, float hdop, float vdop, float gdop, float pdop, float hrms, float vrms, GPSFixQuality q,
        double xx, double xy, double xz, double yy, double yz, double zz, out bool err)
    {
        gps.Add(new Gps { Date = date, Base = b, Name = n, Code = c, Lat = lat, Lon = lon, H = h, RoverH = roverH, HRMS = hrms, Quality = q });
        err = false;
    }

    /// <summary>
    /// Exact, case-sensitive name lookup among the points recorded so far in this case, so an
    /// importer sees its own earlier points as existing.
    /// </summary>
    bool PtExists(string name) { return pts.Exists(p => p.Name == name); }
    bool RefExists(string name) { return refs.Exists(p => p.Name == name); }

    /// <summary>
    /// Degrees to radians. For example, Deg(90.5) = 90.5 × π / 180 ≈ 1.5795, the value expected
    /// from a 90°30' angle.
    /// </summary>
    static double Deg(double d) { return d * Math.PI / 180.0; }

    /// <summary>
    /// Fails first on a length mismatch, then compares each pair rounded to 9 decimal places, so
    /// tiny floating-point differences from unit conversions pass.
    /// </summary>
    static void Near(double[] expected, double[] actual)
    {
        Assert.Equal(expected.Length, actual.Length);
        for (int i = 0; i < expected.Length; i++)
            Assert.Equal(expected[i], actual[i], 9);
    }

    // ---------------------------------------------------------------- importers

    [Fact]
    public void GSI_StationMeasureAndPoint()
    {
        // Values are read in thousandths, so +00001000 becomes 1.0 and +00000150 becomes 0.15. On
        // the measure line, unit code 03 with +09000000 gives 90.00000° = π/2, and +04500000 gives
        // π/4. Words 31, 32 and 34 carry HA, VA and slope distance. The third line's 81/82/84 give
        // 12.345, 67.89 and 0.1.
        string file = Write("a.gsi",
            "51....+000000S1 41..00+00001000 42..00+00002000 43..00+00000150",
            "51....+000000P2 31..03+09000000 32..03+04500000 34..00+00012345",
            "51....+0000P101 81..00+00012345 82..00+00067890 84..00+00000100");
        int added, ignored, renamed, meas;

        // The first argument is the datum flag; false sends E/N points to AddPt rather than to a
        // reference callback.
        new TImportGSI(AddPt, AddTps).Execute(false, file, out added, out ignored, out renamed, out meas);

        // The station line and the P101 line each make a point; the P2 line yields only the
        // measure.
        Assert.Equal(new[] { 2, 0, 1 }, new[] { added, ignored, meas });
        Assert.Equal(PointType.ptTPSStationPoint, pts[0].Type);
        Assert.Equal("S1", pts[0].Name);
        Near(new[] { 1.0, 2.0, 0.15 }, new[] { pts[0].X, pts[0].Y, pts[0].Z });
        Assert.Equal(PointType.ptTPSPoint, pts[1].Type);
        Assert.Equal("P101", pts[1].Name);
        Near(new[] { 12.345, 67.89, 0.1 }, new[] { pts[1].X, pts[1].Y, pts[1].Z });
        Tps m = tps[0];
        Assert.Equal("S1", m.Station);
        Assert.Equal("P2", m.Name);
        Assert.Equal(Math.PI / 2, m.HA, 9);
        Assert.Equal(Math.PI / 4, m.VA, 9);
        Assert.Equal(12.345, m.SD, 9);
    }

    // The instrument height word (88) of the station line is carried to the later measures; a
    // point height (84) in between does not change it.
    [Fact]
    public void GSI_InstrumentHeightForMeasures()
    {
        // Word 88 on the station line, +00001550, becomes 1.55, and the measure two lines later
        // must still carry it despite the P101 line in between.
        string file = Write("h.gsi",
            "51....+000000S1 41..00+00001000 42..00+00002000 43..00+00000150 88..00+00001550",
            "51....+0000P101 81..00+00012345 82..00+00067890 84..00+00000100",
            "51....+000000P2 31..03+09000000 32..03+04500000 34..00+00012345");
        int added, ignored, renamed, meas;

        new TImportGSI(AddPt, AddTps).Execute(false, file, out added, out ignored, out renamed, out meas);

        Assert.Equal(1, meas);
        Assert.Equal(1.55, tps[0].IH, 9);
    }

    [Fact]
    public void Mercurio_PointsAndVectors()
    {
        // The LIST lines open each table. The point row's fifth field *P1* arrives as P1 with the
        // asterisks stripped, and its 45.5 and 9.25 are degrees. In the vector row, R1 is the
        // rover, 45.6 and 9.3 are its position, 1.5 is the rover height, FIX is the solution and
        // 0.010 is HRMS. The 3600000 after the date lands at 01:00, as a count of milliseconds
        // would.
        string file = Write("m.txt",
            "LIST POINTS_TABLE",
            "a,b,c,d,*P1*,45.5,9.25,100.5",
            "LIST POINTVECTORSSV7_TABLE",
            "R1,C,45.6,9.3,102.0,1.5,FIX,0.010,0.020,1.8,0.9,2024/05/06,3600000,12,10");
        int p, m;

        // This importer reports success as a bool, separately from the point and measure counts.
        bool ok = new TImport_Mercurio(AddPt, PtExists, AddTps, AddGps).Execute(file, TDistanceUnits.duMeters, out p, out m);

        Assert.True(ok);
        Assert.Equal(new[] { 1, 1 }, new[] { p, m });
        Assert.Equal(PointType.ptGPSPoint, pts[0].Type);
        Assert.Equal("P1", pts[0].Name);
        Assert.Equal(Deg(45.5), pts[0].Lat, 9);
        Assert.Equal(Deg(9.25), pts[0].Lon, 9);
        Assert.Equal(100.5, pts[0].H, 9);
        // The measure's H is the base's 100.5, not the 102.0 on the vector row, and its base is
        // the P1 point read from the first table.
        Gps g = gps[0];
        Assert.Equal("P1", g.Base);
        Assert.Equal("R1", g.Name);
        Assert.Equal(Deg(45.6), g.Lat, 9);
        Assert.Equal(100.5, g.H, 9);
        Assert.Equal(1.5, g.RoverH, 9);
        Assert.Equal(0.01, g.HRMS, 6);
        Assert.Equal(GPSFixQuality.gpsfqFixNoPPS, g.Quality);
        Assert.Equal(new DateTime(2024, 5, 6, 1, 0, 0), g.Date);
    }

    [Fact]
    public void Alrinor1200_StationAndTacheometricPoint()
    {
        // The A line's CODE1 becomes the station's code. On the B line, 1000.0 and 2000.0 arrive
        // swapped, as Y and X. The trailing numbers read as day, month, year, hour, minute,
        // second, so the D line's "6,5,2024,10,31,0" gives 6 May 10:31. REFLECTOR,CIRCULAR selects
        // ReflectorTypeCirculare5cm.
        string file = Write("a1200.dat",
            "A,CODE1",
            "B,ST1,desc,1.5,1000.0,2000.0,100.0,6,5,2024,10,30,0",
            "D,P1,90.0,45.0,10.0,1.6,1010.0,2010.0,101.0,6,5,2024,10,31,0,x,REFLECTOR,CIRCULAR");
        int p, r, m;

        new TImportAlrinor_1200(AddPt, AddRef, PtExists, RefExists, AddTps, AddGps)
            .Execute(file, TDistanceUnits.duMeters, true, true, true, out p, out r, out m);

        // Both the B and the D line make points, and the D line also makes the single measure.
        Assert.Equal(new[] { 2, 0, 1 }, new[] { p, r, m });
        Assert.Equal("ST1", pts[0].Name);
        Assert.Equal("CODE1", pts[0].Code);
        Assert.Equal("desc", pts[0].Desc);
        Near(new[] { 2000.0, 1000.0, 100.0 }, new[] { pts[0].X, pts[0].Y, pts[0].Z });
        Assert.Equal(PointType.ptTPSPoint, pts[1].Type);
        Assert.True(pts[1].Flag);
        Tps t = tps[0];
        Assert.Equal(new DateTime(2024, 5, 6, 10, 31, 0), t.Date);
        Assert.Equal("ST1", t.Station);
        Assert.Equal("P1", t.Name);
        Near(new[] { 1.5, Math.PI / 2, Math.PI / 4, 10.0, 1.6 }, new[] { t.IH, t.HA, t.VA, t.SD, t.HP });
        Assert.Equal(TPSReflectorType.ReflectorTypeCirculare5cm, t.Refl);
    }

    [Fact]
    public void NikonRaw_GroundPointAndBacksight()
    {
        // FOR1 gives 100.0 and 200.0 swapped into Y and X, with C2 as the last field. ELEV's sixth
        // field, 1.55, is the instrument height used by the next measure. On BAC1, 25.123 goes to
        // HP and 1.6 to SD. The angles are in D.MMSS form: 90.3000 is 90°30' and 89.5930 is
        // 89°59'30".
        string file = Write("n.raw",
            "LEVL,NP1507628",
            "FOR1,P2,x,100.0,200.0,10.0,C2",
            "ELEV,ST1,x,x,x,1.55",
            "BAC1,P1,25.123,1.6,90.3000,89.5930,10:48:47,PR1");
        int p, m;

        // Counts are one ground point from FOR1 and one measure from BAC1.
        bool ok = new TImportNikon_Raw(AddPt, AddTps).Execute(file, TDistanceUnits.duMeters, out p, out m);

        Assert.True(ok);
        Assert.Equal(new[] { 1, 1 }, new[] { p, m });
        Assert.Equal(PointType.ptImportedPoint, pts[0].Type);
        Assert.Equal("C2", pts[0].Code);
        Near(new[] { 200.0, 100.0, 10.0 }, new[] { pts[0].X, pts[0].Y, pts[0].Z });
        Tps t = tps[0];
        Assert.Equal("ST1", t.Station);
        Assert.Equal("P1", t.Name);
        Assert.Equal("PR1", t.Code);
        Assert.Equal(1.55, t.IH, 9);
        Assert.Equal(Deg(90.5), t.HA, 9);
        Assert.Equal(Deg(89 + 59 / 60.0 + 30 / 3600.0), t.VA, 9);
        Near(new[] { 1.6, 25.123 }, new[] { t.SD, t.HP });
    }

    // A DATA line sets the coordinate order, though its ENZ holds the "N" of an instrument line.
    [Fact]
    public void NikonRaw_DataLineSetsCoordinateOrder()
    {
        // Unlike the previous case, where the same FOR1 values are swapped, here X stays 100.0 and
        // Y stays 200.0.
        string file = Write("e.raw", "LEVL,DATA ENZ", "FOR1,P2,x,100.0,200.0,10.0,C2");
        int p, m;

        new TImportNikon_Raw(AddPt, AddTps).Execute(file, TDistanceUnits.duMeters, out p, out m);

        Near(new[] { 100.0, 200.0, 10.0 }, new[] { pts[0].X, pts[0].Y, pts[0].Z });
    }

    // A raw line cut short, a missing file and an output path that is a folder are failures.
    [Fact]
    public void NikonAndSdrReadersAndWriter_ReportFailure()
    {
        // A BAC1 record with only the name, too few fields, makes the raw import return false.
        string raw = Write("short.raw", "BAC1,P1");
        string missing = Path.Combine(dir, "missing.txt");
        int p, m;

        Assert.False(new TImportNikon_Raw(AddPt, AddTps).Execute(raw, TDistanceUnits.duMeters, out p, out m));
        Assert.False(new TImportNikon_Coord(AddPt).Execute(missing, TDistanceUnits.duMeters, out p));
        Assert.False(new TImportSDR2X(AddPt, AddTps).Execute(missing, TDistanceUnits.duMeters, out p, out m));
        Assert.False(new TImportSDR33(AddPt, AddTps).Execute(missing, TDistanceUnits.duMeters, out p, out m));
        // Passing the folder itself as the output path makes the write fail, and Execute returns
        // false rather than throwing.
        Assert.False(new TExportNikon_Coord(CountPoints, ExportPoint).Execute(dir, out p));
    }

    [Fact]
    public void NikonCoord_ControlPoint()
    {
        // In this file the first number stays X and the second Y, with no swap; the type is
        // ptControl.
        string file = Write("n.crd", "P1,100.000,200.000,10.000,C");
        int p;

        new TImportNikon_Coord(AddPt).Execute(file, TDistanceUnits.duMeters, out p);

        Assert.Equal(1, p);
        Assert.Equal(PointType.ptControl, pts[0].Type);
        Assert.Equal("C", pts[0].Code);
        Near(new[] { 100.0, 200.0, 10.0 }, new[] { pts[0].X, pts[0].Y, pts[0].Z });
    }

    [Fact]
    public void SDR2X_StationShotAndObservation()
    {
        // Records are a 4-character tag followed by fixed-width fields. STAT gives a control point
        // with X=200 and Y=100, swapped, and code CODE. SHOT's fourth slot, 1.5, is the instrument
        // height. DIST 25.000 becomes HP. On the HA-- line, 12.345 is SD, 90.0 is VA and 45.0 is
        // HA, all in degrees, with PR as the code.
        string file = Write("a.sdr20",
            "COMM".PadRight(40) + "1   1 ",
            "STAT ST1" + "100.000".PadRight(10) + "200.000".PadRight(10) + "10.000".PadRight(10) + "CODE".PadRight(16),
            "SHOT ST1" + "100.000".PadRight(10) + "200.000".PadRight(10) + "10.000".PadRight(10) + "1.5".PadRight(10),
            "DIST" + "25.000".PadRight(10),
            "HA-- ST1 P01" + "12.345".PadRight(10) + "90.0".PadRight(10) + "45.0".PadRight(10) + "PR".PadRight(16));
        int p, m;

        new TImportSDR2X(AddPt, AddTps).Execute(file, TDistanceUnits.duMeters, out p, out m);

        // Both STAT and SHOT count as points; the HA-- record is the single measure.
        Assert.Equal(new[] { 2, 1 }, new[] { p, m });
        Assert.Equal(PointType.ptControl, pts[0].Type);
        Assert.Equal("CODE", pts[0].Code);
        Near(new[] { 200.0, 100.0, 10.0 }, new[] { pts[0].X, pts[0].Y, pts[0].Z });
        Tps t = tps[0];
        Assert.Equal("ST1", t.Station);
        Assert.Equal("P01", t.Name);
        Assert.Equal("PR", t.Code);
        Near(new[] { 1.5, Math.PI / 4, Math.PI / 2, 12.345, 25.0 }, new[] { t.IH, t.HA, t.VA, t.SD, t.HP });
    }

    /// <summary>
    /// Pads to 15 characters and adds a space, making the 16-character slot the SDR33 layout uses
    /// between fields.
    /// </summary>
    static string F15(string s) { return s.PadRight(15) + " "; }

    [Fact]
    public void SDR33_StationShotAndObservation()
    {
        // The names are right-aligned in 15 characters. Coordinates swap as in SDR2X. On the HA--
        // record, 12.345 is SD, 1.5 is VA and 0.5 is HA. These come back unchanged, so angles in
        // this file are taken as radians.
        string file = Write("a.sdr33",
            "STAT " + "ST1".PadLeft(15) + F15("100.0") + F15("200.0") + F15("10.0") + F15("CODE"),
            "SHOT " + "ST1".PadLeft(15) + F15("100.0") + F15("200.0") + F15("10.0") + "1.5".PadRight(15),
            "HA--".PadRight(21) + "P01".PadLeft(15) + F15("12.345") + F15("1.5") + F15("0.5") + "PR".PadRight(15));
        int p, m;

        new TImportSDR33(AddPt, AddTps).Execute(file, TDistanceUnits.duMeters, out p, out m);

        Assert.Equal(new[] { 2, 1 }, new[] { p, m });
        Assert.Equal("ST1", pts[0].Name);
        Near(new[] { 200.0, 100.0, 10.0 }, new[] { pts[0].X, pts[0].Y, pts[0].Z });
        Tps t = tps[0];
        Assert.Equal("ST1", t.Station);
        Assert.Equal("P01", t.Name);
        Assert.Equal("PR", t.Code);
        Near(new[] { 1.5, 0.5, 1.5, 12.345 }, new[] { t.IH, t.HA, t.VA, t.SD });
    }

    // Records shorter than their layout: a prism or distance field cut short is read as far as it
    // goes, a shot or angle record without its last fields is skipped, and the import goes on.
    [Fact]
    public void SDR_ShortRecords_ReadWhatTheyHold()
    {
        // PRISM12 follows directly after the instrument-height slot, shorter than a full slot, and
        // still becomes the point's description.
        string sdr2x = Write("s.sdr20",
            "SHOT ST1" + "100.000".PadRight(10) + "200.000".PadRight(10) + "10.000".PadRight(10) + "1.5".PadRight(10) + "PRISM12");
        // The ST2 shot and the P02 angle record lack their last fields and are skipped. DIST's
        // 25.0 sits in a 12-wide field, and P01's code PR is shorter than its slot.
        string sdr33 = Write("s.sdr33",
            "SHOT " + "ST1".PadLeft(15) + F15("100.0") + F15("200.0") + F15("10.0") + F15("1.5") + "PR",
            "SHOT " + "ST2".PadLeft(15) + F15("1.0") + F15("2.0"),
            "DIST" + "25.0".PadRight(12),
            "HA--".PadRight(21) + "P02".PadLeft(15) + F15("1.0") + F15("1.0"),
            "HA--".PadRight(21) + "P01".PadLeft(15) + F15("12.345") + F15("1.5") + F15("0.5") + "PR");
        int p, m;

        Assert.True(new TImportSDR2X(AddPt, AddTps).Execute(sdr2x, TDistanceUnits.duMeters, out p, out m));
        Assert.Equal("PRISM12", pts[0].Desc);
        Assert.True(new TImportSDR33(AddPt, AddTps).Execute(sdr33, TDistanceUnits.duMeters, out p, out m));

        // The out counts come from the SDR33 run alone. pts[0] is the SDR2X shot, so the SDR33
        // shot is pts[1].
        Assert.Equal(new[] { 1, 1 }, new[] { p, m });
        Assert.Equal("PR", pts[1].Desc);
        // Single works because the SDR2X file has no angle record and P02 was dropped.
        Tps t = Assert.Single(tps);
        Assert.Equal("P01", t.Name);
        Assert.Equal("PR", t.Code);
        Near(new[] { 1.5, 0.5, 1.5, 12.345, 25.0 }, new[] { t.IH, t.HA, t.VA, t.SD, t.HP });
    }

    [Fact]
    public void SurvCE_PointAndBufferedObservation()
    {
        // Each field is a two-letter key followed by its value: X1, Y1, Z1 and C1 on the point
        // line, and PT, PN, AN, AT, SD and C1 on the observation. ID 1.5 and TH 1.8 from $GPSHV
        // become the measure's IH and HP. X1 1000.0 and Y1 2000.0 arrive swapped. AN 90 becomes
        // π/2 and AT 45 becomes π/4.
        string file = Write("a.rw5",
            "$GPSHV,ID1.5,TH1.8",
            "$CSSTP,PNST1,X11000.0,Y12000.0,Z1100.0,C1CODE",
            "$CSTSDM,PTST1,PNP1,AN90.0,AT45.0,SD10.0,C1C2");
        int p, m;

        new TImportSurvCE(AddPt, PtExists, AddGps, AddTps).Execute(file, TDistanceUnits.duMeters, true, true, out p, out m);

        Assert.Equal(new[] { 1, 1 }, new[] { p, m });
        Assert.Equal(PointType.ptImportedPoint, pts[0].Type);
        Assert.Equal("CODE", pts[0].Code);
        Near(new[] { 2000.0, 1000.0, 100.0 }, new[] { pts[0].X, pts[0].Y, pts[0].Z });
        Tps t = tps[0];
        Assert.Equal("ST1", t.Station);
        Assert.Equal("P1", t.Name);
        Assert.Equal("C2", t.Code);
        Near(new[] { 1.5, Math.PI / 2, Math.PI / 4, 10.0, 1.8 }, new[] { t.IH, t.HA, t.VA, t.SD, t.HP });
        Assert.Equal(TPSReflectorType.prUnknown, t.Refl);
    }

    // A field shorter than its two-letter key stops the reading, and the import says so.
    [Fact]
    public void SurvCE_ShortField_ReportsFailure()
    {
        // The "A" after $UNIT has fewer characters than a two-letter key.
        string file = Write("b.rw5", "$UNIT,A");
        int p, m;

        Assert.False(new TImportSurvCE(AddPt, PtExists, AddGps, AddTps).Execute(file, TDistanceUnits.duMeters, true, true, out p, out m));
    }

    [Fact]
    public void LandXML_SurveyAndCgPoints()
    {
        // Coordinate text reads northing first, so "1000.0 2000.0 10.0" gives X=2000.
        // crdStatus="control" sends R1 to the reference callback. The backsight's Source adds P2
        // as a point. Angles are decimal degrees, and measurementTime becomes the measure date.
        string file = Write("a.xml",
            "<LandXML><Units><Metric linearUnit=\"meter\" angularUnit=\"decimal deg\"/></Units>",
            "<CgPoints><CgPoint name=\"P1\" code=\"C\" desc=\"D\">1000.0 2000.0 10.0</CgPoint><CgPoint name=\"R1\" crdStatus=\"control\">1100.0 2100.0 11.0</CgPoint></CgPoints>",
            "<Survey><InstrSet stn=\"ST1\" height=\"1.5\"><Coordinates>500.0 600.0 50.0</Coordinates><Backsights>",
            "<BacksightObs targetRodHeight=\"1.6\" horizAngle=\"90\" verticalAngle=\"45\" slopeDistance=\"10.0\" measurementTime=\"2024-05-06T10:30:00\"><Source name=\"P2\">510.0 610.0 51.0</Source></BacksightObs>",
            "</Backsights></InstrSet></Survey></LandXML>");
        // The counters are passed by ref, so they must start at zero for the totals to match.
        int p = 0, r = 0, m = 0;

        // AddPt is given twice, so CgPoints and survey points both land in pts. Survey points
        // arrive first, giving the order ST1, P2, P1.
        new TImportLandXML(AddPt, AddRef, AddTps, PtExists, RefExists, AddPt).Execute(file, true, true, true, ref p, ref r, ref m);

        Assert.Equal(new[] { 3, 1, 1 }, new[] { p, r, m });
        Assert.Equal(new[] { "ST1", "P2", "P1" }, pts.ConvertAll(x => x.Name).ToArray());
        Assert.Equal(PointType.ptTPSStationPoint, pts[0].Type);
        Near(new[] { 600.0, 500.0, 50.0 }, new[] { pts[0].X, pts[0].Y, pts[0].Z });
        Assert.Equal(PointType.ptImportedPoint, pts[2].Type);
        Near(new[] { 2000.0, 1000.0, 10.0 }, new[] { pts[2].X, pts[2].Y, pts[2].Z });
        Assert.Equal("R1", refs[0].Name);
        Tps t = tps[0];
        Assert.Equal(new DateTime(2024, 5, 6, 10, 30, 0), t.Date);
        Assert.Equal("ST1", t.Station);
        Assert.Equal("P2", t.Name);
        Near(new[] { 1.5, Math.PI / 2, Math.PI / 4, 10.0, 1.6 }, new[] { t.IH, t.HA, t.VA, t.SD, t.HP });
        // No reflector is described in the file, and the measure arrives as Prism.
        Assert.Equal(TPSReflectorType.Prism, t.Refl);
    }

    [Fact]
    public void LandXML_RadiansUnit_AnglesTakenAsRadians()
    {
        // angularUnit="radians" means 1.25 and 0.5 must pass through unconverted.
        string file = Write("r.xml",
            "<LandXML><Units><Metric linearUnit=\"meter\" angularUnit=\"radians\"/></Units>",
            "<Survey><InstrSet stn=\"ST1\" height=\"1.5\"><Coordinates>500.0 600.0 50.0</Coordinates><Backsights>",
            "<BacksightObs targetRodHeight=\"1.6\" horizAngle=\"1.25\" verticalAngle=\"0.5\" slopeDistance=\"10.0\"><Source name=\"P2\">510.0 610.0 51.0</Source></BacksightObs>",
            "</Backsights></InstrSet></Survey></LandXML>");
        int p = 0, r = 0, m = 0;

        new TImportLandXML(AddPt, AddRef, AddTps, PtExists, RefExists, AddPt).Execute(file, true, true, true, ref p, ref r, ref m);

        Near(new[] { 1.25, 0.5 }, new[] { tps[0].HA, tps[0].VA });
    }

    // A comment, a nameless point, a doubled space in the coordinates, a setup without station
    // and a time with fractional seconds each spoil only their own item.
    [Fact]
    public void LandXML_FaultyItemsSkipOnlyThemselves()
    {
        // The comment node, the nameless CgPoint and the InstrSet without stn produce no points.
        // P1, despite the doubled space, still arrives with X=2000, Y=1000, Z=10. The ".5" in the
        // time is kept as 500 milliseconds.
        string file = Write("b.xml",
            "<LandXML><Units><Metric linearUnit=\"meter\" angularUnit=\"decimal deg\"/></Units>",
            "<CgPoints><!-- c --><CgPoint code=\"X\">1.0 2.0 3.0</CgPoint><CgPoint name=\"P1\">1000.0  2000.0 10.0</CgPoint></CgPoints>",
            "<Survey><InstrSet height=\"1.5\"><Coordinates>1.0 2.0 3.0</Coordinates></InstrSet><InstrSet stn=\"ST1\" height=\"1.5\"><Coordinates>500.0 600.0 50.0</Coordinates><Backsights>",
            "<BacksightObs targetRodHeight=\"1.6\" horizAngle=\"90\" verticalAngle=\"45\" slopeDistance=\"10.0\" measurementTime=\"2024-05-06T10:30:00.5\"><Source name=\"P2\">510.0 610.0 51.0</Source></BacksightObs>",
            "</Backsights></InstrSet></Survey></LandXML>");
        int p = 0, r = 0, m = 0;

        new TImportLandXML(AddPt, AddRef, AddTps, PtExists, RefExists, AddPt).Execute(file, true, true, true, ref p, ref r, ref m);

        // The three points are the same as in LandXML_SurveyAndCgPoints. There are no references,
        // because this file has no control point.
        Assert.Equal(new[] { 3, 0, 1 }, new[] { p, r, m });
        Assert.Equal(new[] { "ST1", "P2", "P1" }, pts.ConvertAll(x => x.Name).ToArray());
        Near(new[] { 2000.0, 1000.0, 10.0 }, new[] { pts[2].X, pts[2].Y, pts[2].Z });
        Assert.Equal(new DateTime(2024, 5, 6, 10, 30, 0, 500), tps[0].Date);
    }

    [Fact]
    public void Trimble5600_PointAndMeasure()
    {
        // Key=value lines, one field each. NORTHING goes to Y and EASTING to X. HZ 45.3015 is
        // 45°30'15". VT 90.0000 is π/2. HR 1.600 becomes HP.
        string file = Write("t.dat",
            "STATION=S1", "HEIGHT_OF_INSTRUMENT=1.500", "PNAME=P1", "PCODE=T",
            "NORTHING=100.0", "EASTING=200.0", "ELEVATION=10.0",
            "HZ=45.3015", "VT=90.0000", "SD=25.123", "HR=1.600");
        int p, m;

        bool ok = new TImportTrimble_5600(AddPt, AddTps).Execute(file, TDistanceUnits.duMeters, out p, out m);

        Assert.True(ok);
        Assert.Equal(new[] { 1, 1 }, new[] { p, m });
        Assert.Equal("T", pts[0].Code);
        Near(new[] { 200.0, 100.0, 10.0 }, new[] { pts[0].X, pts[0].Y, pts[0].Z });
        Tps t = tps[0];
        Assert.Equal("S1", t.Station);
        Assert.Equal("P1", t.Name);
        Assert.Equal(Deg(45 + 30 / 60.0 + 15 / 3600.0), t.HA, 9);
        Assert.Equal(Math.PI / 2, t.VA, 9);
        Near(new[] { 1.5, 25.123, 1.6 }, new[] { t.IH, t.SD, t.HP });
    }

    /// <summary>
    /// Builds a record as the type, two spaces, then five 16-wide fields and a tail. The tail holds
    /// the remaining columns; without it the record is too short, as MalformedRecord_IsSkipped
    /// shows.
    /// </summary>
    static string DC(string type, string name, string a, string b, string c, string code, string tail)
    {
        return type + "  " + name.PadRight(16) + a.PadRight(16) + b.PadRight(16) + c.PadRight(16) + code.PadRight(16) + tail;
    }

    [Fact]
    public void TrimbleDC_GridPointAndGPSPoint()
    {
        // Type 10 is a grid point and type 75 a GPS point. The GPS record's latitude and longitude
        // are given in degrees.
        string file = Write("a.dc",
            DC("10", "p1", "100.0", "200.0", "10.0", "CODE", "20"),
            DC("75", "g1", "45.5", "9.25", "100.0", "GC", "".PadRight(19)));
        int p, m;

        bool ok = new TImportTrimble_DC(AddPt, AddPt, PtExists, AddTps, AddGps).Execute(file, TDistanceUnits.duMeters, out p, out m);

        // Names come back upper-cased, p1 as P1. Neither record is a measure, so m is 0.
        Assert.True(ok);
        Assert.Equal(new[] { 2, 0 }, new[] { p, m });
        Assert.Equal("P1", pts[0].Name);
        Assert.Equal(PointType.PointType_Generic_3D, pts[0].Type);
        Near(new[] { 200.0, 100.0, 10.0 }, new[] { pts[0].X, pts[0].Y, pts[0].Z });
        Assert.Equal("G1", pts[1].Name);
        Assert.Equal("GC", pts[1].Code);
        Near(new[] { Deg(45.5), Deg(9.25), 100.0 }, new[] { pts[1].Lat, pts[1].Lon, pts[1].H });
    }

    [Fact]
    public void Zoom2030_StationMeasureAndReference()
    {
        string file = Write("a.gz30",
            "*%EXT,EC",
            "*%TOP,ST1,PC,1.5,1000.0,2000.0,100.0,6,5,2024,10,30,0",
            "*%MEA,P1,100.0,100.0,12.345,1.6,1010.0,2010.0,101.0,6,5,2024,10,31,0,x,\"\"P,\"\"MINI",
            "*%REF,R1,RC,1100.0,2100.0,110.0,x");
        int p, r, m;

        new TImportZalnoLix_Zoom2030(AddPt, AddRef, AddTps2, PtExists, RefExists)
            .Execute(file, TDistanceUnits.duMeters, true, true, true, out p, out r, out m);

        Assert.Equal(new[] { 3, 1, 1 }, new[] { p, r, m });
        Assert.Equal(PointType.ptTPSStationPoint, pts[0].Type);
        Assert.Equal(new[] { "ST1", "EC", "PC" }, new[] { pts[0].Name, pts[0].Code, pts[0].Desc });
        Near(new[] { 2000.0, 1000.0, 100.0 }, new[] { pts[0].X, pts[0].Y, pts[0].Z });
        Assert.True(pts[1].Flag);
        Near(new[] { 2100.0, 1100.0, 110.0 }, new[] { refs[0].X, refs[0].Y, refs[0].Z });
        Tps t = tps[0];
        Assert.Equal(new DateTime(2024, 5, 6, 10, 31, 0), t.Date);
        Assert.Equal("ST1", t.Station);
        Near(new[] { 1.5, Math.PI / 2, Math.PI / 2, 12.345, 1.6 }, new[] { t.IH, t.HA, t.VA, t.SD, t.HP });
        Near(new[] { 2000.0, 2010.0 }, new[] { t.Stn.X, t.Pos.X });
        Assert.Equal(TPSReflectorType.MiniSurveyPrism, t.Refl);
    }

    // ---------------------------------------------------------------- exporters

    void CountPoints(out int n) { n = 2; }

    /// <summary>
    /// Every index gets the same coordinates, x=200, y=100, z=10. Index 1, named P2, sets err, and
    /// exporters drop it, so only P1 is written.
    /// </summary>
    void ExportPoint(int i, out string name, out string code, out string desc, out double x, out double y, out double z, out double lat, out double lon, out double h, out bool err)
    {
        name = "P" + (i + 1); code = "C"; desc = "";
        x = 200.0; y = 100.0; z = 10.0; lat = 0; lon = 0; h = 0;
        err = i == 1;
    }

    [Fact]
    public void ExportGSI_PointAndMeasureWords()
    {
        // x=12.3456 is written in word 81 as 12346, rounded to millimetres. The negative y gives
        // 82-…1000, and z gives 83 …500. The 16-digit fields follow each word number.
        string file = Path.Combine(dir, "out.gsi");
        TExternal_ExportPoint pt = (int i, out string n, out string c, out string d, out double x, out double y, out double z, out double la, out double lo, out double h, out bool e) =>
        { n = "P1"; c = "C"; d = ""; x = 12.3456; y = -1.0; z = 0.5; la = lo = h = 0; e = false; };
        // The measure words carry five decimals. π/2 becomes 10000000 in words 21 and 22, that is
        // 100.00000, a quarter of a 400-unit circle. SD 10 becomes 1000000, and ih 1.5 goes into
        // word 87 as 150000.
        TExternal_ExportMeasure ms = (int i, out string n, out string c, out double ih, out double ha, out double va, out TDouble sd, out double hp, out bool e) =>
        { n = "P2"; c = ""; ih = 1.5; ha = Math.PI / 2; va = Math.PI / 2; sd = new TDouble(10.0, true); hp = 1.6; e = false; };
        int np, nr, nm;

        // The reference group gets a zero count and a null point delegate, and np, nr, nm must
        // report 1, 0, 1.
        bool ok = new TExportGSI((out int n) => n = 1, pt, (out int n) => n = 0, null, (out int n) => n = 1, ms)
            .Execute(true, false, true, file, out np, out nr, out nm);

        Assert.True(ok);
        Assert.Equal(new[] { 1, 0, 1 }, new[] { np, nr, nm });
        Assert.Equal(new[] {
            "110001+00000000000000P1 81+0000000000012346 82-0000000000001000 83+0000000000000500 96+000000000000000C",
            "110001+00000000000000P2 87+0000000000150000 21+0000000010000000 22+0000000010000000 31+0000000001000000 32+0000000000160000 96+0000000000000000" },
            File.ReadAllLines(file));
    }

    [Fact]
    public void ExportNikonCoord_SkipsFlaggedPoints()
    {
        // ExportPoint flags P2, so only P1 is written, X before Y, with three decimals.
        string file = Path.Combine(dir, "out.crd");
        int n;

        new TExportNikon_Coord(CountPoints, ExportPoint).Execute(file, out n);

        Assert.Equal(1, n);
        Assert.Equal(new[] { "P1,200.000,100.000,10.000,C" }, File.ReadAllLines(file));
    }

    [Fact]
    public void ExportSDR33_HeaderAndPointRecord()
    {
        string file = Path.Combine(dir, "job.sdr33");
        int n;

        bool ok = new TExportSDR33(CountPoints, ExportPoint).Execute(file, TAngleType.atDegree, TDistanceUnits.duMeters, true, out n);

        string[] lines = File.ReadAllLines(file);
        Assert.True(ok);
        Assert.Equal(1, n);
        Assert.Equal(5, lines.Length);
        Assert.Equal("\u0002", lines[0]);
        Assert.EndsWith(",0,00100", lines[1]);
        Assert.Equal("P2            " + "job".PadRight(16) + "              0,0", lines[2]);
        // P1 is right-aligned in 16 characters. Y (100) is written before X (200), with eight
        // decimals and a decimal comma. Flagged P2 is skipped, so n is 1.
        Assert.Equal("P0" + "P1".PadLeft(16) + "100,00000000".PadRight(16) + "200,00000000".PadRight(16) + "10,00000000".PadRight(16) + "C".PadRight(16), lines[3]);
        Assert.Equal("\u0003", lines[4]);
    }

    [Fact]
    public void ExportLandXML_PointsAndDatumPoints()
    {
        string file = Path.Combine(dir, "out.xml");
        int np, nr;

        // Each group's count is 1, so ExportPoint is only asked for index 0, and both CgPoints are
        // named P1.
        bool ok = new TExportLandXML((out int n) => n = 1, ExportPoint, (out int n) => n = 1, ExportPoint).Execute(true, true, file, out np, out nr);

        Assert.True(ok);
        Assert.Equal(new[] { 1, 1 }, new[] { np, nr });
        XmlDocument doc = new XmlDocument();
        doc.Load(file);
        XmlNodeList cg = doc.GetElementsByTagName("CgPoint");
        Assert.Equal(2, cg.Count);
        Assert.Equal("P1", cg[0].Attributes["name"].Value);
        Assert.Equal("C", cg[0].Attributes["code"].Value);
        Assert.Null(cg[0].Attributes["crdStatus"]);
        // Y is written before X, with two decimals. crdStatus is written only on the datum group's
        // point.
        Assert.Equal("100,00 200,00 10,00", cg[0].InnerText);
        Assert.Equal("datum", cg[1].Attributes["crdStatus"].Value);
    }

    [Fact]
    public void ExportTrimble5600_PointBlock()
    {
        string file = Path.Combine(dir, "job.dat");
        int np, nr;

        // The reference delegates are null, so only the point group is exported. STATION takes the
        // file name without its extension.
        bool ok = new TExportTrimble_5600(CountPoints, ExportPoint, null, null).Execute(true, false, file, out np, out nr);

        Assert.True(ok);
        Assert.Equal(1, np);
        // EASTING comes before NORTHING, each with four decimals. P2 is absent because it is
        // flagged.
        Assert.Equal(new[] { "STATION=job", "PNAME=P1", "PCODE=C", "EASTING=200,0000", "NORTHING=100,0000", "ELEVATION=10,0000" },
            File.ReadAllLines(file));
    }

    [Fact]
    public void ExportZoom2030Codes_NumbersByPosition()
    {
        string file = Path.Combine(dir, "codes.txt");
        string[] codes = { "A1", "B2", "C3" };
        int n;

        // skip is true for index 1, so B2 is left out and n counts only A1 and C3.
        bool ok = new TExportZalnoLix_Zoom2030_Codici((out int c) => c = 3,
            (int i, out string code, out string desc, out bool skip) => { code = codes[i]; desc = "D" + i; skip = i == 1; })
            .Execute(file, "LIST", out n);

        string[] lines = File.ReadAllLines(file);
        Assert.True(ok);
        Assert.Equal(2, n);
        Assert.Contains("  @suffissoDefault, \"#LIST\";", lines);
        // The number follows the code's index: index 0 gives 4 and index 2 gives 6. The skipped B2
        // leaves 5 unused instead of closing the gap.
        Assert.Contains("      4,  \"A1\",  \"D0\",   POINT,       1,  ;", lines);
        Assert.Contains("      6,  \"C3\",  \"D2\",   POINT,       1,  ;", lines);
        Assert.DoesNotContain(lines, l => l.Contains("\"B2\""));
    }

    // ---------------------------------------------------------------- rules the importers rest on

    // A '*' line carries 16-digit values; with the datum flag an E/N point goes to the reference
    // callback; a trailing piece shorter than a field is dropped, so a lone E makes no point.
    [Theory]
    [InlineData("*51....+00000000000000P1 81..00+0000000000012345 82..00+0000000000067890", false, 1, 0, 0)]
    [InlineData("51....+000000P1 81..00+00012345 82..00+00067890", true, 0, 1, 0)]
    [InlineData("51....+000000P1 81..00+00012345 82..00+000678", false, 0, 0, 1)]
    public void GSI_LineForms(string line, bool datum, int points, int refPoints, int ignored)
    {
        // Case 1 reads +0000000000012345 as 12.345. Case 2 sends a valid point to AddRef. In case
        // 3, "+000678" is shorter than a field, so that piece is dropped; with only an E left, no
        // point is made and the line counts as ignored.
        string file = Write("r.gsi", line);
        int added, ign, renamed, meas;
        // With the datum flag set, the one-delegate constructor takes AddRef, so E/N points can
        // only reach refs.
        TImportGSI imp = datum ? new TImportGSI(AddRef) : new TImportGSI(AddPt, AddTps);

        imp.Execute(datum, file, out added, out ign, out renamed, out meas);

        Assert.Equal(new[] { points, refPoints, ignored }, new[] { pts.Count, refs.Count, ign });
        // Checks whichever list received the point. When both lists are empty, refs is walked and
        // the loop body never runs.
        foreach (Pt p in pts.Count > 0 ? pts : refs)
        {
            Assert.Equal("P1", p.Name);
            Near(new[] { 12.345, 67.89 }, new[] { p.X, p.Y });
        }
    }

    // Records are recognised only with their exact field count or minimum length.
    [Theory]
    [InlineData("alrinor", "B,ST1,desc,1.5,1000.0,2000.0,100.0,6,5,2024,10,30")]
    [InlineData("zoom", "*%TOP,ST1,PC,1.5,1000.0,2000.0,100.0,6,5,2024,10,30")]
    [InlineData("nikon", "P1,100.000,200.000,10.000")]
    [InlineData("dc", "10  P1              100.0           200.0           10.0            CODE")]
    public void MalformedRecord_IsSkipped(string format, string line)
    {
        // Each line lacks one field that its valid counterpart elsewhere in this class has. The
        // Alrinor and Zoom lines have no final seconds field, the Nikon line has no code, and the
        // DC line has no tail.
        string file = Write("bad.txt", line);
        int a, b, c;

        switch (format)
        {
            case "alrinor": new TImportAlrinor_1200(AddPt, AddRef, PtExists, RefExists, AddTps, AddGps).Execute(file, TDistanceUnits.duMeters, true, true, true, out a, out b, out c); break;
            case "zoom": new TImportZalnoLix_Zoom2030(AddPt, AddRef, AddTps2, PtExists, RefExists).Execute(file, TDistanceUnits.duMeters, true, true, true, out a, out b, out c); break;
            case "nikon": new TImportNikon_Coord(AddPt).Execute(file, TDistanceUnits.duMeters, out a); break;
            // Skipping the short DC record is not a failure; Execute still returns true.
            case "dc": Assert.True(new TImportTrimble_DC(AddPt, AddPt, PtExists, AddTps, AddGps).Execute(file, TDistanceUnits.duMeters, out a, out b)); break;
        }

        Assert.Empty(pts);
    }

    // The Is tag of an SV record sets the fix quality of the GPS measure the next SD record emits.
    [Theory]
    [InlineData("FIXED", GPSFixQuality.RTKFixed)]
    [InlineData("SINGLE", GPSFixQuality.Autonomous)]
    [InlineData("STANDALONE", GPSFixQuality.Unknown)]
    public void Alrinor1200_SolutionQuality(string solution, GPSFixQuality quality)
    {
        // tY and tM give the date and time 10:30, HC names the base BASE, and HE names the rover
        // P9. The SV line's Is tag sets the quality, and the measure is emitted only when the SD
        // line follows.
        string file = Write("q.dat",
            "TP,tY2024-05-06,tM10:30:00,HCBASE,HEP9,DCX,SA0.79,LA0.16,HA100.0,hA0.01,vA0.02,aA2024-05-06 10:29:00,at2024-05-06 10:30:00,rtR",
            "SV,NS8,HS1,VS2,HP1.2,VP1.5,HR0.01,VR0.02,Ht1.8,Hd0.1,Is" + solution + ",xx",
            "SD,SN0.01,SE0.02,SU0.03,XY0,XZ0,YZ0");
        int p, r, m;

        new TImportAlrinor_1200(AddPt, AddRef, PtExists, RefExists, AddTps, AddGps)
            .Execute(file, TDistanceUnits.duMeters, true, true, true, out p, out r, out m);

        Assert.Equal(1, m);
        Assert.Equal(new[] { "BASE", "P9" }, new[] { gps[0].Base, gps[0].Name });
        Assert.Equal(new DateTime(2024, 5, 6, 10, 30, 0), gps[0].Date);
        Assert.Equal(quality, gps[0].Quality);
    }

    // A 12-field *%MEA waits for the next HZ_RECORD_TAG line for its horizontal angle; an HZ line
    // with no *%MEA before it adds nothing.
    [Fact]
    public void Zoom2030_SplitMeasureTakesFollowingHzLine()
    {
        // Without coordinates, the measure line holds 12 fields, and its "x" leaves HA open. The
        // first HZ_RECORD_TAG value, 200.0, fills it and becomes π. The second HZ line has no
        // measure waiting and adds nothing.
        string file = Write("s.gz30",
            "*%MEA,P1,x,100.0,12.345,1.6,6,5,2024,10,31,0",
            "HZ_RECORD_TAG,x,200.0",
            "HZ_RECORD_TAG,x,300.0");
        int p, r, m;

        new TImportZalnoLix_Zoom2030(AddPt, AddRef, AddTps2, PtExists, RefExists)
            .Execute(file, TDistanceUnits.duMeters, true, true, true, out p, out r, out m);

        // P1 is added as a point, and a single measure results.
        Assert.Equal(new[] { 1, 1 }, new[] { p, m });
        Assert.Equal(Math.PI, tps[0].HA, 9);
        Assert.Equal(Math.PI / 2, tps[0].VA, 9);
        // VA 100.0 becomes π/2 on the 400-unit circle. No reflector fields are present, so the
        // measure is ReflectorLess.
        Assert.Equal(TPSReflectorType.ReflectorLess, tps[0].Refl);
    }

    // Quality 1 with constraint flag 2 marks a station.
    [Fact]
    public void TrimbleDC_ConstrainedPointIsStation()
    {
        // The tail "12" makes the point a ptTPSStationPoint, where the tail "20" used earlier gave
        // PointType_Generic_3D.
        string file = Write("c.dc", DC("10", "s1", "100.0", "200.0", "10.0", "", "12"));
        int p, m;

        new TImportTrimble_DC(AddPt, AddPt, PtExists, AddTps, AddGps).Execute(file, TDistanceUnits.duMeters, out p, out m);

        Assert.Equal(PointType.ptTPSStationPoint, pts[0].Type);
    }
}
