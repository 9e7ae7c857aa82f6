using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using CloudSignIn;

namespace MIRITIA.Ftp
{
    /// <summary>
    /// Client of the cloud folder: an FTP server reached with the service account (UserId, Password) under
    /// BaseRoot, where every user has a folder named after his e-mail. Login checks the user's e-mail and
    /// password with the sign-in service and opens his folder; ListFile, UploadFile, DownloadFile and
    /// DeleteFile then work in that folder.
    /// The environment variable MIRITIA_FTP_HOST ("host" or "host:port"), when set, takes the place of
    /// RemoteHost.
    /// </summary>
    public class FTPManager
    {
        public const string HOST_VARIABLE = "MIRITIA_FTP_HOST";
        private const int TIMEOUT = 30000;

        private bool m_EnableSsl;
        private string m_RemoteHost = "";
        private string m_UserId = "";
        private string m_Password = "";
        private string m_BaseRoot = ".";

        private bool m_IsConnect;
        private bool m_IsLogged;
        private string m_UserFolder = "";
        private string m_ConnectionGroup;

        /// <param name="enableSsl">true to use FTP over TLS (explicit FTPS)</param>
        public FTPManager(bool enableSsl)
        {
            m_EnableSsl = enableSsl;
            m_ConnectionGroup = "FTPManager." + Guid.NewGuid().ToString("N");
        }

        public string RemoteHost
        {
            get { return m_RemoteHost; }
            set { m_RemoteHost = value ?? ""; }
        }

        public string UserId
        {
            get { return m_UserId; }
            set { m_UserId = value ?? ""; }
        }

        public string Password
        {
            get { return m_Password; }
            set { m_Password = value ?? ""; }
        }

        /// <summary>
        /// Folder of the server, relative to the service account's home ("." is the home itself), that holds
        /// the users' folders.
        /// </summary>
        public string BaseRoot
        {
            get { return m_BaseRoot; }
            set { m_BaseRoot = value ?? "."; }
        }

        public bool IsConnect
        {
            get { return m_IsConnect; }
        }

        public bool IsLogged
        {
            get { return m_IsLogged; }
        }

        private string Host
        {
            get
            {
                string host = Environment.GetEnvironmentVariable(HOST_VARIABLE);
                return string.IsNullOrEmpty(host) ? m_RemoteHost : host;
            }
        }

        /// <summary>
        /// True when this machine has a working network connection.
        /// </summary>
        public static bool InternetAvailable()
        {
            try
            {
                return NetworkInterface.GetIsNetworkAvailable();
            }
            catch (NetworkInformationException)
            {
                return false;
            }
        }

        #region Requests
        private static List<string> Segments(string path)
        {
            List<string> segments = new List<string>();
            foreach (string s in (path ?? "").Split(new char[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (s != ".")
                    segments.Add(s);
            }
            return segments;
        }

        private Uri MakeUri(string folder, string fileName)
        {
            List<string> segments = Segments(m_BaseRoot);
            segments.AddRange(Segments(folder));
            if (!string.IsNullOrEmpty(fileName))
                segments.Add(Path.GetFileName(fileName));

            string path = "";
            foreach (string s in segments)
                path += "/" + Uri.EscapeDataString(s);
            if (string.IsNullOrEmpty(fileName))
                path += "/";

            return new Uri("ftp://" + Host + path);
        }

        private FtpWebRequest CreateRequest(Uri uri, string method)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(uri);
            request.Method = method;
            request.Credentials = m_UserId.Length > 0 ? new NetworkCredential(m_UserId, m_Password) : new NetworkCredential("anonymous", "anonymous@");
            request.EnableSsl = m_EnableSsl;
            request.UsePassive = true;
            request.UseBinary = true;
            request.KeepAlive = true;
            request.ConnectionGroupName = m_ConnectionGroup;
            request.Timeout = TIMEOUT;
            request.ReadWriteTimeout = TIMEOUT;
            return request;
        }

        private List<string> ListNames(Uri folderUri)
        {
            List<string> names = new List<string>();
            FtpWebRequest request = CreateRequest(folderUri, WebRequestMethods.Ftp.ListDirectory);
            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    line = line.Trim();
                    if (line.Length == 0)
                        continue;
                    // Some servers answer NLST with the path given: keep the name only.
                    int slash = line.LastIndexOf('/');
                    if (slash >= 0)
                        line = line.Substring(slash + 1);
                    if (line != "." && line != ".." && line.Length > 0)
                        names.Add(line);
                }
            }
            return names;
        }

