/*
 * Reads a comma-separated instrument file line by line and passes its stations, target points,
 * reference points and measurements to callbacks given to the constructor. Each line is classified
 * by its first field together with its exact field count; lines with any other tag or count are
 * skipped. The name, instrument height and coordinates of the last *%TOP station stay in local
 * variables and feed every later measurement. A code read from an *%EXT line applies only to the
 * next station, measurement or reference record. Existence callbacks are checked before each point
 * is added, so a name already present is not added twice.
 */
using System;
using System.IO;
using LorleTor;

namespace JaltaLin.ZalnoLix
{
    public class TImportZalnoLix_Zoom2030
    {
        /// <summary>
        /// Tag expected in the first field of the line that completes a 12-field *%MEA record by
        /// supplying its horizontal angle.
        /// </summary>
        private const string HZ_RECORD_TAG = "HZ_RECORD_TAG";

        private TExternal_ImportPoint m_AddTopoPointFunc = null;
        private TExternal_ImportRefPoint m_AddRifPointFunc = null;
        private TExternal_ImportMeasureTPS2 m_AddMeasureFunc = null;
        /// <summary>
        /// Callbacks that report whether a point of the given name already exists. The first is
        /// checked before adding a topographic point, the second before adding a reference point.
        /// </summary>
        private TExternal_PointExists m_TopoPointExists = null;
        private TExternal_PointExists m_RefPointExists = null;

        public TImportZalnoLix_Zoom2030(TExternal_ImportPoint pAddPointFunc, TExternal_ImportRefPoint pAddRifPointFunc,
            TExternal_ImportMeasureTPS2 pAddMeasureFunc, TExternal_PointExists pTopoPointExists, TExternal_PointExists pRefPointExists)
        {
            this.m_AddTopoPointFunc = pAddPointFunc;
            this.m_AddRifPointFunc = pAddRifPointFunc;
            this.m_AddMeasureFunc = pAddMeasureFunc;
            this.m_TopoPointExists = pTopoPointExists;
            this.m_RefPointExists = pRefPointExists;
        }

