using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using ValbeRel;
using ValbeRel.Document;
using ValbeRel.Document.Survey;
using ValbeRel.Misc;
using VectorDraw.Professional.Control;
using Xunit;

// What MainForm's Load starts, with the browsers' HTML engine (MONO_BROWSER_ENGINE=webkit): the
// document given on the command line, the Options fields from the saved settings, the Resources panel.
[Collection("UI")]
public class StartTests : MainFormTest
{
    private readonly System.Windows.Forms.Timer m_answerer = new System.Windows.Forms.Timer { Interval = 200 };
    private Exception m_error;

    // Resources.xml too goes to the test's folder (XDG_DATA_HOME).
    public StartTests()
    {
        m_answerer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) if (f.Modal) f.DialogResult = DialogResult.OK; };
        m_answerer.Start();
        Application.ThreadException += OnThreadException;
    }

    private void OnThreadException(object sender, ThreadExceptionEventArgs e) { m_error = e.Exception; }

    public override void Dispose()
    {
        m_answerer.Stop();
        Application.ThreadException -= OnThreadException;
        base.Dispose();
    }

    // MainForm as Main creates it once the licence is accepted, shown: its Load runs to its end.
    private new MainForm Start(params string[] args)
    {
        base.Start(args);
        Assert.Null(m_error);
        return m_main;
    }

    // A saved document given on the command line opens at start in a document window.
    [Fact]
    public void CommandLine_SavedDocument_OpensInDocumentWindow()
    {
        string file = Path.Combine(m_home, "Rilievo.xpad");
        OfficeDocument saved = new OfficeDocument(null, new VectorDrawBaseControl());
        saved.SetPointsGrid(new ucTablePoint(saved, TablePointType.tableTopoPoints), new ucTablePoint(saved, TablePointType.tableRefPoints), new ucTableMeasures(saved));
        Assert.True(saved.NewDocument());
        TopoPoint p = new TopoPoint(saved.ActiveSurvey);
        p.PointName = "P1";
        saved.ActiveSurvey.AddTopoPoint(p, true, false, false);
        Assert.True(saved.SaveDocument(file));
        saved.CloseDocument();

        MainForm main = Start(file);

        FormDocument doc = (FormDocument)Assert.Single(main.MdiChildren);
        Assert.Equal(file, doc.FileName.Replace('\\', '/'));
        Assert.Equal("P1", Assert.Single(doc.OfficeDocument.ActiveSurvey.TopoPoints).PointName);
    }

    // The backstage Options tab loads its fields from the settings saved before the start; the
    // remembered password is not in the settings file as typed.
    [Fact]
    public void Options_ShowSavedSwitch()
    {
        TValbeRel_Settings saved = new TValbeRel_Settings();
        saved.AppSettings.SetFTPCredential("surveyor@example.com", "s3cret-pw", false, true);
        saved.AppSettings.CreateNewDocWithFolder = true;
        saved.SaveSettings();
        string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), MainForm.OFFICE_SOFTWARE_NAME);
        Assert.DoesNotContain("s3cret-pw", File.ReadAllText(Path.Combine(folder, "ValbeRel.cfg")));

        MainForm main = Start();
        object tabFile = Get(main, "tabFile");
        tabFile.GetType().GetProperty("SelectedTab").SetValue(tabFile, Get(main, "tabItemOptions"), null);
        Application.DoEvents();

        Assert.Equal("surveyor@example.com", ((Control)Get(main, "edtFTPEmail")).Text);
        Assert.Equal("s3cret-pw", ((Control)Get(main, "edtFTPPsw")).Text);
        Assert.True((bool)Get(Get(main, "chNewDocWithFolder"), "Value"));
    }

    // Load's worker reads Resources.xml; once done, the Resources tab shows and its panel holds the
    // group with the application tile (its icon from the shell).
    [Fact]
    public void ResourcesPanel_ShowsApplicationTile()
    {
        string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), MainForm.OFFICE_SOFTWARE_NAME);
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "Resources.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<RESOURCES>\n <GROUP NAME=\"Tools\">\n" +
            "  <ITEM DEFAULT=\"False\" TITLE=\"Shell\" TEXT=\"\" TYPE=\"0\" LINK=\"/bin/true\" COLOR=\"22\" SIZE=\"0\" ICO=\"\" />\n </GROUP>\n</RESOURCES>\n");

        MainForm main = Start();
        for (int i = 0; i < 200 && !((BaseItem)Get(main, "tabItemResources")).Visible; i++)
        {
            Thread.Sleep(50);
            Application.DoEvents();
        }

        Assert.True(((BaseItem)Get(main, "tabItemResources")).Visible);
        MetroTilePanel panel = (MetroTilePanel)Get(Get(main, "resourcesManager"), "m_MetroPanel");
        ItemContainer group = (ItemContainer)Assert.Single(panel.Items.Cast<BaseItem>());
        Assert.Equal("Tools", group.TitleText);
        MetroTileItem tile = (MetroTileItem)Assert.Single(group.SubItems.Cast<BaseItem>());
        Assert.Equal("Shell", tile.TitleText);
        Assert.NotNull(tile.Image);
    }

    // A websites group that lacks the city land office gets its tile on load: the link opens the
    // office's page and the logo is the icon.
    [Fact]
    public void ResourcesFile_WebsitesGroupGetsCityOfficePage()
    {
        File.WriteAllText(Path.Combine(m_home, "Resources.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<RESOURCES>\n <GROUP NAME=\"常用網站\">\n" +
            "  <ITEM DEFAULT=\"True\" TITLE=\"Site\" TEXT=\"\" TYPE=\"1\" LINK=\"http://example.org/\" COLOR=\"22\" SIZE=\"0\" ICO=\"\" />\n </GROUP>\n</RESOURCES>\n");

        MIRITIA.Resources.ResourceItem office = new MIRITIA.Resources.TResourceSettings(m_home).Groups.Single(g => g.Name == "常用網站").Items.Single(i => i.Title == "嘉義市政府地政處");

        Assert.Equal("http://txland.moi.gov.tw/Cyicg/index.do", office.Link);
        Assert.Equal("https://tilemaps.gspa.moi.gov.tw/GspaEMapFeedConversion/images/CYICG-logo.png", office.IcoUrl);
    }
}
