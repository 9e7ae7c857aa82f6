using System.IO;
using System.Windows.Forms;

namespace MIRITIA.Instrument.Sokkia
{
    /// <summary>
    /// Driver of the Sokkia SET (model 500): the instrument sends its data on its own, in the
    /// format set on it.
    /// </summary>
    public class TPS_Sokkia_Set : TPS_Base
    {
        private int m_DataFormat;

        public TPS_Sokkia_Set(int idModel, Form owner, bool writeLog)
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
        /// Format of the data last received, as a JaltaLin format code: 501 SDR2x, 503 SDR33,
        /// 504 coordinates; 0 when not known.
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