        /// <summary>
        /// The three out counters report how many points, reference points and measurements were
        /// passed to the callbacks, and the three flags switch each kind of import on or off
        /// independently. Any exception stops reading without signalling an error: the counters
        /// keep what was added so far, and the file is still closed.
        /// </summary>
        public void Execute(string fileName, LorleTor.TDistanceUnits distanceUnit, bool importPoint, bool importRefPoint,
            bool importMeasure, out int iPointAdd, out int iRefPointAdd, out int iMeasAdd)
        {
            iPointAdd = 0;
            iMeasAdd = 0;
            iRefPointAdd = 0;
            StreamReader reader = null;
            try
            {
                reader = new StreamReader(fileName);

                string nextLine = reader.ReadLine();
                string[] value;
                string stationName = "";
                string stationCode = "";
                string pointCode;
                string pointName = "";
                // X0, Y0 and Z0 hold the current station's coordinates from *%TOP; X, Y and Z hold
                // the coordinates of the target or reference point being read.
                double X0 = 0, Y0 = 0, Z0 = 0, X = 0, Y = 0, Z = 0;
                double hz = 0, v1 = 0, incl = 0, slopeDist = 0, hi = 0;
                bool isDX = false;
                bool pointLayer = false;
                int year, month, day, hour, min, sec;
                DateTime time = DateTime.Now;
                // The reflector type persists between 18-field measurement records and changes
                // only when field 16 names a recognised type.
                LorleTor.TPSReflectorType refl = LorleTor.TPSReflectorType.NoPrismNormal;
                // True only right after a 12-field *%MEA record, so an HZ_RECORD_TAG line is
                // accepted only as its immediate follower; any other recognised record clears it.
                bool wasTargetRecord = false;

                while (nextLine != null)
                {
                    if (nextLine.Length > 0)
                    {
                        value = nextLine.Split(',');

                        if (value.Length > 0)
                        {

                            if (value[0] == "*%EXT" && value.Length == 2)
                            {
                                wasTargetRecord = false;
                                // TrimEnd(null) removes only trailing white space, so leading
                                // spaces stay part of the code.
                                stationCode = value[1].TrimEnd(null);
                            }
                            else if (value[0] == "*%TOP" && value.Length == 13)    // formato punto topografico
                            {
                                wasTargetRecord = false;
                                stationName = value[1].TrimEnd(null);
                                pointCode = value[2].TrimEnd(null);
                                // Fields come in north, east, height order, so field 4 goes to Y0
                                // and field 5 to X0; *%MEA and *%REF records keep the same
                                // Y-before-X order. The isDX value returned here is overwritten by
                                // each call.
                                hi = Maths.StringToDistance(value[3], distanceUnit, out isDX);       // altezza strumento   
                                Y0 = Maths.StringToDistance(value[4], distanceUnit, out isDX);
                                X0 = Maths.StringToDistance(value[5], distanceUnit, out isDX);
                                Z0 = Maths.StringToDistance(value[6], distanceUnit, out isDX);

                                day = Common.StringToInt(value[7]);                           // data
                                month = Common.StringToInt(value[8]);
                                year = Common.StringToInt(value[9]);
                                hour = Common.StringToInt(value[10]);                     // ora
                                min = Common.StringToInt(value[11]);
                                sec = Common.StringToInt(value[12]);

                                // The previous target's angles and distances are cleared so they
                                // cannot carry over to the new station.
                                hz = 0;
                                v1 = 0;
                                slopeDist = 0;
                                incl = 0;
                                time = DateTime.Now;

                                try
                                {
                                    // An invalid date or time, such as month 13, makes the
                                    // constructor throw, and the empty catch then keeps
                                    // DateTime.Now as the timestamp.
                                    time = new DateTime(year, month, day, hour, min, sec);
                                }
                                catch
                                {
                                }

                                // aggiunge il punto
                                if (importPoint)
                                {
                                    if (!this.m_TopoPointExists(stationName))
                                    {
                                        // The station is added as a StationPoint, using the code
                                        // from an *%EXT line just before it, or an empty code
                                        // otherwise.
                                        m_AddTopoPointFunc(PointType.StationPoint, stationName, stationCode, pointCode, X0, Y0, Z0, 0, 0, 0, false, out pointLayer);
                                        iPointAdd++;
                                    }
                                }
                                // Clearing the code limits an *%EXT line to one record.
                                stationCode = "";

                            }
                            else if (value[0] == "*%MEA" && value.Length == 12)    // formato misura
                            {
                                // Field 2 is not read in this variant; the horizontal angle
                                // arrives on the following HZ_RECORD_TAG line, where the point and
                                // measurement are added.
                                wasTargetRecord = true;

                                pointName = value[1].TrimEnd(null);
                                v1 = Common.StringToDouble(value[3]);
                                // Angles are converted from the TAngleType.Simplificngon unit to
                                // radians before being stored.
                                v1 = Maths.AngleTypeToRadians(v1, TAngleType.Simplificngon);           // angolo zenitale 
                                slopeDist = Maths.StringToDistance(value[4], distanceUnit, out isDX);
                                incl = Maths.StringToDistance(value[5], distanceUnit, out isDX);
                                // This variant carries no target coordinates, so the target is
                                // stored at 0,0,0.
                                Y = 0;                                                        // coordinata nord punto
                                X = 0;                                                        // coordinata est punto
                                Z = 0;                                                        // coordinata quota punto
                                day = Common.StringToInt(value[6]);                           // data
                                month = Common.StringToInt(value[7]);
                                year = Common.StringToInt(value[8]);
                                hour = Common.StringToInt(value[9]);                     // ora
                                min = Common.StringToInt(value[10]);
                                sec = Common.StringToInt(value[11]);

                                time = DateTime.Now;

                                try
                                {
                                    time = new DateTime(year, month, day, hour, min, sec);
                                }
                                catch
                                {
                                }
                            }
                            else if (value[0] == HZ_RECORD_TAG && value.Length == 3 && wasTargetRecord)
                            {
                                // Clearing the flag means a second HZ_RECORD_TAG line in a row is
                                // ignored.
                                wasTargetRecord = false;
                                // Field 2 holds the horizontal angle; field 1 is not read.
                                hz = Common.StringToDouble(value[2]);
                                hz = Maths.AngleTypeToRadians(hz, TAngleType.Simplificngon);

                                // aggiunge il punto
                                if (importPoint)
                                {
                                    if (!this.m_TopoPointExists(pointName))
                                    {
                                        // The target gets the LaserPoint type and no point code,
                                        // and its prism flag is false because this variant has no
                                        // reflector fields.
                                        m_AddTopoPointFunc(PointType.LaserPoint, pointName, stationCode, "", X, Y, Z, 0, 0, 0, false, out pointLayer);
                                        iPointAdd++;
                                    }
                                }
                                // aggiunge la misura
                                if (importMeasure)
                                {
                                    // The measurement joins the current station and target and
                                    // passes both coordinate sets as points. On this path the
                                    // reflector is always NoPrismNormal.
                                    m_AddMeasureFunc(time, stationName, pointName, stationCode,
                                    hi, hz, v1, slopeDist, incl, new LorleTor.TXYZPoint(X0, Y0, Z0, true), new LorleTor.TXYZPoint(X, Y, Z, true),
                                    LorleTor.TPSReflectorType.NoPrismNormal, out isDX);
                                    iMeasAdd++;
                                }

                                stationCode = "";
                            }
                            else if (value[0] == "*%MEA" && value.Length == 18)    // formato misura
                            {
                                // This variant holds the whole observation on one line, so the
                                // point and measurement are added at once without waiting for an
                                // HZ line.
                                wasTargetRecord = false;
                                pointName = value[1].TrimEnd(null);
                                hz = Common.StringToDouble(value[2]);
                                hz = Maths.AngleTypeToRadians(hz, TAngleType.Simplificngon);
                                v1 = Common.StringToDouble(value[3]);
                                v1 = Maths.AngleTypeToRadians(v1, TAngleType.Simplificngon);           // angolo zenitale 

                                slopeDist = Maths.StringToDistance(value[4], distanceUnit, out isDX);
                                incl = Maths.StringToDistance(value[5], distanceUnit, out isDX);
                                Y = Maths.StringToDistance(value[6], distanceUnit, out isDX);        // coordinata nord punto
                                X = Maths.StringToDistance(value[7], distanceUnit, out isDX);        // coordinata est punto
                                Z = Maths.StringToDistance(value[8], distanceUnit, out isDX);       // coordinata quota punto
                                day = Common.StringToInt(value[9]);                           // data
                                month = Common.StringToInt(value[10]);
                                year = Common.StringToInt(value[11]);
                                hour = Common.StringToInt(value[12]);                     // ora
                                min = Common.StringToInt(value[13]);
                                sec = Common.StringToInt(value[14]);
                                // The verbatim literal is two double quotes followed by P. The
                                // comparison ignores case and trailing white space, so a field
                                // reading ""p also marks a prism target.
                                bool isPrism = (value[16].TrimEnd(null).Equals(@"""""P", StringComparison.CurrentCultureIgnoreCase));
                                if (value[16].TrimEnd(null).Equals(@"""""P", StringComparison.CurrentCultureIgnoreCase)) // tipo di prisma
                                {
                                    refl = LorleTor.TPSReflectorType.PrismNormal;

                                    // Field 17 refines the type: ""MINI turns a prism into
                                    // PrismMini, and ""BLUE turns a reflectorless target into
                                    // NoPrismFast. Any other value keeps the base type.
                                    if (value[17].TrimEnd(null).Equals(@"""""MINI", StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        refl = TPSReflectorType.PrismMini;
                                    }
                                }
                                else if (value[16].TrimEnd(null).Equals(@"""""R", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    refl = TPSReflectorType.NoPrismNormal;
                                    if (value[17].TrimEnd(null).Equals(@"""""BLUE", StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        refl = TPSReflectorType.NoPrismFast;
                                    }
                                }
                                time = DateTime.Now;
                                try
                                {
                                    time = new DateTime(year, month, day, hour, min, sec); 
                                }
                                catch
                                {
                                }
                                // aggiunge il punto
                                if (importPoint)
                                {
                                    if (!this.m_TopoPointExists(pointName))
                                    {
                                        // isPrism is passed so the new point records whether it
                                        // was measured on a prism.
                                        m_AddTopoPointFunc(PointType.LaserPoint, pointName, stationCode, "", X, Y, Z, 0, 0, 0, isPrism, out pointLayer);
                                        iPointAdd++;
                                    }
                                }
                                // aggiunge la misura
                                if (importMeasure)
                                {
                                    // refl is the type just read, or, if field 16 matched neither
                                    // tag, the type left by an earlier record.
                                    m_AddMeasureFunc(time, stationName, pointName, stationCode,
                                    hi, hz, v1, slopeDist, incl, new LorleTor.TXYZPoint(X0, Y0, Z0, true), new LorleTor.TXYZPoint(X, Y, Z, true),
                                    refl, out isDX);
                                    iMeasAdd++;
                                }

                                stationCode = "";
                            }
                            else if (value[0] == "*%REF" && value.Length == 7)    // formato punto riferimento
                            {
                                wasTargetRecord = false;
                                // A reference record can produce both a topographic point and a
                                // reference point from the same coordinates, each checked against
                                // its own existence callback.
                                pointName = value[1].TrimEnd(null);            // nome punto
                                pointCode = value[2].TrimEnd(null);            // codice punto
                                
                                Y = Maths.StringToDistance(value[3], distanceUnit, out isDX);       // coordinata nord punto 
                                X = Maths.StringToDistance(value[4], distanceUnit, out isDX);       // coordinata est punto
                                Z = Maths.StringToDistance(value[5], distanceUnit, out isDX);       // coordinata  quota punto

                                if (importPoint)
                                {
                                    if (!this.m_TopoPointExists(pointName))
                                    {
                                        // Added as a LaserPoint carrying the point code from field
                                        // 2.
                                        m_AddTopoPointFunc(PointType.LaserPoint, pointName, stationCode, pointCode, X, Y, Z, 0, 0, 0, false, out pointLayer);
                                        iPointAdd++;
                                    }
                                }

                                if (importRefPoint)
                                {
                                    if (!this.m_RefPointExists(pointName))
                                    {
                                        m_AddRifPointFunc(pointName, stationCode, pointCode, X, Y, Z, 0, 0, 0, out pointLayer);
                                        iRefPointAdd++;
                                    }
                                }

                                stationCode = "";

                            }
                        }
                    }
                    // The next line is read only after the current one is handled, and the loop
                    // ends when ReadLine returns null at end of file.
                    nextLine = reader.ReadLine();
                }
            }
            catch
            {
            }
            finally
            {
                // Closing runs whether reading reached the end or stopped on an exception.
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }
    }
}
