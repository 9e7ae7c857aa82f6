/*
 * Reads a comma-separated Mercurio RTK export line by line and hands its contents to callbacks
 * supplied by the caller. A line containing "LIST POINTS_TABLE" switches parsing to point records,
 * and each one goes to m_AddTopoPointFunc as a GPS point with latitude, longitude and height. A
 * line containing "LIST POINTVECTORSSV7_TABLE" switches to measure records, and each one goes to
 * m_AddMeasureGPSFunc with its position, precision figures, satellite counts and an epoch. Lines
 * read before either marker are skipped. Execute reports how many points and measures the
 * callbacks accepted.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using LorleTor;

namespace JaltaLin
{
    /*
     * Importación de formato de recolector de datos "Mercurio RTK"
     */
    public class TImport_Mercurio
    {
        /// <summary>
        /// The constructor sets these callbacks once; Execute sends points to m_AddTopoPointFunc
        /// and measures to m_AddMeasureGPSFunc.
        /// </summary>
        private TExternal_ImportPoint m_AddTopoPointFunc;
        private TExternal_PointExists m_TopoPointExists;
        private TExternal_ImportMeasureTPS m_AddMeasureTPSFunc;
        private TExternal_ImportMeasureGPS m_AddMeasureGPSFunc;

        public TImport_Mercurio(TExternal_ImportPoint pAddPointFunc, TExternal_PointExists pTopoPointExists, TExternal_ImportMeasureTPS pAddMeasureTPSFunc, TExternal_ImportMeasureGPS pAddMeasureGPSFunc)
        {
            m_AddTopoPointFunc = pAddPointFunc;
            m_TopoPointExists = pTopoPointExists;
            m_AddMeasureTPSFunc = pAddMeasureTPSFunc;
            m_AddMeasureGPSFunc = pAddMeasureGPSFunc;
        }

        private int secondsToHours(ref int secs)
        {
            int hours = secs % 3600;
            secs = secs - (3600 * hours);
            return hours;
        }

        private int secondsToMins(ref int secs)
        {
            int mins = secs % 60;
            secs = secs - (60 * mins);
            return mins;
        }

        /// <summary>
        /// Returns true once every line has been read and false if opening or parsing throws. In
        /// both cases iPointAdd and iMeasAdd hold the counts reached so far, because they are
        /// incremented as each record is accepted.
        /// </summary>
        public bool Execute(string fileName, TDistanceUnits distanceUnit, out int iPointAdd, out int iMeasAdd)
        {
            bool bResult = false;
            iPointAdd = 0;
            iMeasAdd = 0;
            StreamReader reader = null;
            try
            {
                // Text is decoded with Encoding.Default, so names must be in that encoding to come
                // through unchanged.
                reader = new StreamReader(fileName, System.Text.Encoding.Default);

                String line = reader.ReadLine();
                // These two flags are the parser state: at most one is true, the section marker
                // lines set them, and they decide how each following line is read.
                bool bInPoints = false, bInMeasures = false;
                string[] tokens;

                string sCurrentPoint = "";
                bool bErrGPS = false;

                // currPos and the locals below are declared outside the loop, so a field that a
                // row does not reassign keeps the previous row's value.
                TGPSPosition currPos = new TGPSPosition();

                string sPointName = "", sCode = "";
                TGPSPosition pos = new TGPSPosition();
                GPSFixQuality quality = GPSFixQuality.gpsfqNoFix;
                double hrms = 0, vrms = 0, pdop = 0, hdop = 0;
                DateTime epochT = DateTime.Now;
                Int16 svsCount = 0, mask = 0;
                bool bError = false;
                while (line != null)
                {
                    if (line.Length > 0)
                    {
                        // Marker lines only switch sections and are never parsed as records;
                        // IndexOf finds the marker anywhere on the line, using a culture-sensitive
                        // comparison.
                        if (line.IndexOf("LIST POINTS_TABLE") >= 0)
                        {
                            bInPoints = true;
                            bInMeasures = false;
                        }
                        else if (line.IndexOf("LIST POINTVECTORSSV7_TABLE") >= 0)
                        {
                            bInPoints = false;
                            bInMeasures = true;
                        }
                        else
                        {
                            // PUNTOS DE USUARIO
                            if (bInPoints)
                            {
                                tokens = line.Split(new char[] { ',' });
                                // Lines with fewer than eight comma-separated fields are skipped;
                                // fields 4 to 7 hold the name, latitude, longitude and height.
                                if (tokens.Length >= 8)
                                {
                                    // Asterisks are stripped from the name, so "*P12*" becomes
                                    // "P12".
                                    sPointName = tokens[4].Replace("*", "");
                                    // Latitude and longitude are read as decimal angles
                                    // (TAngleType.atDEC), and the height is read in the caller's
                                    // distance unit.
                                    pos.Latitude = Maths.StringToAngle(tokens[5], TAngleType.atDEC, TAngleDirection.atClockwise, true, out bErrGPS);
                                    pos.Longitude = Maths.StringToAngle(tokens[6], TAngleType.atDEC, TAngleDirection.atClockwise, true, out bErrGPS);
                                    pos.Height = Maths.StringToDistance(tokens[7], distanceUnit, out bErrGPS);

                                    // The point goes in as ptGPS, with the first three numeric
                                    // arguments at zero and the position in the latitude,
                                    // longitude and height slots; it is counted only if the
                                    // callback reports no error.
                                    this.m_AddTopoPointFunc(PointType.ptGPS, sPointName, "", "", 0, 0, 0, pos.Latitude, pos.Longitude, pos.Height, false, out bError);
                                    if (!bError)
                                        iPointAdd++;
                                }

                            }
                            // MEDIDAS
                            else if (bInMeasures)
                            {
                                tokens = line.Split(new char[] { ',' });
                                // Measure rows need at least fifteen fields: 0 is the point name,
                                // 1 the code, 2 to 4 latitude, longitude and height, 5 hi, 6 the
                                // fix text, 7 and 8 hrms and vrms, 9 and 10 pdop and hdop, 11 the
                                // date, 12 the time in milliseconds, 13 svsCount and 14 mask.
                                if (tokens.Length >= 15)
                                {
                                    sCurrentPoint = tokens[0].Replace("*", "");
                                    sCode = tokens[1].Replace("*", "");
                                    double hi = Maths.StringToDistance(tokens[5], distanceUnit, out bErrGPS);
                                    currPos.Latitude = Maths.StringToAngle(tokens[2], TAngleType.atDEC, TAngleDirection.atClockwise, true, out bErrGPS);
                                    currPos.Longitude = Maths.StringToAngle(tokens[3], TAngleType.atDEC, TAngleDirection.atClockwise, true, out bErrGPS);
                                    currPos.Height = Maths.StringToDistance(tokens[4], distanceUnit, out bErrGPS);
                                    // The stored height is field 4 minus hi from field 5; for
                                    // example, 412.350 with hi 1.800 gives 410.550, and hi itself
                                    // is still passed to the callback.
                                    currPos.Height = currPos.Height - hi;

                                    // quality is set only when field 6 contains "FIX" and is not
                                    // reset between rows, so it stays gpsfqNoFix until the first
                                    // such row and is gpsfqFixNoPPS from then on.
                                    if (tokens[6].IndexOf("FIX") >= 0)
                                        quality = GPSFixQuality.gpsfqFixNoPPS;

                                    hrms = Maths.StringToDistance(tokens[7], distanceUnit, out bErrGPS);
                                    vrms = Maths.StringToDistance(tokens[8], distanceUnit, out bErrGPS);
                                    pdop = Common.StringToDouble(tokens[9]);
                                    hdop = Common.StringToDouble(tokens[10]);
                                    svsCount= (short)Common.StringToInt(tokens[13]);
                                    mask = (short)Common.StringToInt(tokens[14]);
                                    try
                                    {
                                        // The date must match yyyy/MM/dd exactly. If the date or
                                        // the time fails to convert, the empty catch leaves epochT
                                        // at whatever value it had reached, which may be the
                                        // previous row's epoch or the moment Execute started.
                                        epochT = DateTime.ParseExact(tokens[11], "yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);

                                        // hora
                                        // calculo milisecs
                                        double t = Common.StringToDouble(tokens[12]) / 1000 / 3600;

                                        // Field 12 is divided down from milliseconds to hours,
                                        // then split into whole hours, minutes and seconds, with
                                        // fractions truncated. For example, 45296500 gives t =
                                        // 12.58236, h = 12, m = 34 and s = 56, so the epoch
                                        // becomes the date at 12:34:56 and the half second is
                                        // dropped.
                                        int h = (int)Math.Floor(t);
                                        int m = (int)((t - h) * 60);
                                        int s = (int)(((t - h) * 60 - m) * 60);

                                        epochT = epochT.AddHours(h);
                                        epochT = epochT.AddMinutes(m);
                                        epochT = epochT.AddSeconds(s);
                                    }
                                    catch { };

                                    // sPointName here is whatever the last points-section row set,
                                    // or empty if there was none. sCode is passed twice, and
                                    // DateTime.Now fills two time slots. The counter reads bErrGPS
                                    // as this callback sets it, so earlier conversion results do
                                    // not affect it.
                                    m_AddMeasureGPSFunc(epochT, sPointName, sCurrentPoint, sCode, currPos.Latitude, currPos.Longitude, currPos.Height, hi, 0, DateTime.Now, DateTime.Now, sCode, 0, svsCount,
                                        mask, 0, 0, (float)pdop, (float)hdop, (float)hrms, (float)vrms, quality, 0, 0, 0, 0, 0, 0, out bErrGPS);
                                    if (!bErrGPS)
                                        iMeasAdd++;
                                }                            
                            }



                        }
                    }

                    line = reader.ReadLine();
                }

                bResult = true;
            }
            catch
            {
                bResult = false;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            return bResult;
        }
    }
}
