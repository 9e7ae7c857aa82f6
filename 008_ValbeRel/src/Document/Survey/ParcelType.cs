/*
 * Parcel kind flags; Open is zero, so HasFlag(Open) is always true.
 */
using System;

namespace ValbeRel.Document.Survey
{
    /// <summary>
    /// Tipologia delle particelle
    /// </summary>
    [Flags]
    public enum ParcelType
    {
        Open =     0x0000,
        Close =    0x0001,
        Building = 0x0002,
        Survey =   0x0004,
        EMP =      0x0008
    }
}
