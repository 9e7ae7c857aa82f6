using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using ValbeRel;
using VectorDraw.Geometry;
using VectorDraw.Professional.Control;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using Xunit;

// Editing in a document window as the ribbon reaches it: the layer combo and New layer, the
// clipboard commands on the drawing's selection, and AREA's Undo keyword.
[Collection("UI")]
public class CadEditTests : MainFormTest
{
    private readonly System.Windows.Forms.Timer m_answerer = new System.Windows.Forms.Timer { Interval = 200 };
    private FormDocument m_doc;
    private vdDocument m_cad;

    public CadEditTests()
    {
        m_answerer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) if (f.Modal) f.DialogResult = DialogResult.OK; };
        m_answerer.Start();
    }

    // MainForm behind the licence check, shown, and a new document from the ribbon's New (its
    // template dialog answered OK).
    private void Start()
    {
        base.Start();
        Click(m_main, "btnNew");
        m_doc = (FormDocument)Assert.Single(m_main.MdiChildren);
        m_cad = ((VectorDrawBaseControl)Get(m_doc, "m_cadMain")).ActiveDocument;
    }

    public override void Dispose()
    {
        m_answerer.Stop();
        base.Dispose();
    }

    private static void Click(object owner, string item)
    {
        object b = Get(owner, item);
        b.GetType().GetMethod("RaiseClick", Any).Invoke(b, null);
        Application.DoEvents();
    }

    // Pumps messages until the document's command has no open input loop left, or 10 s.
    private void WaitCommand()
    {
        Stopwatch w = Stopwatch.StartNew();
        do { Application.DoEvents(); Thread.Sleep(20); }
        while ((m_cad.CommandAction.OpenLoops > 0 || w.ElapsedMilliseconds < 300) && w.ElapsedMilliseconds < 10000);
    }

    // The ribbon's layer combo lists the document's layers with the active one selected; choosing
    // one makes it active; New layer adds "Layer1" to the layers, the layer tree and the combo.
    [Fact]
    public void LayerCombo_ListsLayers_ChoiceActivates_NewLayerListed()
    {
        Start();
        List<string> names = m_cad.Layers.Select(l => l.Name).ToList();
        Assert.Equal(names, m_main.GetLayersCombo().Items.Cast<string>());
        Assert.Equal(names.IndexOf(m_cad.ActiveLayer.Name), m_main.GetLayersCombo().SelectedIndex);

        m_main.GetLayersCombo().SelectedIndex = names.IndexOf("pnt");
        Assert.Equal("pnt", m_cad.ActiveLayer.Name);

        Click(m_doc, "btnLayerNew");
        Assert.NotNull(m_cad.Layers.FindName("Layer1"));
        Assert.Contains("Layer1", m_main.GetLayersCombo().Items.Cast<string>());
        Assert.Contains(((AdvTree)Get(m_doc, "treeLayersControl")).Nodes.Cast<Node>(), n => n.Text == "Layer1");
        Assert.Equal("pnt", m_cad.ActiveLayer.Name);
    }

    // The layer tree's lock button of a layer, with no row selected, locks that layer.
    [Fact]
    public void LayerTreeLockButton_LocksItsLayer()
    {
        Start();
        Click(m_doc, "btnLayerNew");
        Node node = ((AdvTree)Get(m_doc, "treeLayersControl")).Nodes.Cast<Node>().Single(n => n.Text == "Layer1");
        BaseItem lockButton = node.Cells[2].HostedItem;
        lockButton.GetType().GetMethod("RaiseClick", Any).Invoke(lockButton, null);
        Assert.True(m_cad.Layers.FindName("Layer1").Lock);
    }

    // A line clicked in the drawing, then the ribbon's Copy and Paste: the drawing gets a second
    // line of the same length; Cut then takes the selected line away.
    [Fact]
    public void CopyThenPaste_AddsCopyOfSelectedFigure()
    {
        Start();
        vdLine line = new vdLine();
        line.SetUnRegisterDocument(m_cad);
        line.setDocumentDefaults();
        line.StartPoint = new gPoint(0, 0, 0);
        line.EndPoint = new gPoint(40, 30, 0);
        m_cad.Model.Entities.AddItem(line);
        m_doc.ExecuteCommand("_FITEXTENTS");
        Application.DoEvents();
        // The view is centred on the line: a click in the middle of the drawing selects it.
        Control ctl = (Control)Get(m_doc, "m_cadMain");
        MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, ctl.ClientSize.Width / 2, ctl.ClientSize.Height / 2, 0);
        typeof(Control).GetMethod("OnMouseDown", Any).Invoke(ctl, new object[] { e });
        typeof(Control).GetMethod("OnMouseUp", Any).Invoke(ctl, new object[] { e });
        int before = m_cad.Model.Entities.Count;

        Click(m_main, "btnCopy");
        Click(m_main, "buttonPaste");

        Assert.Equal(before + 1, m_cad.Model.Entities.Count);
        vdLine copy = Assert.IsType<vdLine>(m_cad.Model.Entities[before]);
        Assert.NotSame(line, copy);
        Assert.Equal(50.0, copy.Length(), 6);
        Assert.False(copy.Deleted);

        Click(m_main, "btnCut");
        Assert.True(line.Deleted);
        Assert.False(copy.Deleted);
    }

    // AREA from the ribbon with three vertices and a fourth taken back by its Undo keyword: the
    // outline ends with the three vertices, and the popup shows their area.
    [Fact]
    public void Area_UndoKeyword_TakesBackLastVertex()
    {
        Start();
        Queue<string> inputs = new Queue<string>(new[] { "0,0", "10,0", "10,10", "20,30", "Undo", "" });
        System.Windows.Forms.Timer feeder = new System.Windows.Forms.Timer { Interval = 100 };
        feeder.Tick += (s, e) => { if (inputs.Count > 0 && m_cad.CommandAction.OpenLoops > 0) m_doc.ExecuteOption(inputs.Dequeue()); };
        feeder.Start();
        Click(m_main, "btnArea");
        WaitCommand();
        feeder.Stop();

        ButtonItem popup = (ButtonItem)Get(m_doc, "popupInfoMessage");
        vdPolyline outline = Assert.IsType<vdPolyline>(popup.Tag);
        Assert.Equal(3, outline.VertexList.Count);
        Assert.Empty(inputs);
        string area = m_doc.OfficeDocument.DocumentSettings.AreaToString(50.0);
        Assert.Contains(popup.SubItems.Cast<BaseItem>(), i => i.Text.Contains(area));
    }

    // The document's distance unit in feet: an area takes the factor squared (1200 m² is
    // 12916,69 ft²), metres stay as they are.
    [Fact]
    public void AreaToString_Feet_UsesSquaredFactor()
    {
        Start();
        ValbeRel.Document.DocumentSettings settings = m_doc.OfficeDocument.DocumentSettings;
        Assert.StartsWith("1200,00", settings.AreaToString(1200.0));
        settings.Units.DistanceUnit = LorleTor.TDistanceUnits.duFeet;
        Assert.StartsWith("12916,69", settings.AreaToString(1200.0));
    }
}
