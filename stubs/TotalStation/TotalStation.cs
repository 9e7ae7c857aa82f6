// Stand-in for the total station at the other end of the serial, Bluetooth, cradle or USB link:
// the instrument is a folder on this machine named by the environment variable MIRITIA_TPS_FOLDER.
// Its jobs are the files of that folder, its format files are the files of <folder>\Formats and
// its code lists the files of <folder>\Codes. A download copies a file out, an upload writes one
// in. With the variable unset or naming no folder, nothing connects.
using System;
using System.Collections.Generic;
using System.IO;

namespace TotalStation
{
    /// <summary>
    /// The storage areas of the instrument.
    /// </summary>
    public enum StorageArea
    {
        Jobs = 0,
        Formats = 1,
        Codes = 2
    }

    public class TotalStationDevice
    {
        public const string FOLDER_VARIABLE = "MIRITIA_TPS_FOLDER";

        private string m_Folder;

        public TotalStationDevice()
        {
            m_Folder = null;
        }

        /// <summary>
        /// The folder named by MIRITIA_TPS_FOLDER, or null when the variable is unset or empty.
        /// </summary>
        public static string DeviceFolder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable(FOLDER_VARIABLE);
                return string.IsNullOrEmpty(folder) ? null : folder;
            }
        }

        public bool Connected
        {
            get { return m_Folder != null; }
        }

        /// <summary>
        /// The link settings (port, device, address) only say how the instrument is reached;
        /// the instrument answers when its folder exists.
        /// </summary>
        public bool Connect()
        {
            string folder = DeviceFolder;
            if (folder != null && Directory.Exists(folder))
                m_Folder = folder;
            else
                m_Folder = null;
            return m_Folder != null;
        }

        public void Disconnect()
        {
            m_Folder = null;
        }

        private string AreaFolder(StorageArea area)
        {
            switch (area)
            {
                case StorageArea.Formats:
                    return Path.Combine(m_Folder, "Formats");
                case StorageArea.Codes:
                    return Path.Combine(m_Folder, "Codes");
                default:
                    return m_Folder;
            }
        }

        /// <summary>
        /// File names (without folder) of one area, sorted; empty when not connected or the area
        /// holds nothing.
        /// </summary>
        public string[] GetFiles(StorageArea area)
        {
            List<string> names = new List<string>();
            if (Connected)
            {
                string folder = AreaFolder(area);
                if (Directory.Exists(folder))
                {
                    foreach (string file in Directory.GetFiles(folder))
                        names.Add(Path.GetFileName(file));
                }
            }
            names.Sort(StringComparer.OrdinalIgnoreCase);
            return names.ToArray();
        }

        public bool FileExists(StorageArea area, string name)
        {
            return Connected && File.Exists(Path.Combine(AreaFolder(area), name));
        }

        public DateTime GetFileTime(StorageArea area, string name)
        {
            return File.GetLastWriteTime(Path.Combine(AreaFolder(area), name));
        }

        /// <summary>
        /// Copies a file of the instrument to target on this machine (download).
        /// </summary>
        public bool ReadFile(StorageArea area, string name, string target)
        {
            if (!FileExists(area, name))
                return false;
            try
            {
                File.Copy(Path.Combine(AreaFolder(area), name), target, true);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the local file source into the instrument under name (upload).
        /// </summary>
        public bool WriteFile(string source, StorageArea area, string name)
        {
            if (!Connected || !File.Exists(source))
                return false;
            try
            {
                string folder = AreaFolder(area);
                Directory.CreateDirectory(folder);
                File.Copy(source, Path.Combine(folder, name), true);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        public bool DeleteFile(StorageArea area, string name)
        {
            if (!FileExists(area, name))
                return false;
            try
            {
                File.Delete(Path.Combine(AreaFolder(area), name));
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
