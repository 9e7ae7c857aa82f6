using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace ValbeRel
{
    /// <summary>
    /// Program update over HTTP. The update URL is a folder holding
    ///   version.txt            the version offered, on its first line ("2.3.0.0");
    ///   news.&lt;culture&gt;.txt / news.txt   what is new in it;
    ///   setup.exe              the installer.
    /// CheckUpdate compares the offered version with the running one, ShowUpdateNews asks the user, DownloadUpdate
    /// saves the installer in %LOCALAPPDATA%\&lt;program&gt;\Update\Pending and InstallUpdate, at the next start,
    /// runs it. The environment variable MIRITIA_UPDATE_URL, when set, takes the place of the URL passed in.
    /// </summary>
    public static class AutoUpdate
    {
        public const string URL_VARIABLE = "MIRITIA_UPDATE_URL";

        private const string VERSION_FILE = "version.txt";
        private const string NEWS_FILE = "news";
        private const string NEWS_EXT = ".txt";
        private const string SETUP_FILE = "setup.exe";
        private const string PENDING_FOLDER = "Pending";
        private const int TIMEOUT = 15000;

        private static string UpdateUrl(string url)
        {
            string setting = Environment.GetEnvironmentVariable(URL_VARIABLE);
            if (!string.IsNullOrEmpty(setting))
                url = setting;
            url = url ?? "";
            if (!url.EndsWith("/"))
                url += "/";
            return url;
        }

        private static string UpdateFolder(string softwareName)
        {
            return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), softwareName), "Update");
        }

        private static HttpWebRequest CreateRequest(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Timeout = TIMEOUT;
            request.ReadWriteTimeout = TIMEOUT;
            return request;
        }

        private static string GetText(string url)
        {
            using (HttpWebResponse response = (HttpWebResponse)CreateRequest(url).GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// The version offered at the update URL, null when it cannot be read.
        /// </summary>
        private static Version OfferedVersion(string url)
        {
            try
            {
                string text = GetText(UpdateUrl(url) + VERSION_FILE);
                string[] lines = text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                Version version;
                if (lines.Length > 0 && Version.TryParse(lines[0].Trim(), out version))
                    return version;
            }
            catch (WebException)
            {
            }
            catch (IOException)
            {
            }
            catch (UriFormatException)
            {
            }
            catch (NotSupportedException)
            {
            }
            return null;
        }

        /// <summary>
        /// True when the update URL offers a version newer than the running one. With no server reachable there is
        /// no update.
        /// </summary>
        public static bool CheckUpdate(Form owner, string softwareName, Version version, string url, CultureInfo culture)
        {
            Version offered = OfferedVersion(url);
            return offered != null && version != null && offered > version;
        }

        /// <summary>
        /// Shows what the offered version brings and asks whether to download it. True when the user accepts.
        /// </summary>
        public static bool ShowUpdateNews(Form owner, string softwareName, Version version, string url, CultureInfo culture)
        {
            Version offered = OfferedVersion(url);
            if (offered == null)
                return false;

            string news = "";
            string baseUrl = UpdateUrl(url);
            string[] names = culture != null
                ? new string[] { NEWS_FILE + "." + culture.Name + NEWS_EXT, NEWS_FILE + "." + culture.TwoLetterISOLanguageName + NEWS_EXT, NEWS_FILE + NEWS_EXT }
                : new string[] { NEWS_FILE + NEWS_EXT };
            foreach (string name in names)
            {
                try
                {
                    news = GetText(baseUrl + name);
                    break;
                }
                catch (WebException)
                {
                }
                catch (IOException)
                {
                }
            }

            StringBuilder text = new StringBuilder();
            text.Append(softwareName + " " + offered.ToString() + " is available (installed: " + (version != null ? version.ToString() : "") + ").");
            if (news.Trim().Length > 0)
            {
                text.Append("\n\n");
                text.Append(news.Trim());
            }
            text.Append("\n\nDo you want to download it now?");

            return MessageBox.Show(owner, text.ToString(), softwareName, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes;
        }

        /// <summary>
        /// Downloads the installer; it is run by InstallUpdate at the next start.
        /// </summary>
        public static bool DownloadUpdate(string softwareName, string url)
        {
            string folder = Path.Combine(UpdateFolder(softwareName), PENDING_FOLDER);
            string target = Path.Combine(folder, SETUP_FILE);
            string part = target + ".part";
            try
            {
                Directory.CreateDirectory(folder);
                using (HttpWebResponse response = (HttpWebResponse)CreateRequest(UpdateUrl(url) + SETUP_FILE).GetResponse())
                using (Stream source = response.GetResponseStream())
                using (FileStream file = File.Create(part))
                {
                    source.CopyTo(file);
                }
                if (File.Exists(target))
                    File.Delete(target);
                File.Move(part, target);
                return true;
            }
            catch (WebException)
            {
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            catch (UriFormatException)
            {
            }
            catch (NotSupportedException)
            {
            }
            try
            {
                if (File.Exists(part))
                    File.Delete(part);
            }
            catch (IOException)
            {
            }
            return false;
        }

        /// <summary>
        /// Runs a downloaded installer, if there is one. True when it has been started: the program must then not
        /// start, as the installer replaces it.
        /// </summary>
        public static bool InstallUpdate(string softwareName)
        {
            string folder = UpdateFolder(softwareName);
            string pending = Path.Combine(Path.Combine(folder, PENDING_FOLDER), SETUP_FILE);
            if (!File.Exists(pending))
                return false;

            try
            {
                // Taken out of Pending first, so that it is run once only.
                string setup = Path.Combine(folder, SETUP_FILE);
                if (File.Exists(setup))
                    File.Delete(setup);
                File.Move(pending, setup);

                ProcessStartInfo info = new ProcessStartInfo(setup);
                info.UseShellExecute = true;
                info.WorkingDirectory = folder;
                return Process.Start(info) != null;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
