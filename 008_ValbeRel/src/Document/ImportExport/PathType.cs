namespace ValbeRel.Document.ImportExport
{
    /// <summary>
    /// Where a file is imported from or exported to: the values are the options of
    /// DialogImportExportResourceSelect.SelectOption.
    /// </summary>
    public enum PathType
    {
        prtLocal = 0,
        prtcloud = 1,
        prtdropbox = 2,
        prtSkyDrive = 3,
        prtGoogleDrive = 4,
        prtControllerFolder = 5
    }
}
