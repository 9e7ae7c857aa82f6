using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using LorleTor;
using ValbeRel;
using ValbeRel.Document;
using ValbeRel.Document.Survey;
using ValbeRel.Document.CoordSystem;
using Xunit;

// The survey calculation and the document settings as the user reaches them: MainForm behind the
// licence check, the ribbon's New and commands; the dialogs they open are answered by a timer.
[Collection("UI")]
public class CalculationTests : MainFormTest
{
    readonly Timer m_answerer = new Timer { Interval = 200 };
    readonly HashSet<Form> m_answered = new HashSet<Form>();
    // How the user answers each dialog, by type name; the template dialog of New is answered OK.
    readonly Dictionary<string, Action<Form>> m_answers = new Dictionary<string, Action<Form>>();
    readonly Form[] m_before;

    public CalculationTests()
    {
        m_before = Application.OpenForms.Cast<Form>().ToArray();
        m_answers["FormTemplates"] = f => f.DialogResult = DialogResult.OK;
        // Only the topmost dialog is answered, so a picker opened by a dialog is answered first.
        m_answerer.Tick += (s, e) =>
        {
            Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal);
            if (f == null || !m_answered.Add(f)) return;
            Action<Form> answer;
            if (m_answers.TryGetValue(f.GetType().Name, out answer)) answer(f);
            else f.DialogResult = DialogResult.Cancel;
        };
        m_answerer.Start();
    }

    public override void Dispose()
    {
        m_answerer.Stop();
        base.Dispose();
        // Notices the program showed (toasts) close with the test.
        foreach (Form f in Application.OpenForms.Cast<Form>().Except(m_before).ToArray()) f.Dispose();
    }

    static void Set(Form f, string control, string property, object value)
    {
        object c = Get(f, control);
        c.GetType().GetProperty(property).SetValue(c, value, null);
    }

    static void Click(object item)
    {
        item.GetType().GetMethod("RaiseClick", Any).Invoke(item, null);
        Application.DoEvents();
    }

    // MainForm as Main creates it once the licence is accepted, and a new document from the ribbon.
    FormDocument NewDocument()
    {
        Start();
        Click(Get(m_main, "btnNew"));
        return (FormDocument)Assert.Single(m_main.MdiChildren);
    }

    // The ribbon's Document Settings. The scale list that opens with the dialog is closed; with a
    // pick, the user opens the list again from the scale field and clicks that item. Then fill
    // runs and OK is pressed.
    void DocumentSettings(string pick, Action<Form> fill)
    {
        string listPick = null;
        m_answers["FormComboDialog"] = f =>
        {
            object item = ((System.Collections.IEnumerable)Get(Get(f, "itemPanelItems"), "Items")).Cast<object>().FirstOrDefault(i => (string)Get(i, "Text") == listPick);
            if (item == null) f.DialogResult = DialogResult.Cancel;
            else Click(item);
        };
        m_answers["DialogDocumentSettings"] = f => f.BeginInvoke(new Action(() =>
        {
            listPick = pick;
            if (pick != null) ((MIRITIA.Components.AdvanceComboBoxDialog)Get(f, "cbScale")).AdvanceComboBoxDialog_ButtonCustomClick(null, EventArgs.Empty);
            fill(f);
            ((IButtonControl)Get(f, "btnOK")).PerformClick();
        }));
        Click(Get(m_main, "btnDocumentSettings"));
    }

    static double Deg(double d, double m, double s) { return (d + m / 60 + s / 3600) * Math.PI / 180; }

    // Transverse Mercator on WGS84 (Snyder's series), scale 1 at the origin's meridian and
    // latitude: east and north of the point from the origin, in metres.
    static double[] TransverseMercator(double lat0, double lon0, double lat, double lon)
    {
        double a = 6378137, f = 1 / 298.257223563, e2 = f * (2 - f), ep2 = e2 / (1 - e2);
        Func<double, double> meridian = p => a * ((1 - e2 / 4 - 3 * e2 * e2 / 64 - 5 * e2 * e2 * e2 / 256) * p
            - (3 * e2 / 8 + 3 * e2 * e2 / 32 + 45 * e2 * e2 * e2 / 1024) * Math.Sin(2 * p)
            + (15 * e2 * e2 / 256 + 45 * e2 * e2 * e2 / 1024) * Math.Sin(4 * p) - 35 * e2 * e2 * e2 / 3072 * Math.Sin(6 * p));
        double n = a / Math.Sqrt(1 - e2 * Math.Sin(lat) * Math.Sin(lat)), t = Math.Tan(lat) * Math.Tan(lat);
        double c = ep2 * Math.Cos(lat) * Math.Cos(lat), A = (lon - lon0) * Math.Cos(lat);
        double east = n * (A + (1 - t + c) * Math.Pow(A, 3) / 6 + (5 - 18 * t + t * t + 72 * c - 58 * ep2) * Math.Pow(A, 5) / 120);
        double north = meridian(lat) - meridian(lat0) + n * Math.Tan(lat) * (A * A / 2 + (5 - t + 9 * c + 4 * c * c) * Math.Pow(A, 4) / 24
            + (61 - 58 * t + t * t + 600 * c - 330 * ep2) * Math.Pow(A, 6) / 720);
        return new[] { east, north };
    }

    // Base BASE1 at 45°N 9°E, 150 m, is the single point of the local system at 5000, 10000, 120;
    // two rovers. Each rover lies at the Transverse Mercator offsets from the base, enlarged to the
    // ground at the base's height by (R + 150) / R, and 30 m lower in Z than its GPS height.
    [Fact]
    public void GpsSurvey_CalculatedToTransverseMercatorCoordinates()
    {
        OfficeDocument doc = NewDocument().OfficeDocument;
        SurveyDocument s = doc.ActiveSurvey;
        bool err;
        s.External_ImportTopoPoint(PointType.ptGPSBase, "BASE1", "", "", 0, 0, 0, Deg(45, 0, 0), Deg(9, 0, 0), 150, false, out err);
        double[][] rovers = { new[] { Deg(45, 0, 3), Deg(9, 0, 4), 150.0 }, new[] { Deg(44, 59, 58.5), Deg(9, 0, 7.25), 147.234 } };
        for (int i = 0; i < 2; i++)
            s.External_ImportMeasureGPS(DateTime.Now, "BASE1", "G" + (i + 1), "", rovers[i][0], rovers[i][1], rovers[i][2], 2, 1.5, DateTime.MinValue, DateTime.MinValue, "",
                1, 8, 0, 1, 1, 1, 1, 0.01f, 0.02f, GPSFixQuality.RTKFixed, 0, 0, 0, 0, 0, 0, out err);
        s.Localization.CreateBasicLocalSystem("BASE1", new TGPSPosition(Deg(45, 0, 0), Deg(9, 0, 0), 150), new TXYZPoint(5000, 10000, 120, true));

        Click(Get(m_main, "btnCalcSurvey"));

        Assert.Equal(CalcSurveyStatus.CalculatedOK, s.CalcSurveyStatus);
        double ground = (6378137.0 + 150) / 6378137.0;
        for (int i = 0; i < 2; i++)
        {
            double[] tm = TransverseMercator(Deg(45, 0, 0), Deg(9, 0, 0), rovers[i][0], rovers[i][1]);
            TopoPoint p;
            Assert.True(s.FindPointByName("G" + (i + 1), true, false, out p));
            Assert.Equal(new[] { 5000 + tm[0] * ground, 10000 + tm[1] * ground, rovers[i][2] - 30 }.Select(v => Math.Round(v, 3)), new[] { p.X, p.Y, p.Z }.Select(v => Math.Round(v, 3)));
        }
        TopoPoint b;
        Assert.True(s.FindPointByName("BASE1", true, false, out b));
        Assert.Equal(new[] { 5000.0, 10000.0, 120.0 }, new[] { Math.Round(b.X, 6), Math.Round(b.Y, 6), Math.Round(b.Z, 6) });
        // The report's line of the base shows the base and its coordinates.
        string report = File.ReadAllText(Path.Combine(doc.DocumentPath, "reportcalc.txt"));
        Assert.Contains(report.Split('\n'), l => l.Contains("BASE1") && l.Contains("5000,000"));
    }

    // The scale list offers "2 000 : 1"; picked, OK stores scale 2000 with the dialog's other settings.
    [Fact]
    public void DocumentSettings_ScalePickedFromList_IsStored()
    {
        DocumentSettings settings = NewDocument().OfficeDocument.DocumentSettings;

        DocumentSettings("2 000 : 1", f => Set(f, "edtPrecCoords", "Value", 4));

        Assert.Equal(2000, settings.Scale);
        Assert.Equal(4, settings.Precision.CoordsDecs);
    }

    // Centimetres with 3 coordinate and 2 elevation decimals: the points table shows X 1079.7534 m
    // as 107975,340 and Z 104.7767 m as 10477,67.
    [Fact]
    public void PointsTable_InCentimetres_ShowsCoordinates()
    {
        FormDocument doc = NewDocument();
        bool renamed;
        doc.OfficeDocument.ActiveSurvey.External_ImportTopoPoint(PointType.TopoPoint, "P1", "", "", 1079.7534, 2000, 104.7767, 0, 0, 0, false, out renamed);

        DocumentSettings(null, f =>
        {
            Set(f, "cbUnitsDist", "ItemIndex", 1);
            Set(f, "edtPrecElev", "Value", 2);
        });

        SuperGridControl grid = (SuperGridControl)Get(Get(doc, "m_ucTablePoint"), "grdPoint");
        GridRow row = grid.PrimaryGrid.Rows.OfType<GridRow>().Single(r => "P1".Equals(r["F_POINTNAME"].Value));
        MethodInfo shown = grid.GetType().GetMethod("GetFormattedValue", Any);
        Func<string, string> cell = name => (string)shown.Invoke(grid, new object[] { row[name] });
        Assert.Equal(new[] { "107975,340", "200000,000", "10477,67" }, new[] { cell("F_EAST"), cell("F_NORTH"), cell("F_ELEV") });
    }

    // Four points whose local Z lies 5 m + 0.1 * X above the GPS height: the plane fits them
    // exactly, so every vertical residual is 0 and a height 100 at X 10 becomes Z 106.
    [Fact]
    public void ElevationPlane_ExactFit_LeavesNoResiduals()
    {
        double[][] xyh = { new[] { 0.0, 0, 100 }, new[] { 10.0, 0, 101 }, new[] { 0.0, 10, 102 }, new[] { 10.0, 10, 99 } };
        TGPSLocalizationPoint[] pts = xyh.Select(p => new TGPSLocalizationPoint
        {
            UseHoriz = true, UseVert = true,
            GPSPosition = new TGPSPosition(0, 0, p[2]),
            LocalPosition = new TXYZPoint(p[0], p[1], p[2] + 5 + 0.1 * p[0], true)
        }).ToArray();
        TGPSElevationTransformation elev = new TGPSElevationTransformation();

        elev.SetParameters(pts);

        Assert.All(pts, p => Assert.Equal(0, p.VResidual, 6));
        double z;
        Assert.True(elev.CalculateZ(10, 5, 100, out z));
        Assert.Equal(106, z, 6);
    }

    // A grid of 3 rows (latitude 0, 1, 2 from the bottom) by 2 columns with separations 10, 20,
    // 30 by row: a quarter of the way from row 0 to row 1 gives 12.5; the top right corner, the
    // grid's last node, gives 30.
    [Fact]
    public void Geoid_InterpolatesBetweenRows_AndReadsTheLastNode()
    {
        string dir = Path.Combine(Path.GetTempPath(), "geoid" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(dir + "GEOIDS");
        using (BinaryWriter w = new BinaryWriter(File.Create(dir + @"GEOIDS\TEST.ggm")))
        {
            w.Write(new byte[40]);
            w.Write(181); w.Write((short)1);
            w.Write(1.0); w.Write(1.0); w.Write(2); w.Write(3);
            w.Write(0.0); w.Write(0.0); w.Write(1.0); w.Write(2.0);
            w.Write(true); w.Write(false); w.Write((short)0);
            w.Write(new byte[66]); w.Write(false); w.Write(0.0);
            foreach (double n in new[] { 10.0, 10, 20, 20, 30, 30 }) { w.Write(true); w.Write(n); }
        }
        TGeoid geoid = new TGeoid(dir, "TEST");
        try
        {
            double n1, n2;
            Assert.True(geoid.CalcN(0.25, 0.5, out n1));
            Assert.True(geoid.CalcN(2, 1, out n2));
            Assert.Equal(new[] { 12.5, 30 }, new[] { Math.Round(n1, 6), Math.Round(n2, 6) });
        }
        finally
        {
            geoid.Dispose();
            Directory.Delete(dir, true);
        }
    }
}
