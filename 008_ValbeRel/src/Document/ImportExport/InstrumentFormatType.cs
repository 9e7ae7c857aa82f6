/*
 * Gives the dialog's instrument format names the numeric ids of JaltaLin.InstrumentsFormat.
 * Casting a member to int yields the library id, and casting a library id back yields the dialog's
 * name. Members are grouped by brand.
 */
using JaltaLin;

namespace ValbeRel.Document.ImportExport
{
    /// <summary>
    /// Instrument file formats of the import/export dialog; the values are the JaltaLin.InstrumentsFormat
    /// FORMAT_* ids returned by GetFormatFromBrand.
    /// </summary>
    public enum InstrumentFormatType
    {
        /// <summary>
        /// Enum initializers must be compile-time constants, so each FORMAT_* value is copied into
        /// this assembly when it is built; a changed id in JaltaLin takes effect here only after a
        /// rebuild.
        /// </summary>
        xpadDataType = InstrumentsFormat.FORMAT_ZALNOLIX_XPAD_SURVEY,
        xpadMeasureType = InstrumentsFormat.FORMAT_ZALNOLIX_XPAD_CONSTRUCTION,
        GSI = InstrumentsFormat.FORMAT_ZALNOLIX_GSI,
        Zalnolix_Zoom20_25_30 = InstrumentsFormat.FORMAT_ZALNOLIX_ZOOM2030,
        /// <summary>
        /// Member names do not follow the FORMAT_ names (XYZTPS takes the ZOOM80 id), so read the
        /// right-hand side to know which format a member stands for.
        /// </summary>
        XYZTPS = InstrumentsFormat.FORMAT_ZALNOLIX_ZOOM80,
        ZalnolixLandXml = InstrumentsFormat.FORMAT_ZALNOLIX_ZIPP10,
        Zalnolix_Zoom35 = InstrumentsFormat.FORMAT_ZALNOLIX_ZTS600,
        Mercurio = InstrumentsFormat.FORMAT_ZALNOLIX_ZGP800,

        geoForceDataType = InstrumentsFormat.FORMAT_ALRINOR_GEOFORCE_SURVEY,
        geoForceMeasureType = InstrumentsFormat.FORMAT_ALRINOR_GEOFORCE_CONSTRUCTION,
        AlrinorGSI = InstrumentsFormat.FORMAT_ALRINOR_GSI,
        AlrinorTPS1200 = InstrumentsFormat.FORMAT_ALRINOR_1200,
        AlrinorTPS400 = InstrumentsFormat.FORMAT_ALRINOR_FLEXLINE,
        AlrinorTPS800 = InstrumentsFormat.FORMAT_ALRINOR_TPS800,
        SetCE = InstrumentsFormat.FORMAT_ALRINOR_TPS700,

        TrimbleAIS_SC = InstrumentsFormat.FORMAT_TRIMBLE_5600,
        TrimbleDC = InstrumentsFormat.FORMAT_TRIMBLE_DC,

        LandXml = InstrumentsFormat.FORMAT_LANDXML,

        nikon_raw = InstrumentsFormat.FORMAT_NIKON_RAW,
        nikon_SDR_2X = InstrumentsFormat.FORMAT_NIKON_SDR20,
        SDR33 = InstrumentsFormat.FORMAT_NIKON_SDR33,
        NikonCoord = InstrumentsFormat.FORMAT_NIKON_COORD,

        sokkia_SDR_2X = InstrumentsFormat.FORMAT_SOKKIA_SDR20,
        sokkiaSDR33 = InstrumentsFormat.FORMAT_SOKKIA_SDR33,

        CarlsonSurvCE = InstrumentsFormat.FORMAT_CARLSON_RW5,
        SurvCE = InstrumentsFormat.FORMAT_STONEX_RW5,

        /// <summary>
        /// Both Mercurio members use ids from other brands' groups, unlike the Mercurio member
        /// above, which uses a Zalnolix id.
        /// </summary>
        Mercurio_Job = InstrumentsFormat.FORMAT_GEOTOP_MERCURIO,
        Mercurio_Coord = InstrumentsFormat.FORMAT_TOPCON_MERCURIO
    }
}
