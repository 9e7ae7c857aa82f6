using System.Collections.Generic;
using System.Windows.Forms;
using MIRITIA.Instrument.Nikon;
using MIRITIA.Instrument.Sokkia;
using MIRITIA.Instrument.Trimble;
using MIRITIA.Instrument.ZalnoLix;
using COM = MIRITIA.Communication.COM;
using COM_Parity = MIRITIA.Communication.COM_Parity;
using COM_StopBits = MIRITIA.Communication.COM_StopBits;

namespace MIRITIA.Instrument
{
    /// <summary>
    /// One total station of a given model, with the driver that talks to it, and the tables of
    /// the supported brands and models. A model id is (brand + 1) * 100 plus the model's number.
    /// </summary>
    public class TPSInstrument
    {
        private static readonly int[] s_BrandIDs = { 0, 1, 2, 3, 4 };
        private static readonly string[] s_Brands = { "ZalnoLix", "Alrinor", "Trimble", "Nikon", "Sokkia" };

        private static readonly int[] s_ModelIDs = { 100, 101, 103, 104, 105, 200, 201, 202, 300, 400, 500 };
        private static readonly string[] s_Models = { "X-PAD WinCE", "X-PAD TSCe", "LandXML", "Zoom 20/25/30", "X-PAD Android",
                                                      "TPS400", "TPS800", "TPS1200", "5600", "NPL-350", "SET" };

        private int m_IDModel;
        private TPS_Base m_TPS;

        public TPSInstrument(int idModel, Form owner, bool writeLog)
        {
            m_IDModel = idModel;
            switch (idModel)
            {
                case 100:
                case 101:
                case 103:
                case 104:
                case 105:
                case 200:
                case 201:
                case 202:
                    m_TPS = new TPS_ZalnoLix_Zoom20(idModel, owner, writeLog);
                    break;

                case 300:
                    m_TPS = new TPS_Trimble_5600(idModel, owner, writeLog);
                    break;

                case 400:
                    m_TPS = new TPS_Nikon_NPL350(idModel, owner, writeLog);
                    break;

                case 500:
                    m_TPS = new TPS_Sokkia_Set(idModel, owner, writeLog);
                    break;

                default:
                    m_TPS = null;
                    break;
            }
        }

        public int IDModel
        {
            get { return m_IDModel; }
        }

        /// <summary>
        /// The driver of the model; null for a model id not in the table.
        /// </summary>
        public TPS_Base TPS
        {
            get { return m_TPS; }
        }

        /// <summary>
        /// Parallel arrays of brand ids and brand names.
        /// </summary>
        public static void GetTPSBrand(ref int[] idBrand, ref string[] brand)
        {
            idBrand = (int[])s_BrandIDs.Clone();
            brand = (string[])s_Brands.Clone();
        }

        /// <summary>
        /// Parallel arrays of the model ids and model names of one brand; empty for an unknown
        /// brand.
        /// </summary>
        public static void GetTPSModel(int idBrand, ref int[] idModel, ref string[] model)
        {
            List<int> ids = new List<int>();
            List<string> names = new List<string>();
            for (int i = 0; i < s_ModelIDs.Length; i++)
            {
                if (s_ModelIDs[i] / 100 == idBrand + 1)
                {
                    ids.Add(s_ModelIDs[i]);
                    names.Add(s_Models[i]);
                }
            }
            idModel = ids.ToArray();
            model = names.ToArray();
        }

        /// <summary>
        /// Serial settings a new profile of the model starts with: 9600 baud, 8 data bits and the
        /// first parity and stop-bit entries (none, one).
        /// </summary>
        public static void GetDefaultComunicationParameter(int idModel, ref int baudRate, ref short dataBits, ref COM_Parity parity, ref COM_StopBits stopBits)
        {
            baudRate = 9600;
            dataBits = 8;
            parity = COM.COM_Parity[0];
            stopBits = COM.COM_StopBits[0];
        }
    }
}
