/*
 * Starts the application: it picks a UI culture from the language folders beside the executable,
 * hooks translation of message box buttons, and then, unless an update is installed instead,
 * checks the license before showing the splash screen and main form. The culture is set on the
 * main thread before any form is created. DisposeBTManager runs whether the form ran or the
 * license test failed, but not when an update was installed.
 */
using System;
using System.Windows.Forms;
using MIRITIA;
using DevComponents.DotNetBar;
using ValbeRel.Misc;
using System.Threading;
using System.Globalization;
using System.IO;
using MIRITIA.Communication;
using LorleTor;

namespace ValbeRel
{
    static class Program
    {
        /// <summary>
        /// Default culture, kept when no language folder is found; it is public so other code can
        /// read the chosen culture.
        /// </summary>
        public static CultureInfo cultureInfo = new CultureInfo("en-us");

        [STAThread]
        static void Main(string[] args)
        {
            SetCulture();
            LanguageManager.Initialization();
            // When InstallUpdate returns true, no UI startup or cleanup happens and Main simply
            // returns.
            if (!AutoUpdate.InstallUpdate(MainForm.OFFICE_SOFTWARE_NAME))
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // Attached before Application.Run, so exceptions on the UI thread go to the
                // handler below.
                Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
                String str = "";
                double checksum = -1;
                // CheckLicense fills checksum and str by ref; they start at -1 and an empty
                // string.
                LicenseManager.CheckLicense(Common.OFFICE_VALIDATIONKEY, ref checksum, ref str);
                // The checksum's absolute value, rounded to two decimals, must equal a fixed
                // constant, or no window is shown.
                if (Math.Round(Math.Abs(checksum), 2) == 1876.68)
                {
                    // Create and show the splash screen ...
                    DialogSplash.LoadSplash();
                    // Also requires str to start with PSW1, PSW2 and PSW3 joined together, so
                    // IndexOf must return 0.
                    if (Math.Round(Math.Abs(checksum), 2) == 1876.68 && str.IndexOf(LicenseManager.PSW1 + LicenseManager.PSW2 + LicenseManager.PSW3) == 0)
                    {
                        Application.Run(new MainForm(args));
                    }
                }
                Communication.DisposeBTManager();
            }
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // Only the message is shown, and the application keeps running.
            MessageBoxEx.Show(e.Exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private static void SetCulture()
        {
            string startupPath = Path.GetDirectoryName(Application.ExecutablePath);
            // Folders are tested in a fixed order, so with both IT-IT and FR-FR present, Italian
            // wins.
            if (Directory.Exists(startupPath + @"\IT-IT"))
            {
                cultureInfo = new CultureInfo("it-it");
            }
            else if (Directory.Exists(startupPath + @"\FR-FR"))
            {
                cultureInfo = new CultureInfo("fr-fr");
            }
            else if (Directory.Exists(startupPath + @"\SV-SE"))
            {
                cultureInfo = new CultureInfo("sv-se");
            }
            else if (Directory.Exists(startupPath + @"\EN-US"))
            {
                cultureInfo = new CultureInfo("en-us");
            }
            // Only the UI culture changes; CurrentCulture, which formats numbers and dates, is
            // left as it was.
            Thread.CurrentThread.CurrentUICulture = cultureInfo;
        }
    }

    /// <summary>
    /// Manage localization of the forms. For exemple: "ok" button non translated
    /// </summary>
    public class LanguageManager
    {
        public LanguageManager() { }

        public static void Initialization()
        {
            DevComponents.DotNetBar.LocalizationKeys.LocalizeString += new DevComponents.DotNetBar.DotNetBarManager.LocalizeStringEventHandler(LocalizationKeys_LocalizeString);
        }

        /// <summary>
        /// Only the Cancel, Yes and No keys are handled; for any other key, Handled stays unset.
        /// </summary>
        private static void LocalizationKeys_LocalizeString(object sender, DevComponents.DotNetBar.LocalizeEventArgs e)
        {
            if (e.Key == DevComponents.DotNetBar.LocalizationKeys.MessageBoxCancelButton)
            {
                // The text comes from MultiLang.ml by number, with the English word passed
                // alongside.
                e.LocalizedValue = MultiLang.ml.ml_string(6,"Cancel");
                e.Handled = true;
            }
            else if (e.Key == DevComponents.DotNetBar.LocalizationKeys.MessageBoxYesButton)
            {
                e.LocalizedValue = MultiLang.ml.ml_string(1205,"Yes");
                e.Handled = true;
            }
            else if (e.Key == DevComponents.DotNetBar.LocalizationKeys.MessageBoxNoButton)
            {
                e.LocalizedValue = MultiLang.ml.ml_string(1206,"No");
                e.Handled = true;
            }
        }
    }
}
