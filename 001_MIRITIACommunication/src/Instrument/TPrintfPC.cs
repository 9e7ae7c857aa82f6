using System;
using System.Collections.Generic;
using System.IO;

namespace MIRITIA.Instrument
{
    /// <summary>
    /// A job found in a folder of measurement files.
    /// </summary>
    public class PrintfPCJob
    {
        private string m_Name;
        private DateTime m_Date;

        public PrintfPCJob(string name, DateTime date)
        {
            m_Name = name;
            m_Date = date;
        }

        public string Name
        {
            get { return m_Name; }
        }

        public DateTime Date
        {
            get { return m_Date; }
        }
    }

    /// <summary>
    /// Jobs kept as measurement files in a folder (a controller folder or a local one): each file
    /// is a job named by its file name without extension.
    /// </summary>
    public class TPrintfPC
    {
        /// <summary>
        /// The jobs of folder, sorted by name; empty when the folder does not exist.
        /// </summary>
        public static List<PrintfPCJob> GetJobList(string folder, string tempFolder)
        {
            List<PrintfPCJob> jobs = new List<PrintfPCJob>();
            if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder))
                {
                    string name = Path.GetFileNameWithoutExtension(file);
                    if (!jobs.Exists(j => string.Equals(j.Name, name, StringComparison.OrdinalIgnoreCase)))
                        jobs.Add(new PrintfPCJob(name, File.GetLastWriteTime(file)));
                }
                jobs.Sort((a, b) => string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase));
            }
            return jobs;
        }

        /// <summary>
        /// Writes the records of job jobName of folder into fileName.
        /// </summary>
        public static bool ConvertJobToFileFormat(string folder, string jobName, string formatFile, string fileName)
        {
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                return false;
            foreach (string file in Directory.GetFiles(folder))
            {
                if (string.Equals(Path.GetFileNameWithoutExtension(file), jobName, StringComparison.OrdinalIgnoreCase))
                {
                    try
                    {
                        File.Copy(file, fileName, true);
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
            return false;
        }
    }
}
