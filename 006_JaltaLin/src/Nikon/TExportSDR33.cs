/*
 * Writes points supplied by two callbacks to a text file as padded columns. The file has a start
 * marker, a header line of unit and order flags, a project line, one line for each non-station
 * point and an end marker. The constructor stores the point-count callback and the per-point
 * callback. Execute asks for the count once, then fetches each index in turn and passes each
 * non-station point to FillStringPointData to build its line. Any exception makes Execute return
 * false, and the writer is closed either way.
 */
using System;
using System.Text;
using System.IO;
using LorleTor;

namespace JaltaLin.Nikon
{
    public class TExportSDR33
    {
        private TExternal_PointCount m_PointCountFunc = null;
        private TExternal_ExportPoint m_ExportPointFunc = null;

        public TExportSDR33(TExternal_PointCount pPointCountFunc, TExternal_ExportPoint pExportPointFunc)
        {
            m_PointCountFunc = pPointCountFunc;
            m_ExportPointFunc = pExportPointFunc;
        }

        /// <summary>
        /// Returns true when writing finishes without an exception, even if m_ExportPointFunc is
        /// null; in that case the file is created but left empty. pointExported counts only the
        /// point lines written, and on failure it keeps the count reached so far.
        /// </summary>
        public Boolean Execute(string fileName, TAngleType angleType, TDistanceUnits distanceUnit, Boolean bNEZOrder, out int pointExported)
        {
            Boolean Result = false;
            pointExported = 0;
            StreamWriter fileStream = null;
            try
            {
                //create file
                fileStream = new StreamWriter(fileName);
                string stringData = "";//initializing stringstream
                if (m_ExportPointFunc != null)
                {
                    fileStream.WriteLine(((char)2).ToString());//ASC code 2 scRECORD_START
                    // The angle flag is "0" for degrees and "1" for degree-minute-second, and it
                    // stays empty for any other angle type.
                    string sAngleFormat = "";
                    if (angleType == TAngleType.atDegree)
                    { sAngleFormat = "0"; }
                    else if (angleType == TAngleType.atDegreeMinSec)
                    { sAngleFormat = "1"; }
                    // Feet and any unit not listed give "0"; only meters give "1".
                    string sDistanceUnit = "0";
                    if (distanceUnit == TDistanceUnits.duFeet)
                    { sDistanceUnit = "0"; }
                    else if (distanceUnit == TDistanceUnits.duMeter)
                    { sDistanceUnit = "1"; }
                    // "0" means NEZ order was asked for, and "1" means the other order.
                    string sCoordinateOrder = "0";
                    if (bNEZOrder)
                    { sCoordinateOrder = "0"; }
                    else
                    { sCoordinateOrder = "1"; }
                    // The header is "H", then the current date as two-digit year, day and month,
                    // then ",0,0", the three flags and a closing "0"; for example, degrees, meters
                    // and NEZ order give "0100".
                    fileStream.WriteLine("H" + DateTime.Now.ToString("yyddMM") + ",0,0" + sAngleFormat + sDistanceUnit + sCoordinateOrder + "0");
                    // The project name comes from the output file name and is cut or padded to
                    // exactly 16 characters, so "site.txt" becomes "site" followed by 12 spaces.
                    string sProjectName = Path.GetFileNameWithoutExtension(fileName);
                    if (sProjectName.Length > 16)
                    { sProjectName = sProjectName.Substring(0, 16); }
                    sProjectName = sProjectName.PadRight(16, ' ');
                    fileStream.WriteLine("P2            " + sProjectName + "              0,0");

                    int pointCount = 0;
                    // The count is read once, and the loop then passes indexes 0 to count-1 to the
                    // export callback.
                    m_PointCountFunc(out pointCount);
                    for (int i = 0; i < pointCount; i++)
                    {
                        string sPointName;
                        string sPointCode;
                        string sMIRITIACode;
                        double dX;
                        double dY;
                        double dZ;
                        double dAngData;
                        double dMIRITIASystem;
                        double dMIRITIAPrism;
                        Boolean bStationPoint;
                        m_ExportPointFunc(i, out sPointName, out sPointCode, out sMIRITIACode, out dX, out dY, out dZ, out dAngData, out dMIRITIASystem, out dMIRITIAPrism, out bStationPoint);

                        // Station points produce no line and are not counted.
                        if (!bStationPoint)
                        {
                            stringData = FillStringPointData(sPointName, sPointCode, dX, dY, dZ, bNEZOrder, distanceUnit);
                            fileStream.WriteLine(stringData);//writing point name and code string
                            pointExported++;
                        }
                    }
                    fileStream.WriteLine(((char)3).ToString());//ASC code 3 scRECORD_END
                }
                Result = true;
            }
            catch
            {
                Result = false;
            }
            finally
            {
                if (fileStream != null)
                { fileStream.Close(); }
            }
            return Result;
        }

        /// <summary>
        /// Builds one point line: "P0", the name right-aligned in 16 characters, two plan
        /// coordinates, Z, then the code left-aligned in 16. Each coordinate is formatted by
        /// Maths.DistanceToString and padded to at least 16 characters. Names and codes longer than
        /// 16 are truncated.
        /// </summary>
        private string FillStringPointData(string sPointName, string sPointCode, double dX, double dY, double dZ, Boolean CoordOrderNEZ, TDistanceUnits distanceUnit)
        {
            StringBuilder Result = new StringBuilder();
            //point characteristic
            StringBuilder Temp = Result.Append("P0");
            // point name
            if (sPointName.Length > 16)
            { sPointName = sPointName.Substring(0, 16); }
            sPointName = sPointName.PadLeft(16, ' ');
            StringBuilder Temp2 = Result.Append(sPointName);
            // With NEZ order dY is written before dX; otherwise dX comes first. Z always comes
            // third.
            if (CoordOrderNEZ)
            {
                StringBuilder Temp3 = Result.Append(Maths.DistanceToString(dY, distanceUnit, 8, false).PadRight(16, ' '));
                StringBuilder Temp4 = Result.Append(Maths.DistanceToString(dX, distanceUnit, 8, false).PadRight(16, ' '));
            }
            else
            {
                // point X
                Result.Append(Maths.DistanceToString(dX, distanceUnit, 8, false).PadRight(16, ' '));
                // point Y
                StringBuilder Temp5 = Result.Append(Maths.DistanceToString(dY, distanceUnit, 8, false).PadRight(16, ' '));
            }
            // point Z
            StringBuilder Temp6 = Result.Append(Maths.DistanceToString(dZ, distanceUnit, 8, false).PadRight(16, ' '));

            // point code
            if (sPointCode.Length > 16)
            { sPointCode = sPointCode.Substring(0, 16); }
            sPointCode = sPointCode.PadRight(16, ' ');
            StringBuilder Temp7 = Result.Append(sPointCode);

            return Result.ToString();
        }
    }
}
