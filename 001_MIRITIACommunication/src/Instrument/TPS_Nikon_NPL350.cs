using System.IO;
using System.Windows.Forms;

namespace MIRITIA.Instrument.Nikon
{
    /// <summary>
    /// Driver of the Nikon NPL-350 (model 400): the instrument sends its data on its own, in the
    /// format set on it.
    /// </summary>
    public class TPS_Nikon_NPL350 : TPS_Base
    {
        private int m_DataFormat;

        public TPS_Nikon_NPL350(int idModel, Form owner, bool writeLog)
            : base(idModel, owner, writeLog)
        {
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
        /// Format of the data last received, as a JaltaLin format code: 500 raw, 501 SDR2x,
        /// 503 SDR33, 504 coordinates; 0 when not known.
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
