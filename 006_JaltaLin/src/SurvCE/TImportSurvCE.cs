/*
 * Imports a comma-separated survey text file into a project through four callbacks. Execute reads
 * the file line by line, picks a handler from each line's first field, and each handler reads the
 * remaining fields by a two-character prefix. When points are requested, GPS base points and
 * total-station points go to the point callback as soon as their lines are read. GPS and
 * total-station measurements are buffered in two lists and handed to the callbacks only after the
 * whole file has been read. Several GPS record types hold no measurement of their own and fill in
 * the most recently buffered GPS item, so they only take effect after a $GPSMS line, just as
 * heights and angle units only apply to the lines after the record that sets them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using LorleTor;

namespace JaltaLin.SurvCE
{
    /// <summary>
    /// Holds the four project callbacks and the parse state that all record handlers share; the
    /// buffered lists and the angle settings stay on the instance from one Execute call to the
    /// next.
    /// </summary>
    public class TImportSurvCE
    {
        /// <summary>
        /// Called both while reading ($GPSBS, $CSSTP, $CSEBP) and in the final import phase; each
        /// call reads back an out flag that the point counter follows.
        /// </summary>
        TExternal_ImportPoint m_AddTopoPointFunc;
        /// <summary>
        /// Asked before most point adds, so a name it reports as existing is not added again;
        /// $CSSTP stations are the one case added without asking.
        /// </summary>
        TExternal_PointExists m_TopoPointExists;
        /// <summary>
        /// Invoked only in the final import phase, and skipped there when null.
        /// </summary>
        TExternal_ImportMeasureGPS m_AddMeasureGPSFunc;
        TExternal_ImportMeasureTPS m_AddMeasureTPSFunc;

        /// <summary>
        /// Angle unit applied to total-station angles; it starts sexagesimal and changes only
        /// through AU0 or AU1 in a $UNIT record, and it is never reset between Execute calls.
        /// </summary>
        TAngleType angleType = TAngleType.anSexagesimal;
        /// <summary>
        /// Set only from AZ0 or AZ1 in a $UNIT record; any other AZ value leaves it as it was.
        /// </summary>
        TAngleDirection angleDir;

        /// <summary>
        /// The follow-up handlers for $GPSP, $GPSB, $GPSUTCB/R and $GPSQ edit the last element in
        /// place, which works because MeasureGPSItem is a class and the list holds references.
        /// </summary>
        List<MeasureGPSItem> listMeasureGPS;
        List<MeasureTPSItem> listMeasureTPS;
        /// <summary>
        /// Unit passed to Maths.StringToDistance for every distance and height field; Execute sets
        /// it at the start of each call.
        /// </summary>
        TDistanceUnits m_distanceUnit;

        public TImportSurvCE(TExternal_ImportPoint pAddPointFunc, TExternal_PointExists pTopoPointExists,
                                TExternal_ImportMeasureGPS pAddMeasureGPS, TExternal_ImportMeasureTPS pAddMeasureTPS)
        {
            m_AddTopoPointFunc = pAddPointFunc;
            m_TopoPointExists = pTopoPointExists;
            m_AddMeasureGPSFunc = pAddMeasureGPS;
            m_AddMeasureTPSFunc = pAddMeasureTPS;
            listMeasureGPS = new List<MeasureGPSItem>();
            listMeasureTPS = new List<MeasureTPSItem>();
        }
        
        /// <summary>
        /// Each call adds to the same buffered lists, so calling it twice on one instance
        /// re-imports the measurements already buffered. Both counters start at zero on every call.
        /// Returns false when the file cannot be read to its end.
        /// </summary>
        public bool Execute(string fileName, TDistanceUnits distanceUnit, bool importPoint, bool importMeasure, 
                                                        out int iPointAdd, out int iMeasAdd)
        {
            // Becomes true only once reading and both import loops have finished without an
            // exception.
            bool bRet = false;
            iPointAdd = 0;
            iMeasAdd = 0;
            m_distanceUnit = distanceUnit;
            System.IO.StreamReader objRead = null;
            try
            {
                // Any exception from here on makes the import fail. If reading fails partway,
                // points already handed over stay in the project, but none of the buffered
                // measurements are imported.
                objRead = new System.IO.StreamReader(fileName);
                string stringData = objRead.ReadLine();
                // Base and rover heights from the latest $GPSHV line; both are 0 until one is read
                // and are copied into every later $GPSMS, $CSTSDM and $CSET item, so a $GPSHV only
                // affects lines below it.
                double dHBase = 0;
                double dHRover = 0;
                while (stringData != null)
                {
                    // Empty lines are skipped before splitting.
                    if (stringData.Length > 0)
                    {
                        //GPS
                        string[] sData = stringData.Split(',');//record group
                        // Fields are read as a two-character tag plus a value, so "PNA12" gives
                        // tag PN and value A12; a field shorter than two characters, such as the
                        // empty one after a trailing comma, makes Substring throw, and the catch
                        // below then ends the import with false.
                        if (sData.Length > 0)
                        {
                            // $UNIT updates the angle fields in place, so angles on later lines
                            // use the new unit.
                            if (sData[0] == "$UNIT")
                                ReadUnits(sData, ref angleType, ref angleDir);
                            else if (sData[0] == "$GPSBS")
                            {
                                // $GPSBS base points are added at once and counted in iPointAdd;
                                // with importPoint false the line is ignored.
                                if (importPoint) ReadGPSPoint(sData, ref iPointAdd);
                            }
                            else if (sData[0] == "$GPSHV")
                                ReadHBaseRover(sData, ref dHBase, ref dHRover);
                            else if (sData[0] == "$GPSMS")
                            {
                                // A $GPSMS line starts a new buffered GPS item; it is kept when
                                // either flag is set because the import phase builds both GPS
                                // points and GPS measures from these items.
                                if (importMeasure || importPoint) ReadGPSMeasure(sData, dHBase, dHRover);
                            }
                            else if (sData[0] == "$GPSP")
                            { 
                                // Without a preceding $GPSMS these follow-up records find an empty
                                // list and change nothing.
                                if (importMeasure || importPoint) ReadGPSMeasure_Point(sData);
                            }
                            else if (sData[0] == "$GPSB")
                            {
                                if (importMeasure || importPoint) ReadGPSMeasure_BaseInfo(sData);
                            }
                            else if (sData[0] == "$GPSUTCB" || sData[0] == "$GPSUTCR")
                            {
                                // $GPSUTCB and $GPSUTCR both write the same six covariance fields
                                // of the last GPS item, so when both follow one $GPSMS the values
                                // of the later line remain.
                                if (importMeasure || importPoint) ReadGPSMeasure_Coovariance(sData);
                            }
                            else if (sData[0]=="$GPSUTCS")
                            {
                            }
                            else if (sData[0].IndexOf("$GPSQ:") >= 0)
                            {
                                // Matched by containment rather than equality, so the first field,
                                // which also carries the first quality value after "$GPSQ:", still
                                // selects this handler.
                                if (importMeasure || importPoint) ReadGPSMeasure_Quality(sData);
                            }
                            //TPS
                            else if (sData[0] == "$CSSTP")
                            { 
                                // Station points from $CSSTP are added without an existence check,
                                // while $CSEBP points below are added only when the name is new.
                                if (importPoint) ReadTPSPoint(sData, ref iPointAdd, false);
                            }
                            else if (sData[0] == "$CSEBP")
                            {
                                if (importPoint) ReadTPSPoint(sData, ref iPointAdd, true);
                            }
                            else if (sData[0] == "$CSTSDM") ReadTPSMeasure(sData, dHBase, dHRover);
                            else if (sData[0] == "$CSET") ReadTPSMeasure(sData, dHBase, dHRover);
                        }
                    }
                    //--next
                    stringData = objRead.ReadLine();
                }
                //--
                //import
                if (importMeasure || importPoint)
                {
                    bool bCommit = false;
                    bool added = false;
                    ///GPS
                    for (int i = 0; i < listMeasureGPS.Count; i++)
                    {
                        // GPS points are created here rather than while reading, so the grid
                        // coordinates from a $GPSP line after the $GPSMS are already in the item.
                        MeasureGPSItem gpsItem = listMeasureGPS[i];

                        if (importPoint && m_AddTopoPointFunc != null)
                        {
                            if (!m_TopoPointExists(gpsItem.PointName))
                            {
                                m_AddTopoPointFunc(PointType.ptGPS, gpsItem.PointName, gpsItem.Codice, gpsItem.Codice,
                                                    gpsItem.dX, gpsItem.dY, gpsItem.dZ, gpsItem.dLat, gpsItem.dLon, gpsItem.dElev, false, out added);
                                // The counter follows the out flag and goes up when the callback
                                // sets added to false.
                                if (!added) iPointAdd++;
                            }
                        }
                        if (importMeasure && m_AddMeasureGPSFunc != null)
                        {
                            // One measure goes out per buffered item, with the code string passed
                            // in two places, the satellite count narrowed to short and the DOP and
                            // RMS values narrowed to float.
                            m_AddMeasureGPSFunc(gpsItem.dtMeas, gpsItem.BaseName, gpsItem.PointName, gpsItem.Codice,
                                                gpsItem.dLat, gpsItem.dLon, gpsItem.dElev, gpsItem.dHRover, gpsItem.dHBase, gpsItem.dateUTCStart, gpsItem.dateUTCEnd,
                                                gpsItem.Codice, 0, (short)gpsItem.iGPS, 0, (float)gpsItem.dHDOP, (float)gpsItem.dVDOP, (float)gpsItem.dGDOP, (float)gpsItem.dPDOP,
                                                (float)gpsItem.dHRMS, (float)gpsItem.dVRMS, gpsItem.quality, gpsItem.dXX, gpsItem.dXY, gpsItem.dXZ, gpsItem.dYY, gpsItem.dYZ, gpsItem.dZZ, out added);
                            if (!added) iMeasAdd++;
                        }
                    }

                    ///TPS
                    for (int i = 0; i < listMeasureTPS.Count; i++)
                    {
                        // No points are created from total-station items; stations and observed
                        // points come only from $CSSTP and $CSEBP lines while reading.
                        MeasureTPSItem tpsItem = listMeasureTPS[i];

                        if (importMeasure && m_AddMeasureTPSFunc != null)
                        {
                            m_AddMeasureTPSFunc(tpsItem.dtMeas, tpsItem.BaseName, tpsItem.PointName, tpsItem.Codice,
                                                tpsItem.dHBase, tpsItem.dHA, tpsItem.dVA, tpsItem.dSD, tpsItem.dHPrism, tpsItem.dX, tpsItem.dY, tpsItem.dZ, 
                                                TPSReflectorType.prUnknown, out added);
                            if (!added) iMeasAdd++;
                        }
                    }
                }
                //--
                bRet = true;
            }
            catch { }
            finally
            {
                // Runs whether the import finished or an exception was swallowed, so the reader is
                // released in both cases.
                if (objRead != null) objRead.Close(); 
            }
            return bRet;
        }

        /// <summary>
        /// Checks every field after the record tag for AZ (direction) and AU (unit); a value such
        /// as AU2 parses but matches no case and leaves angleType unchanged. The ref parameters are
        /// the instance fields themselves.
        /// </summary>
        private void ReadUnits(string[] sData, ref TAngleType angleType, ref TAngleDirection angleDir)
        {
            for (int i = 1; i < sData.Length; ++i)
            {
                string file_type = sData[i].Substring(0, 2);
                if (file_type == "AZ")
                {
                    int iTemp = Common.StringToInt(sData[i].Substring(2));
                    switch (iTemp)
                    {
                        case 0: { angleDir = TAngleDirection.TurnedRight; break; }
                        case 1: { angleDir = TAngleDirection.TurnedLeft; break; }
                    }
                }
                else if (file_type == "AU")
                {
                    int iTemp = Common.StringToInt(sData[i].Substring(2));
                    switch (iTemp)
                    {
                        case 0: { angleType = TAngleType.anSexagesimal; break; }
                        case 1: { angleType = TAngleType.anSexagesimalR; break; }
                    }
                }
            }
        }

        /// <summary>
        /// Collects name, code and grid coordinates from one station record and adds it as a
        /// total-station point. Example: fields X1100 and Y1200 give dY from 100 and dX from 200
        /// after unit conversion, because X1 holds northing and Y1 easting. When both PN and PT
        /// appear, the later field wins; missing fields leave an empty string or zero.
        /// </summary>
        private string ReadTPSPoint(string[] sData, ref int iPointAdd, bool checkExists)
        {
            string file_type;
            string sPointName = "";
            string sCodice = "";
            double dX = 0, dY = 0, dZ = 0;
            bool added = false;
            bool conversionError = false;

            for (int i = 1; i < sData.Length; ++i)
            {
                file_type = sData[i].Substring(0, 2);
                if (file_type == "PN" || file_type == "PT")
                {
                    sPointName = sData[i].Substring(2);
                }
                else if (file_type == "X1") //ST 5010 North
                {
                    dY = Maths.StringToDistance(sData[i].Substring(2), m_distanceUnit, out conversionError);
                }
                else if (file_type == "Y1") //ST 5010 East
                {
                    dX = Maths.StringToDistance(sData[i].Substring(2), m_distanceUnit, out conversionError);
                }
                else if (file_type == "Z1") //ST 5010 Elevation
                {
                    dZ = Maths.StringToDistance(sData[i].Substring(2), m_distanceUnit, out conversionError);
                }
                else if (file_type == "C1") //ST 5010 Code
                {
                    sCodice = sData[i].Substring(2);
                }
            }
            //save
            bool save = true;
            // With checkExists false, save stays true, so the point is added even when the name
            // already exists.
            if (checkExists) save = !m_TopoPointExists(sPointName);
            if (save)
            {
                m_AddTopoPointFunc(PointType.ptTopo, sPointName, sCodice, sCodice,
                                   dX, dY, dZ, 0.0, 0.0, 0.0, false, out added);
                if (!added) iPointAdd++;
            }
            // The point name is returned, and it is empty when the record had neither PN nor PT.
            return sPointName;
        }

        /// <summary>
        /// Reads ID as instrument height and TH as target height; a tag the record lacks leaves the
        /// caller's value unchanged.
        /// </summary>
        private void ReadHInstrumentTarget(string[] sData, ref double dHInstrument, ref double dHTarget)
        {
            bool conversionError = false;

            for (int i = 1; i < sData.Length; ++i)
            {
                string file_type = sData[i].Substring(0, 2);
                if (file_type == "ID") //Instrument height
                {
                    dHInstrument = Maths.StringToDistance(sData[i].Substring(2), m_distanceUnit, out conversionError);
                }
                else if (file_type == "TH") //Target height
                {
                    dHTarget = Maths.StringToDistance(sData[i].Substring(2), m_distanceUnit, out conversionError);
                }
            }
        }

        /// <summary>
        /// Builds one total-station measurement and appends it to listMeasureTPS. PT names the
        /// occupied station and PN the observed point, while the heights come from the caller, not
        /// from the record.
        /// </summary>
        private void ReadTPSMeasure(string[] sData, double dHInstrument, double dHTarget)
        {
            MeasureTPSItem meas = new MeasureTPSItem();
            meas.dHBase = dHInstrument;
            meas.dHPrism = dHTarget;
            bool conversionError = false;

            for (int i = 1; i < sData.Length; ++i)
            {
                string file_type = sData[i].Substring(0, 2);
                if (file_type == "PT")
                {
                    meas.BaseName = sData[i].Substring(2);
                }
                else if (file_type == "PN")
                {
                    meas.PointName = sData[i].Substring(2);
                }
                else if (file_type == "AN") //Angolo azimutale
                {
                    meas.dHA = Common.StringToDouble(sData[i].Substring(2));
                    // Converted with the angleType in force when this line is read, so a later
                    // $UNIT does not change angles already buffered.
                    meas.dHA = Maths.AngleTypeToRadians(meas.dHA, angleType);
                }
                else if (file_type == "AT") //Angolo Zenitale
                {
                    meas.dVA = Common.StringToDouble(sData[i].Substring(2));
                    meas.dVA = Maths.AngleTypeToRadians(meas.dVA, angleType);
                }
                else if (file_type == "SD") //ST 5010 Inclined distance
                {
                    meas.dSD = Maths.StringToDistance(sData[i].Substring(2), m_distanceUnit, out conversionError);
                }
                else if (file_type == "C1") //ST 5010 Code
                {
                    meas.Codice = sData[i].Substring(2);
                }
            }
            // Appended even when no field matched, in which case the names stay empty and the
            // values stay zero.
            listMeasureTPS.Add(meas);
        }

        /// <summary>
        /// Adds a GPS base point at once from geographic coordinates and leaves its grid
        /// coordinates at zero. CB (latitude) and CL (longitude) are converted from a
        /// degree-minute-second string to radians; C3 and Z1 both set the height, and the later
        /// field wins. A name the existence callback reports is skipped.
        /// </summary>
        private void ReadGPSPoint(string[] sData, ref int iPointAdd)
        {
            string file_type;
            string sPointName = "";
            string sCodice = "";
            double dLat = 0, dLon = 0, dElev = 0;
            bool added = false;
            bool conversionError = false;

            for (int i = 1; i < sData.Length; ++i)
            {
                file_type = sData[i].Substring(0, 2);
                if (file_type == "PN")
                {
                    sPointName = sData[i].Substring(2);
                }
                else if (file_type == "CL") //ST 5010 Longitude
                {
                    dLon = InstrumentsFormat.StringAngleDDMMSSToRad(sData[i].Substring(2));
                }
                else if (file_type == "CB") //ST 5010 Latitude
                {
                    dLat = InstrumentsFormat.StringAngleDDMMSSToRad(sData[i].Substring(2));
                }
                else if (file_type == "C3" || file_type == "Z1") //ST 5010 Elevation
                {
                    dElev = Maths.StringToDistance(sData[i].Substring(2), m_distanceUnit, out conversionError);
                }
                else if (file_type == "C1") //ST 5010 Code
                {
                    sCodice = sData[i].Substring(2);
                }
            }

            if (!m_TopoPointExists(sPointName))
            {
                m_AddTopoPointFunc(PointType.ptGPSBase, sPointName, sCodice, sCodice,
                                   0.0, 0.0, 0.0, dLat, dLon, dElev, false, out added);
                if (!added) iPointAdd++;
            }
        }

        /// <summary>
        /// Reads ID as base height and TH as rover pole height; a tag the record lacks leaves the
        /// caller's value unchanged, so a $GPSHV line with only TH keeps the earlier base height.
        /// </summary>
        private void ReadHBaseRover(string[] sData, ref double dHBase, ref double dHRover)
        {
            bool conversionError = false;

            for (int i = 1; i < sData.Length; ++i)
            {
                string file_type = sData[i].Substring(0, 2);
                if (file_type == "ID") //base stand height
                {
                    dHBase = Maths.StringToDistance(sData[i].Substring(2), m_distanceUnit, out conversionError);
                }
                else if (file_type == "TH") //ST 5010 rover pole height
                {
                    dHRover = Maths.StringToDistance(sData[i].Substring(2), m_distanceUnit, out conversionError);
                }
            }
        }

        /// <summary>
        /// Starts a new buffered GPS item that holds the name, the code, the geographic position
        /// and the current base and rover heights.
        /// </summary>
        private void ReadGPSMeasure(string[] sData, double dHBase, double dHRover)
        {
            MeasureGPSItem meas = new MeasureGPSItem();
            meas.dHBase = dHBase;
            meas.dHRover = dHRover;
            bool conversionError = false;

            for (int i = 1; i < sData.Length; ++i)
            {
                string file_type = sData[i].Substring(0, 2);
                if (file_type == "PN")
                {
                    meas.PointName = sData[i].Substring(2);
                }
                else if (file_type == "CL") //ST 5010 Longitude
                {
                    meas.dLon = InstrumentsFormat.StringAngleDDMMSSToRad(sData[i].Substring(2));
                }
                else if (file_type == "CB") //ST 5010 Latitude
                {
                    meas.dLat = InstrumentsFormat.StringAngleDDMMSSToRad(sData[i].Substring(2));
                }
                else if (file_type == "C3" || file_type == "Z1") //ST 5010 Elevation
                {
                    // The rover pole height is subtracted: a converted Z1 of 105.0 with dHRover
                    // 2.0 stores 103.0.
                    meas.dElev = Maths.StringToDistance(sData[i].Substring(2), m_distanceUnit, out conversionError) - dHRover;
                }
                else if (file_type == "C1") //ST 5010 Code
                {
                    meas.Codice = sData[i].Substring(2);
                }
            }
            listMeasureGPS.Add(meas);
        }

        /// <summary>
        /// Adds grid coordinates to the last buffered GPS item, with the same axis swap as station
        /// points (X1 goes to dY, Y1 to dX).
        /// </summary>
        private void ReadGPSMeasure_Point(string[] sData)
        {
            bool conversionError = false;
            if (listMeasureGPS.Count > 0)
            {
                MeasureGPSItem meas = listMeasureGPS[listMeasureGPS.Count - 1];
                for (int i = 1; i < sData.Length; ++i)
                {
                    string file_type = sData[i].Substring(0, 2);
                    if (file_type == "X1") //ST 5010 North                
                    {
                        meas.dY = Maths.StringToDistance(sData[i].Substring(2), m_distanceUnit, out conversionError);
                    }
                    else if (file_type == "Y1") //ST 5010 East
                    {
                        meas.dX = Maths.StringToDistance(sData[i].Substring(2), m_distanceUnit, out conversionError);
                    }
                    else if (file_type == "Z1") //ST 5010 Elevation
                    {
                        meas.dZ = Maths.StringToDistance(sData[i].Substring(2), m_distanceUnit, out conversionError);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the base name and the measurement time on the last buffered GPS item. A field
        /// containing "BaseStationID:" gives the name from position 22 on, with leading blanks
        /// removed. Any other field is tried as an exact date and time, and one that does not parse
        /// leaves dtMeas at the time the constructor set.
        /// </summary>
        private void ReadGPSMeasure_BaseInfo(string[] sData)
        {
            if (listMeasureGPS.Count > 0)
            {
                MeasureGPSItem meas = listMeasureGPS[listMeasureGPS.Count - 1];
                for (int i = 1; i < sData.Length; ++i)
                {
                    if (sData[i].IndexOf("BaseStationID:") >= 0)
                    {
                        meas.BaseName = sData[i].Substring(22).TrimStart();
                    }
                    else
                    {
                        try
                        {
                            meas.dtMeas = DateTime.ParseExact(sData[i], "ddMMyy,HHmmss,", CultureInfo.InvariantCulture);
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the UTC window of the last buffered item from tick counts. UF sets dateUTCStart
        /// and UT adds to it, while UM and UA do the same for dateUTCEnd, so an offset field only
        /// counts on top of a start field that came before it in the record. A value out of the
        /// DateTime range throws and is swallowed, leaving the field as it was.
        /// </summary>
        private void ReadGPSMeasure_UTC(string[] sData)
        {
            if (listMeasureGPS.Count > 0)
            {
                MeasureGPSItem meas = listMeasureGPS[listMeasureGPS.Count - 1];
                for (int i = 1; i < sData.Length; ++i)
                {
                    string file_type = sData[i].Substring(0, 2);
                    if (file_type == "UF")
                    {
                        try
                        {
                            meas.dateUTCStart = new DateTime(Common.StringToInt(sData[i].Substring(2)));
                        }
                        catch { }
                    }
                    else if (file_type == "UT")
                    {
                        try
                        {
                            TimeSpan ts = new TimeSpan(Common.StringToInt(sData[i].Substring(2)));
                            meas.dateUTCStart = meas.dateUTCStart.Add(ts);
                        }
                        catch { }
                    }
                    else if (file_type == "UM")
                    {
                        try
                        {
                            meas.dateUTCEnd = new DateTime(Common.StringToInt(sData[i].Substring(2)));
                        }
                        catch { }
                    }
                    else if (file_type == "UA")
                    {
                        try
                        {
                            TimeSpan ts = new TimeSpan(Common.StringToInt(sData[i].Substring(2)));
                            meas.dateUTCEnd = meas.dateUTCEnd.Add(ts);
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the six covariance terms onto the last buffered GPS item; a term the record lacks
        /// keeps its earlier value, which is zero unless a previous covariance line set it.
        /// </summary>
        private void ReadGPSMeasure_Coovariance(string[] sData)
        {
            if (listMeasureGPS.Count > 0)
            {
                MeasureGPSItem meas = listMeasureGPS[listMeasureGPS.Count - 1];
                for (int i = 1; i < sData.Length; ++i)
                {
                    string file_type = sData[i].Substring(0, 2);
                    if (file_type == "XX")
                    {
                        meas.dXX = Common.StringToDouble(sData[i].Substring(2));
                    }
                    else if (file_type == "XY")
                    {
                        meas.dXY = Common.StringToDouble(sData[i].Substring(2));
                    }
                    else if (file_type == "XZ")
                    {
                        meas.dXZ = Common.StringToDouble(sData[i].Substring(2));
                    }
                    else if (file_type == "YY")
                    {
                        meas.dYY = Common.StringToDouble(sData[i].Substring(2));
                    }
                    else if (file_type == "YZ")
                    {
                        meas.dYZ = Common.StringToDouble(sData[i].Substring(2));
                    }
                    else if (file_type == "ZZ")
                    {
                        meas.dZZ = Common.StringToDouble(sData[i].Substring(2));
                    }
                }
            }
        }

        /// <summary>
        /// Reads "label:value" fields instead of two-character prefixes, so it starts at index 0 to
        /// include the H.rms value carried in the first field.
        /// </summary>
        private void ReadGPSMeasure_Quality(string[] sData)
        {
            bool conversionError = false;
            if (listMeasureGPS.Count > 0)
            {
                MeasureGPSItem meas = listMeasureGPS[listMeasureGPS.Count - 1];
                for (int i = 0; i < sData.Length; ++i)
                {
                    // The label is the text before the first colon, with leading blanks removed; a
                    // field with no colon makes Substring throw, which ends the import with false.
                    string file_type = sData[i].Substring(0, sData[i].IndexOf(':')).TrimStart();
                    if (file_type == "$GPSQ")
                    {
                        meas.dHRMS = Maths.StringToDistance(sData[i].Substring(7), m_distanceUnit, out conversionError);
                    }
                    else if (file_type == "V.rms")
                    {
                        meas.dVRMS = Maths.StringToDistance(sData[i].Substring(6), m_distanceUnit, out conversionError);
                    }
                    else if (file_type == "Q")
                    {
                        // Any other text leaves quality at the gfConventionalBase default set by
                        // the constructor.
                        if (sData[i].Substring(8) == "Quality fix")
                            meas.quality = GPSFixQuality.gfStandAlone;
                    }
                    else if (file_type == "#Sats")
                    {
                        meas.iGPS = Common.StringToInt(sData[i].Substring(6));
                    }
                    else if (file_type == "PDOP")
                    {
                        meas.dPDOP = Common.StringToDouble(sData[i].Substring(6));
                    }
                    else if (file_type == "HDOP")
                    {
                        meas.dHDOP = Common.StringToDouble(sData[i].Substring(6));
                    }
                    else if (file_type == "VDOP")
                    {
                        meas.dVDOP = Common.StringToDouble(sData[i].Substring(6));
                    }
                }
            }
        }

        /// <summary>
        /// Mutable record for one GPS observation, built by ReadGPSMeasure and completed by the
        /// lines that follow it. Every field starts as an empty string, zero, gfConventionalBase or
        /// the current local time, so whatever the file never supplies is imported with these
        /// values.
        /// </summary>
        internal class MeasureGPSItem
        {
            public string BaseName;
            public string PointName;
            public string Codice;
            public double dLat, dLon, dElev, dX, dY, dZ, dHBase, dHRover;
            public double dXX, dXY, dXZ, dYY, dYZ, dZZ;
            public double dHDOP, dVDOP, dGDOP, dPDOP, dHRMS, dVRMS;
            public GPSFixQuality quality;
            public Int32 iGPS;
            public DateTime dtMeas, dateUTCStart, dateUTCEnd;

            public MeasureGPSItem()
            {
                BaseName = "";
                PointName = "";
                Codice = "";
                dLat = dLon = dElev = 0;
                dHBase = dHRover = 0;
                dX = dY = dZ = 0;
                dXX = dXY=dXZ=dYY=dYZ=dZZ=0;
                dHDOP = dVDOP = dGDOP = dPDOP = dHRMS = dVRMS = 0;
                quality = GPSFixQuality.gfConventionalBase;
                iGPS = 0;
                // The three times default to the moment the $GPSMS line was read, and only a later
                // record can overwrite them.
                dtMeas = DateTime.Now;
                dateUTCStart = DateTime.Now;
                dateUTCEnd = DateTime.Now;
            }
        }

        /// <summary>
        /// Mutable record for one total-station observation, filled by ReadTPSMeasure; angles are
        /// in radians and distances in converted units. Every field starts as an empty string, zero
        /// or the current local time.
        /// </summary>
        internal class MeasureTPSItem
        {
            public string BaseName;
            public string PointName;
            public string Codice;
            public double dX, dY, dZ, dHA, dVA, dSD;
            public double dHBase, dHPrism;
            public DateTime dtMeas;

            public MeasureTPSItem()
            {
                BaseName = "";
                PointName = "";
                Codice = "";
                dHBase = dHPrism = 0;
                dX = dY = dZ = 0;
                dtMeas = DateTime.Now;
                dHA = dVA = dSD = 0;
            }
        }
    }
}
