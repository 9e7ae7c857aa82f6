using System;
namespace ValbeRel.Document
{
    /// <summary>
    /// Modalità di visualizzazione delle label dei punti
    /// </summary>
    [Flags]
    public enum TTopoPointDisplayLabel : int
    {
        /// <summary>
        /// Label parts combine as bits; for example, Name|Elev gives 0x0003.
        /// </summary>
        None = 0,
        PointName = 0x0001,
        PointElev = 0x0002,
        PointCode = 0x0004,
        PointDesc = 0x0008,
    }
}
