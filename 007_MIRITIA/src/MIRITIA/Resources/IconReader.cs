/*
 * Turns file names, the generic folder and web addresses into icons and images. The file and
 * folder methods build a flag word, ask Shell32.SHGetFileInfo for an icon handle, copy it into a
 * managed Icon and then release the handle through User32.DestroyIcon. The web methods normalise
 * the address, fetch it over HTTP and decode the body with Image.FromStream. GetWebIcon with an
 * out parameter first scans the downloaded page with two patterns, then falls back to a fixed path
 * on the host. The class keeps no state, and all members except the empty constructor are static.
 */
using Microsoft.Win32;
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
namespace MIRITIA.Resources
{
    public class IconReader
    {
        /// <summary>
        /// In GetFolderIcon, Open adds 2 to the flag word and Closed adds nothing.
        /// </summary>
        public enum FolderType
        {
            Open,
            Closed
        }
        /// <summary>
        /// Each size adds its own amount to the flag word in GetFileIcon: Large adds 0, Small adds
        /// 1 and ExtraLarge adds 2. GetFolderIcon treats ExtraLarge the same as Large.
        /// </summary>
        public enum IconSize
        {
            Large,
            Small,
            ExtraLarge
        }
        public IconReader()
        {
        }
        /// <summary>
        /// The name goes straight to SHGetFileInfo with the fixed value 128. Worked example: a
        /// Small icon with linkOverlay set gives 272 + 32768 + 1 = 33041 as flags.
        /// </summary>
        public static System.Drawing.Icon GetFileIcon(string name, IconReader.IconSize size, bool linkOverlay)
        {
            Shell32.SHFILEINFO sHFILEINFO = default(Shell32.SHFILEINFO);
            uint flags = 272u;
            if (linkOverlay)
            {
                flags += 32768u;
            }
            System.Drawing.Icon result = null;
            switch (size)
            {
                case IconReader.IconSize.Small:
                    flags += 1u;
                    break;
                case IconReader.IconSize.Large:
                    flags += 0u;
                    break;
                case IconReader.IconSize.ExtraLarge:
                    flags += 2u;
                    break;
            }
            // The struct size is passed so the call knows how much of sHFILEINFO it may fill, and
            // hIcon is read from the struct afterwards.
            Shell32.SHGetFileInfo(name, 128u, ref sHFILEINFO, (uint)Marshal.SizeOf(sHFILEINFO), flags);
            // The clone is taken before DestroyIcon runs, so the returned Icon does not rely on
            // the handle that is released on the next line.
            result = (System.Drawing.Icon)System.Drawing.Icon.FromHandle(sHFILEINFO.hIcon).Clone();
            User32.DestroyIcon(sHFILEINFO.hIcon);
            return result;
        }
        /// <summary>
        /// Asks for an icon with no file name and the fixed value 16, so only the flags decide the
        /// result. For example, an Open, Small request gives 272 + 2 + 1 = 275.
        /// </summary>
        public static System.Drawing.Icon GetFolderIcon(IconReader.IconSize size, IconReader.FolderType folderType)
        {
            uint flags = 272u;
            if (IconReader.FolderType.Open == folderType)
            {
                flags += 2u;
            }
            // Any size other than Small, ExtraLarge included, keeps the large amount of 0.
            if (IconReader.IconSize.Small == size)
            {
                flags += 1u;
            }
            else
            {
                flags += 0u;
            }
            Shell32.SHFILEINFO sHFILEINFO = default(Shell32.SHFILEINFO);
            IntPtr value = Shell32.SHGetFileInfo(null, 16u, ref sHFILEINFO, (uint)Marshal.SizeOf(sHFILEINFO), flags);
            System.Drawing.Icon icon = System.Drawing.Icon.FromHandle(sHFILEINFO.hIcon);
            System.Drawing.Icon result = (System.Drawing.Icon)System.Drawing.Icon.FromHandle(sHFILEINFO.hIcon).Clone();
            User32.DestroyIcon(sHFILEINFO.hIcon);
            return result;
        }
        /// <summary>
        /// Returns null on any failure, whether a bad address, a network error or data that
        /// Image.FromStream cannot decode, because the catch swallows every exception.
        /// </summary>
        private static System.Drawing.Image GetIcon(string url)
        {
            System.Drawing.Image result = null;
            System.Drawing.Image result2;
            try
            {
                Uri requestUri;
                // An address without the string-table marker gets the string-table prefix added
                // before it is parsed. Both GetWebIcon overloads repeat this rule.
                if (url.IndexOf(AssemblyMetadata.StringTable.ReadString(2394)) < 0)
                {
                    requestUri = new Uri(AssemblyMetadata.StringTable.ReadString(2403) + url);
                }
                else
                {
                    requestUri = new Uri(url);
                }
                object obj = WebRequest.Create(requestUri);
                HttpWebRequest httpWebRequest = (HttpWebRequest)obj;
                // Redirects are followed, so an icon served from a moved location still arrives.
                httpWebRequest.AllowAutoRedirect = true;
                object obj2 = httpWebRequest.GetResponse();
                HttpWebResponse httpWebResponse = (HttpWebResponse)obj2;
                using (Stream responseStream = httpWebResponse.GetResponseStream())
                {
                    // The body is copied into memory and this stream is left open, because
                    // Image.FromStream needs its stream for the life of the image.
                    MemoryStream memoryStream = new MemoryStream();
                    responseStream.CopyTo(memoryStream);
                    // CopyTo leaves the position at the end, so this rewind is needed; without it
                    // FromStream would find no data.
                    memoryStream.Position = 0;
                    result = System.Drawing.Image.FromStream(memoryStream);
                }
            }
            catch
            {
                result2 = null;
                return result2;
            }
            result2 = result;
            return result2;
        }
        /// <summary>
        /// Has no catch of its own, so request and read errors pass to the caller. GetWebIcon(url,
        /// out icoUrl) turns them into a null result.
        /// </summary>
        private static string DownloadWebPage(string Url)
        {
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(Url);
            WebResponse webResponse = httpWebRequest.GetResponse();
            Stream responseStream = webResponse.GetResponseStream();
            StreamReader streamReader = new StreamReader(responseStream);
            string result = streamReader.ReadToEnd();
            streamReader.Close();
            responseStream.Close();
            webResponse.Close();
            return result;
        }
        /// <summary>
        /// The Uri is built outside any try, so a malformed address throws here instead of
        /// returning null. GetIcon then normalises the address a second time.
        /// </summary>
        public static System.Drawing.Image GetWebIcon(string url)
        {
            Uri uri;
            if (url.IndexOf(AssemblyMetadata.StringTable.ReadString(2394)) < 0)
            {
                uri = new Uri(AssemblyMetadata.StringTable.ReadString(2403) + url);
            }
            else
            {
                uri = new Uri(url);
            }
            return IconReader.GetIcon(uri.AbsoluteUri);
        }
        /// <summary>
        /// Sets icoUrl to the address the returned image came from. It is set to an empty string
        /// when nothing loads or any step throws.
        /// </summary>
        public static System.Drawing.Image GetWebIcon(string url, out string icoUrl)
        {
            System.Drawing.Image result;
            try
            {
                Uri uri;
                if (url.IndexOf(AssemblyMetadata.StringTable.ReadString(2394)) < 0)
                {
                    uri = new Uri(AssemblyMetadata.StringTable.ReadString(2403) + url);
                }
                else
                {
                    uri = new Uri(url);
                }
                System.Drawing.Image image = null;
                string loadedIconUrl = "";
                if (image == null)
                {
                    string input = IconReader.DownloadWebPage(uri.ToString());
                    // Only the first match of this pattern is tried, because every branch ends in
                    // break; if the first candidate fails, no later one is tried.
                    foreach (Match match in Regex.Matches(input, AssemblyMetadata.StringTable.ReadString(5059), RegexOptions.IgnoreCase))
                    {
                        string link = match.Groups[1].Value;
                        // Group 1 holds the link. A link without the marker from entry 5140 is
                        // joined to the scheme, separator and host. A link with that marker is
                        // used as is when it starts with the entry-2394 marker, and is otherwise
                        // joined to the scheme alone.
                        if (link.IndexOf(AssemblyMetadata.StringTable.ReadString(5140)) < 0)
                        {
                            image = IconReader.GetIcon(uri.Scheme + AssemblyMetadata.StringTable.ReadString(5145) + uri.Host + link);
                            if (image == null)
                            {
                                break;
                            }
                            // Rebuilds the same address passed to GetIcon above, so icoUrl matches
                            // what was loaded.
                            loadedIconUrl = uri.Scheme + AssemblyMetadata.StringTable.ReadString(5145) + uri.Host + link;
                            break;
                        }
                        else
                        {
                            if (link.IndexOf(AssemblyMetadata.StringTable.ReadString(2394)) == 0)
                            {
                                image = IconReader.GetIcon(link);
                            }
                            else
                            {
                                image = IconReader.GetIcon(uri.Scheme + AssemblyMetadata.StringTable.ReadString(5152) + link);
                            }
                            if (image == null)
                            {
                                break;
                            }
                            if (link.IndexOf(AssemblyMetadata.StringTable.ReadString(2394)) == 0)
                            {
                                loadedIconUrl = link;
                                break;
                            }
                            loadedIconUrl = uri.Scheme + AssemblyMetadata.StringTable.ReadString(5152) + link;
                            break;
                        }
                    }
                    // The second pattern runs over the same downloaded text only when the first
                    // gave no image. It follows the same link rules and also tries only the first
                    // match.
                    if (image == null)
                    {
                        foreach (Match match in Regex.Matches(input, AssemblyMetadata.StringTable.ReadString(5155), RegexOptions.IgnoreCase))
                        {
                            string link = match.Groups[1].Value;
                            if (link.IndexOf(AssemblyMetadata.StringTable.ReadString(5140)) < 0)
                            {
                                image = IconReader.GetIcon(uri.Scheme + AssemblyMetadata.StringTable.ReadString(5145) + uri.Host + link);
                                if (image == null)
                                {
                                    break;
                                }
                                loadedIconUrl = uri.Scheme + AssemblyMetadata.StringTable.ReadString(5145) + uri.Host + link;
                                break;
                            }
                            else
                            {
                                if (link.IndexOf(AssemblyMetadata.StringTable.ReadString(2394)) == 0)
                                {
                                    image = IconReader.GetIcon(link);
                                }
                                else
                                {
                                    image = IconReader.GetIcon(uri.Scheme + AssemblyMetadata.StringTable.ReadString(5152) + link);
                                }
                                if (image == null)
                                {
                                    break;
                                }
                                if (link.IndexOf(AssemblyMetadata.StringTable.ReadString(2394)) == 0)
                                {
                                    loadedIconUrl = link;
                                    break;
                                }
                                loadedIconUrl = uri.Scheme + AssemblyMetadata.StringTable.ReadString(5152) + link;
                                break;
                            }
                        }
                    }
                }
                // As a last resort, a fixed string-table path is appended to the scheme and host.
                // If this also fails, icoUrl stays empty.
                if (image == null)
                {
                    image = IconReader.GetIcon(uri.Scheme + AssemblyMetadata.StringTable.ReadString(5145) + uri.Host + AssemblyMetadata.StringTable.ReadString(5236));
                    if (image != null)
                    {
                        loadedIconUrl = uri.Scheme + AssemblyMetadata.StringTable.ReadString(5145) + uri.Host + AssemblyMetadata.StringTable.ReadString(5236);
                    }
                }
                icoUrl = loadedIconUrl;
                result = image;
            }
            catch
            {
                icoUrl = "";
                result = null;
            }
            return result;
        }
    }
}
