/*
 * State bit flags of a TPS measure; Selected is 0x02 here but 0x10 in MeasureGPSState.
 */
using System;

namespace ValbeRel.Document.Survey
{
    /// <summary>
    /// Stati delle misure TPS
    /// </summary>
    [Flags]
    public enum MeasureTPSState
    {
        None =          0x0000,
        Deleted =       0x0001,
        Selected =      0x0002,
        Backsight =     0x0004,
        StationCoords = 0x0008,
        PointCoords =   0x0010
    }
}
