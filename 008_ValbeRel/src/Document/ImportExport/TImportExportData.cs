namespace ValbeRel.Document.ImportExport
{
    /// <summary>
    /// Import values run 0 to 4 and export values 5 to 8; keep the numbers stable.
    /// </summary>
    public enum TImportExportData
    {
        /// <summary>
        /// Import dei punti topografici
        /// </summary>
        ImportTopoPoints = 0,
        Unknow = ImportTopoPoints,
        /// <summary>
        /// Import dei punti di riferimento
        /// </summary>
        ImportRefPoints = 1,
        /// <summary>
        /// Codes can be imported, but no matching export value exists.
        /// </summary>
        ImportCodes = 2,
        ImportMeasuresTPS = 3,
        ImportMeasuresGPS = 4,

        ExportTopoPoints = 5,
        ExportRefPoints = 6,
        /// <summary>
        /// Export delle misure TPS
        /// </summary>
        ExportMeasuresTPS = 7,
        /// <summary>
        /// Export delle misure GPS
        /// </summary>
        ExportMeasuresGPS = 8 
    }
}
