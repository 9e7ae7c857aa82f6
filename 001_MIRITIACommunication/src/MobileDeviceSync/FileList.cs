using System.Collections.Generic;

namespace MIRITIA.MobileDeviceSync
{
    /// <summary>
    /// A file of a folder on the connected device.
    /// </summary>
    public class DeviceFile
    {
        private string m_FileName;

        public DeviceFile(string fileName)
        {
            m_FileName = fileName;
        }

        /// <summary>
        /// Name of the file, without its folder.
        /// </summary>
        public string FileName
        {
            get { return m_FileName; }
        }
    }

    /// <summary>
    /// The files of a device folder, as returned by ActiveSyncManager.GetFiles.
    /// </summary>
    public class FileList : List<DeviceFile>
    {
    }
}
