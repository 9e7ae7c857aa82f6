/*
 * Delegate signatures for exchanging survey data with an external host. Export callbacks fill
 * out-parameters for the item at a given index. Import callbacks receive a measure or point field
 * by field. Count callbacks report how many measures, points or codes exist. Failures come back
 * through a bError flag, and point imports and updates return a pointRenamed flag.
 */
using LorleTor;
using System;

namespace ValbeRel.Document.Survey
{
    /// <summary>
    /// Fills the named fields of the measure at MeasureIdx; bError signals that no values could be
    /// given for that index.
    /// </summary>
    public delegate void TExternal_ExportMeasure(int MeasureIdx, out string sPointName, out string sPointCode,
        out double dInstrumentHeight, out double dHA, out double dVA,
        out double dSD, out double dHP, out bool bError);
    public delegate void TExternal_ExportPoint(int PointIdx, out string sPointName, out string sPointCode,
        out string  sPointDesc, out double dX, out double dY, out double dZ,
        out double dLat, out double dLon, out double dHeight, out bool bError);
    public delegate void TExternal_ExportSurveyCode(int CodeIdx, out string sCode,
        out string sDescription, out bool bError);
    /// <summary>
    /// GPS import carries position, both antenna heights, the UTC time span, epoch and satellite
    /// counts, DOP and RMS values, fix quality and the six terms dXX to dZZ.
    /// </summary>
    public delegate void TExternal_ImportMeasureGPS(DateTime date, string sStationBase, string sPointName, string sPointCode,
        double dLat, double dLon, double dHeight, double dRoverAntennaH, double dBaseAntennaH,
        DateTime UTCDateTimeBegin, DateTime UTCDateTimeEnd,
        string sDescr, int iEpochs,
        short iGPS, short iGPSGlonass, float dHDOP, float dVDOP, float dGDOP, float dPDOP, float dHRMS, float dVRMS,
        GPSFixQuality quality, double dXX, double dXY, double dXZ,
        double dYY, double dYZ, double dZZ, out bool bError);
    /// <summary>
    /// Target coordinates come as separate doubles here, while the TPS2 form takes station and
    /// point as TXYZPoint values.
    /// </summary>
    public delegate void TExternal_ImportMeasureTPS(DateTime date, string sStationBase, string sPointName, string sPointCode,
        double dInstrumentHeight, double dHA, double dVA, double dSD, double dHP,
        double dX, double dY, double dZ, TPSReflectorType reflectorType, out bool bError);
    public delegate void TExternal_ImportMeasureTPS2(DateTime date, string sStationBase, string sPointName, string sPointCode,
        double dInstrumentHeight, double dHA, double dVA, double dSD, double dHP,
        TXYZPoint StationPos, TXYZPoint PointPos, TPSReflectorType reflectorType, out bool bError);
    /// <summary>
    /// Import and update share exactly the same parameter list.
    /// </summary>
    public delegate void TExternal_ImportPoint(PointType pType, string sPointName, string sPointCode, string sPointDesc,
        double dX, double dY, double dZ, double dLat, double dLon,
        double dHeight, bool reflectorLess, out bool pointRenamed);
    public delegate void TExternal_ImportRefPoint(string sPointName, string sPointCode, string sPointDesc, double dX, double dY, double dZ,
                                                  double dLat, double dLon, double dHeight, out bool pointRenamed);
    public delegate void TExternal_MeasureCount(out int iMeasureCount);
    public delegate void TExternal_PointCount(out int iPointCount);
    /// <summary>
    /// Unlike the other queries, this one returns its answer directly instead of through an out
    /// parameter.
    /// </summary>
    public delegate bool TExternal_PointExists(string sPointName);
    public delegate void TExternal_SurveyCodeCount(out int iSurveyCodeCount);
    public delegate void TExternal_UpdatePoint(PointType pType, string sPointName, string sPointCode, string sPointDesc,
        double dX, double dY, double dZ, double dLat, double dLon,
        double dHeight, bool reflectorLess, out bool pointRenamed);
}
