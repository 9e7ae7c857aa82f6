/*
 * Flags for the visible entity kinds; All is ~0, which sets every bit, including unused ones.
 */
using System;
namespace ValbeRel.Document
{
    [Flags]
    public enum SurveyDocumentVisibleEntities
    {
        None =      0x0000,
        Points =    0x0001,
        MeasureGPS = 0x0002,
        MeasureTPS = 0x0004,
        Parcels =   0x0008,
        ReferencePoints = 0x0010,
        All =       ~0x0000
    }
}
