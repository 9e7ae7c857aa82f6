using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ValbeRel;
using Xunit;

// The document's life behind MainForm: Save As to a cloud folder, opening from its recent list,
// closing an unsaved document, and opening a document from the cloud (a local FTP server and a
// folder of accounts, named by the README's variables, restored at the end).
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

    private Process m_ftp;

    public override void Dispose()
    {
        m_answerer.Stop();
        base.Dispose();
        if (m_ftp != null)
        {
            if (!m_ftp.HasExited) m_ftp.Kill();
            m_ftp.WaitForExit(5000);
            Environment.SetEnvironmentVariable("MIRITIA_FTP_HOST", null);
            Environment.SetEnvironmentVariable("MIRITIA_CLOUD_ACCOUNTS_FOLDER", null);
        }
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
    // recent list; opened from there it gives no revision warning. An unsaved document saved As
    // into Dropbox, or closed with Yes, then Cancel in the file dialog, is in no recent list and
    // stays open; saved where no file can be written, it reports the failure.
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
        Run("AppCommandSaveToDropBox_Executed", new ButtonItem { Tag = dropbox });
        Assert.Equal(new[] { saved }, MainForm.ApplicationSettings.RecentFilesDropBox.ToArray());
        plain.Close();
        Application.DoEvents();
        Assert.Contains(m_dialogs, d => d.StartsWith("DialogForm|Save As..."));
        Assert.Contains(plain, m_main.MdiChildren);

        plain.FileName = dropbox;
        Assert.False(plain.SaveDocument());
        Assert.DoesNotContain(dropbox, MainForm.ApplicationSettings.RecentFiles);
    }

    // A document in the cloud opened into the documents folder, where a folder of its name already
    // holds other files: the document comes down beside them and opens; they stay.
    [Fact]
    public void CloudOpen_IntoExistingFolder_KeepsItsOtherFiles()
    {
        string ftp = Path.Combine(m_home, "ftp"), accounts = Path.Combine(m_home, "accounts");
        Directory.CreateDirectory(Path.Combine(ftp, "surveyor@example.com"));
        Directory.CreateDirectory(accounts);
        File.WriteAllText(Path.Combine(accounts, "surveyor@example.com.account"), "pw");
        int port = DeviceTests.FreePort();
        ProcessStartInfo server = new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + port + " -u FTP_USER_ID -P FTP_PASSWORD_BASE64 -d \"" + ftp + "\" -w");
        server.UseShellExecute = false;
        server.RedirectStandardError = true;
        m_ftp = Process.Start(server);
        m_ftp.ErrorDataReceived += (s, e) => { };
        m_ftp.BeginErrorReadLine();
        Environment.SetEnvironmentVariable("MIRITIA_FTP_HOST", "127.0.0.1:" + port);
        Environment.SetEnvironmentVariable("MIRITIA_CLOUD_ACCOUNTS_FOLDER", accounts);
        Start();
        Run("AppCommandNew_Executed", null);
        FormDocument saved = (FormDocument)Assert.Single(m_main.MdiChildren);
        string job = saved.FileName;
        Assert.True(saved.OfficeDocument.SaveDocument(job));
        File.Copy(job, Path.Combine(Path.Combine(ftp, "surveyor@example.com"), "job1.xpad"));
        string folder = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(job)), "job1");
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "appunti.txt"), "nota");
        for (int i = 0; i < 100 && !MainForm.XPadFTP.FTP.Connect(); i++) System.Threading.Thread.Sleep(100);
        Assert.Equal(MIRITIA.Ftp.FTPLoginResult.Ok, MainForm.XPadFTP.FTP.Login("surveyor@example.com", "pw"));

        Run("AppCommandOpenXPADFtp_Executed", new ButtonItem { Tag = "job1.xpad" });

        Assert.True(File.Exists(Path.Combine(folder, "appunti.txt")));
        Assert.Contains(Path.Combine(folder, "job1.xpad").Replace('\\', '/'), Array.ConvertAll(m_main.MdiChildren, f => ((FormDocument)f).FileName.Replace('\\', '/')));
    }
}
