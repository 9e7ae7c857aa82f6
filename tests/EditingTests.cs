using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using LorleTor;
using ValbeRel;
using ValbeRel.Document.Survey;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using Xunit;

// Editing a survey in a document window as a user does: a dialog's own check, the points table's
// cells, measures generated from a station, the parcel tab's buttons. MainForm is created as Main
// creates it behind the licence check; a timer answers the dialogs and feeds the CAD command's
// picks (typed on its command line, clicked on the drawing, or ribbon buttons) while it waits.
[Collection("UI")]
public class EditingTests : MainFormTest
{
    private readonly Timer m_timer = new Timer { Interval = 100 };
    // The answer to the next dialog of each type; a dialog without one is cancelled and recorded.
    private readonly List<KeyValuePair<string, Action<Form>>> m_answers = new List<KeyValuePair<string, Action<Form>>>();
    private readonly HashSet<Form> m_seen = new HashSet<Form>();
    private readonly List<string> m_unexpected = new List<string>();
    // Inputs for the running CAD command, one per tick while it waits, and steps run a tick later.
    private readonly Queue<Action> m_inputs = new Queue<Action>();
    private readonly Queue<Action> m_later = new Queue<Action>();
    private FormDocument m_doc;
    // The UI thread's exceptions are taken (unhandled, Mono would end the run at MainForm's Load,
    // which stops at the WebBrowser that has no engine); one once the document is open fails the test.
    private static EditingTests s_current;

    public EditingTests()
    {
        if (s_current == null)
            Application.ThreadException += (s, e) => { if (s_current.m_doc != null) s_current.m_unexpected.Add(e.Exception.ToString()); };
        s_current = this;
        m_timer.Tick += (s, e) => Tick();
        m_timer.Start();
    }

    public override void Dispose()
    {
        m_timer.Stop();
        base.Dispose();
        Assert.Empty(m_unexpected);
    }

    private void Tick()
    {
        m_seen.RemoveWhere(f => !f.Visible);
        Form[] modal = Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray();
        foreach (Form f in modal.Where(f => !m_seen.Contains(f)))
        {
            m_seen.Add(f);
            int i = m_answers.FindIndex(a => a.Key == f.GetType().Name);
            if (i < 0) { m_unexpected.Add(f.GetType().Name + " " + f.Text); f.DialogResult = DialogResult.Cancel; return; }
            Action<Form> answer = m_answers[i].Value;
            m_answers.RemoveAt(i);
            answer(f);
            return;
        }
        if (m_later.Count > 0 && modal.All(f => m_seen.Contains(f) && f.GetType().Name != "MessageForm")) { m_later.Dequeue()(); return; }
        if (m_inputs.Count > 0 && modal.Length == 0 && m_doc != null && Cad.CommandAction.OpenLoops > 0) m_inputs.Dequeue()();
    }

    private void Answer(string formType, Action<Form> answer) { m_answers.Add(new KeyValuePair<string, Action<Form>>(formType, answer)); }

    private static void Call(object o, string method, params object[] args) { o.GetType().GetMethod(method, Any).Invoke(o, args); }

    private vdDocument Cad { get { return m_doc.OfficeDocument.ActiveCAD.ActiveDocument; } }

    // MainForm behind the licence check, shown; the ribbon's New with its template dialog answered OK.
    private SurveyDocument New()
    {
        Start();
        Answer("FormTemplates", f => f.DialogResult = DialogResult.OK);
        Call(Get(m_main, "btnNew"), "RaiseClick");
        Application.DoEvents();
        m_doc = (FormDocument)Assert.Single(m_main.MdiChildren);
        return m_doc.OfficeDocument.ActiveSurvey;
    }

    private static TopoPoint Point(SurveyDocument s, string name, double x, double y, double z)
    {
        TopoPoint p = new TopoPoint(s, PointType.TopoPoint);
        p.PointName = name;
        p.Origin = new gPoint(x, y, z);
        p.XYZData = true;
        p.HasPointElevation = true;
        s.AddTopoPoint(p, true, false, false);
        return p;
    }

