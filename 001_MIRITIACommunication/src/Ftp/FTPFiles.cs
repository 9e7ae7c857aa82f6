using System;
using System.Collections.Generic;

namespace MIRITIA.Ftp
{
    /// <summary>
    /// A file of the user's cloud folder.
    /// </summary>
    public class FTPFile
    {
        private string m_Name;
        private DateTime m_FileDate;
        private long m_Size;

        public FTPFile(string name, DateTime fileDate, long size)
        {
            m_Name = name;
            m_FileDate = fileDate;
            m_Size = size;
        }

        public string Name
        {
            get { return m_Name; }
        }

        /// <summary>
        /// Last modification time (local time).
        /// </summary>
        public DateTime FileDate
        {
            get { return m_FileDate; }
        }

        /// <summary>
        /// Size in bytes.
        /// </summary>
        public long Size
        {
            get { return m_Size; }
        }
    }

    /// <summary>
    /// The files of the user's cloud folder, as listed by FTPManager.ListFile.
    /// </summary>
    public class FTPFiles : List<FTPFile>
    {
        /// <summary>
        /// True when the list holds a file of this name (case is ignored).
        /// </summary>
        public bool FileExists(string fileName)
        {
            foreach (FTPFile file in this)
            {
                if (string.Compare(file.Name, fileName, StringComparison.OrdinalIgnoreCase) == 0)
                    return true;
            }
            return false;
        }
    }
}