        /// <summary>
        /// The size of a file as its listing line shows it ("-rw-r--r-- 1 owner group 1234 Dec 14 07:20 name"), for
        /// servers that answer SIZE only in binary mode, which Mono's FtpWebRequest does not set for SIZE. False
        /// for a folder.
        /// </summary>
        private bool ListedSize(Uri fileUri, string name, out long size)
        {
            size = 0;
            try
            {
                FtpWebRequest request = CreateRequest(fileUri, WebRequestMethods.Ftp.ListDirectoryDetails);
                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    string[] lines = reader.ReadToEnd().Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    string[] fields = lines.Length == 1 ? lines[0].Split((char[])null, 9, StringSplitOptions.RemoveEmptyEntries) : new string[0];
                    return fields.Length == 9 && fields[0].StartsWith("-") && fields[8] == name && long.TryParse(fields[4], out size);
                }
            }
            catch (WebException)
            {
                return false;
            }
        }

        private void Execute(Uri uri, string method)
        {
            FtpWebRequest request = CreateRequest(uri, method);
            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
            {
            }
        }
        #endregion

        /// <summary>
        /// Opens the connection to the server with the service account. IsConnect tells the outcome.
        /// </summary>
        public bool Connect()
        {
            try
            {
                ListNames(MakeUri("", null));
                m_IsConnect = true;
            }
            catch (WebException)
            {
                m_IsConnect = false;
            }
            catch (UriFormatException)
            {
                m_IsConnect = false;
            }
            catch (InvalidOperationException)
            {
                m_IsConnect = false;
            }
            return m_IsConnect;
        }

        public void Disconnect()
        {
            m_IsLogged = false;
            m_IsConnect = false;
            m_UserFolder = "";
            try
            {
                ServicePoint sp = ServicePointManager.FindServicePoint(MakeUri("", null));
                sp.CloseConnectionGroup(m_ConnectionGroup);
            }
            catch (UriFormatException)
            {
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Signs the user in (e-mail and password checked by the sign-in service) and opens his folder, creating
        /// it the first time.
        /// </summary>
        public FTPLoginResult Login(string email, string password)
        {
            m_IsLogged = false;
            m_UserFolder = "";

            if (!m_IsConnect || string.IsNullOrEmpty(email))
                return FTPLoginResult.AuthenticationNotValid;

            switch (AccountService.SignIn(email, password))
            {
                case SignInResult.UnknownUser:
                    return FTPLoginResult.UserIdNotExists;
                case SignInResult.WrongPassword:
                    return FTPLoginResult.PasswordNotValid;
                case SignInResult.Unavailable:
                    return FTPLoginResult.AuthenticationNotValid;
            }

            string folder = email.Trim().ToLowerInvariant();
            try
            {
                Uri folderUri = MakeUri(folder, null);
                try
                {
                    ListNames(folderUri);
                }
                catch (WebException)
                {
                    // First sign-in: the user's folder does not exist yet.
                    Execute(MakeUri("", folder), WebRequestMethods.Ftp.MakeDirectory);
                    ListNames(folderUri);
                }
            }
            catch (WebException)
            {
                return FTPLoginResult.AuthenticationNotValid;
            }

            m_UserFolder = folder;
            m_IsLogged = true;
            return FTPLoginResult.Ok;
        }

        /// <summary>
        /// Creates the account with the sign-in service and signs the new user in.
        /// </summary>
        public bool CreateAccount(string email, string password)
        {
            if (!AccountService.CreateAccount(email, password))
                return false;
            return Login(email, password) == FTPLoginResult.Ok;
        }

        /// <summary>
        /// Asks the sign-in service whether the account exists; if so password receives its password (for the
        /// password recovery mail).
        /// </summary>
        public bool UserIdExists(string userId, ref string password)
        {
            string pwd;
            if (AccountService.UserIdExists(userId, out pwd))
            {
                password = pwd;
                return true;
            }
            return false;
        }

        /// <summary>
        /// The files of the user's folder with the given extension (".gfd"; "", "." or ".*" for all of them).
        /// null when no user is signed in or the folder cannot be listed.
        /// </summary>
        public FTPFiles ListFile(string extension)
        {
            if (!m_IsLogged)
                return null;

            string ext = (extension ?? "").Trim().Replace("*", "");
            if (ext == ".")
                ext = "";
            if (ext.Length > 0 && !ext.StartsWith("."))
                ext = "." + ext;

            try
            {
                FTPFiles files = new FTPFiles();
                foreach (string name in ListNames(MakeUri(m_UserFolder, null)))
                {
                    if (ext.Length > 0 && !name.EndsWith(ext, StringComparison.OrdinalIgnoreCase))
                        continue;

                    Uri fileUri = MakeUri(m_UserFolder, name);
                    long size;
                    DateTime date;
                    try
                    {
                        FtpWebRequest request = CreateRequest(fileUri, WebRequestMethods.Ftp.GetFileSize);
                        using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                        {
                            size = response.ContentLength;
                        }
                    }
                    catch (WebException)
                    {
                        // A folder has no size: only files are listed.
                        if (!ListedSize(fileUri, name, out size))
                            continue;
                    }
                    try
                    {
                        FtpWebRequest request = CreateRequest(fileUri, WebRequestMethods.Ftp.GetDateTimestamp);
                        using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                        {
                            date = response.LastModified;
                        }
                    }
                    catch (WebException)
                    {
                        date = DateTime.MinValue;
                    }
                    files.Add(new FTPFile(name, date, size));
                }
                files.Sort(delegate(FTPFile a, FTPFile b) { return string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase); });
                return files;
            }
            catch (WebException)
            {
                return null;
            }
        }

        /// <param name="localFileName">path of the local file</param>
        /// <param name="remoteFileName">name of the file in the user's folder</param>
        public bool UploadFile(string localFileName, string remoteFileName)
        {
            if (!m_IsLogged || !File.Exists(localFileName))
                return false;

            try
            {
                FtpWebRequest request = CreateRequest(MakeUri(m_UserFolder, remoteFileName), WebRequestMethods.Ftp.UploadFile);
                using (FileStream source = File.OpenRead(localFileName))
                {
                    request.ContentLength = source.Length;
                    using (Stream target = request.GetRequestStream())
                    {
                        source.CopyTo(target);
                    }
                }
                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                {
                    return response.StatusCode == FtpStatusCode.ClosingData || response.StatusCode == FtpStatusCode.FileActionOK;
                }
            }
            catch (WebException)
            {
                return false;
            }
            catch (IOException)
            {
                return false;
            }
        }

        /// <param name="remoteFileName">name of the file in the user's folder</param>
        /// <param name="localFileName">path of the local copy</param>
        /// <param name="overwrite">false keeps an existing local file (and fails)</param>
        public bool DownloadFile(string remoteFileName, string localFileName, bool overwrite)
        {
            if (!m_IsLogged)
                return false;
            if (!overwrite && File.Exists(localFileName))
                return false;

            string tmpFile = localFileName + ".download";
            try
            {
                FtpWebRequest request = CreateRequest(MakeUri(m_UserFolder, remoteFileName), WebRequestMethods.Ftp.DownloadFile);
                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                using (Stream source = response.GetResponseStream())
                using (FileStream target = File.Create(tmpFile))
                {
                    source.CopyTo(target);
                }
                if (File.Exists(localFileName))
                    File.Delete(localFileName);
                File.Move(tmpFile, localFileName);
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
            try
            {
                if (File.Exists(tmpFile))
                    File.Delete(tmpFile);
            }
            catch (IOException)
            {
            }
            return false;
        }

        /// <param name="fileName">name of the file in the user's folder</param>
        public bool DeleteFile(string fileName)
        {
            if (!m_IsLogged)
                return false;

            try
            {
                Execute(MakeUri(m_UserFolder, fileName), WebRequestMethods.Ftp.DeleteFile);
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }
    }
}