    // The name typed on the document's CAD command line and Enter; the queued inputs answer its picks.
    private void Command(string name, params Action[] inputs)
    {
        Cad.ZoomExtents();
        Application.DoEvents();
        foreach (Action a in inputs) m_inputs.Enqueue(a);
        TypeLine(name);
        for (int i = 0; i < 300 && (m_inputs.Count > 0 || Cad.CommandAction.OpenLoops > 0); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        Assert.Empty(m_inputs);
    }

    private void TypeLine(string text)
    {
        Control line = (Control)Get(m_doc, "m_cadCmdLine");
        foreach (Control c in line.Controls) if (c is TextBox) c.Text = text;
        Message enter = Message.Create(IntPtr.Zero, 256, (IntPtr)(int)Keys.Enter, IntPtr.Zero);
        line.GetType().GetMethod("vdProcessKeyMessage").Invoke(line, new object[] { enter });
    }

    // A left click on the drawing at the world point.
    private Action Click(double x, double y)
    {
        return () =>
        {
            gPoint px = Cad.World2PixelMatrix.Transform(new gPoint(x, y, 0));
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, (int)Math.Round(px.x), (int)Math.Round(px.y), 0);
            typeof(Control).GetMethod("OnMouseDown", Any).Invoke(m_doc.OfficeDocument.ActiveCAD, new object[] { e });
            typeof(Control).GetMethod("OnMouseUp", Any).Invoke(m_doc.OfficeDocument.ActiveCAD, new object[] { e });
        };
    }

    private Action Ribbon(string button) { return () => Call(Get(m_main, button), "RaiseClick"); }

    // Types text into the points table's cell of that property, as a user does, and presses Enter.
    private void EditCell(TopoPoint p, string property, string text)
    {
        SuperGridControl grid = (SuperGridControl)Get(Get(m_doc, "m_ucTablePoint"), "grdPoint");
        GridRow row = grid.PrimaryGrid.Rows.Cast<GridRow>().Single(r => r.DataItem == p);
        GridColumn col = grid.PrimaryGrid.Columns.Cast<GridColumn>().Single(c => c.DataPropertyName == property);
        Assert.True(row.Cells[col.ColumnIndex].BeginEdit(true));
        ((Control)col.EditControl).Text = text;
        Assert.True((bool)typeof(Control).GetMethod("ProcessCmdKey", Any).Invoke(grid, new object[] { new Message(), Keys.Enter }));
    }

    // The point dialog's OK with an empty name warns and sets DialogResult None: the dialog stays
    // open for correction (then cancelled) and no point is added to the table.
    [Fact]
    public void DialogOkThatWarns_KeepsDialogOpenAndStoresNothing()
    {
        SurveyDocument s = New();
        string warning = null;
        bool stayedOpen = false;
        Answer("FormEditTopoPoint", f =>
        {
            ((Control)Get(f, "edtNome")).Text = "";
            Call(Get(f, "onoffContinue"), "set_Value", false);
            // Pressed after the answer returns, so that the warning it shows gets answered too.
            f.BeginInvoke(new Action(() =>
            {
                Call(Get(f, "btnOK"), "PerformClick");
                m_later.Enqueue(() => { stayedOpen = f.Visible; f.DialogResult = DialogResult.Cancel; });
            }));
        });
        Answer("MessageForm", f => { warning = f.Text; f.DialogResult = DialogResult.OK; });

        // The table's insert-row button: append a row through the point dialog.
        Call(Get(Get(m_doc, "m_ucTablePoint"), "grdPoint"), "Execute_Command", 6);

        Assert.NotNull(warning);
        Assert.True(stayedOpen);
        Assert.Empty(s.TopoPoints);
    }

