/*
 * State bit flags of a GPS measure that combine with OR; for example, Deleted | Selected gives
 * 0x11.
 */
using System;

namespace ValbeRel.Document.Survey
{
    /// <summary>
    /// Stati delle misure GPS
    /// </summary>
    [Flags]
    public enum MeasureGPSState
    {
        None =            0x0000,
        Deleted =         0x0001,
        BaseCoords =      0x0002,
        PointCoords =     0x0004,
        ReferenceCoords = 0x0008,
        Selected =        0x0010
    }
}
