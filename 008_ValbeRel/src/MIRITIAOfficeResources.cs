namespace MIRITIAOfficeResources
{
    /// <summary>
    /// Names of the CAD commands that FormDocument handles itself (m_cadCmdLine_CommandExecute).
    /// A ribbon button sends its Tag as the command name, so a command that a button starts has
    /// that button's Tag as its name.
    /// </summary>
    internal static class Resources
    {
        internal const string CAD_MENU_ADDTOPOPOINT = "ADDTOPOPOINT";
        internal const string CAD_MENU_ADDTOPOPOINTRIF = "ADDTOPOPOINTRIF";
        internal const string CAD_MENU_ADDTOPOPOINT_FREESTATION = "ADDTOPOPOINT_FREESTATION";
        internal const string CAD_MENU_DOCUMENT_SETTINGS = "DOCUMENT_SETTINGS";
        internal const string CAD_MENU_SURVEYSETTINGS = "SURVEYSETTINGS";
        internal const string CAD_MENU_INSTRUMENTSETTINGS = "INSTRUMENTSETTINGS";
        internal const string CAD_MENU_IMPORT_SURVEY = "IMPORT_SURVEY";
        /// <summary>Tag of MainForm buttonX1, DXF export page: its branch runs ExecuteExport(3), the DXF export.</summary>
        internal const string CAD_MENU_EXPORT_DATCAT = "DXF";
        internal const string CAD_MENU_IMPORT_POINTSXYZ = "IMPORT_POINTSXYZ";
        internal const string CAD_MENU_IMPORT_POINTSCSV = "IMPORT_POINTSCSV";
        internal const string CAD_MENU_IMPORT_INSTRUMENTFORMAT = "IMPORT_INSTRUMENTFORMAT";
        internal const string CAD_MENU_IMPORT_INSTRUMENTFORMAT_NOGPS = "IMPORT_INSTRUMENTFORMAT_NOGPS";
        internal const string CAD_MENU_IMPORT_DATCAT = "IMPORT_DATCAT";
        internal const string CAD_MENU_DISTANCE = "DISTANCE";
        internal const string CAD_MENU_POINTDISTANCE = "POINTDISTANCE";
        internal const string CAD_MENU_ANGLE = "ANGLE";
        internal const string CAD_MENU_ADDID = "ADDID";
        internal const string CAD_MENU_AADAREA = "AADAREA";
        internal const string CAD_MENU_OSNAP_SETTINGS = "OSNAP_SETTINGS";
        internal const string CAD_MENU_GRID_SETTINGS = "GRID_SETTINGS";
        internal const string CAD_MENU_SETTINGS = "SETTINGS";
        internal const string CAD_MENU_ORTHOMODE = "ORTHOMODE";
        internal const string CAD_MENU_VIEW_OBS = "VIEW_OBS";
        internal const string CAD_MENU_VIEW_MAP = "VIEW_MAP";
        /// <summary>Tag of MainForm btnExportTXT: its branch runs ExecuteExport(4), the text export.</summary>
        internal const string CAD_MENU_EXPORT_DXF = "ExASCII";
        /// <summary>Tag of MainForm btnExportInstFormat.</summary>
        internal const string CAD_MENU_EXPORT_INSTRUMENTFORMAT = "ExInstFormat";
        /// <summary>Tag of MainForm btnUploadController.</summary>
        internal const string CAD_MENU_EXPORT_INSTRUMENTFORMAT_NOGPS = "UPLOADCONTROLLER";
        /// <summary>Start of the commands MainForm posts when an ATLAS II, ATLAS II Plus, MINIX or FIBERGLASS controller is plugged (ExportMobileATLAS, ExportMobileATLASPLUS, ExportMobileMINIX, ExportMobileGS): the upload to the controller, as UPLOADCONTROLLER.</summary>
        internal const string CAD_MENU_EXPORT_MOBILE = "ExportMobile";
        /// <summary>Tag of MainForm btnExportDat: its branch runs ExecuteExport(5), the Pregeo DAT export.</summary>
        internal const string CAD_MENU_EXPORT_DATA = "ExPregeoDat";
        internal const string CAD_MENU_ADDPARCEL = "ADDPARCEL";
        internal const string CAD_MENU_SURVEYELABORATION = "SURVEYELABORATION";
        internal const string CAD_MENU_IMPORT_GPS = "IMPORT_GPS";
        internal const string CAD_MENU_IMPORT_V60GPS = "IMPORT_V60GPS";
        internal const string CAD_MENU_IMPORT_V65GPS = "IMPORT_V65GPS";
        internal const string CAD_MENU_IMPORT_MX50 = "IMPORT_MX50";
        internal const string CAD_MENU_IMPORT_X30 = "IMPORT_X30";
        /// <summary>Tag of MainForm btnUploadTPS.</summary>
        internal const string CAD_MENU_EXPORTREMOTEGS = "ExTPSXPAD";
        internal const string CAD_MENU_ADDMEASURES_FIXEDY = "ADDMEASURES_FIXEDY";
        internal const string CAD_MENU_ADDMEASURES_FIXEDX = "ADDMEASURES_FIXEDX";
        internal const string CAD_MENU_SHIFT_BASE_GPS = "SHIFT_BASE_GPS";
    }
}