    [Fact]
    public void PointsTable_TypedMapCoordinateKeepsItsMillimetres()
    {
        TopoPoint p = Point(New(), "P1", 100, 200, 10.5);

        EditCell(p, "YNorth", 4987654.321.ToString(CultureInfo.CurrentCulture));

        Assert.Equal(4987654.321, p.Y, 6);
    }

    [Fact]
    public void PointsTable_EmptiedElevationClearsIt()
    {
        TopoPoint p = Point(New(), "P1", 100, 200, 10.5);

        EditCell(p, "ZElevation", "");

        Assert.False(p.HasPointElevation);
        Assert.Equal(0, p.Z);
    }

    // The measures table's cell menu on the code column offers one replacement per survey code.
    [Fact]
    public void MeasuresTable_CodeCellMenu_ListsTheCodes()
    {
        SurveyDocument s = New();
        s.AddSurveyCode(new SurveyCode { Codice = "PAL", Descrizione = "Palo" });
        s.AddSurveyCode(new SurveyCode { Codice = "SP", Descrizione = "Spigolo" });
        SuperGridControl grid = (SuperGridControl)Get(Get(m_doc, "m_ucTableMeasures"), "grdMeasures");

        Call(grid, "LoadContextMenu_Cell", grid.PrimaryGrid.Columns["PointCode"].ColumnIndex);

        Assert.Equal(new object[] { "PAL", "SP" }, ((ComboBox)Get(grid, "cbReplace")).Items.Cast<object>());
    }

    // Station S at z 100 picked, both heights 1.5, target T 25 m north and 1 m lower: the zenith
    // angle is acos(-1 / slope distance), above 100 gon.
    [Fact]
    public void GeneratedMeasure_ToLowerTarget_HasZenithAngleAboveHundredGon()
    {
        SurveyDocument s = New();
        Point(s, "S", 1000, 2000, 100);
        Point(s, "T", 1000, 2025, 99);

        Command("ADDMEASURES_FIXEDY", () => TypeLine("1000,2000"), () => TypeLine("1.5"), () => TypeLine("1.5"), Click(1000, 2025), () => TypeLine(""));

        MeasureTPS m = Assert.Single(s.Measures.OfType<MeasureTPS>());
        Assert.Equal("T", m.PointName);
        Assert.True(m.VertAngle > Math.PI / 2);
        Assert.Equal(Math.Acos(-1 / Math.Sqrt(25 * 25 + 1)), m.VertAngle, 9);
    }

    // A parcel traced through six points, a parcel-tab button pressed before each later vertex:
    // each side is drawn with the line type or colour of its button (colour 0 red, 6 the default).
    [Fact]
    public void ParcelTabButtons_EachSetsItsOwnLineTypeOrColour()
    {
        SurveyDocument s = New();
        for (int i = 0; i < 6; i++) Point(s, "P" + i, 1000 + 10 * i, 2000 + (i % 2) * 10, 100);
        Answer("FormEditParcel", f => f.DialogResult = DialogResult.OK);

        Command("ADDPARCEL", Click(1000, 2000),
            Ribbon("btnParcelLineTrat"), Click(1010, 2010),
            Ribbon("btnParcelLinePunt"), Click(1020, 2000),
            Ribbon("btnParcelLineCont"), Click(1030, 2010),
            Ribbon("btnParcelColorRed"), Click(1040, 2000),
            Ribbon("btnParcelColorBlack"), Click(1050, 2010),
            () => TypeLine(""));

        Parcel parcel = Assert.Single(s.Parcels);
        vdEntities shape = new vdEntities();
        parcel.FillShapeEntities(ref shape);
        vdLine[] sides = shape.OfType<vdLine>().ToArray();
        Assert.Equal(new[] { "DASH", "DASHED2", "Continuous", "Continuous", "Continuous" }, sides.Select(l => l.LineType == null ? null : l.LineType.Name).ToArray());
        Assert.Equal(new[] { 6, 6, 6, 0, 6 }, sides.Select(l => (int)l.PenColor.ColorIndex).ToArray());
    }
}
