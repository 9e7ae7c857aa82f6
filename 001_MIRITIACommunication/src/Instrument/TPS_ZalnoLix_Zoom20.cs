using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using TotalStation;
using CommunicationType = MIRITIA.Communication.CommunicationType;

namespace MIRITIA.Instrument.ZalnoLix
{
    public static class TPSConstants_ZalnoLix
    {
        /// <summary>
        /// Extension of a ZalnoLix job file on the PC.
        /// </summary>
        public const string EXTENSION_ZALNOLIX = ".gz30";
    }

    /// <summary>
    /// Driver of the ZalnoLix and Alrinor instruments (models 100-105 and 200-202): jobs leave
    /// the instrument through a format file; the instrument keeps format files and code lists.
    /// </summary>
    public class TPS_ZalnoLix_Zoom20 : TPS_Base
    {
        /// <summary>
        /// Model 103 works on the controller's own files (LandXML, ".il" and ".rls").
        /// </summary>
        private const int MODEL_LOCAL = 103;

        public TPS_ZalnoLix_Zoom20(int idModel, Form owner, bool writeLog)
            : base(idModel, owner, writeLog)
        {
        }

        public override bool CanManageFormat
        {
            get
            {
                switch (TPS_Model)
                {
                    case 100:
                    case 101:
                    case 104:
                    case 105:
                    case 200:
                    case 201:
                        return true;
                }
                return false;
            }
        }

        public override bool CanManageCode
        {
            get { return TPS_Model == 100 || TPS_Model == 101 || TPS_Model == 105; }
        }

        public override bool ConnectInstrument()
        {
            if (TPS_Model == MODEL_LOCAL)
                return Connect(CommunicationType.External);
            return base.ConnectInstrument();
        }

        /// <summary>
        /// For model 103 every file of the job is received, as fileName plus the file's own
        /// extension.
        /// </summary>
        public override bool DownloadJob(Job job, string fileName)
        {
            if (TPS_Model != MODEL_LOCAL)
                return base.DownloadJob(job, fileName);
            if (job == null || !Connected)
                return false;
            List<string> files = JobFiles(job.Name);
            if (files.Count == 0)
                return false;
            foreach (string file in files)
            {
                if (!ReceiveFile(file, fileName + Path.GetExtension(file)))
                    return false;
            }
            return true;
        }

        public List<FormatFile> GetFormatList()
        {
            List<FormatFile> formats = new List<FormatFile>();
            foreach (string name in m_Device.GetFiles(StorageArea.Formats))
                formats.Add(new FormatFile(name));
            return formats;
        }

        public bool DeleteFormat(FormatFile format)
        {
            if (format == null)
                return false;
            return m_Device.DeleteFile(StorageArea.Formats, format.Name);
        }

        /// <summary>
        /// Sends the code list fileName to the instrument, where it is stored as name and
        /// replaces the list of that name.
        /// </summary>
        public bool UploadCodeList(string fileName, string name)
        {
            if (!Connected || !File.Exists(fileName))
                return false;
            return SendFile(fileName, StorageArea.Codes, name);
        }
    }
}
