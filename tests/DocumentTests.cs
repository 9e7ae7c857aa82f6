using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ValbeRel;
using Xunit;

// The document's life behind MainForm: Save As to a cloud folder, opening from its recent list,
// and closing an unsaved document.
[Collection("UI")]
public class DocumentTests : MainFormTest
{
    private readonly System.Windows.Forms.Timer m_answerer = new System.Windows.Forms.Timer { Interval = 200 };
    private readonly List<string> m_dialogs = new List<string>();

    public DocumentTests()
    {
        // "Save before closing?" is answered Yes, the file dialog Cancel, every other dialog OK.
        m_answerer.Tick += (s, e) =>
        {
            foreach (Form f in new List<Form>(OpenForms()))
            {
                if (!f.Modal) continue;
                string text = f.GetType().Name + "|" + f.Text + "|" + Texts(f);
                m_dialogs.Add(text);
                f.DialogResult = text.Contains("prima di chiudere") ? DialogResult.Yes : f.Text == "Save As..." ? DialogResult.Cancel : DialogResult.OK;
            }
        };
        m_answerer.Start();
    }

    public override void Dispose()
    {
        m_answerer.Stop();
        base.Dispose();
    }

    private static IEnumerable<Form> OpenForms()
    {
        foreach (Form f in Application.OpenForms) yield return f;
    }

    private static string Texts(Control c)
    {
        string s = "";
        foreach (Control k in c.Controls) s += (k is Label || k is TextBox ? k.Text + "|" : "") + Texts(k);
        return s;
    }

    // A ribbon or backstage command of MainForm, run as its item runs it.
    private void Run(string handler, object sender)
    {
        typeof(MainForm).GetMethod(handler, Any).Invoke(m_main, new[] { sender, EventArgs.Empty });
        Application.DoEvents();
    }

    // A folder document saved As into Dropbox carries its Import folder and lands in the Dropbox
    // recent list; opened from there it gives no revision warning. An unsaved document closed with
    // Yes, then Cancel in the file dialog, stays open.
    [Fact]
    public void SaveAsDropBox_OpenFromList_CloseYesCancel()
    {
        Start();
        Run("AppCommandNew_Executed", null);
        FormDocument doc = (FormDocument)Assert.Single(m_main.MdiChildren);
        File.WriteAllText(Path.Combine(Path.Combine(Path.GetDirectoryName(doc.FileName), "Import"), "appunti.txt"), "nota");

        string dropbox = Path.Combine(m_home, "Dropbox");
        Directory.CreateDirectory(dropbox);
        Run("AppCommandSaveToDropBox_Executed", new ButtonItem { Tag = dropbox });

        string saved = Path.Combine(Path.Combine(dropbox, "Relazione1"), "Relazione1.xpad");
        Assert.True(File.Exists(Path.Combine(Path.Combine(Path.Combine(dropbox, "Relazione1"), "Import"), "appunti.txt")));
        Assert.Equal(new[] { saved }, MainForm.ApplicationSettings.RecentFilesDropBox.ToArray());

        doc.Close();
        Application.DoEvents();
        Run("AppCommandOpenRecentFileDropBox_Executed", new ButtonItem { Tag = MainForm.ApplicationSettings.RecentFilesDropBox[0] });
        Assert.Equal(saved, ((FormDocument)Assert.Single(m_main.MdiChildren)).FileName);
        Assert.DoesNotContain(m_dialogs, d => d.Contains("Revisione"));

        MainForm.ApplicationSettings.CreateNewDocWithFolder = false;
        Run("AppCommandNew_Executed", null);
        FormDocument plain = m_main.MdiChildren[1] as FormDocument;
        Assert.Equal("", plain.FileName);
        plain.Close();
        Application.DoEvents();
        Assert.Contains(m_dialogs, d => d.StartsWith("DialogForm|Save As..."));
        Assert.Contains(plain, m_main.MdiChildren);
    }
}
