using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ValbeRel;
using ValbeRel.Document.Survey;
using VectorDraw.Geometry;
using VectorDraw.Professional.Control;
using Xunit;

// The document window's drawing as a user works it from MainForm: the toolbar's display buttons,
// undo and redo of the ribbon, and the drawing aids acting on picks.
[Collection("UI")]
public class CadViewTests : MainFormTest
{
    private readonly Timer m_timer = new Timer { Interval = 100 };
    // Inputs for a running command, given one per tick while it waits.
    private readonly Queue<Action> m_inputs = new Queue<Action>();
    private readonly FormDocument m_doc;
    private readonly VectorDrawBaseControl m_cad;

    // MainForm and, by its New button (template dialog answered OK), an empty document window.
    public CadViewTests()
    {
        m_timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms) if (f.Modal) { f.DialogResult = DialogResult.OK; return; }
            if (m_inputs.Count > 0 && m_cad != null && m_cad.ActiveDocument.CommandAction.OpenLoops > 0) m_inputs.Dequeue()();
        };
        m_timer.Start();
        Start();
        Click(m_main, "btnNew");
        m_doc = (FormDocument)Assert.Single(m_main.MdiChildren);
        m_cad = (VectorDrawBaseControl)Get(m_doc, "m_cadMain");
    }

    public override void Dispose()
    {
        m_timer.Stop();
        base.Dispose();
    }

    // Clicks a ribbon or toolbar item; its command runs once the message loop takes it.
    private void Click(object owner, string item)
    {
        object b = Get(owner, item);
        b.GetType().GetMethod("RaiseClick", Any).Invoke(b, null);
        Pump();
    }

    // Runs the message loop until the inputs are used and no command waits (at most 10 s).
    private void Pump()
    {
        DateTime end = DateTime.Now.AddSeconds(10);
        do { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        while ((m_inputs.Count > 0 || (m_cad != null && m_cad.ActiveDocument.CommandAction.OpenLoops > 0)) && DateTime.Now < end);
        Application.DoEvents();
    }

    private void Mouse(string handler, gPoint world, MouseButtons button)
    {
        gPoint p = m_cad.ActiveDocument.World2PixelMatrix.Transform(world);
        MouseEventArgs e = new MouseEventArgs(button, 1, (int)Math.Round(p.x), (int)Math.Round(p.y), 0);
        typeof(Control).GetMethod(handler, Any).Invoke(m_cad, new object[] { e });
    }

    private void Pick(gPoint world) { Mouse("OnMouseDown", world, MouseButtons.Left); Mouse("OnMouseUp", world, MouseButtons.Left); }

    private void Type(string text) { m_doc.ExecuteOption(text); }

    // The toolbar's display buttons carry the view commands: Obs switches to the observation view
    // (white background), Map back to the map view.
    [Fact]
    public void ToolbarDisplayButton_SwitchesTheView()
    {
        Assert.Equal("Map", m_doc.OfficeDocument.DocumentSettings.DisplayMode.ToString());

        Click(m_doc, "btnObsDisplayMode");
        Assert.Equal("Observation", m_doc.OfficeDocument.DocumentSettings.DisplayMode.ToString());
        Assert.Equal(Color.White.ToArgb(), m_cad.ActiveDocument.Model.BkColorEx.ToArgb());

        Click(m_doc, "btnMapDisplayMode");
        Assert.Equal("Map", m_doc.OfficeDocument.DocumentSettings.DisplayMode.ToString());
    }

    // A point added by the point command is taken back by the ribbon's Undo (out of the survey and
    // the drawing) and put back by Redo; one erased with the Delete key comes back with Undo.
    [Fact]
    public void Undo_TakesBackAnAddedPoint_RedoPutsItBack()
    {
        SurveyDocument survey = m_doc.OfficeDocument.ActiveSurvey;
        m_inputs.Enqueue(() => Type("100,200,10"));
        m_inputs.Enqueue(() => Type("130,240,12"));
        m_inputs.Enqueue(() => Type(""));
        m_doc.ExecuteCommand("ADDTOPOPOINT");
        Pump();
        Assert.Equal(2, survey.TopoPoints.Count);
        TopoPoint p2 = survey.TopoPoints[1];

        Click(m_main, "btnUndo");
        Assert.Equal(new[] { "P000001" }, survey.TopoPoints.Select(p => p.PointName));
        Assert.True(p2.Deleted);

        Click(m_main, "btnRedo");
        Assert.Equal(new[] { "P000001", "P000002" }, survey.TopoPoints.Select(p => p.PointName));
        Assert.False(p2.Deleted);

        m_doc.ExecuteCommand("_FITEXTENTS");
        Pump();
        Pick(p2.Origin);
        typeof(Control).GetMethod("OnKeyDown", Any).Invoke(m_cad, new object[] { new KeyEventArgs(Keys.Delete) });
        Assert.Single(survey.TopoPoints);
        Click(m_main, "btnUndo");
        Assert.Contains(p2, survey.TopoPoints);
        Assert.False(p2.Deleted);

        // Hiding and showing the survey (its eye in the project tree) is no erase undone.
        survey.Visible = false;
        survey.Visible = true;
        Assert.Equal(2, survey.TopoPoints.Count);
    }

    // With Ortho on (status bar) the second point of a distance, picked off the axis, is squared to
    // the first: the distance popup shows no difference in Y.
    [Fact]
    public void Ortho_SquaresAPickToTheLastPoint()
    {
        m_cad.ActiveDocument.osnapMode |= OsnapMode.DISABLE;
        Click(m_main, "btnOrtho");
        Assert.True(m_cad.ActiveDocument.OrthoMode);
        m_cad.ActiveDocument.ZoomWindow(new gPoint(90, 190, 0), new gPoint(170, 250, 0));
        m_inputs.Enqueue(() => Type("100,200,0"));
        m_inputs.Enqueue(() => Pick(new gPoint(130, 207, 0)));
        m_inputs.Enqueue(() => Type(""));

        Click(m_main, "btnDist");

        string popup = "";
        foreach (DevComponents.DotNetBar.BaseItem i in ((DevComponents.DotNetBar.BaseItem)Get(m_doc, "popupInfoMessage")).SubItems)
            popup += Regex.Replace(i.Text ?? "", "<[^>]*>", "") + "|";
        Assert.Contains("dY: 0,000", popup);
        Assert.Matches("dX: 30,[01]", popup);
    }

    // Ctrl pressed and released alone: a right-click on the drawing then repeats the last command,
    // as without Ctrl, and does not open the osnap menu.
    [Fact]
    public void CtrlPressedAndReleased_RightClickRepeatsTheLastCommand()
    {
        SurveyDocument survey = m_doc.OfficeDocument.ActiveSurvey;
        m_inputs.Enqueue(() => Type("100,200,10"));
        m_inputs.Enqueue(() => Type(""));
        m_doc.ExecuteCommand("ADDTOPOPOINT");
        Pump();
        typeof(Control).GetMethod("OnKeyDown", Any).Invoke(m_cad, new object[] { new KeyEventArgs(Keys.ControlKey | Keys.Control) });
        typeof(Control).GetMethod("OnKeyUp", Any).Invoke(m_cad, new object[] { new KeyEventArgs(Keys.ControlKey) });
        m_inputs.Enqueue(() => Type("130,240,12"));
        m_inputs.Enqueue(() => Type(""));

        Mouse("OnMouseDown", new gPoint(100, 200, 0), MouseButtons.Right);
        Pump();

        Assert.Equal(2, survey.TopoPoints.Count);
    }
}
