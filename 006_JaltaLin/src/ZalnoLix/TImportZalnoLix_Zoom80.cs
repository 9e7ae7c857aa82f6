/*
 * Adds no behaviour of its own: it hands the same callbacks to the base importer, so its files are
 * parsed exactly like those of TImportZalnoLix_Zoom2030.
 */
using System.Windows.Forms;

namespace JaltaLin.ZalnoLix
{
    public class TImportZalnoLix_Zoom80 : TImportZalnoLix_Zoom2030
    {
        public TImportZalnoLix_Zoom80(TExternal_ImportPoint pAddPointFunc, TExternal_ImportRefPoint pAddRifPointFunc,
            TExternal_ImportMeasureTPS2 pAddMeasureFunc, TExternal_PointExists pTopoPointExists, TExternal_PointExists pRefPointExists) :
            base(pAddPointFunc, pAddRifPointFunc, pAddMeasureFunc, pTopoPointExists, pRefPointExists)
        {
        }
    }
}
