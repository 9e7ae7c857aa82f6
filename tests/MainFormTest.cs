using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ValbeRel;

// What the test classes that start from MainForm share: settings (XDG_DATA_HOME) and documents
// ($HOME/Documents) go to a folder of the test, and MainForm is started as Main starts it.
public abstract class MainFormTest : IDisposable
{
    protected const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
    private static bool s_handlersSet;

    protected readonly string m_home;
    private readonly string m_oldHome = Environment.GetEnvironmentVariable("HOME");
    private readonly string m_oldData = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
    protected MainForm m_main;

    protected MainFormTest()
    {
        m_home = Path.Combine(Path.GetTempPath(), GetType().Name + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(m_home);
        Environment.SetEnvironmentVariable("HOME", m_home);
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", m_home);
        Application.DoEvents();
    }

    public virtual void Dispose()
    {
        if (m_main != null) m_main.Dispose();
        Environment.SetEnvironmentVariable("HOME", m_oldHome);
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", m_oldData);
        try { Directory.Delete(m_home, true); } catch (IOException) { }
    }

    // MainForm as Main creates it once the licence is accepted, shown. Main's handlers are set once
    // a run: the language, and the error message for an exception of the message loop (MainForm's
    // Load stops at the WebBrowser when Mono has no engine for it).
    protected MainForm Start(params string[] args)
    {
        if (!s_handlersSet)
        {
            s_handlersSet = true;
            LanguageManager.Initialization();
            Application.ThreadException += (ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(ThreadExceptionEventHandler), typeof(MainForm).Assembly.GetType("ValbeRel.Program").GetMethod("Application_ThreadException", Any));
        }
        m_main = new MainForm(args);
        // Once the stand-in has a refused licence stored, the constructor's GetLicenseInfo calls
        // Application.Exit, which posts a quit message; taken here, as the test stands behind the check.
        Application.DoEvents();
        m_main.Show();
        Application.DoEvents();
        return m_main;
    }

    // A field of the object, or else a property, whatever its access.
    protected static object Get(object o, string name)
    {
        FieldInfo f = o.GetType().GetField(name, Any);
        return f != null ? f.GetValue(o) : o.GetType().GetProperty(name, Any).GetValue(o, null);
    }
}
