/*
 * Reads a Trimble 5600 KEY=VALUE text file, such as the one TExportTrimble_5600 writes, and passes
 * its points and total station measures to two caller-supplied callbacks. Execute keeps the
 * current station, point name, code, coordinates and observations in locals. It sets bAddPoint
 * when a coordinate key arrives and bAddMeasure when an observation key arrives. AddPoint sends
 * whatever is pending through the callbacks and clears the per-point values by reference. It runs
 * before a new STATION or PNAME value is stored and once more after the last line.
 */
using System;
using System.IO;
using LorleTor;

namespace JaltaLin.Trimble
{
    /// <summary>
    /// Importa un fichero de puntos con el layout orginal de la base de datos del Trimble 5600 (.RW5)
    /// </summary>
    public class TImportTrimble_5600
    {
        private TExternal_ImportPoint m_AddTopoPointFunc;
        private TExternal_ImportMeasureTPS m_AddMeasureFunc;

        public TImportTrimble_5600(TExternal_ImportPoint pAddPointFunc, TExternal_ImportMeasureTPS pAddMeasureFunc)
        {
            m_AddTopoPointFunc = pAddPointFunc;
            m_AddMeasureFunc = pAddMeasureFunc;
        }

        /// <summary>
        /// Reads a Trimble 5600 file made of KEY=VALUE lines. Values accumulate until a STATION or
        /// PNAME line, or the end of the file, flushes them as one point and/or one measure.
        /// Returns false if reading throws or if a distance value could not be converted.
        /// </summary>
        public bool Execute(string fileName, TDistanceUnits distanceUnit, out int iPointAdd, out int iMeasAdd)
        {
            bool bResult = false;
            iPointAdd = 0;
            iMeasAdd = 0;

            StreamReader reader = null;
            try
            {
                // This constructor decodes the file as UTF-8 unless a byte order mark names
                // another encoding.
                reader = new StreamReader(fileName);
                String line = reader.ReadLine();
                string[] tokens;

                // sStation and dEcc are never cleared by AddPoint, so a station and instrument
                // height apply to every later measure until a new STATION or HEIGHT_OF_INSTRUMENT
                // line replaces them.
                string sStation = "", sPointName = "", sPointCode = "";
                double dX = 0, dY = 0, dZ = 0, dEcc = 0, dHA = 0, dVA = 0, dSD = 0, dHP = 0;
                bool bAddPoint = false, bAddMeasure = false, bDistUnitError=false, bAnyDistError = false;

                while (line != null)
                {
                    if (line.Length > 0)
                    {
                        tokens = line.Split(new char[] { '=' });
                        // Only lines that split into exactly two parts are used, so lines without
                        // '=' or with a second '=' in the value are skipped. Keys not listed below
                        // are also ignored.
                        if (tokens.Length == 2)
                        {
                            // The flag is reset on each line so that only this line's distance
                            // conversion is ORed into bAnyDistError; keys that convert no distance
                            // add false.
                            bDistUnitError = false;
                            if (tokens[0] == "STATION")
                            {
                                // que si tenemos en curso un punto que lo añada
                                AddPoint(ref bAddPoint, ref bAddMeasure, sStation, ref sPointName, ref sPointCode, ref dX, ref dY, ref dZ, ref dEcc,
                                    ref dHA, ref dVA, ref dSD, ref dHP, ref iPointAdd, ref iMeasAdd);

                                // The pending record is flushed before sStation changes, so its
                                // measure is credited to the station it was observed from. On the
                                // first STATION line nothing is pending, and the flush does
                                // nothing.
                                sStation = tokens[1];
                            }
                            else if (tokens[0] == "HEIGHT_OF_INSTRUMENT")
                            {
                                dEcc = Maths.StringToDistance(tokens[1], distanceUnit, out bDistUnitError);
                            }
                            else if (tokens[0] == "PNAME")
                            {
                                // que si tenemos en curso un punto que lo añada
                                AddPoint(ref bAddPoint, ref bAddMeasure, sStation, ref sPointName, ref sPointCode, ref dX, ref dY, ref dZ, ref dEcc,
                                    ref dHA, ref dVA, ref dSD, ref dHP, ref iPointAdd, ref iMeasAdd);

                                // The previous point is flushed under its own name before the new
                                // name is stored. For example, STATION=A, PNAME=P1, EASTING,
                                // NORTHING, ELEVATION and then PNAME=P2 adds P1 as a point only,
                                // because no HR, HZ, VT or SD line set bAddMeasure.
                                sPointName = tokens[1];
                            }
                            else if (tokens[0] == "PCODE")
                            {
                                // PCODE does not flush, so a code line that comes before its PNAME
                                // is wiped by that PNAME's flush whenever data is pending.
                                sPointCode = tokens[1];
                            }
                            else if (tokens[0] == "HR")
                            {
                                dHP = Maths.StringToDistance(tokens[1], distanceUnit, out bDistUnitError);
                                bAddMeasure = true;
                            }
                            else if (tokens[0] == "HZ")
                            {
                                // HZ and VT are degrees-minutes-seconds strings that
                                // InstrumentsFormat converts to radians.
                                dHA = InstrumentsFormat.StringAngleDDMMSSToRad(tokens[1]);
                                bAddMeasure = true;
                            }
                            else if (tokens[0] == "VT")
                            {
                                dVA = InstrumentsFormat.StringAngleDDMMSSToRad(tokens[1]);
                                bAddMeasure = true;
                            }
                            else if (tokens[0] == "SD")
                            {
                                dSD = Maths.StringToDistance(tokens[1], distanceUnit, out bDistUnitError);
                                bAddMeasure = true;
                            }
                            else if (tokens[0] == "NORTHING")
                            {
                                // NORTHING fills Y and EASTING fills X, matching how
                                // TExportTrimble_5600 writes them.
                                dY = Maths.StringToDistance(tokens[1], distanceUnit, out bDistUnitError);
                                bAddPoint = true;
                            }
                            else if (tokens[0] == "EASTING")
                            {
                                dX = Maths.StringToDistance(tokens[1], distanceUnit, out bDistUnitError);
                                bAddPoint = true;
                            }
                            else if (tokens[0] == "ELEVATION")
                            {
                                dZ = Maths.StringToDistance(tokens[1], distanceUnit, out bDistUnitError);
                                bAddPoint = true;
                            }
                            // bAnyDistError is sticky: one failed distance conversion anywhere
                            // makes Execute return false, although every point and measure is
                            // still read and passed on.
                            bAnyDistError |= bDistUnitError;
                        }
                    }

                    line = reader.ReadLine();
                }

                // que si tenemos en curso un punto que lo añada
                AddPoint(ref bAddPoint, ref bAddMeasure, sStation, ref sPointName, ref sPointCode, ref dX, ref dY, ref dZ, ref dEcc,
                    ref dHA, ref dVA, ref dSD, ref dHP, ref iPointAdd, ref iMeasAdd);

                // The flush just above handles the last record, which no later STATION or PNAME
                // line would trigger; after that, the result reflects only distance conversion
                // errors.
                bResult = !bAnyDistError;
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

        /// <summary>
        /// Sends the pending point and then the pending measure, each only if its flag is set, and
        /// clears those flags. The measure also receives the current X, Y, Z, so a point and a
        /// measure read under one PNAME share them. When nothing is pending, all values are left
        /// untouched.
        /// </summary>
        private void AddPoint(ref bool bAddPoint, ref bool bAddMeasure, string sStation, ref string sPointName, ref string sPointCode,
            ref double dX, ref double dY, ref double dZ, ref double dHI, ref double dHA, ref double dVA, ref double dSD, ref double dHP,
            ref int iPointAdd, ref int iMeasAdd)
        {
            bool bError = false;

            bool bNewPoint = false;
            if (bAddPoint)
            {
                bAddPoint = false;
                // The point goes in as ptTotalStation, with the coordinates in the first three
                // numeric slots and zeros in the next three, the reverse of the layout
                // TImport_Mercurio uses.
                this.m_AddTopoPointFunc(PointType.ptTotalStation, sPointName, sPointCode, "", dX, dY, dZ, 0, 0, 0, false, out bError);
                iPointAdd++;

                bNewPoint = true;
            }

            if (bAddMeasure)
            {
                // Each measure is stamped with the import time, since no time key is read, and it
                // is counted only if the callback reports no error.
                this.m_AddMeasureFunc(DateTime.Now, sStation, sPointName, sPointCode, dHI, dHA, dVA, dSD, dHP, dX, dY, dZ, TPSReflectorType.tpsr_Null_AzimutEDM, out bError);
                if (!bError)
                    iMeasAdd++;
                bAddMeasure = false;

                bNewPoint = true;
            }

            // These values are reset so that a following point lacking, for example, an ELEVATION
            // line gets 0 instead of the previous point's height.
            if (bNewPoint)
            {
                sPointName = "";
                sPointCode = "";
                dX = 0;
                dY = 0;
                dZ = 0;
                dHA = 0;
                dVA = 0;
                dSD = 0;
                dHP = 0;
            }
        }
    }
}
