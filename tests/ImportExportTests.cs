using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JaltaLin;
using JaltaLin.Nikon;
using LorleTor;
using ValbeRel;
using ValbeRel.Document.ImportExport;
using ValbeRel.Document.Survey;
using ValbeRel.ImportExport;
using Xunit;

// Import and export from the ribbon of MainForm behind the licence check: a saved ASCII schema,
// the Nikon coordinate file, the mobile controllers' upload command.
[Collection("UI")]
public class ImportExportTests : MainFormTest
{
    readonly Timer answerer = new Timer { Interval = 200 };
    // Answers a modal dialog the test knows; any other is answered OK.
    Func<Form, bool> answer = f => false;

    public ImportExportTests()
    {
        answerer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                if (!answer(f)) f.DialogResult = DialogResult.OK;
        };
        answerer.Start();
        Start();
    }

    public override void Dispose()
    {
        answerer.Dispose();
        base.Dispose();
        Environment.SetEnvironmentVariable("MIRITIA_CONTROLLER_FOLDER", null);
    }

    // A field controller plugged for the test (its folder, with My Documents\X-PAD): that folder
    // is returned; it is unplugged at the end.
    string PlugController()
    {
        string device = Path.Combine(m_home, "XPADII"), xpad = Path.Combine(Path.Combine(device, "My Documents"), "X-PAD");
        Directory.CreateDirectory(xpad);
        Environment.SetEnvironmentVariable("MIRITIA_CONTROLLER_FOLDER", device);
        return xpad;
    }

    static IEnumerable<Control> All(Control c) { foreach (Control k in c.Controls) { yield return k; foreach (Control d in All(k)) yield return d; } }

    void Click(string button)
    {
        object b = Get(m_main, button);
        if (b is IButtonControl) ((IButtonControl)b).PerformClick();
        else b.GetType().GetMethod("RaiseClick", Any).Invoke(b, null);
        for (int i = 0; i < 5; i++) Application.DoEvents();
    }

    FormDocument New()
    {
        Click("btnNew");
        return (FormDocument)m_main.ActiveMdiChild;
    }

    // Mono's file dialog: the filter named `filter` is chosen, `file` typed, and the dialog's own
    // button pressed; the filters offered are kept.
    bool FileDialog(Form f, string filter, string file, List<string> offered)
    {
        if (f.GetType().Namespace != "System.Windows.Forms") return false;
        ComboBox types = All(f).OfType<ComboBox>().First(c => c.Items.Count > 1);
        offered.AddRange(types.Items.Cast<object>().Select(x => x.ToString()));
        types.SelectedIndex = offered.IndexOf(filter);
        All(f).First(c => c.GetType() == typeof(ComboBox) && c != types).Text = file;
        All(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open" || b.Text.Replace("&", "") == "Save").PerformClick();
        return true;
    }

    // The ASCII dialog, once it has run: its Close button.
    static bool Close(Form f)
    {
        if (!(f is DialogImpExpASCII)) return false;
        ((IButtonControl)Get(f, "btnClose")).PerformClick();
        return true;
    }

    // A schema saved by an earlier run is listed as its own filter in the ASCII import and export
    // file dialogs; chosen there, the ASCII dialog replays it at once: B1 comes in with its code,
    // and goes out as the export schema lays it, ';'-separated, code fifth.
    [Fact]
    public void SavedSchema_OfferedAndReplayed_ByAsciiImportAndExport()
    {
        FormDocument doc = New();
        Directory.CreateDirectory(MainForm.LocalApplicationData + "Schemes");
        ASCIISchemaData schema = new ASCIISchemaData(MainForm.LocalApplicationData, TImportExportData.ImportTopoPoints, "E", "N", "Q");
        schema.FileExt = ".csv";
        schema.Separator = ';';
        schema.Save("PUNTI");
        schema = new ASCIISchemaData(MainForm.LocalApplicationData, TImportExportData.ExportTopoPoints, "E", "N", "Q");
        schema.FileExt = ".txt";
        schema.Separator = ';';
        schema.Save("USCITA");
        string input = Path.Combine(m_home, "punti.csv"), output = Path.Combine(m_home, "uscita.txt");
        File.WriteAllText(input, "B1;1600.000;5100.000;210.000;PALO\r\n");
        List<string> importFilters = new List<string>(), exportFilters = new List<string>();

        answer = f => Close(f) || FileDialog(f, "PUNTI", input, importFilters);
        Click("btnASCIIIn");
        answer = f => Close(f) || FileDialog(f, "USCITA", output, exportFilters);
        Click("btnExportTXT");

        Assert.Contains("PUNTI", importFilters);
        Assert.Contains("USCITA", exportFilters);
        TopoPoint p;
        Assert.True(doc.OfficeDocument.ActiveSurvey.FindPointByName("B1", true, false, out p));
        Assert.Equal(new object[] { "PALO", 1600.0, 5100.0, 210.0 }, new object[] { p.PointCode, p.X, p.Y, p.Z });
        string[] line = File.ReadAllLines(output).Single().Split(';');
        Assert.Equal(new[] { "B1", "PALO" }, new[] { line[0], line[4] });
    }

    // The Nikon coordinate export of a survey, as the instrument format dialog joins it, is read
    // back by the Nikon coordinate import into another document with the same points.
    [Fact]
    public void NikonCoordFile_ReadBackWithSamePoints()
    {
        SurveyDocument s = New().OfficeDocument.ActiveSurvey;
        bool renamed;
        s.External_ImportTopoPoint(PointType.TopoPoint, "S1", "STN", "", 1000, 5000, 100, 0, 0, 0, false, out renamed);
        s.External_ImportTopoPoint(PointType.TopoPoint, "P3", "MUR", "", 1014.142, 5014.142, 100.05, 0, 0, 0, false, out renamed);
        string file = Path.Combine(m_home, "punti.crd");
        int n;
        new TExportNikon_Coord(new TExternal_PointCount(s.External_TopoPointCount), new TExternal_ExportPoint(s.External_ExportTopoPoint)).Execute(file, out n);

        SurveyDocument back = New().OfficeDocument.ActiveSurvey;
        new TImportNikon_Coord(new TExternal_ImportPoint(back.External_ImportTopoPoint)).Execute(file, TDistanceUnits.duMeters, out n);

        Assert.Equal(2, n);
        Func<SurveyDocument, string[]> points = d => d.TopoPoints.Select(p => p.PointName + " " + p.PointCode + " " + p.X + " " + p.Y + " " + p.Z).ToArray();
        Assert.Equal(points(s), points(back));
    }

    // The commands MainForm posts when an ATLAS II, ATLAS II Plus, MINIX or FIBERGLASS controller
    // is plugged open the export to the controller, as the Upload to controller button does.
    [Fact]
    public void ExportMobileCommands_OpenControllerUpload()
    {
        FormDocument doc = New();
        List<string> opened = new List<string>();
        answer = f =>
        {
            if (!(f is DialogImpExpInstrumentFormat)) return false;
            opened.Add(Get(f, "m_deviceController") + " " + Get(f, "m_Import"));
            f.DialogResult = DialogResult.Cancel;
            return true;
        };

        foreach (string command in new[] { "ExportMobileATLAS", "ExportMobileATLASPLUS", "ExportMobileMINIX", "ExportMobileGS" })
        {
            doc.ExecuteCommand(command);
            for (int i = 0; i < 5; i++) Application.DoEvents();
        }

        Assert.Equal(new[] { "True False", "True False", "True False", "True False" }, opened);
    }

    // Nikon coordinates exported to a plugged controller, under the name proposed for the format
    // chosen before (no device folder is known for Nikon): the file written lands on the
    // controller with the Nikon extension.
    [Fact]
    public void NikonCoordExportToController_LandsOnTheDevice()
    {
        string xpad = PlugController();
        FormDocument doc = New();
        bool renamed, started = false;
        doc.OfficeDocument.ActiveSurvey.External_ImportTopoPoint(PointType.TopoPoint, "P1", "MUR", "", 1000, 5000, 100, 0, 0, 0, false, out renamed);
        answer = f =>
        {
            if (!(f is DialogImpExpInstrumentFormat)) return false;
            if (started) return true;
            started = true;
            object brand = Get(f, "cbBrand"), format = Get(f, "cbFormat");
            brand.GetType().GetProperty("ItemIndex").SetValue(brand, Array.IndexOf((int[])Get(f, "lstBrandId"), InstrumentsFormat.BRAND_NIKON), null);
            format.GetType().GetProperty("ItemIndex").SetValue(format, Array.IndexOf((int[])Get(f, "lstFormatId"), InstrumentsFormat.FORMAT_NIKON_COORD), null);
            ((IButtonControl)Get(f, "btnNext")).PerformClick();
            ((IButtonControl)Get(f, "btnClose")).PerformClick();
            return true;
        };

        doc.ExecuteCommand("ExportMobileATLAS");
        for (int i = 0; i < 5; i++) Application.DoEvents();

        Assert.True(started);
        string job = Path.Combine(xpad, Path.GetFileNameWithoutExtension(doc.FileName));
        Assert.False(File.Exists(job + ".dat"));
        Assert.StartsWith("P1,", File.ReadAllLines(job + ".crd").Single());
    }

    // A local file chosen for import, then the chooser opened again for the plugged controller and
    // the controller's file dialog cancelled: closing the import dialog leaves the local file.
    [Fact]
    public void ImportChoiceMovedToControllerAndCancelled_KeepsTheLocalFile()
    {
        PlugController();
        New();
        string local = Path.Combine(m_home, "rilievo.dat"), first = null;
        File.WriteAllText(local, "dati");
        PathType resource = PathType.prtLocal;
        List<string> offered = new List<string>();
        Form dialog = null;
        answer = f =>
        {
            if (f is DialogImportExportResourceSelect)
            {
                ((RadioButton[])Get(f, "m_Options"))[(int)resource].Checked = true;
                ((IButtonControl)Get(f, "btnOK")).PerformClick();
                return true;
            }
            if (f.GetType().Name == "DeviceFileDialog") { f.DialogResult = DialogResult.Cancel; return true; }
            if (!(f is DialogImpExpInstrumentFormat)) return FileDialog(f, FormatFilter(dialog), local, offered);
            if (dialog != null) return true;
            dialog = f;
            f.BeginInvoke(new Action(() =>
            {
                Call(f, "edtFileName_ButtonCustomClick", f, EventArgs.Empty);
                first = ((Control)Get(f, "edtFileName")).Text;
                resource = PathType.prtControllerFolder;
                Call(f, "edtFileName_ButtonCustomClick", f, EventArgs.Empty);
                ((IButtonControl)Get(f, "btnClose")).PerformClick();
            }));
            return true;
        };

        Click("btnInstrumentFormatIn");
        for (int i = 0; i < 50 && (dialog == null || dialog.Visible); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }

        Assert.Equal(local, first);
        Assert.True(File.Exists(local));
    }

    static void Call(object o, string method, params object[] args) { o.GetType().GetMethod(method, Any).Invoke(o, args); }

    // The import dialog's format filter as its file dialog lists it.
    static string FormatFilter(Form dialog)
    {
        string filter, ext;
        object format = Get(dialog, "cbFormat");
        InstrumentsFormat.GetFilterFromFormat(((int[])Get(dialog, "lstFormatId"))[(int)format.GetType().GetProperty("ItemIndex").GetValue(format, null)], out filter, out ext);
        return filter.Split('|')[0];
    }

    // A GNSS measure with 8 GPS and 5 GLONASS satellites and GDOP 2.5, exported with the default
    // measure schema and ';' as separator, then read back with the default import schema: the
    // counts and the GDOP after them come back.
    [Fact]
    public void GpsMeasure_ExportedAndImported_KeepsSatelliteCounts()
    {
        FormDocument doc = New();
        SurveyDocument s = doc.OfficeDocument.ActiveSurvey;
        bool err;
        s.External_ImportTopoPoint(PointType.ptGPSBase, "BASE1", "", "", 0, 0, 0, 0.7854, 0.1571, 150, false, out err);
        s.External_ImportMeasureGPS(DateTime.Now, "BASE1", "G1", "", 0.78541, 0.15711, 151, 2, 1.5, DateTime.MinValue, DateTime.MinValue, "",
            1, 8, 5, 1, 1, 2.5f, 1, 0.01f, 0.02f, GPSFixQuality.RTKFixed, 0, 0, 0, 0, 0, 0, out err);
        ImpExpASCII io = new ImpExpASCII(doc.OfficeDocument, (VectorDraw.Professional.Control.VectorDrawBaseControl)Get(doc, "m_cadMain"));
        string file = Path.Combine(m_home, "gnss.txt");
        ASCIISchemaData schema = new ASCIISchemaData(MainForm.LocalApplicationData, TImportExportData.ExportMeasuresGPS, "E", "N", "Q");
        schema.Separator = ';';
        int exported, added, ignored, renamed;
        io.ExportMeasure(file, schema, out exported);
        schema = new ASCIISchemaData(MainForm.LocalApplicationData, TImportExportData.ImportMeasuresGPS, "E", "N", "Q");
        schema.Separator = ';';
        io.ImportMeasureGPS(file, schema, out added, out ignored, out renamed);

        Assert.Equal(1, added);
        MeasureGPS back = (MeasureGPS)s.Measures[s.Measures.Count - 1];
        Assert.Equal(new object[] { (short)8, (short)5, 2.5f }, new object[] { back.SatCountGPS, back.SatCountGLS, back.GDOP });
    }
}
