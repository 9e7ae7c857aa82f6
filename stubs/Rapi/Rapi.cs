// Stand-in for the field controller (Windows Mobile / Windows CE device) reached through ActiveSync or
// Windows Mobile Device Center (RAPI). The device's file system is a folder of this machine named by the
// environment variable MIRITIA_CONTROLLER_FOLDER: the device is connected while that folder exists (so it is
// plugged at start), and with no folder set no device is connected. MIRITIA_CONTROLLER_MODEL optionally gives
// the model string the device reports (e.g. "XPADII"); the device name is the folder's name.
using System;
using System.Collections.Generic;
using System.IO;

namespace Rapi
{
    public static class Device
    {
        public const string FOLDER_VARIABLE = "MIRITIA_CONTROLLER_FOLDER";
        public const string MODEL_VARIABLE = "MIRITIA_CONTROLLER_MODEL";

        private static string RootFolder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable(FOLDER_VARIABLE);
                return string.IsNullOrEmpty(folder) ? null : Path.GetFullPath(folder);
            }
        }

        public static bool Connected
        {
            get
            {
                string root = RootFolder;
                return root != null && Directory.Exists(root);
            }
        }

        public static string Name
        {
            get
            {
                if (!Connected) return "";
                return Path.GetFileName(RootFolder.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
            }
        }

        public static string Model
        {
            get
            {
                if (!Connected) return "";
                return Environment.GetEnvironmentVariable(MODEL_VARIABLE) ?? "";
            }
        }

        // A device path ("\My Documents\X-PAD\job.gfd", either separator) mapped into the device folder.
        private static string LocalPath(string devicePath)
        {
            if (!Connected)
                throw new IOException("No device connected.");

            string path = RootFolder;
            foreach (string part in (devicePath ?? "").Split(new char[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (part == "." ) continue;
                if (part == "..")
                    throw new IOException("Invalid device path: " + devicePath);
                path = Path.Combine(path, part);
            }
            return path;
        }

        public static bool FileExists(string devicePath)
        {
            return Connected && File.Exists(LocalPath(devicePath));
        }

        public static bool DirectoryExists(string devicePath)
        {
            return Connected && Directory.Exists(LocalPath(devicePath));
        }

        public static string[] GetFiles(string deviceFolder, string mask)
        {
            List<string> names = new List<string>();
            foreach (string file in Directory.GetFiles(LocalPath(deviceFolder), string.IsNullOrEmpty(mask) ? "*" : mask))
                names.Add(Path.GetFileName(file));
            names.Sort(StringComparer.OrdinalIgnoreCase);
            return names.ToArray();
        }

        public static string[] GetDirectories(string deviceFolder)
        {
            List<string> names = new List<string>();
            foreach (string dir in Directory.GetDirectories(LocalPath(deviceFolder)))
                names.Add(Path.GetFileName(dir));
            names.Sort(StringComparer.OrdinalIgnoreCase);
            return names.ToArray();
        }

        public static void CopyToPC(string devicePath, string localPath, bool overwrite)
        {
            File.Copy(LocalPath(devicePath), localPath, overwrite);
        }

        public static void CopyToDevice(string localPath, string devicePath, bool overwrite)
        {
            string target = LocalPath(devicePath);
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(localPath, target, overwrite);
        }
    }
}
