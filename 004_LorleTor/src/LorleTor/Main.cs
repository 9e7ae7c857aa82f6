/*
 * Shared building blocks for the rest of the program. It provides small value structs for optional
 * numbers, for planar points with an optional height, and for GPS positions in geodetic and ECEF
 * form. Common holds static helpers for numbering names, parsing numbers whatever decimal
 * separator was typed, checking the characters of names and formatting file sizes. Common.nfs
 * holds the single German-culture number format that every StringToDouble conversion uses. The
 * remaining classes supply fixed Segoe UI fonts, a pi constant and a wave-file length query
 * through the Windows MCI string interface.
 */
using System;
using System.Drawing;

namespace LorleTor
{
    /// <summary>
    /// A double paired with a flag that says whether it has been set; after Reset, an unset value
    /// reads as 0 with IsValue false.
    /// </summary>
    public struct TDouble
    {
        public double Value;
        public bool IsValue;
        public TDouble(double dValue, bool bValue)
        {
            this.Value = dValue;
            this.IsValue = bValue;
        }

        public void Reset()
        {
            this.Value = 0;
            this.IsValue = false;
        }
    }

    /// <summary>
    /// Only the height is optional: X and Y are plain doubles, while Z is a TDouble whose flag
    /// records whether a height is known.
    /// </summary>
    public struct TXYZPoint
    {
        public double X;
        public double Y;
        public TDouble Z;

        public TXYZPoint(double dX, double dY, double dZ, bool bZ)
        {
            this.X = dX;
            this.Y = dY;
            this.Z.Value = dZ;
            this.Z.IsValue = bZ; 
        }

        public void Reset()
        {
            this.X = 0;
            this.Y = 0;
            this.Z.Reset();
        }
    }

    [Serializable]
    public struct TGPSPosition
    {
        public double Latitude;
        public double Longitude;
        public double Height;

        public TGPSPosition(double dLat, double dLon, double dHeight)
        {
            this.Latitude = dLat;
            this.Longitude = dLon;
            this.Height = dHeight;
        }

        public void Reset()
        {
            this.Latitude = 0;
            this.Longitude = 0;
            this.Height = 0;
        }

        /// <summary>
        /// Validity looks only at latitude and longitude, so a position at exactly 0/0 counts as
        /// invalid whatever its Height, and so does any position after Reset.
        /// </summary>
        public bool ValidPosition()
        {
            return (this.Latitude != 0 || this.Longitude != 0);
        }

        /// <summary>
        /// Compares all three fields with exact floating-point equality and no tolerance, so values
        /// that differ only by rounding are treated as different positions.
        /// </summary>
        public bool SamePosition(TGPSPosition pos)
        {
            return (this.Latitude == pos.Latitude && this.Longitude == pos.Longitude && this.Height == pos.Height);
        }
    }

    public struct TGPSPositionECEF
    {
        public double X;
        public double Y;
        public double Z;

        public TGPSPositionECEF(double dX, double dY, double dZ)
        {
            this.X = dX;
            this.Y = dY;
            this.Z = dZ;
        }

        public void Reset()
        {
            this.X = 0;
            this.Y = 0;
            this.Z = 0;
        }
    }

    public class NumberFormatSettings
    {
        public System.Globalization.NumberFormatInfo nfi;

        /// <summary>
        /// Format of plain values in measure summaries (baseline components, DOP, covariance): at
        /// least three decimals, up to six when the value needs them.
        /// </summary>
        public string base_format = "0.000###";

        public NumberFormatSettings()
        {
            // Passing false for useUserOverride keeps the user's regional settings out of the
            // format. Clearing the group separator means formatted numbers carry no thousands
            // marks.
            nfi = new System.Globalization.CultureInfo("de-DE", false).NumberFormat;
            nfi.NumberGroupSeparator = "";
            nfi.NumberDecimalSeparator = ",";
        }
    }

    public class Common
    {
        static public string OFFICE_VALIDATIONKEY = "8707976521738163957";
        static public double SPECIAL_VALUES1 = 2000;
        static public double SPECIAL_VALUES2 = 2005;

        static public string STRING_PSW1 = "62U-0o4-7m#-9£";
        static public string STRING_PSW2 = "h9m-§2q-V0p-6o§";
        static public string STRING_PSW3 = "win-7L6-e2a-dU6";

        static public string CR = "\r" + "\n";
        static public string CRCR = Common.CR + Common.CR;
        /// <summary>
        /// One shared instance; StringToDouble reads nfs.nfi for every conversion, so changing its
        /// separators changes how all numbers are parsed.
        /// </summary>
        static public NumberFormatSettings nfs = new NumberFormatSettings();
        static public string DecimalSeparator = ",";

