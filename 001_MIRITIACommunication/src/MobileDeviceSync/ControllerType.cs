namespace MIRITIA.MobileDeviceSync
{
    /// <summary>
    /// Field controller models recognised from the model string the connected device reports.
    /// Unknown is a device that matches none of them (and the default value).
    /// </summary>
    public enum ControllerType
    {
        Unknown = 0,
        XPADII,
        ATLASII,
        ATLASIIPLUS,
        FIBERGLASS,
        MINIX,
        GPS9500,
        V60GPS,
        V65GPS,
        MX50,
        X30,
        AlrinorWinCE,
        TrimbleTSCe,
        TrimbleAndroid,
        X3_Custom_Winws4,
        CustomTrimbleDevice,
        SurveyTrimbleR8,
        SurveyTrimbleR8s,
        SurveyTrimbleR10
    }
}
