/*
 * Kinds of survey measure; None is an alias of Unknown, and both are zero.
 */
namespace ValbeRel.Document.Survey
{
    /// <summary>
    /// Tipologia delle misure
    /// </summary>
    public enum MeasureType
    {
        Unknown = 0,
        MeasureGPS = 1,
        MeasureGPSDistDist = 2,
        MeasureGPSAlignOff = 3,
        MeasureTPS = 4,
        Note = 5,
        None = Unknown
    }
}
