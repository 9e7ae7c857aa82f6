using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using TotalStation;
using CommunicationType = MIRITIA.Communication.CommunicationType;

namespace MIRITIA.Instrument
{
    /// <summary>
    /// Raised for each line of a job received from the instrument.
    /// </summary>
    public delegate void EventHandler_OnDownloadingJob(string data);

    /// <summary>
    /// Raised for each line of a job sent to the instrument.
    /// </summary>
    public delegate void EventHandler_OnUploadingJob(string data);

    /// <summary>
    /// A job stored on the instrument.
    /// </summary>
    public class Job
    {
        private string m_Name;

        public Job(string name)
        {
            m_Name = name;
        }

        public string Name
        {
            get { return m_Name; }
        }
    }

    /// <summary>
    /// A format file stored on the instrument: it lays out the records of a job sent to the PC.
    /// </summary>
    public class FormatFile
    {
        private string m_Name;

        public FormatFile(string name)
        {
            m_Name = name;
        }

        public string Name
        {
            get { return m_Name; }
        }
    }

    /// <summary>
    /// Base of the total-station drivers: connection, job list, download, upload and delete of
    /// jobs. A job is named by its file name without extension; a job can be made of several files
    /// with the same name.
    /// </summary>
    public abstract class TPS_Base
    {
        protected TotalStationDevice m_Device;
        private int m_Model;
        private CommunicationType m_CommunicationType;
        private bool m_Abort;

        public event EventHandler_OnDownloadingJob DownloadingJobFile;
        public event EventHandler_OnUploadingJob UploadingJobFile;

        protected TPS_Base(int idModel, Form owner, bool writeLog)
        {
            m_Device = new TotalStationDevice();
            m_Model = idModel;
            m_CommunicationType = CommunicationType.None;
            m_Abort = false;
        }

        public int TPS_Model
        {
            get { return m_Model; }
        }

        /// <summary>
        /// The link of the last connection.
        /// </summary>
        public CommunicationType CommunicationType
        {
            get { return m_CommunicationType; }
        }

        public bool Connected
        {
            get { return m_Device.Connected; }
        }

        public virtual bool CanManageJob
        {
            get { return true; }
        }

        public virtual bool CanManageFormat
        {
            get { return false; }
        }

        public virtual bool CanManageCode
        {
            get { return false; }
        }

        /// <summary>
        /// False for instruments that send their data on their own, without a job being chosen.
        /// </summary>
        public virtual bool EnabledToGetJobList()
        {
            return true;
        }

        #region Connection
        public bool ConnectInstrument(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits)
        {
            return Connect(CommunicationType.Serial);
        }

        public bool ConnectInstrument(string deviceName, string address, string pin)
        {
            return Connect(CommunicationType.BlueTooth);
        }

        /// <summary>
        /// Connects over the link that needs no settings (controller cradle, TCP/IP).
        /// </summary>
        public virtual bool ConnectInstrument()
        {
            return Connect(CommunicationType.TCPIP);
        }

        protected bool Connect(CommunicationType communicationType)
        {
            m_CommunicationType = communicationType;
            m_Abort = false;
            return m_Device.Connect();
        }

        public void DisconnectInstrument()
        {
            m_Device.Disconnect();
        }

        public void DisposeDevice(bool bFinalDispose)
        {
            m_Device.Disconnect();
        }

        /// <summary>
        /// Stops the transfer in progress; it then reports failure.
        /// </summary>
        public void AbortReadWriteData()
        {
            m_Abort = true;
        }
        #endregion

        #region Jobs
        public List<Job> GetJobList()
        {
            bool error;
            return GetJobList(out error);
        }

        public List<Job> GetJobList(out bool error)
        {
            List<Job> jobs = new List<Job>();
            error = !Connected;
            if (!error)
            {
                foreach (string file in m_Device.GetFiles(StorageArea.Jobs))
                {
                    string name = Path.GetFileNameWithoutExtension(file);
                    if (!jobs.Exists(j => string.Equals(j.Name, name, StringComparison.OrdinalIgnoreCase)))
                        jobs.Add(new Job(name));
                }
            }
            return jobs;
        }

        /// <summary>
        /// The files on the instrument that make up the job.
        /// </summary>
        protected List<string> JobFiles(string jobName)
        {
            List<string> files = new List<string>();
            foreach (string file in m_Device.GetFiles(StorageArea.Jobs))
            {
                if (string.Equals(Path.GetFileNameWithoutExtension(file), jobName, StringComparison.OrdinalIgnoreCase))
                    files.Add(file);
            }
            return files;
        }

        public bool JobExists(string jobName, out bool error)
        {
            error = !Connected;
            return !error && JobFiles(jobName).Count > 0;
        }

        /// <summary>
        /// Receives the job into fileName.
        /// </summary>
        public virtual bool DownloadJob(Job job, string fileName)
        {
            if (job == null || !Connected)
                return false;
            List<string> files = JobFiles(job.Name);
            if (files.Count == 0)
                return false;
            return ReceiveFile(files[0], fileName);
        }