        static public string FILTER_XPAD_GFD = " (*.gfd)|*.gfd";
        static public string TAB_FILTER_XPAD_GFD = "XPAD (*.gfd)|*.gfd";
        static public string GFD_FILE_DEFAULT_EXTENSION = "gfd";
        static public string FILTER_TAB_BMP = "*.bmp";

        /// <summary>
        /// Record types of the document database files (OfficeDocument.RECTYPE_*).
        /// </summary>
        public enum DatabaseFiles : short
        {
            xdr_DocSettings = 105
        }

        /// <summary>
        /// Collects the run of trailing ASCII digits, adds one to it and keeps leading-zero padding
        /// to the old width. Examples: "P007" gives "P008", "P099" gives "P100", "P9" gives "P10",
        /// and "P" gives "P1", because the empty digit run converts to 0. A digit run too long for
        /// an int also converts to 0, so the number restarts at 1.
        /// </summary>
        static public string GetNextName(string sName)
        {
            string sEnd = "";
            for (int i = (sName.Length - 1); i >= 0; i--)
            {
                if (sName[i] < '0')
                    break;
                if (sName[i] > '9')
                    break;
                sEnd = sName[i] + sEnd;
            }
            int iZeros = 0;
            int iLength = sEnd.Length;
            for (int i = 0; i < sEnd.Length; i++)
            {
                if (sEnd[i] != '0')
                    break;
                iZeros++;
            }
            string sNew = sName.Substring(0, sName.Length - sEnd.Length);
            sEnd = (StringToInt(sEnd) + 1).ToString();
            // Padding happens only when the digits began with a zero; "P9" has none, so it yields
            // "P10" and not "P1" padded to one place.
            if (iZeros > 0)
                sEnd = sEnd.PadLeft(iLength, '0');
            return sNew + sEnd;
        }

        static public int StringToInt(string sValue)
        {
            bool bError;
            return Common.StringToInt(sValue, out bError);
        }

        /// <summary>
        /// The input must not be null, because Trim runs outside the try. Any conversion failure,
        /// such as bad format or overflow, returns 0 with bError set to true.
        /// </summary>
        static public int StringToInt(string sValue, out bool bError)
        {
            bError = false;
            int iValue = 0;
            sValue = sValue.Trim();
            try
            {
                iValue = Convert.ToInt32(sValue);
            }
            catch
            {
                bError = true;
            }
            return iValue;
        }

        static public double StringToDouble(string sValue)
        {
            bool bError;
            return Common.StringToDouble(sValue, out bError);
        }

        /// <summary>
        /// The first attempt uses the comma-decimal format. If that throws, the separator is
        /// swapped and the string is tried once more: commas become dots if any comma is present,
        /// otherwise dots become commas, so a rejected "3.25" is retried as "3,25". When the second
        /// attempt also fails, or there is no separator to swap, the result is 0 with bError true.
        /// </summary>
        static public double StringToDouble(string sValue, out bool bError)
        {
            bError = false;
            double dValue = 0;
            sValue = sValue.Trim();
            try
            {
                dValue = Convert.ToDouble(sValue, nfs.nfi);
            }
            catch  // error, second try
            {
                if (sValue.IndexOf(',') >= 0)
                {                        
                    sValue = sValue.Replace(',', '.');
                    try
                    {
                        dValue = Convert.ToDouble(sValue, nfs.nfi);
                    }
                    catch
                    {
                        bError = true;
                    }
                }
                else if (sValue.IndexOf('.') >= 0)
                {                        
                    sValue = sValue.Replace('.', ',');
                    try
                    {
                        dValue = Convert.ToDouble(sValue, nfs.nfi);
                    }
                    catch
                    {
                        bError = true;
                    }
                }
                else
                    bError = true;
            }
            return dValue;
        }

        /// <summary>
        /// Empty names are rejected. After upper-casing, only ASCII letters, digits, '-', '_' and
        /// space are accepted, so letters outside A–Z fail.
        /// </summary>
        static public bool ValidFileName(string sFile)
        {
            bool bResult = true;
            if (sFile.Length > 0)
            {
                sFile = sFile.ToUpper();
                for (int iPos = 0; iPos < sFile.Length; iPos++)
                    if (sFile[iPos] < '0' || sFile[iPos] > '9')
                        if (sFile[iPos] < 'A' || sFile[iPos] > 'Z')
                            if (sFile[iPos] != '-' && sFile[iPos] != '_' && sFile[iPos] != ' ')
                            {
                                bResult = false;
                                break;
                            }
            }
            else
                bResult = false;
            return bResult;
        }

