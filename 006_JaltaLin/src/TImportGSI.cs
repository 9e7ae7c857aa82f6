/*
 * Reads a GSI text file line by line and passes each recognised record to delegates from the host
 * program. Station lines and plain points go to the point delegate, datum points to the
 * reference-point delegate, and measurement lines to the measure delegate. ReadGSILine splits each
 * line into fixed-width words whose width depends on whether the line began with '*'. The station
 * name and the height from word 88 carry across lines through ref parameters, so each measurement
 * is tied to the latest station line before it. Execute totals the points added, renamed and
 * ignored and the measurements added.
 */
using LorleTor;
using System;
using System.Windows.Forms;
using System.IO;

namespace JaltaLin
{
    public  class TImportGSI
    {
        /// <summary>
        /// Word width, including the two-digit index, and the width of the value part. ReadGSILine
        /// sets both for every line and ReadGSIText reads them, so ReadGSIText only works while a
        /// line is being parsed.
        /// </summary>
        private int iFieldLength;
        private int iValueLength;


        private TExternal_ImportPoint m_AddPointFunc;
        private TExternal_ImportRefPoint m_AddRefPointFunc;
        private TExternal_ImportMeasureTPS m_AddMeasureFunc;

        /// <summary>
        /// Point and measurement import; the reference-point delegate stays null, so Execute must
        /// be called with bDatumPoint false.
        /// </summary>
        public TImportGSI(TExternal_ImportPoint pAddPointFunc, TExternal_ImportMeasureTPS pAddMeasFunc)
        {
            m_AddPointFunc = pAddPointFunc;
            m_AddRefPointFunc = null;
            m_AddMeasureFunc = pAddMeasFunc;
        }

        /// <summary>
        /// Reference-point import; the point and measure delegates are left null. Lines are handled
        /// only when they reach the datum-point branch of ReadGSILine, which needs bDatumPoint
        /// true.
        /// </summary>
        public TImportGSI(TExternal_ImportRefPoint pAddPointFunc)
        {
            m_AddPointFunc = null;
            m_AddRefPointFunc = pAddPointFunc;

        }


        /// <summary>
        /// There is no return value. If reading stops on an exception, the counters keep the values
        /// reached so far, and the error is only shown in a message box.
        /// </summary>
        public void Execute(bool bDatumPoint, string sFile, out int iAdded, out int iIgnored, out int iRenamed, out int iMeasAdd)
        {
            int iLine = 0;
            long iPos = 0;
            StreamReader sr = null;

            Cursor.Current = Cursors.WaitCursor;
            iAdded = 0;
            iIgnored = 0;
            iRenamed = 0;
            iMeasAdd = 0;
            // sStation and dHeighInst live across every line of the file and start empty and zero,
            // so measurements read before any station line get an empty station name.
            string sStation = "";
            double dHeighInst = 0.0;
            try
            {
                sr = new StreamReader(sFile);
                FileInfo fi = new FileInfo(sFile);
                long iLength = fi.Length;

                string sData = sr.ReadLine();
                while (sData != null)
                {
                    iLine++;
                    iPos += sData.Length + 2;
                    // Empty lines are skipped and are not counted as ignored.
                    if (sData.Length > 0)
                    {
                        if (sData[0] == '*')
                        {
                            // A leading '*' marks the long format with 16-character values; the
                            // star is removed so the line starts with its first word.
                            sData = sData.Substring(1);
                            ReadGSILine(true, sData, bDatumPoint, ref iAdded, ref iRenamed, ref iIgnored, ref sStation, ref dHeighInst, ref iMeasAdd);
                        }
                        else
                        {
                            ReadGSILine(false, sData, bDatumPoint, ref iAdded, ref iRenamed, ref iIgnored, ref sStation, ref dHeighInst, ref iMeasAdd);
                        }
                    }
                    sData = sr.ReadLine();
                }
            }
            catch (System.Exception ex)
            {
                DialogResult iResult = MessageBox.Show("Error reading GSI file" + Common.CRCR + ex.Message);
            }

            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
                Cursor.Current = Cursors.Default;
            }



        }





