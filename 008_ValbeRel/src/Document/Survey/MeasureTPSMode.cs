namespace ValbeRel.Document.Survey
{
    /// <summary>
    /// Modalità di acquisizione delle misure TPS
    /// </summary>
    public enum MeasureTPSMode
    {
        /// <summary>
        /// TPS acquisition mode. The values do not match those of FormMeasureType.
        /// </summary>
        Standard = 0,
        OffsetHA = 1,
        OffsetVA = 2,
        OffsetDistance = 3,
        OnlyHA = 4,
        F1F2 = 5,
        Normal = Standard
    }
}