        /// <summary>
        /// Loads formatFile into the instrument, then receives the job laid out by it into
        /// fileName.
        /// </summary>
        public bool DownloadJob(Job job, string formatFile, string fileName)
        {
            if (job == null || !Connected)
                return false;
            if (File.Exists(formatFile))
            {
                if (!m_Device.WriteFile(formatFile, StorageArea.Formats, Path.GetFileName(formatFile)))
                    return false;
            }
            return DownloadJob(job, fileName);
        }

        /// <summary>
        /// Sends fileName to the instrument as job jobName. An existing job of that name is
        /// replaced only with overwrite; otherwise duplicate is set and nothing is sent.
        /// Instruments without a job list take the data whatever is stored.
        /// </summary>
        public bool UploadJob(string fileName, string jobName, bool overwrite, out bool duplicate)
        {
            duplicate = false;
            if (!Connected || !File.Exists(fileName))
                return false;
            List<string> existing = JobFiles(jobName);
            if (existing.Count > 0 && !overwrite && EnabledToGetJobList())
            {
                duplicate = true;
                return false;
            }
            if (!SendFile(fileName, StorageArea.Jobs, jobName + Path.GetExtension(fileName)))
                return false;
            foreach (string file in existing)
            {
                if (!string.Equals(file, jobName + Path.GetExtension(fileName), StringComparison.OrdinalIgnoreCase))
                    m_Device.DeleteFile(StorageArea.Jobs, file);
            }
            return true;
        }

        public bool DeleteJob(Job job)
        {
            if (job == null || !Connected)
                return false;
            List<string> files = JobFiles(job.Name);
            if (files.Count == 0)
                return false;
            bool result = true;
            foreach (string file in files)
                result = m_Device.DeleteFile(StorageArea.Jobs, file) && result;
            return result;
        }

        /// <summary>
        /// Receives the job the instrument sends on its own (the one last stored on it) into
        /// folder, keeping its file name.
        /// </summary>
        protected bool ReceiveSentJob(string folder, out string fileName)
        {
            fileName = "";
            if (!Connected)
                return false;
            string sent = null;
            DateTime sentTime = DateTime.MinValue;
            foreach (string file in m_Device.GetFiles(StorageArea.Jobs))
            {
                DateTime time = m_Device.GetFileTime(StorageArea.Jobs, file);
                if (sent == null || time > sentTime)
                {
                    sent = file;
                    sentTime = time;
                }
            }
            if (sent == null)
                return false;
            string target = Path.Combine(folder, sent);
            if (!ReceiveFile(sent, target))
                return false;
            fileName = target;
            return true;
        }
        #endregion

        #region Transfer
        /// <summary>
        /// Copies a job file out of the instrument and reports its lines through
        /// DownloadingJobFile.
        /// </summary>
        protected bool ReceiveFile(string name, string target)
        {
            m_Abort = false;
            if (!m_Device.ReadFile(StorageArea.Jobs, name, target))
                return false;
            foreach (string line in File.ReadAllLines(target))
            {
                if (m_Abort)
                    break;
                if (DownloadingJobFile != null)
                    DownloadingJobFile(line);
            }
            if (m_Abort)
            {
                File.Delete(target);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reports the lines of a local file through UploadingJobFile and writes it into the
        /// instrument.
        /// </summary>
        protected bool SendFile(string source, StorageArea area, string name)
        {
            m_Abort = false;
            foreach (string line in File.ReadAllLines(source))
            {
                if (m_Abort)
                    return false;
                if (UploadingJobFile != null)
                    UploadingJobFile(line);
            }
            return m_Device.WriteFile(source, area, name);
        }
        #endregion
    }

    /// <summary>
    /// Driver of an instrument that sends its data on its own, in the format set on it (Nikon
    /// NPL-350, Sokkia SET): no job list, the data received is read by its file extension.
    /// </summary>
    public abstract class TPS_SendingInstrument : TPS_Base
    {
        private readonly bool m_SendsRaw;
        private int m_DataFormat;

        protected TPS_SendingInstrument(int idModel, Form owner, bool writeLog, bool sendsRaw)
            : base(idModel, owner, writeLog)
        {
            m_SendsRaw = sendsRaw;
            m_DataFormat = 0;
        }

        public override bool EnabledToGetJobList()
        {
            return false;
        }

        public override bool CanManageJob
        {
            get { return false; }
        }

        /// <summary>
        /// Format of the data last received, as a JaltaLin format code: 500 raw (where the
        /// instrument sends raw data), 501 SDR2x, 503 SDR33, 504 coordinates; 0 when not known.
        /// </summary>
        public int DataFormat
        {
            get { return m_DataFormat; }
        }

        /// <summary>
        /// Receives the data the instrument sends into folder; fileName is the file written.
        /// </summary>
        public bool DownloadJob(string folder, out string fileName)
        {
            bool result = ReceiveSentJob(folder, out fileName);
            m_DataFormat = 0;
            if (result)
            {
                switch (Path.GetExtension(fileName).ToLowerInvariant())
                {
                    case ".raw":
                        if (m_SendsRaw)
                            m_DataFormat = 500;
                        break;
                    case ".sdr20":
                        m_DataFormat = 501;
                        break;
                    case ".sdr33":
                        m_DataFormat = 503;
                        break;
                    case ".crd":
                        m_DataFormat = 504;
                        break;
                }
            }
            return result;
        }
    }
}
