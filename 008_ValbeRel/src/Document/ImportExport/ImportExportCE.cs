namespace ValbeRel.UIObject
{
    /// <summary>
    /// Record types of the settings records in a .gfd file, as TImportExportGFD reads them back
    /// (RECTYPE_CADSETTINGS, RECTYPE_DOCUMENTINFO, RECTYPE_SURVSETTINGS, RECTYPE_TPSSETUP).
    /// </summary>
    public class ImportExportCE
    {
        public enum OptionsCode : short
        {
            CAD = 102,
            Survey = 106,
            DocInfo = 109,
            TPSSetup = 110
        }
    }
}