        /// <summary>
        /// Same rule as ValidFileName except that '/' replaces space as an allowed character.
        /// </summary>
        static public bool ValidName(string sFile)
        {
            bool bResult = true;
            if (sFile.Length > 0)
            {
                sFile = sFile.ToUpper();
                for (int iPos = 0; iPos < sFile.Length; iPos++)
                    if (sFile[iPos] < '0' || sFile[iPos] > '9')
                        if (sFile[iPos] < 'A' || sFile[iPos] > 'Z')
                            if (sFile[iPos] != '-' && sFile[iPos] != '_' && sFile[iPos] != '/')
                            {
                                bResult = false;
                                break;
                            }
            }
            else
                bResult = false;
            return bResult;
        }

        /// <summary>
        /// Accepts the union of both sets above plus '.', so "A/B 1.2" passes here but fails both
        /// ValidFileName and ValidName.
        /// </summary>
        static public bool ValidNameExt(string sFile)
        {
            bool bResult = true;
            if (sFile.Length > 0)
            {
                sFile = sFile.ToUpper();
                for (int iPos = 0; iPos < sFile.Length; iPos++)
                    if (sFile[iPos] < '0' || sFile[iPos] > '9')
                        if (sFile[iPos] < 'A' || sFile[iPos] > 'Z')
                            if (sFile[iPos] != '-' && sFile[iPos] != '_' && sFile[iPos] != '/'
                                && sFile[iPos] != ' ' && sFile[iPos] != '.')
                            {
                                bResult = false;
                                break;
                            }
            }
            else
                bResult = false;
            return bResult;
        }

        /// <summary>
        /// Uses decimal thousands and truncates the result: 999 gives "999 Byte", 1999 gives "1
        /// kByte", and negative lengths fall into the Byte branch.
        /// </summary>
        static public string FileLengthToString(long iLength)
        {
            if(iLength < 1000)
                return iLength.ToString()+" Byte";
            return ((long)(iLength / 1000L)).ToString() + " kByte";
        }

        static public void Swap(ref int iVal1, ref int iVal2)
        {
            int iTmp = iVal1;
            iVal1 = iVal2;
            iVal2 = iTmp;
        }

        static public void Swap(ref double dVal1, ref double dVal2)
        {
            double dTmp = dVal1;
            dVal1 = dVal2;
            dVal2 = dTmp;
        }

        static public void Swap(ref string s1, ref string s2)
        {
            string sTmp = s1;
            s1 = s2;
            s2 = sTmp;
        }

        /// <summary>
        /// The whole struct is copied, so each value moves together with its IsValue flag.
        /// </summary>
        static public void Swap(ref TDouble dVal1, ref TDouble dVal2)
        {
            TDouble dTmp = dVal1;
            dVal1 = dVal2;
            dVal2 = dTmp;
        }
    }



    public class Const
    {
        /// <summary>
        /// Callers share these static instances, so disposing one affects every other user of it.
        /// </summary>
        static public Font FONT_SEGOE_REGULAR9 = new Font("Segoe UI", 9, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        static public Font FONT_SEGOE_REGULAR11 = new Font("Segoe UI", 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        static public Font FONT_SEGOE_REGULAR26 = new Font("Segoe UI", 26.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        static public Font FONT_SEGOE_REGULAR28 = new Font("Segoe UI", 27.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
    } 
    
    public class TConst
    {
        /// <summary>
        /// Declared const, so it is a compile-time copy of Math.PI.
        /// </summary>
        public const double avPI = Math.PI;
    }

    static public class SoundInfo
    {
        /// <summary>
        /// Sends textual MCI commands to the Windows multimedia library; each call returns an error
        /// code, and a reply is written into returnValue up to returnLength characters.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("winmm.dll")]
        private static extern uint mciSendString(string command, System.Text.StringBuilder returnValue, int returnLength, IntPtr winHandle);

        static public int GetSoundLength(string fileName)
        {
            System.Text.StringBuilder lengthBuf = new System.Text.StringBuilder(32);

            // Double quotes are removed because the name is wrapped in quotes inside the open
            // command, and a quote in the name would end that argument early.
            if (fileName != null)
                fileName = fileName.Replace("\"", "");

            uint uError;
            // The fixed alias "wave" ties the three commands together. Open must come before
            // status, and close must run afterwards so that the alias is free for the next call.
            uError = SoundInfo.mciSendString(string.Format("open \"{0}\" type waveaudio alias wave", fileName), null, 0, IntPtr.Zero);
            uError = SoundInfo.mciSendString("status wave length", lengthBuf, lengthBuf.Capacity, IntPtr.Zero);
            uError = SoundInfo.mciSendString("close wave", null, 0, IntPtr.Zero);
            
            int length = 0;
            // If any step failed, the buffer holds no number and TryParse leaves length at 0,
            // which is returned.
            bool bError = Int32.TryParse(lengthBuf.ToString(), out length);

            return length;
        }
    }

}
