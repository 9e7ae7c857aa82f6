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
        public enum FolderType
        {
            Open,
            Closed
        }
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
        /// Returns a copy of the shell's icon for name in the requested size, optionally with the
        /// shortcut overlay bit added to the flags.
        /// </summary>
        public static System.Drawing.Icon GetFileIcon(string name, IconReader.IconSize size, bool linkOverlay)
        {
            Shell32.SHFILEINFO sHFILEINFO = default(Shell32.SHFILEINFO);
            uint num = 272u;
            if (linkOverlay)
            {
                num += 32768u;
            }
            System.Drawing.Icon result = null;
            switch (size)
            {
                case IconReader.IconSize.Small:
                    num += 1u;
                    break;
                case IconReader.IconSize.Large:
                    num += 0u;
                    break;
                case IconReader.IconSize.ExtraLarge:
                    num += 2u;
                    break;
            }
            Shell32.SHGetFileInfo(name, 128u, ref sHFILEINFO, (uint)Marshal.SizeOf(sHFILEINFO), num);
            // Cloned before DestroyIcon because an Icon made by FromHandle does not own the
            // handle, so the copy stays usable after the handle is freed.
            result = (System.Drawing.Icon)System.Drawing.Icon.FromHandle(sHFILEINFO.hIcon).Clone();
            // Frees the handle the shell allocated; without this each call leaks one icon handle.
            User32.DestroyIcon(sHFILEINFO.hIcon);
            return result;
        }
        /// <summary>
        /// Any size other than Small gets the same flags as Large.
        /// </summary>
        public static System.Drawing.Icon GetFolderIcon(IconReader.IconSize size, IconReader.FolderType folderType)
        {
            uint num = 272u;
            if (IconReader.FolderType.Open == folderType)
            {
                num += 2u;
            }
            if (IconReader.IconSize.Small == size)
            {
                num += 1u;
            }
            else
            {
                num += 0u;
            }
            Shell32.SHFILEINFO sHFILEINFO = default(Shell32.SHFILEINFO);
            IntPtr value = Shell32.SHGetFileInfo(null, 16u, ref sHFILEINFO, (uint)Marshal.SizeOf(sHFILEINFO), num);
            System.Drawing.Icon icon = System.Drawing.Icon.FromHandle(sHFILEINFO.hIcon);
            System.Drawing.Icon result = (System.Drawing.Icon)System.Drawing.Icon.FromHandle(sHFILEINFO.hIcon).Clone();
            User32.DestroyIcon(sHFILEINFO.hIcon);
            return result;
        }
        /// <summary>
        /// Any failure, from parsing the address to a response body that is not an image, yields
        /// null instead of an exception.
        /// </summary>
        private static System.Drawing.Image GetIcon(string url)
        {
            System.Drawing.Image result = null;
            System.Drawing.Image result2;
            try
            {
                Uri requestUri;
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
                httpWebRequest.AllowAutoRedirect = true;
                object obj2 = httpWebRequest.GetResponse();
                HttpWebResponse httpWebResponse = (HttpWebResponse)obj2;
                using (Stream responseStream = httpWebResponse.GetResponseStream())
                {
                    MemoryStream memoryStream = new MemoryStream();
                    responseStream.CopyTo(memoryStream);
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
        /// Exceptions are not caught here; the two-argument GetWebIcon catches them.
        /// </summary>
        private static string DownloadWebPage(string Url)
        {
            object obj = WebRequest.Create(Url);
            HttpWebRequest httpWebRequest = (HttpWebRequest)obj;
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
        /// Unlike the overload with icoUrl, a null url or an unparsable address throws here; fetch
        /// failures still come back as null through GetIcon.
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
            System.Drawing.Image icon = IconReader.GetIcon(uri.AbsoluteUri);
            return icon;
        }
        /// <summary>
        /// Tries three sources in order: the first match of pattern 5059, the first match of
        /// pattern 5155, then a fixed path on the host. icoUrl is set only together with a loaded
        /// image, so it is empty whenever null is returned.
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
                string text = "";
                if (image == null)
                {
                    string input = IconReader.DownloadWebPage(uri.ToString());
                    // Only the first match is ever tried, since every branch breaks; a link that
                    // fails to load moves on to the next pattern, not the next match.
                    foreach (Match match in Regex.Matches(input, AssemblyMetadata.StringTable.ReadString(5059), RegexOptions.IgnoreCase))
                    {
                        // Group 1 of the pattern is taken as the link target.
                        string value = match.Groups[1].Value;
                        if (value.IndexOf(AssemblyMetadata.StringTable.ReadString(5140)) < 0)
                        {
                            // uri.Host carries no port or path, so the link is resolved against
                            // the scheme's default port.
                            image = IconReader.GetIcon(uri.Scheme + AssemblyMetadata.StringTable.ReadString(5145) + uri.Host + value);
                            if (image == null)
                            {
                                break;
                            }
                            // Recorded only after the fetch succeeded, so icoUrl never names an
                            // address that failed.
                            text = uri.Scheme + AssemblyMetadata.StringTable.ReadString(5145) + uri.Host + value;
                            break;
                        }
                        else
                        {
                            // Targets that start with the text tested against 2394 are fetched as
                            // written; the rest get the page's scheme prepended.
                            if (value.IndexOf(AssemblyMetadata.StringTable.ReadString(2394)) == 0)
                            {
                                image = IconReader.GetIcon(value);
                            }
                            else
                            {
                                image = IconReader.GetIcon(uri.Scheme + AssemblyMetadata.StringTable.ReadString(5152) + value);
                            }
                            if (image == null)
                            {
                                break;
                            }
                            if (value.IndexOf(AssemblyMetadata.StringTable.ReadString(2394)) == 0)
                            {
                                text = value;
                                break;
                            }
                            text = uri.Scheme + AssemblyMetadata.StringTable.ReadString(5152) + value;
                            break;
                        }
                    }
                    if (image == null)
                    {
                        foreach (Match match2 in Regex.Matches(input, AssemblyMetadata.StringTable.ReadString(5155), RegexOptions.IgnoreCase))
                        {
                            string value2 = match2.Groups[1].Value;
                            if (value2.IndexOf(AssemblyMetadata.StringTable.ReadString(5140)) < 0)
                            {
                                image = IconReader.GetIcon(uri.Scheme + AssemblyMetadata.StringTable.ReadString(5145) + uri.Host + value2);
                                if (image == null)
                                {
                                    break;
                                }
                                text = uri.Scheme + AssemblyMetadata.StringTable.ReadString(5145) + uri.Host + value2;
                                break;
                            }
                            else
                            {
                                if (value2.IndexOf(AssemblyMetadata.StringTable.ReadString(2394)) == 0)
                                {
                                    image = IconReader.GetIcon(value2);
                                }
                                else
                                {
                                    image = IconReader.GetIcon(uri.Scheme + AssemblyMetadata.StringTable.ReadString(5152) + value2);
                                }
                                if (image == null)
                                {
                                    break;
                                }
                                if (value2.IndexOf(AssemblyMetadata.StringTable.ReadString(2394)) == 0)
                                {
                                    text = value2;
                                    break;
                                }
                                text = uri.Scheme + AssemblyMetadata.StringTable.ReadString(5152) + value2;
                                break;
                            }
                        }
                    }
                }
                // Fallback used only when neither pattern produced a loadable image.
                if (image == null)
                {
                    image = IconReader.GetIcon(uri.Scheme + AssemblyMetadata.StringTable.ReadString(5145) + uri.Host + AssemblyMetadata.StringTable.ReadString(5236));
                    if (image != null)
                    {
                        text = uri.Scheme + AssemblyMetadata.StringTable.ReadString(5145) + uri.Host + AssemblyMetadata.StringTable.ReadString(5236);
                    }
                }
                icoUrl = text;
                result = image;
            }
            catch
            {
                // A failed page download skips the fallback path too, because the exception leaves
                // before it.
                icoUrl = "";
                result = null;
            }
            return result;
        }
    }
}
