namespace ValbeRel.Document.ImportExport
{
    /// <summary>
    /// Plain resource strings of the import/export records. String80 fills the text slot of the
    /// obsolete block that TDocumentSettingsCE.Save still writes for older readers; no reader
    /// takes its value back.
    /// </summary>
    internal static class Resource1
    {
        internal static string String80
        {
            get { return ""; }
        }
    }
}
