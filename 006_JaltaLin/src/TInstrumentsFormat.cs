/*
 * Declares the import/export direction flag and the callback signatures through which format
 * readers and writers exchange points, measurements and survey codes with the host program. Import
 * callbacks receive parsed values and report back through out flags such as pointRenamed or
 * bError, while export callbacks hand one item out per index.
 */
using System;
using System.Windows.Forms;

namespace JaltaLin
{
    public enum FormatType
    {
        ImportFormat = 0,
        ExportFormat = 1,
        /// <summary>
        /// Import and Export are aliases with the same underlying values 0 and 1, so each compares
        /// equal to ImportFormat or ExportFormat.
        /// </summary>
        Import = ImportFormat,
        Export = ExportFormat
    }

    /* Delegate */
    public delegate void TExternal_ImportPoint(LorleTor.PointType pType, string sPointName, string sPointCode, string sPointDesc, double dX, double dY, double dZ, double dLat, double dLon, double dHeight, bool reflectorLess, out bool pointRenamed); 
    public delegate void TExternal_ImportRefPoint(string sPointName, string sPointCode, string sPointDesc, double dX, double dY, double dZ, double dLat, double dLon, double dHeight, out bool pointRenamed);
    /// <summary>
    /// Lets an importer ask whether a name is already stored, so it can choose between adding a
    /// point and updating it.
    /// </summary>
    public delegate bool TExternal_PointExists(string sPointName);
    public delegate void TExternal_ImportMeasureTPS(DateTime date, string sStationBase, string sPointName, string sPointCode, double dInstrumentHeight, double dHA, double dVA, double dSD, double dHP, double X, double Y, double Z, LorleTor.TPSReflectorType reflectorType, out bool bError);
    /// <summary>
    /// Same values as the TPS callback above, but the station and target positions are passed as
    /// point values instead of three loose coordinates.
    /// </summary>
    public delegate void TExternal_ImportMeasureTPS2(DateTime date, string sStationBase, string sPointName, string sPointCode, double dInstrumentHeight, double dHA, double dVA, double dSD, double dHP, LorleTor.TXYZPoint StationPos, LorleTor.TXYZPoint PointPos, LorleTor.TPSReflectorType reflectorType, out bool bError);
    public delegate void TExternal_ImportMeasureGPS(DateTime date, string sStationBase, string sPointName, string sPointCode, double dLat, double dLon, double dHeight, double dRoverAntennaH, double dBaseAntennaH, DateTime UTCDateTimeBegin, DateTime UTCDateTimeEnd, string sDescr, int iEpochs, short iGPS, short iGPSGlonass, float dHDOP, float dVDOP, float dGDOP, float dPDOP, float dHRMS, float dVRMS, LorleTor.GPSFixQuality quality, double dXX, double dXY, double dXZ, double dYY, double dYZ, double dZZ, out bool bError);
    public delegate void TExternal_SurveyCodeCount(out int iSurveyCodeCount);
    /// <summary>
    /// Paired with TExternal_SurveyCodeCount; each call returns one code and its description for
    /// the given index.
    /// </summary>
    public delegate void TExternal_ExportSurveyCode(int CodeIdx, out string sCode, out string sDescription, out bool bError);
    public delegate void TExternal_MeasureCount(out int iMeasureCount);
    public delegate void TExternal_PointCount(out int iPointCount);
    /// <summary>
    /// The slope distance comes back as the library's TDouble type, unlike the other outputs, which
    /// are plain doubles.
    /// </summary>
    public delegate void TExternal_ExportMeasure(int MeasureIdx, out string sPointName, out string sPointCode, out double dInstrumentHeight, out double dHA, out double dVA, out LorleTor.TDouble dSD, out double dHP, out bool bError);
    public delegate void TExternal_ExportPoint(int PointIdx, out string sPointName, out string sPointCode, out string sPointDesc, out double dX, out double dY, out double dZ, out double dLat, out double dLon, out double dHeight, out bool bError);
    /// <summary>
    /// Has the same parameters as TExternal_ImportPoint, so one handler method can serve both
    /// delegates.
    /// </summary>
    public delegate void TExternal_UpdatePoint(LorleTor.PointType pType, string sPointName, string sPointCode, string sPointDesc, double dX, double dY, double dZ, double dLat, double dLon, double dHeight, bool reflectorLess, out bool pointRenamed);
}
