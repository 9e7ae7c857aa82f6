/*
 * Reports a login usage event to a stats server without blocking the caller. Application_Login
 * checks connectivity, then hands four values to a BackgroundWorker whose DoWork handler formats
 * them into the query template and sends one HTTP GET, closing the response unread. Failures are
 * swallowed at every stage.
 */
using System;
using System.Net;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;


namespace ValbeRel.Misc
{
    public class Analytics
    {
        private const String SERVER_URL = @"http://www.stats-server.example/_private/usage.asp";
        private const String CMD_LOGIN = @"type=LOGIN&nlic={0}&product={1}&ver={2}&lang={3}";
        public Analytics()
        {
        }

        /// <summary>
        /// Connectivity means only that DNS resolution of a fixed host name succeeds; any exception
        /// gives false.
        /// </summary>
        public static bool InternetAvailable()
        {
            try
            {
                System.Net.IPHostEntry myIpHostEntry = System.Net.Dns.GetHostEntry("www.google.com");
            }
            catch
            {
                return false;
            }
            return true;
        }

        public static void Application_Login(String nlic, String product, String ver, String lang)
        {
            if (InternetAvailable())
            {
                #region WorkerAnalytics
                BackgroundWorker backWorkerAnalytics = new BackgroundWorker();
                backWorkerAnalytics.DoWork += new DoWorkEventHandler(BackWorkerAnalytics_DoWork);

                // Order matters: DoWork maps these by index onto placeholders {0} to {3} of
                // CMD_LOGIN.
                string[] par = { nlic, product, ver, lang };
                backWorkerAnalytics.RunWorkerAsync(par);
                #endregion
            }
        }
        private static void BackWorkerAnalytics_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                String[] par = e.Argument as String[];

                // Premiamo l'URL
                String url = SERVER_URL;
                String str_command = CMD_LOGIN;

                Uri uri = new Uri(url + string.Format(str_command, par[0], par[1], par[2], par[3]));

                // Redirects are not followed, and the response is closed only to release the
                // connection; its body is never read.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(uri);
                // Impost la richiesta
                httpWebRequest.AllowAutoRedirect = false;

                // richiesta
                HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                httpResponse.Close();
            }
            catch
            {
            }
        }
    }
}
