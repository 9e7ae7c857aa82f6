using System.Windows.Forms;

namespace MIRITIA.Instrument.Nikon
{
    /// <summary>
    /// Driver of the Nikon NPL-350 (model 400): the instrument sends its data on its own, in the
    /// format set on it.
    /// </summary>
    public class TPS_Nikon_NPL350 : TPS_SendingInstrument
    {
        public TPS_Nikon_NPL350(int idModel, Form owner, bool writeLog)
            : base(idModel, owner, writeLog, true)
        {
        }
    }
}
