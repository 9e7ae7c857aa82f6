using System.Windows.Forms;

namespace MIRITIA.Instrument.Sokkia
{
    /// <summary>
    /// Driver of the Sokkia SET (model 500): the instrument sends its data on its own, in the
    /// format set on it.
    /// </summary>
    public class TPS_Sokkia_Set : TPS_SendingInstrument
    {
        public TPS_Sokkia_Set(int idModel, Form owner, bool writeLog)
            : base(idModel, owner, writeLog, false)
        {
        }
    }
}
