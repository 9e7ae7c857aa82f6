using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ValbeRel;
using Xunit;

// The program as Main starts it: the licence refusal, and behind the check MainForm, the ribbon's
// New command, the document's CAD command line, saving and closing.
[Collection("UI")]
public class AppTests : MainFormTest
{
    private static readonly Type ProgramType = typeof(MainForm).Assembly.GetType("ValbeRel.Program");

    private readonly System.Windows.Forms.Timer m_answerer = new System.Windows.Forms.Timer { Interval = 200 };
    // Type name and text of every modal dialog the program showed, and whether MainForm was ever open.
    private readonly List<string> m_dialogs = new List<string>();
    private bool m_mainFormSeen;
    private DialogResult m_closeAnswer = DialogResult.Yes;

    public AppTests()
    {
        // Answers each modal dialog as a user would: OK, and m_closeAnswer to "save before closing?".
        m_answerer.Tick += (s, e) =>
        {
            foreach (Form f in OpenForms())
            {
                if (f is MainForm) m_mainFormSeen = true;
                if (!f.Modal) continue;
                string text = f.GetType().Name + "|" + f.Text + "|" + Texts(f);
                m_dialogs.Add(text);
                f.DialogResult = text.Contains("prima di chiudere") ? m_closeAnswer : DialogResult.OK;
            }
        };
        m_answerer.Start();
    }

    public override void Dispose()
    {
        m_answerer.Stop();
        base.Dispose();
    }

    private static List<Form> OpenForms()
    {
        List<Form> forms = new List<Form>();
        foreach (Form f in Application.OpenForms) forms.Add(f);
        return forms;
    }

    private static string Texts(Control c)
    {
        string s = "";
        foreach (Control k in c.Controls) s += (k is Label || k is TextBox ? k.Text + "|" : "") + Texts(k);
        return s;
    }

    // The ribbon's New button, clicked: the template dialog is answered OK (empty document).
    private static void ClickNew(MainForm main)
    {
        object btnNew = Get(main, "btnNew");
        btnNew.GetType().GetMethod("RaiseClick", Any).Invoke(btnNew, null);
        Application.DoEvents();
    }

    private static FormDocument New(MainForm main)
    {
        ClickNew(main);
        return (FormDocument)Assert.Single(main.MdiChildren);
    }

    // Main checks the licence; the stand-in refuses, the error is shown and Main returns
    // without MainForm. CheckLicense then leaves the status and the password as they were.
    [Fact]
    public void Main_LicenceRefused_ReturnsWithoutMainForm()
    {
        ProgramType.GetMethod("Main", Any).Invoke(null, new object[] { new string[0] });

        Assert.Contains(m_dialogs, d => d.StartsWith("MessageForm|" + MainForm.OFFICE_SOFTWARE_NAME + "|License verification error"));
        Assert.False(m_mainFormSeen);
        Assert.Empty(OpenForms());

        double checksum = -1;
        string psw = "";
        ValbeRel.Misc.LicenseManager.CheckLicense(LorleTor.Common.OFFICE_VALIDATIONKEY, ref checksum, ref psw);
        Assert.Equal(-1, checksum);
        Assert.Equal("", psw);
    }

    // MainForm shows; New makes the document window "Relazione1" with its point and measure tables
    // bound to the survey.
    [Fact]
    public void New_MakesDocumentWithPointAndMeasureTables()
    {
        MainForm main = Start();
        Assert.True(main.Visible);

        FormDocument doc = New(main);

        Assert.Contains(m_dialogs, d => d.StartsWith("FormTemplates|"));
        Assert.Equal("Relazione1", doc.Text);
        Assert.True(doc.Visible);
        object survey = doc.OfficeDocument.ActiveSurvey;
        Control points = (Control)Get(doc, "m_ucTablePoint");
        Control measures = (Control)Get(doc, "m_ucTableMeasures");
        Assert.Same(doc, points.FindForm());
        Assert.Same(doc, measures.FindForm());
        Assert.Same(Get(survey, "TopoPoints"), Get(Get(Get(points, "grdPoint"), "PrimaryGrid"), "DataSource"));
        Assert.Same(Get(survey, "Measures"), Get(Get(Get(measures, "grdMeasures"), "PrimaryGrid"), "DataSource"));
        // The active document brings up the ribbon's Home tab.
        Assert.True((bool)Get(Get(main, "ribbonTabHome"), "Visible"));
        Assert.Same(Get(main, "ribbonTabHome"), Get(Get(main, "ribbonMain"), "SelectedRibbonTabItem"));

        // The next new document takes the next free folder number.
        ClickNew(main);
        Assert.Equal(new[] { "Relazione1", "Relazione2" }, Array.ConvertAll(main.MdiChildren, f => f.Text));
    }

    // A name typed on the CAD command line and ended with Enter reaches its branch (names are
    // compared ignoring case): view_obs switches the document from the map to the observation view.
    [Fact]
    public void CommandLine_TypedName_RunsItsBranch()
    {
        FormDocument doc = New(Start());
        Assert.Equal("Map", doc.OfficeDocument.DocumentSettings.DisplayMode.ToString());
        Control line = (Control)Get(doc, "m_cadCmdLine");
        foreach (Control c in line.Controls) if (c is TextBox) c.Text = "view_obs";

        Message enter = Message.Create(IntPtr.Zero, 256, (IntPtr)(int)Keys.Enter, IntPtr.Zero);
        Assert.True((bool)line.GetType().GetMethod("vdProcessKeyMessage").Invoke(line, new object[] { enter }));

        Assert.Equal("Observation", doc.OfficeDocument.DocumentSettings.DisplayMode.ToString());
    }

    // Closing asks to save: Yes saves the new document under the name confirmed in the New dialog
    // (a file the program opens again) and closes it, No closes it and deletes its unsaved folder,
    // Cancel keeps it open.
    [Theory]
    [InlineData(DialogResult.Yes, true, true, 0)]
    [InlineData(DialogResult.No, false, false, 0)]
    [InlineData(DialogResult.Cancel, false, true, 1)]
    public void Close_AnswerDecidesSaveAndClose(DialogResult answer, bool saved, bool folderKept, int windowsLeft)
    {
        MainForm main = Start();
        FormDocument doc = New(main);
        m_closeAnswer = answer;

        doc.Close();
        Application.DoEvents();

        string folder = Path.Combine(Path.Combine(Path.Combine(m_home, "Documents"), MainForm.OFFICE_SOFTWARE_NAME), "Relazione1");
        string file = Path.Combine(folder, "Relazione1.xpad");
        Assert.Contains(m_dialogs, d => d.Contains("Relazione1 prima di chiudere?"));
        Assert.Equal(saved, File.Exists(file));
        Assert.Equal(folderKept, Directory.Exists(folder));
        Assert.Equal(windowsLeft, main.MdiChildren.Length);
        if (saved)
        {
            FormDocument again = new FormDocument();
            again.MdiParent = main;
            Assert.True(again.OpenDocument(file));
            Assert.NotNull(again.OfficeDocument.ActiveSurvey);
        }
    }
}