        /// <summary>
        /// Cuts the line into words of iFieldLength characters, drops the one separator after each
        /// word, and records values and flags by word index. The line then takes a single branch:
        /// easting, northing and a 41/42 word make a station; otherwise any 31, 32, 34 or 13 word
        /// makes a measurement; otherwise 81 with 82 makes a point; anything else is ignored. In
        /// short format, a 31-character line gives two 15-character words.
        /// </summary>
        private void ReadGSILine(bool bLongFormat, string sLine, bool bDatumPoint, ref int iAdded, ref int iRenamed, ref int iIgnored, ref String sStation, ref double dHeighInst, ref int iMeasAdd)
        {
            if (bLongFormat)
            {
                iFieldLength = 23;
                iValueLength = 16;
            }
            else
            {
                iFieldLength = 15;
                iValueLength = 8;
            }

            bool lE = false;
            bool lN = false;
            bool lZ = false;
            bool lM = false;
            double dE = 0, dN = 0, dZ = 0, dHZ = 0, dHA =0, dSlopeD = 0;
            TDouble dInstHeight = new TDouble();
            string sPointName = "";
            string sPointCode = "";
            // A trailing piece shorter than a full word is dropped without error.
            while (sLine.Length >= iFieldLength)
            {
                string sFieldData = sLine.Substring(0, iFieldLength);
                // Words whose index is not tested below, such as 11 or 83, are skipped; only their
                // width is used.
                string sStart2 = sFieldData.Substring(0, 2);
                if (sStart2 == "51")
                {
                    sPointName = ReadGSIText(sFieldData);
                }
                else if (sStart2 == "81")
                {
                    lE = true;
                    dE = MathsTopo.ReadGSIValue(sFieldData);
                }
                else if (sStart2 == "82")
                {
                    lN = true;
                    dN = MathsTopo.ReadGSIValue(sFieldData);
                }
                else if (sStart2 == "84")
                {
                    dInstHeight.IsValue = true;
                    dInstHeight.Value = MathsTopo.ReadGSIValue(sFieldData);
                }
                else if (sStart2 == "96")
                {
                    sPointCode = ReadGSIText(sFieldData);
                }
                else if (sStart2 == "41")
                {
                    // 41 and 42 also set lZ, which marks the line as a station further down.
                    lE = true;
                    lZ = true;
                    dE = MathsTopo.ReadGSIValue(sFieldData);
                }
                else if (sStart2 == "42")
                {
                    lN = true;
                    lZ = true;
                    dN = MathsTopo.ReadGSIValue(sFieldData);
                }
                else if (sStart2 == "43")
                {
                    dInstHeight.IsValue = true;
                    dInstHeight.Value = MathsTopo.ReadGSIValue(sFieldData);
                }
                else if (sStart2 == "88")
                {
                    // Held through the ref parameter, so this value goes with every later
                    // measurement until another 88 word replaces it.
                    dHeighInst = MathsTopo.ReadGSIValue(sFieldData);
                }
                else if (sStart2 == "31")
                {
                    lM = true;
                    dHZ = MathsTopo.ReadGSIValue(sFieldData);
                }
                else if (sStart2 == "32")
                {
                    lM = true;
                    dHA = MathsTopo.ReadGSIValue(sFieldData);
                }
                else if (sStart2 == "34")
                {
                    lM = true;
                    dSlopeD = MathsTopo.ReadGSIValue(sFieldData);
                }
                else if (sStart2 == "13")
                {
                    lM = true;
                    dZ = MathsTopo.ReadGSIValue(sFieldData);
                }
                
                sLine = sLine.Substring(iFieldLength);
                if (sLine.Length > 0)
                {
                    sLine = sLine.Substring(1);
                }
            }

            // The station test comes before lM, so a line with both station and measurement words
            // counts only as a station.
            if (lE && lN && lZ)
            {
                // Later measurement lines are sent with this name as their station.
                sStation = sPointName;
                bool bRenamed;
                // dInstHeight.Value is passed as the point height; words 84 and 43 both fill it,
                // and the later word in the line wins.
                m_AddPointFunc(PointType.Station, sPointName, sPointCode, "", dE, dN, dInstHeight.Value, 0, 0,0,false,out bRenamed);
                if (bRenamed)
                {
                    iRenamed++;
                }
                iAdded++;
            }
            else if (lM)
            {
                bool lExist = false;
                // lExist is not checked, so every measurement line adds to iMeasAdd. The time
                // passed is the moment of import, and the reflector type is always Prizme.
                m_AddMeasureFunc( DateTime.Now, sStation, sPointName, sPointCode, dHeighInst, dHZ, dHA, dSlopeD, dZ , 0,0,0, TPSReflectorType.Prizme, out lExist);
                iMeasAdd++;
            }
            else if (lE && lN)
            {
                bool lRenamed = false;

                // bDatumPoint sends plain coordinate lines to the reference-point delegate instead
                // of the point delegate; station lines are not affected.
                if (bDatumPoint)
                {
                    m_AddRefPointFunc(sPointName, sPointCode, "", dE, dN, dInstHeight.Value, 0, 0,0, out lRenamed);

                }
                else
                {
                    m_AddPointFunc(PointType.Measure, sPointName, sPointCode, "", dE, dN, dInstHeight.Value,0,0,0, false, out lRenamed);
                
                }
                

                

                if (lRenamed)
                {
                    iRenamed++;
                }
                iAdded++;
            }

            else
            {
                iIgnored++;
            }

        }

        /// <summary>
        /// Returns the value part of a word, starting at index 7 for iValueLength characters, with
        /// leading zeros stripped. For example, 00000105 becomes 105 and an all-zero value gives an
        /// empty string. A word that is not exactly iFieldLength long also gives an empty string.
        /// </summary>
        private string ReadGSIText(string sData)
        {
            string sReturn = "";

            if (sData.Length == iFieldLength)
            {
                string sText = sData.Substring(7, iValueLength);
                for (int i = 0; i < sText.Length; i++)
                {
                    if (sText[i] != '0')
                    {
                        sReturn = sText.Substring(i);
                        break;
                    }
                }
            }
            return sReturn;

        }



    }
}
