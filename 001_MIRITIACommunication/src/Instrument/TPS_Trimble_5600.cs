using System.Windows.Forms;

namespace MIRITIA.Instrument.Trimble
{
    /// <summary>
    /// Driver of the Trimble 5600 (model 300): its jobs are areas.
    /// </summary>
    public class TPS_Trimble_5600 : TPS_Base
    {
        public TPS_Trimble_5600(int idModel, Form owner, bool writeLog)
            : base(idModel, owner, writeLog)
        {
        }

        public bool AreaExists(string areaName, out bool error)
        {
            return JobExists(areaName, out error);
        }
    }
}
