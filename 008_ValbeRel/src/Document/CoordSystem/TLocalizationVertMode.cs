namespace ValbeRel.Document.CoordSystem
{
    /// <summary>
    /// Modalità di elaborazione dell'altezza
    /// </summary>
    public enum TLocalizationVertMode : int
    {
        /// <summary>
        /// Altezza WGS84
        /// </summary>
        WGS84 = 0,
        /// <summary>
        /// Altezza Ellissoidica
        /// </summary>
        ReferenceEllipsoid = 1,
        /// <summary>
        /// Calibrazione locale mediante traslazione e scala
        /// </summary>
        LocalCalibration = 2,
        /// <summary>
        /// Altezza ortometrica con Geoide
        /// </summary>
        Geoid = 3,
    }
}
