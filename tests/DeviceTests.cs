/*
 * Runs the device layers (total station, field controller, cloud folder and update check) against
 * folders and python3 servers on this machine. Each instance works under its own temporary
 * directory. SetEnv points the code at that directory through environment variables, and Serve
 * starts servers on loopback ports. Both record what they changed, so Dispose can undo it: servers
 * are stopped first, then the variables are restored, and the directory is deleted last.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using JaltaLin;
using JaltaLin.Nikon;
using JaltaLin.ZalnoLix;
using LorleTor;
using MIRITIA.Ftp;
using MIRITIA.Instrument;
using MIRITIA.Instrument.Nikon;
using MIRITIA.Instrument.ZalnoLix;
using MIRITIA.MobileDeviceSync;
using ValbeRel;
using Xunit;

// Total station, field controller, cloud folder and update. The devices are folders named by
// environment variables and the servers run on this machine; the variables are process-wide,
// so the tests that set one run in the UI collection, one at a time, and each is restored at
// the end.
[Collection("UI")]
public class DeviceTests : IDisposable
{
    /// <summary>
    /// The GUID makes the directory unique to this instance, so leftovers from another run never
    /// collide; everything the tests create lives under it.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "DeviceTests_" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Only the first prior value of each variable is kept, so a variable set twice (the controller
    /// folder, set and then cleared) is restored to what it was before the test. A null prior value
    /// removes the variable again.
    /// </summary>
    readonly Dictionary<string, string> saved = new Dictionary<string, string>();
    readonly List<Process> servers = new List<Process>();
    /// <summary>
    /// Point names in the order AddPt received them; the ZalnoLix reader test checks this order and
    /// also uses the list as its "point exists" callback.
    /// </summary>
    readonly List<string> pts = new List<string>();

    public DeviceTests() { Directory.CreateDirectory(dir); }

    public void Dispose()
    {
        foreach (Process p in servers)
        {
            // Kill can throw InvalidOperationException when the process exits between the
            // HasExited check and the call; that case is ignored. The wait is bounded to 5 s so a
            // stuck server cannot hang the test run.
            try { if (!p.HasExited) p.Kill(); p.WaitForExit(5000); } catch (InvalidOperationException) { }
            p.Dispose();
        }
        foreach (KeyValuePair<string, string> v in saved)
            Environment.SetEnvironmentVariable(v.Key, v.Value);
        Directory.Delete(dir, true);
    }

    /// <summary>
    /// Call this instead of Environment.SetEnvironmentVariable so Dispose can restore the variable.
    /// </summary>
    void SetEnv(string name, string value)
    {
        if (!saved.ContainsKey(name))
            saved[name] = Environment.GetEnvironmentVariable(name);
        Environment.SetEnvironmentVariable(name, value);
    }

    /// <summary>
    /// The parts nest under dir. CreateDirectory does nothing when the folder exists, so asking
    /// again for an existing folder, as the cloud test does for the account folder, is harmless.
    /// </summary>
    string Folder(params string[] parts)
    {
        string path = Path.Combine(dir, Path.Combine(parts));
        Directory.CreateDirectory(path);
        return path;
    }

    /// <summary>
    /// Creates the parent folder and returns the path, so the call can be used inline where a file
    /// name is expected.
    /// </summary>
    string Write(string file, params string[] lines)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllLines(file, lines);
        return file;
    }

    /// <summary>
    /// Binding port 0 lets the system pick a free port; the listener is stopped at once so the
    /// server can bind that number. The update test also uses it for a port nothing listens on.
    /// </summary>
    internal static int FreePort()
    {
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    // Starts a python3 server module (Debian's python3, which has python3-pyftpdlib) and waits
    // until it accepts connections.
    int Serve(string args)
    {
        // args is a format string whose {0} receives the port.
        int port = FreePort();
        string python = File.Exists("/usr/bin/python3") ? "/usr/bin/python3" : "python3";
        ProcessStartInfo info = new ProcessStartInfo(python, string.Format(args, port));
        info.UseShellExecute = false;
        info.RedirectStandardOutput = true;
        info.RedirectStandardError = true;
        Process p = Process.Start(info);
        // Both streams are read asynchronously with empty handlers, so the redirected pipes are
        // drained and the server never blocks on full output.
        p.OutputDataReceived += (s, e) => { };
        p.ErrorDataReceived += (s, e) => { };
        p.BeginOutputReadLine();
        p.BeginErrorReadLine();
        servers.Add(p);
        // Polls every 100 ms for up to 15 s and stops early if the process exits. The first
        // successful connect returns the port, and the probe connection is closed at once.
        for (DateTime end = DateTime.Now.AddSeconds(15); DateTime.Now < end && !p.HasExited; System.Threading.Thread.Sleep(100))
        {
            try { using (TcpClient c = new TcpClient("127.0.0.1", port)) return port; }
            catch (SocketException) { }
        }
        throw new InvalidOperationException("server did not start: " + args);
    }

    /// <summary>
    /// Matches the importers' point callback: records the name and never reports a rename.
    /// </summary>
    void AddPt(PointType t, string n, string c, string d, double x, double y, double z, double lat, double lon, double h, bool flag, out bool renamed)
    {
        pts.Add(n);
        renamed = false;
    }

    // ---------------------------------------------------------------- total station

    // DialogImpExpTPS, model 104: connect (TCP/IP profile), list the jobs, download the chosen one
    // through the format file to <job>.gz30 and read it with the ZalnoLix reader.
    [Fact]
    public void TPS_JobListedDownloadedAndReadByZoomReader()
    {
        string tps = Folder("tps");
        SetEnv("MIRITIA_TPS_FOLDER", tps);
        // JOB1 holds a station record (ST1) and a measure record (P1); ALPHA holds a single record
        // and exists so the list has two entries to sort.
        Write(Path.Combine(tps, "JOB1.gz30"),
            "*%TOP,ST1,PC,1.5,1000.0,2000.0,100.0,6,5,2024,10,30,0",
            "*%MEA,P1,100.0,100.0,12.345,1.6,1010.0,2010.0,101.0,6,5,2024,10,31,0,x,\"\"P,\"\"MINI");
        Write(Path.Combine(tps, "ALPHA.gz30"), "*%EXT,EC");
        string format = Write(Path.Combine(dir, "XPAD_2.dat"), "FORMAT");
        TPSInstrument inst = new TPSInstrument(104, null, false);
        List<string> lines = new List<string>();
        inst.TPS.DownloadingJobFile += lines.Add;

        Assert.True(inst.TPS.ConnectInstrument());
        bool error;
        List<Job> jobs = inst.TPS.GetJobList(out error);
        Assert.False(error);
        // The list is in name order, so jobs[1] is JOB1.
        Assert.Equal(new[] { "ALPHA", "JOB1" }, jobs.ConvertAll(j => j.Name));
        string target = Path.Combine(dir, "JOB1" + TPSConstants_ZalnoLix.EXTENSION_ZALNOLIX);
        Assert.True(inst.TPS.DownloadJob(jobs[1], format, target));
        inst.TPS.DisposeDevice(true);

        // One DownloadingJobFile event per record of JOB1.
        Assert.Equal(2, lines.Count);
        // The download also copies the format file into the instrument's Formats folder.
        Assert.True(File.Exists(Path.Combine(tps, "Formats", "XPAD_2.dat")));
        int p, r, m;
        new TImportZalnoLix_Zoom2030(AddPt, (string n, string c, string d, double x, double y, double z, double lat, double lon, double h, out bool rn) => rn = false,
            (DateTime dt, string st, string n, string c, double ih, double ha, double va, double sd, double hp, TXYZPoint s, TXYZPoint q, TPSReflectorType rf, out bool e) => e = false,
            n => pts.Contains(n), n => false)
            .Execute(target, TDistanceUnits.duMeters, true, true, true, out p, out r, out m);
        // p counts ST1 and P1 as points and m counts the single measure; r is not checked.
        Assert.Equal(new[] { 2, 1 }, new[] { p, m });
        Assert.Equal(new[] { "ST1", "P1" }, pts);
    }

    // Model 400 sends the job last stored on it; its extension sets DataFormat, by which
    // DialogImpExpTPS.Import picks the reader (504: coordinates).
    [Fact]
    public void TPS_NikonSentDataPicksReaderByFormat()
    {
        string tps = Folder("tps");
        SetEnv("MIRITIA_TPS_FOLDER", tps);
        string old = Write(Path.Combine(tps, "OLD.raw"), "CO,x");
        // Dated an hour back so SENT.crd is the latest file and is the one sent.
        File.SetLastWriteTime(old, DateTime.Now.AddHours(-1));
        Write(Path.Combine(tps, "SENT.crd"), "P1,100.000,200.000,10.000,C");
        TPSInstrument inst = new TPSInstrument(400, null, false);
        // Model 400 has no job list; it only receives what the instrument sends.
        Assert.False(inst.TPS.EnabledToGetJobList());

        Assert.True(inst.TPS.ConnectInstrument());
        string file;
        TPS_Nikon_NPL350 nikon = (TPS_Nikon_NPL350)inst.TPS;
        Assert.True(nikon.DownloadJob(Folder("local"), out file));

        Assert.Equal(Path.Combine(dir, "local", "SENT.crd"), file);
        // The .crd extension gives DataFormat 504.
        Assert.Equal(504, nikon.DataFormat);
        int p;
        new TImportNikon_Coord(AddPt).Execute(file, TDistanceUnits.duMeters, out p);
        Assert.Equal(1, p);
    }

    // The code list is written by the ZalnoLix exporter and uploaded under the fixed name, as
    // DialogImpExpTPS.ExportSurveyCodeProc does; with no instrument nothing is sent.
    [Fact]
    public void TPS_CodeListUploadedLandsInCodesFolder()
    {
        string tps = Folder("tps");
        SetEnv("MIRITIA_TPS_FOLDER", tps);
        string codes = Path.Combine(dir, "ExportCodici.dat");
        int n;
        // The count callback reports one code and the item callback gives A1 with description D.
        Assert.True(new TExportZalnoLix_Zoom2030_Codici((out int c) => c = 1,
            (int i, out string code, out string desc, out bool skip) => { code = "A1"; desc = "D"; skip = false; })
            .Execute(codes, "DF_Xpadpoints.gen", out n));
        TPSInstrument inst = new TPSInstrument(100, null, false);
        Assert.True(inst.TPS.CanManageCode);
        TPS_ZalnoLix_Zoom20 zoom = (TPS_ZalnoLix_Zoom20)inst.TPS;
        // Before ConnectInstrument the upload returns false and writes nothing.
        Assert.False(zoom.UploadCodeList(codes, "DF_Xpadpoints.gen"));

        Assert.True(zoom.ConnectInstrument());
        Assert.True(zoom.UploadCodeList(codes, "DF_Xpadpoints.gen"));

        // The uploaded file matches the local one byte for byte as text.
        Assert.Equal(File.ReadAllText(codes), File.ReadAllText(Path.Combine(tps, "Codes", "DF_Xpadpoints.gen")));
    }

    // ---------------------------------------------------------------- field controller

    // Files go to and come from the controller by device path (either separator); the default
    // folder is found under My Documents; with no controller the copy fails.
    [Fact]
    public void Controller_FileCopiedToAndFromDevice()
    {
        string device = Folder("XPADII");
        SetEnv("MIRITIA_CONTROLLER_FOLDER", device);
        string local = Write(Path.Combine(dir, "job.gfd"), "GFD 1");
        ActiveSyncManager sync = new ActiveSyncManager(null);

        // The backslash device path is mapped under the controller folder as nested folders.
        Assert.True(sync.CopyFilePCToDevice(local, @"\My Documents\X-PAD\job.gfd", true));
        Assert.Equal("GFD 1", File.ReadAllText(Path.Combine(device, "My Documents", "X-PAD", "job.gfd")).Trim());
        string folder = "X-PAD";
        // DiscoverDefaultFolder rewrites folder by ref to the full device path of X-PAD.
        Assert.True(ActiveSyncManager.DiscoverDefaultFolder(ref folder));
        Assert.Equal(new[] { "job.gfd" }, sync.GetFiles(folder, "*.gfd").ConvertAll(f => f.FileName).ToArray());
        string back = Path.Combine(dir, "back.gfd");
        Assert.True(sync.CopyFileDeviceToPC(folder + @"\" + "job.gfd", back, true));
        Assert.Equal("GFD 1", File.ReadAllText(back).Trim());
        // back already exists and overwrite is false, so the copy is refused even with a
        // forward-slash path.
        Assert.False(sync.CopyFileDeviceToPC(folder + "/job.gfd", back, false));

        // Clearing the variable means no controller is present.
        SetEnv("MIRITIA_CONTROLLER_FOLDER", null);
        Assert.False(sync.CopyFileDeviceToPC(folder + "/job.gfd", back, true));
    }

    // ---------------------------------------------------------------- cloud folder

    FTPManager StartCloud(string password)
    {
        string root = Folder("ftp");
        // pyftpdlib serves root with write permission (-w) for user service, whose password is
        // s3rvice.
        int port = Serve("-m pyftpdlib -i 127.0.0.1 -p {0} -u service -P s3rvice -d \"" + root + "\" -w");
        SetEnv(FTPManager.HOST_VARIABLE, "127.0.0.1:" + port);
        string accounts = Folder("accounts");
        // The account file is named after the lowercase account with ".account", and it holds that
        // account's password.
        File.WriteAllText(Path.Combine(accounts, "surveyor@example.com.account"), "pw");
        SetEnv("MIRITIA_CLOUD_ACCOUNTS_FOLDER", accounts);
        // As ValbeRelFTP sets it up; the variable replaces the host.
        FTPManager ftp = new FTPManager(false);
        ftp.RemoteHost = "ftp.fileserver.example";
        ftp.UserId = "service";
        ftp.Password = password;
        ftp.BaseRoot = ".";
        return ftp;
    }

    [Fact]
    public void Cloud_FileUploadedListedDownloadedDeleted()
    {
        FTPManager ftp = StartCloud("s3rvice");
        string local = Write(Path.Combine(dir, "job.gfd"), "GFD 2");
        Write(Path.Combine(dir, "note.txt"), "x");

        Assert.True(ftp.Connect());
        // The account is given with a capital letter, yet the next check finds the folder under
        // the lowercase name.
        Assert.Equal(FTPLoginResult.Ok, ftp.Login("Surveyor@example.com", "pw"));
        Assert.True(Directory.Exists(Path.Combine(dir, "ftp", "surveyor@example.com")));
        Assert.True(ftp.UploadFile(local, "job.gfd"));
        Assert.True(ftp.UploadFile(Path.Combine(dir, "note.txt"), "note.txt"));
        // The ".gfd" filter leaves note.txt out; Size is the server's file length.
        FTPFiles files = ftp.ListFile(".gfd");
        Assert.Equal(new[] { "job.gfd" }, files.ConvertAll(f => f.Name).ToArray());
        Assert.Equal(new FileInfo(local).Length, files[0].Size);
        string back = Path.Combine(dir, "back.gfd");
        Assert.True(ftp.DownloadFile("job.gfd", back, false));
        Assert.Equal("GFD 2", File.ReadAllText(back).Trim());
        // back now exists and overwrite is false, so the second download fails.
        Assert.False(ftp.DownloadFile("job.gfd", back, false));
        // A subfolder in the account's folder, so the final listing shows that folders are left
        // out.
        Folder("ftp", "surveyor@example.com", "sub");
        Assert.True(ftp.DeleteFile("job.gfd"));
        Assert.Equal(new[] { "note.txt" }, ftp.ListFile("").ConvertAll(f => f.Name).ToArray());
        ftp.Disconnect();
    }

    // A wrong service password is refused by the server; a wrong user password by the sign-in.
    [Fact]
    public void Cloud_WrongPasswordsRefused()
    {
        FTPManager ftp = StartCloud("wrong");
        // The server refuses the service password, so Connect fails.
        Assert.False(ftp.Connect());
        // Without a connection, Login reports AuthenticationNotValid.
        Assert.Equal(FTPLoginResult.AuthenticationNotValid, ftp.Login("surveyor@example.com", "pw"));

        ftp.Password = "s3rvice";
        Assert.True(ftp.Connect());
        Assert.Equal(FTPLoginResult.PasswordNotValid, ftp.Login("surveyor@example.com", "bad"));
        // No account file exists for this name.
        Assert.Equal(FTPLoginResult.UserIdNotExists, ftp.Login("nobody@example.com", "pw"));
        // After the failed sign-ins, ListFile gives null rather than an empty list.
        Assert.Null(ftp.ListFile(""));
        ftp.Disconnect();
    }

    // ---------------------------------------------------------------- update

    // As MainForm's update worker calls it: a higher version at the URL is an update, the same
    // version is not, and no server means no update.
    [Fact]
    public void Update_HigherVersionFoundSameVersionNot()
    {
        string site = Folder("site");
        int port = Serve("-m http.server {0} --bind 127.0.0.1 --directory \"" + site + "\"");
        SetEnv(AutoUpdate.URL_VARIABLE, "http://127.0.0.1:" + port + "/");
        Version running = new Version(2, 3, 0, 0);

        // The line end after the version is tolerated.
        File.WriteAllText(Path.Combine(site, "version.txt"), "2.4.0.0\r\n");
        Assert.True(AutoUpdate.CheckUpdate(null, "XPAD·Office", running, "http://licensing.example:885/", CultureInfo.InvariantCulture));
        File.WriteAllText(Path.Combine(site, "version.txt"), "2.3.0.0\r\n");
        Assert.False(AutoUpdate.CheckUpdate(null, "XPAD·Office", running, "http://licensing.example:885/", CultureInfo.InvariantCulture));

        // A free port has no listener, so the check fails to connect and reports no update.
        SetEnv(AutoUpdate.URL_VARIABLE, "http://127.0.0.1:" + FreePort() + "/");
        Assert.False(AutoUpdate.CheckUpdate(null, "XPAD·Office", new Version(1, 0), "", CultureInfo.InvariantCulture));
    }
}
