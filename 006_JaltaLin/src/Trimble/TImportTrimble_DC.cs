/*
 * Imports a line-based survey text file by dispatching each line on its two-character record code
 * and a minimum line length, and pushes points and GNSS measurements to the host through the
 * callbacks given to the constructor. A 01 record sets the angle and coordinate-order state used
 * by later lines, and 10 point records are sent at once. GNSS records build up state: antenna
 * heights, offsets and the base record set values that each 71 baseline consumes, and 70 and 60
 * records patch the newest baseline in listMeasureGPS. Each baseline reaches the host only when
 * the next 75 or 71 record arrives or the file ends, with iStationGPS marking the last one already
 * sent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LorleTor;


namespace JaltaLin.Trimble
{
    public class TImportTrimble_DC
    {
        /// <summary>
        /// Default units until a 01 record overrides them; a 01 record carrying any other code
        /// leaves the previous value in place.
        /// </summary>
        private TAngleType angleType = TAngleType.degrees_360;
        private TAngleDirection angleDir;
        /// <summary>
        /// True when the file lists northing before easting; ReadPoint then puts the first
        /// coordinate field into Y and the second into X.
        /// </summary>
        private bool CoordOrderNEZ = true;
        /// <summary>
        /// Baselines parsed so far; only the last entry is patched by 70 and 60 records. This list
        /// and listPoint are created here and Execute does not clear them, so they carry over if
        /// Execute runs again on the same instance.
        /// </summary>
        private List<MeasureGPSItem> listMeasureGPS;
        /// <summary>
        /// Cache of points from 75 records, searched by exact upper-case name both by ReadGPSPoint
        /// and when a 72 record picks the base.
        /// </summary>
        private List<Point> listPoint;
        TExternal_ImportPoint m_AddTopoPointFunc;
        TExternal_PointExists m_TopoPointExists;
        TExternal_ImportMeasureTPS m_AddMeasureTPSFunc;
        TExternal_ImportMeasureGPS m_AddMeasureGPSFunc;
        TExternal_UpdatePoint m_UpdateTopoPointFunc;
        /// <summary>
        /// Set at the start of each Execute; every StringToDistance call in the readers uses it.
        /// </summary>
        TDistanceUnits m_distanceUnit;

        public TImportTrimble_DC(TExternal_ImportPoint pAddPointFunc, TExternal_UpdatePoint pUpdatePointFunc, TExternal_PointExists pTopoPointExists, TExternal_ImportMeasureTPS pAddMeasureTPSFunc, TExternal_ImportMeasureGPS pAddMeasureGPSFunc)
        {
            m_AddTopoPointFunc = pAddPointFunc;
            m_TopoPointExists = pTopoPointExists;
            m_AddMeasureTPSFunc = pAddMeasureTPSFunc;
            m_AddMeasureGPSFunc = pAddMeasureGPSFunc;
            m_UpdateTopoPointFunc = pUpdatePointFunc;
            listMeasureGPS = new List<MeasureGPSItem>();
            listPoint = new List<Point>();
        }

        /// <summary>
        /// Returns true only if the whole file was read without an exception escaping; on failure
        /// it returns false, and iPointAdd and iMeasAdd keep what was counted before the error. A
        /// point counts only when the add callback reports it was not renamed, and a measure only
        /// when its callback reports no error; updates of existing points are never counted.
        /// </summary>
        public bool Execute(string fileName, TDistanceUnits distanceUnit, out int iPointAdd, out int iMeasAdd)
        {
            bool bRes = false;
            iPointAdd = 0;
            iMeasAdd = 0;
            m_distanceUnit = distanceUnit;
            StreamReader r = null;
            try
            {
                r = new System.IO.StreamReader(fileName);
                string sData = r.ReadLine();
                string sSec;
                string sCurrentBase = "";
                // Base position used by each baseline; it keeps its previous value if a 72 record
                // names a base not found in listPoint.
                TGPSPosition gpspointBaseTemp = new TGPSPosition();
                double offsetVAntenna = 0;
                // dHBase and dHRover carry the antenna heights from 80 and 72 records into each
                // baseline.
                double dHBase = 0;
                double dHRover = 0;
                int iStationGPS;
                // Index of the last baseline already sent to the host; -1 means none has been sent
                // yet.
                iStationGPS = -1;

                while (sData != null)
                {
                    // Empty lines are skipped, but a one-character line makes Substring(0, 2)
                    // throw, which ends the import through the catch with a false result.
                    if (sData.Length > 0)
                    {
                        sSec = sData.Substring(0, 2);
                        // Each record code needs a minimum length covering the last column its
                        // reader takes; a shorter line with a known code is ignored without
                        // notice.
                        if (sSec == "01" && sData.Length >= 46)
                        {
                            ReadUnits(sData, ref angleType, ref angleDir, ref CoordOrderNEZ);
                        }
                        else if (sSec == "10" && sData.Length >= 86)
                        {
                            ReadPoint(sData, ref iPointAdd);
                        }
                        else if (sSec == "80" && sData.Length >= 21)
                        {
                            ReadGPSAntennaH(sData, ref dHRover);
                        }
                        else if (sSec == "60" && sData.Length >= 118)
                        {
                            ReadGPSCoovariance(sData); 
                        }
                        else if (sSec == "75" && sData.Length >= 103)
                        {
                            // Salva su DB eventuale dato precedente
                            if (iStationGPS < listMeasureGPS.Count - 1)
                            {
                                bool pointRenamed = false;
                                bool bError = false;
                                // Only the newest baseline can be pending, because every 75 or 71
                                // flushes before another one is appended. Example: the first 71
                                // tests -1 < -1, which is false, and just appends entry 0; a 70
                                // patches entry 0; the next 71 tests -1 < 0, sends entry 0, sets
                                // iStationGPS to 0 and appends entry 1, which the end-of-file
                                // block later sends.
                                MeasureGPSItem item = listMeasureGPS[listMeasureGPS.Count - 1];
                                iStationGPS = listMeasureGPS.Count - 1;

                                // The point is added if the host does not know it and updated
                                // otherwise; the measure is sent in both cases.
                                if(!m_TopoPointExists(item.PointName))
                                {
                                    m_AddTopoPointFunc(PointType.PointType_Generic_3D, item.PointName, item.Codice, item.Codice, item.dX, item.dY, item.dZ, item.dLat, item.dLon, item.dElev, false, out pointRenamed);
                                    if (!pointRenamed)
                                        iPointAdd++;
                                }
                                else
                                {
                                    m_UpdateTopoPointFunc(PointType.PointType_Generic_3D, item.PointName, item.Codice, item.Codice, item.dX, item.dY, item.dZ, item.dLat, item.dLon, item.dElev, false, out pointRenamed);
                                }

                                // Codice serves as both code and description, and the epoch and
                                // GLONASS counts are sent as 0.
                                m_AddMeasureGPSFunc(item.dtMeas, item.BaseName, item.PointName, item.Codice, item.dLat, item.dLon, item.dElev, item.dHRover, item.dHBase, item.dateUTCStart, item.dateUTCEnd, item.Codice, 0, (short)item.iGPS, 0, (float)item.dHDOP, (float)item.dVDOP, (float)item.dGDOP, (float)item.dPDOP, (float)item.dHRMS, (float)item.dVRMS, item.quality, item.dXX, item.dXY, item.dXZ, item.dYY, item.dYZ, item.dZZ, out bError);
                                if (!bError)
                                    iMeasAdd++;
                            }

                            // A 75 record appends no baseline, so after this flush nothing is
                            // pending until the next 71.
                            ReadGPSPoint(sData, ref iPointAdd);
                        }
                        else if (sSec == "71" && sData.Length >= 118)
                        {
                            // Salva su DB eventuale dato precedente
                            if (iStationGPS < listMeasureGPS.Count - 1)
                            {
                                bool pointRenamed = false;
                                bool bError = false;
                                MeasureGPSItem item = listMeasureGPS[listMeasureGPS.Count - 1];
                                iStationGPS = listMeasureGPS.Count - 1;

                                // Same flush as for 75 records; it has to run before
                                // ReadGPSBaseLine appends the new entry, or the pending entry
                                // would be skipped and the new one sent before its 70 and 60
                                // records arrive.
                                if (!m_TopoPointExists(item.PointName))
                                {
                                    m_AddTopoPointFunc(PointType.PointType_Generic_3D, item.PointName, item.Codice, item.Codice, item.dX, item.dY, item.dZ, item.dLat, item.dLon, item.dElev, false, out pointRenamed);
                                    if (!pointRenamed)
                                        iPointAdd++;
                                }
                                else
                                {
                                    m_UpdateTopoPointFunc(PointType.PointType_Generic_3D, item.PointName, item.Codice, item.Codice, item.dX, item.dY, item.dZ, item.dLat, item.dLon, item.dElev, false, out pointRenamed);
                                }

                                m_AddMeasureGPSFunc(item.dtMeas, item.BaseName, item.PointName, item.Codice, item.dLat, item.dLon, item.dElev, item.dHRover, item.dHBase, item.dateUTCStart, item.dateUTCEnd, item.Codice, 0, (short)item.iGPS, 0, (float)item.dHDOP, (float)item.dVDOP, (float)item.dGDOP, (float)item.dPDOP, (float)item.dHRMS, (float)item.dVRMS, item.quality, item.dXX, item.dXY, item.dXZ, item.dYY, item.dYZ, item.dZZ, out bError);
                                if (!bError)
                                    iMeasAdd++;
                            }

                            // The heights and the offset are passed as they stand now, so later
                            // 72, 73 and 80 records affect only later baselines.
                            ReadGPSBaseLine(sData, sCurrentBase, gpspointBaseTemp, offsetVAntenna, dHBase, dHRover, ref iPointAdd);
                        }
                        else if (sSec == "70" && sData.Length >= 75)
                        {
                            ReadGPSQuality(sData); 
                        }
                        else if (sSec == "72" && sData.Length >= 20)
                        {
                            // The height from the last 80 record becomes the base height, so the
                            // file must give the base antenna height before the 72 record and the
                            // rover height in a later 80 record.
                            dHBase = dHRover;
                            ReadGPSBaseRif(sData, ref sCurrentBase);
                            // Exact-name search among points already seen in 75 records; both
                            // sides are upper-cased, so case differences in the file do not
                            // matter.
                            for (int j = 0; j < listPoint.Count; j++)
                            {
                                if (listPoint[j].Name == sCurrentBase)
                                {
                                    gpspointBaseTemp = listPoint[j].GPSPosition;
                                    break;
                                }
                            }
                        }
                        else if (sSec == "73" && sData.Length >= 114)
                        {
                            ReadGPSOffsetVAntenna(sData, ref offsetVAntenna); 
                        }
                    }
                    // The loop ends when ReadLine returns null at end of file.
                    sData = r.ReadLine();
                }

                // Salva su DB eventuale dato precedente
                if (iStationGPS < listMeasureGPS.Count - 1)
                {
                    bool pointRenamed = false;
                    bool bError = false;
                    // Sends the baseline still pending at end of file; iStationGPS is not advanced
                    // here because nothing follows.
                    MeasureGPSItem item = listMeasureGPS[listMeasureGPS.Count - 1];

                    if (!m_TopoPointExists(item.PointName))
                    {
                        m_AddTopoPointFunc(PointType.PointType_Generic_3D, item.PointName, item.Codice, item.Codice, item.dX, item.dY, item.dZ, item.dLat, item.dLon, item.dElev, false, out pointRenamed);
                        if (!pointRenamed)
                            iPointAdd++;
                    }
                    else
                    {
                        m_UpdateTopoPointFunc(PointType.PointType_Generic_3D, item.PointName, item.Codice, item.Codice, item.dX, item.dY, item.dZ, item.dLat, item.dLon, item.dElev, false, out pointRenamed);
                    }

                    m_AddMeasureGPSFunc(item.dtMeas, item.BaseName, item.PointName, item.Codice, item.dLat, item.dLon, item.dElev, item.dHRover, item.dHBase, item.dateUTCStart, item.dateUTCEnd, item.Codice, 0, (short)item.iGPS, 0, (float)item.dHDOP, (float)item.dVDOP, (float)item.dGDOP, (float)item.dPDOP, (float)item.dHRMS, (float)item.dVRMS, item.quality, item.dXX, item.dXY, item.dXZ, item.dYY, item.dYZ, item.dZZ, out bError);
                    if (!bError)
                        iMeasAdd++;
                }
                bRes = true;
            }
            catch
            {
                // Any exception, such as a missing file, ends the import; callbacks already made
                // are not undone.
                bRes = false;
            }
            finally
            {
                // Closes the reader on both success and failure.
                if (r != null)
                    r.Close();
            }
            return bRes;

        }


        /// <summary>
        /// Reads single 0-based columns of a 01 record. Column 40 gives 1 for degrees or 2 for gon,
        /// column 45 gives 1 for clockwise or 2 for counterclockwise, and column 44 equal to 1
        /// selects NEZ order. Other angle or direction codes leave the current values, while any
        /// other order code sets NEZ to false.
        /// </summary>
        private void ReadUnits(string sData, ref TAngleType angleType, ref TAngleDirection angleDir, ref bool CoordinateNEZ)
        {
            switch (Common.StringToInt(sData[40].ToString()))
            {
                case 1: angleType = TAngleType.degrees_360; break;
                case 2: angleType = TAngleType.gon_400; break;
            }
            switch (Common.StringToInt(sData[45].ToString()))
            {
                case 1: angleDir = TAngleDirection.clockwise; break;
                case 2: angleDir = TAngleDirection.counterclockwise; break;
            }
            CoordinateNEZ = Common.StringToInt(sData[44].ToString()) == 1 ? true : false;
        }

        /// <summary>
        /// Parses a 10 record made of 16-character fields: name at 4, two plane coordinates at 20
        /// and 36, height at 52 and code at 68, then a quality digit at 84 and a constraint digit
        /// at 85. The code is sent as both code and description, and the geographic values are sent
        /// as 0.
        /// </summary>
        private void ReadPoint(string sData, ref int iPointAdd)
        {
            string sStationName = (sData.Substring(4, 16)).TrimStart();	// Leggi codice punto partenza
            sStationName = sStationName.TrimEnd().ToUpper();
            double dX = 0, dY = 0, dZ = 0;
            bool bError = false;
            if (CoordOrderNEZ)
            {
                // In NEZ order the first field is northing, stored in dY, and the second is
                // easting, stored in dX.
                dY = Maths.StringToDistance(sData.Substring(20, 16), m_distanceUnit, out bError); 	// Leggi X
                dX = Maths.StringToDistance(sData.Substring(36, 16), m_distanceUnit, out bError);   	// Leggi Y
            }
            else
            {
                dX = Maths.StringToDistance(sData.Substring(20, 16), m_distanceUnit, out bError);	// Leggi X
                dY = Maths.StringToDistance(sData.Substring(36, 16), m_distanceUnit, out bError); 	// Leggi Y
            }

            dZ = Maths.StringToDistance(sData.Substring(52, 16), m_distanceUnit, out bError);	  	// Leggi Z
            string sStationCode = (sData.Substring(68, 16)).TrimEnd();	// Leggi descrizione

            PointType iPointType = PointType.PointType_Generic_2D;

            // Quality 1 gives a 2D point, or a station when column 85 holds 2; qualities 2 to 4
            // give a 3D point; any other value keeps the 2D default.
            int iCoordQual = Common.StringToInt(sData.Substring(84, 1));
            switch (iCoordQual)
            {
                case 1:
                    iPointType = PointType.PointType_Generic_2D;
                    int iPointConstrained = Common.StringToInt(sData.Substring(85, 1));
                    if (iPointConstrained == 2)
                        iPointType = PointType.PointType_Station;
                    break;
                case 2:
                case 3:
                case 4:
                    iPointType = PointType.PointType_Generic_3D;
                    break;
            }
            bool pointRenamed = false;
            m_AddTopoPointFunc(iPointType, sStationName, sStationCode, sStationCode, dX, dY, dZ, 0, 0, 0, false, out pointRenamed);

            if (!pointRenamed)
                iPointAdd++;
        }

        /// <summary>
        /// Reads the antenna height from columns 4 to 19 of an 80 record into the caller's dHRover;
        /// the method digit at column 20 is parsed but does not change the result.
        /// </summary>
        private void ReadGPSAntennaH(string sData, ref double dHRover)
        {
            int method = Common.StringToInt(sData.Substring(20, 1));
            bool bError = false;
            dHRover = Maths.StringToDistance(sData.Substring(4, 16), m_distanceUnit, out bError);
        }

        /// <summary>
        /// Reads the base name of a 72 record, trimmed and upper-cased so it matches names in
        /// listPoint.
        /// </summary>
        private void ReadGPSBaseRif(string sData, ref string sStation)
        {
            sStation = (sData.Substring(4, 16)).TrimStart();
            sStation = sStation.TrimEnd().ToUpper();
        }

        /// <summary>
        /// Reads the vertical antenna offset from columns 98 to 113 of a 73 record; it is
        /// subtracted from every later baseline height.
        /// </summary>
        private void ReadGPSOffsetVAntenna(string sData, ref double offsetV_Antenna)
        {
            bool bError = false;
            offsetV_Antenna = Maths.StringToDistance(sData.Substring(98, 16), m_distanceUnit, out bError);
        }

        /// <summary>
        /// Parses a 75 record with latitude, longitude and height in the same column layout as a 10
        /// record. A name not yet in listPoint is cached, then added to the host or updated there
        /// if the host already has it. A cached name gets its position replaced and is updated in
        /// the host. Plane coordinates are sent as 0, and only additions that were not renamed
        /// raise iPointAdd.
        /// </summary>
        private void ReadGPSPoint(string sData, ref int iPointAdd)
        {
            bool bError = false;
            string sStationName = (sData.Substring(4, 16)).TrimStart();	// Leggi codice punto partenza
            sStationName = sStationName.TrimEnd().ToUpper();
            double dX = 0, dY = 0, dZ = 0;
            // Latitude and longitude are read as 360-degree angles with the direction taken from
            // the last 01 record.
            dX = Maths.StringToAngle(sData.Substring(20, 16), TAngleType.degrees_360, angleDir, true, out bError); 	// Leggi Lat
            dY = Maths.StringToAngle(sData.Substring(36, 16), TAngleType.degrees_360, angleDir, true, out bError);  	// Leggi Lon
            dZ = Maths.StringToDistance(sData.Substring(52, 16), m_distanceUnit, out bError);	  	// Leggi Z
            string sStationCode = (sData.Substring(68, 16)).TrimEnd();	// Leggi descrizione

            bool bExist = false;
            Point p = null;
            for (int i = 0; i < listPoint.Count; i++)
            {
                if (listPoint[i].Name == sStationName)
                {
                    p = listPoint[i];
                    break;
                }
            }
            if (p == null)
            {
                p = new Point();
                p.Name = sStationName.ToUpper();
                p.Code = sStationCode;
                p.GPSPosition = new TGPSPosition(dX, dY, dZ);
                listPoint.Add(p);

                if (!m_TopoPointExists(p.Name))
                {
                    m_AddTopoPointFunc(PointType.PointType_Generic_3D, p.Name, p.Code, p.Code, 0, 0, 0, p.GPSPosition.Latitude, p.GPSPosition.Longitude, p.GPSPosition.Height, false, out bExist);
                    if (!bExist)
                        iPointAdd++;
                }
                else
                {
                    m_UpdateTopoPointFunc(PointType.PointType_Generic_3D, p.Name, p.Code, p.Code, 0, 0, 0, p.GPSPosition.Latitude, p.GPSPosition.Longitude, p.GPSPosition.Height, false, out bExist);
                }
            }
            else
            {
                p.GPSPosition = new TGPSPosition(dX, dY, dZ);
                m_UpdateTopoPointFunc(PointType.PointType_Generic_3D, p.Name, p.Code, p.Code, 0, 0, 0, p.GPSPosition.Latitude, p.GPSPosition.Longitude, p.GPSPosition.Height, false, out bExist);
            }
        }

        /// <summary>
        /// Turns a 71 record, an ECEF vector from the base, into a rover position. The base height
        /// plus the base antenna height is converted to ECEF, the vector from columns 20, 36 and 52
        /// is added, and the sum is converted back to latitude, longitude and height, from which
        /// the rover antenna height and the vertical offset are subtracted. The result is appended
        /// to listMeasureGPS rather than sent, so the 70 and 60 records that follow can complete
        /// it.
        /// </summary>
        private void ReadGPSBaseLine(string sData, string sStationBase, TGPSPosition BaseGPS, double offsetVAntenna, double dHBase, double dHRover, ref int iPointAdd)
        {
            bool bError = false;
            string sStationName;
            double dX, dY, dZ;
            MeasureGPSItem Measure = new MeasureGPSItem();
            Measure.dHBase = dHBase;
            Measure.dHRover = dHRover;
            Measure.BaseName = sStationBase.ToUpper();
            sStationName = (sData.Substring(4, 16)).TrimStart();	// Leggi codice punto partenza
            sStationName = sStationName.TrimEnd().ToUpper();
            // The vector components are parsed as plain numbers without m_distanceUnit, unlike the
            // RMS values below.
            dX = Common.StringToDouble(sData.Substring(20, 16)); 	// Leggi X ECEF
            dY = Common.StringToDouble(sData.Substring(36, 16));  	// Leggi Y ECEF
            dZ = Common.StringToDouble(sData.Substring(52, 16));	// Leggi Z ECEF
            string sStationCode = (sData.Substring(68, 16)).TrimEnd();	// Leggi descrizione
            Measure.Codice = sStationCode;
            Measure.PointName = sStationName;
            Measure.dVRMS = Maths.StringToDistance(sData.Substring(86, 16), m_distanceUnit, out bError); // Leggi RMS verticale
            Measure.dHRMS = Maths.StringToDistance(sData.Substring(102, 16), m_distanceUnit, out bError); // Leggi RMS orizzontale

            // Example: a base height of 100.000 with dHBase 1.500 becomes 101.500 before
            // conversion; if the converted rover height is 103.200, dHRover is 2.000 and the
            // offset is 0.100, dElev becomes 101.100.
            BaseGPS.Height = BaseGPS.Height + dHBase;
            TGPSPositionECEF BaseECEF = MathsTopo.LLH2ECEF(BaseGPS);//riporto le coordinate di base da LLH a ECEF

            TGPSPositionECEF nextECEF;
            nextECEF.X = BaseECEF.X + (dX);
            nextECEF.Y = BaseECEF.Y + (dY);
            nextECEF.Z = BaseECEF.Z + (dZ);

            TGPSPosition gpsPoint = MathsTopo.ECEF2LLH(nextECEF);
            Measure.dLat = gpsPoint.Latitude;
            Measure.dLon = gpsPoint.Longitude;
            Measure.dElev = gpsPoint.Height - dHRover - offsetVAntenna;
            // Digits 2, 3 and 4 map to FIX, FLOAT and RTK; any other digit keeps the NO_RTK set by
            // the constructor.
            int iCoordQual = Common.StringToInt(sData.Substring(84, 1));
            switch (iCoordQual)
            {
                case 2:
                    Measure.quality = GPSFixQuality.FIX;
                    break;
                case 3:
                    Measure.quality = GPSFixQuality.FLOAT;
                    break;
                case 4:
                    Measure.quality = GPSFixQuality.RTK;
                    break;
            }

            listMeasureGPS.Add(Measure);
        }

        /// <summary>
        /// Writes PDOP, HDOP and VDOP from columns 7, 23 and 39 and the satellite count from
        /// columns 71 to 74 of a 70 record into the newest baseline. MeasureGPSItem is a class, so
        /// changing item changes the list entry; with no baseline yet the record is ignored.
        /// </summary>
        private void ReadGPSQuality(string sData)
        {
            if (listMeasureGPS.Count > 0)
            {
                MeasureGPSItem item = listMeasureGPS[listMeasureGPS.Count - 1];
                item.dPDOP = Common.StringToDouble(sData.Substring(7, 16));
                item.dHDOP = Common.StringToDouble(sData.Substring(23, 16));
                item.dVDOP = Common.StringToDouble(sData.Substring(39, 16));
                item.iGPS = Common.StringToInt(sData.Substring(71, 4));

            }

        }

        /// <summary>
        /// Writes the six upper-triangle covariance terms of a 60 record, 16 characters each
        /// starting at column 22, into the newest baseline; the record is ignored when no baseline
        /// exists yet.
        /// </summary>
        private void ReadGPSCoovariance(string sData)
        {
            if (listMeasureGPS.Count > 0)
            {
                MeasureGPSItem item = listMeasureGPS[listMeasureGPS.Count - 1];
                item.dXX = Common.StringToDouble(sData.Substring(22, 16));
                item.dXY = Common.StringToDouble(sData.Substring(38, 16));
                item.dXZ = Common.StringToDouble(sData.Substring(54, 16));
                item.dYY = Common.StringToDouble(sData.Substring(70, 16));
                item.dYZ = Common.StringToDouble(sData.Substring(86, 16));
                item.dZZ = Common.StringToDouble(sData.Substring(102, 16));
            }

        }

        /// <summary>
        /// Holds one baseline until it is flushed. The three times are set to DateTime.Now when the
        /// item is created, and no reader here changes them, so those are the values sent to the
        /// host.
        /// </summary>
        internal class MeasureGPSItem
        {
            public string BaseName;
            public string PointName;
            public string Codice;
            public double dLat, dLon, dElev, dX, dY, dZ, dHBase, dHRover;
            public double dXX, dXY, dXZ, dYY, dYZ, dZZ;
            public double dHDOP, dVDOP, dGDOP, dPDOP;
            public double dHRMS, dVRMS;
            public GPSFixQuality quality;
            public int iGPS;
            public DateTime dtMeas, dateUTCStart, dateUTCEnd;

            public MeasureGPSItem()
            {
                BaseName = "";
                PointName = "";
                Codice = "";
                dLat = 0; dLon = 0; dElev = 0; dHBase = 0; dHRover = 0; dX = 0; dY = 0; dZ = 0;
                dXX = 0; dXY = 0; dXZ = 0; dYY = 0; dYZ = 0; dZZ = 0;
                dHDOP = 0; dVDOP = 0; dGDOP = 0; dPDOP = 0; dHRMS = 0; dVRMS = 0;
                quality = GPSFixQuality.NO_RTK;
                iGPS = 0;
                dtMeas = DateTime.Now;
                dateUTCStart = DateTime.Now;
                dateUTCEnd = DateTime.Now;
            }
        }

        /// <summary>
        /// Cache entry for a 75 point: upper-case name, code and latest geographic position.
        /// </summary>
        internal class Point
        {
            public string Name;
            public string Code;
            public TGPSPosition GPSPosition;
            public Point()
            {
                Name = "";
                Code = "";
                GPSPosition = new TGPSPosition();
            }
        }

    }

}
