/*
 * Writes a Trimble 5600 style text file of KEY=VALUE lines from points fetched through
 * caller-supplied callbacks. Execute writes a STATION header, then, if asked, walks the ordinary
 * points and then the reference points by index. For each set it uses the count callback as the
 * loop bound and the export callback to fetch one point at a time, and FillStringPointData turns
 * each point into five lines. The keys match those TImportTrimble_5600 reads back, where each
 * PNAME line begins a new point.
 */
using System.IO;
using System.Text;

/*
 * Exportación del layout original de la base de datos del Trimble 5600 (.RW5)
 */

using LorleTor;

namespace JaltaLin.Trimble
{
    public class TExportTrimble_5600
    {
        /// <summary>
        /// Ordinary and reference points are kept as separate count/export pairs, so either set can
        /// be written or left out independently.
        /// </summary>
        private TExternal_PointCount m_PointCountFunc;
        private TExternal_ExportPoint m_ExportPointFunc;

        private TExternal_PointCount m_RefPointCountFunc;
        private TExternal_ExportPoint m_ExportRefPointFunc;

        public TExportTrimble_5600(TExternal_PointCount pPointCountFunc, TExternal_ExportPoint pExportPointFunc,
            TExternal_PointCount pRefPointCountFunc, TExternal_ExportPoint pExportRefPointFunc)
        {
            this.m_PointCountFunc = pPointCountFunc;
            this.m_ExportPointFunc = pExportPointFunc;

            this.m_RefPointCountFunc = pRefPointCountFunc;
            this.m_ExportRefPointFunc = pExportRefPointFunc;
        }

        /// <summary>
        /// Returns true if the whole file was written without an exception. pointExported and
        /// refPointExported count only points whose export callback reported no error, and they
        /// keep their partial values if writing fails.
        /// </summary>
        public bool Execute(bool exportPoint, bool exportRefPoint, string fileName, out int pointExported, out int refPointExported)
        {
            bool bResult = false;
            pointExported = 0;
            refPointExported = 0;
            StreamWriter writer = null;
            try
            {
                // This StreamWriter constructor overwrites any existing file of that name and
                // writes UTF-8.
                writer = new StreamWriter(fileName);

                writer.WriteLine("STATION=" + System.IO.Path.GetFileNameWithoutExtension(fileName));    // estación en la que nos encontramos, el nombre del fichero, sin extensión, es suficiente
                
                // Puntos
                if (exportPoint)
                {
                    // The section is skipped when the export callback is null. Otherwise the count
                    // callback bounds the index loop; for example, a count of 3 requests indices
                    // 0, 1 and 2.
                    if (this.m_ExportPointFunc != null)
                    {
                        int nPoints = 0;
                        this.m_PointCountFunc(out nPoints);

                        string sName, sCode, sDesc;
                        double X, Y, Z, Xa, Ya, Za;
                        int iPoint = 0;
                        for (int iPointIndex = 0; iPointIndex < nPoints; iPointIndex++)
                        {
                            bool bError = false;
                            // Only the name, code and X, Y, Z are written; the description and Xa,
                            // Ya, Za are fetched but discarded. A point whose callback sets bError
                            // is left out without stopping the loop.
                            this.m_ExportPointFunc(iPointIndex, out sName, out sCode, out sDesc, out X, out Y, out Z, out Xa, out Ya, out Za, out bError);
                            if (!bError)
                            {
                                iPoint++;

                                string sData = FillStringPointData(sName, sCode, X, Y, Z);
                                writer.WriteLine(sData);

                                pointExported++;

                            }

                        }

                    }

                }
                
                // Puntos de control
                if (exportRefPoint)
                {
                    // Reference points follow the ordinary points in the same five-line format, so
                    // the output does not distinguish the two sets.
                    if (this.m_ExportRefPointFunc != null)
                    {
                        int nPoints = 0;
                        this.m_RefPointCountFunc(out nPoints);

                        string sName, sCode, sDesc;
                        double X, Y, Z, Xa, Ya, Za;
                        int iPoint = 0;
                        for (int iPointIndex = 0; iPointIndex < nPoints; iPointIndex++)
                        {
                            bool bError = false;
                            this.m_ExportRefPointFunc(iPointIndex, out sName, out sCode, out sDesc, out X, out Y, out Z, out Xa, out Ya, out Za, out bError);
                            if (!bError)
                            {
                                iPoint++;

                                string sData = FillStringPointData(sName, sCode, X, Y, Z);
                                writer.WriteLine(sData);

                                refPointExported++;
                            }
                        }
                    }
                }

                bResult = true;
            }
            catch
            {
                bResult = false;
            }
            finally
            {
                // Closing in finally flushes the buffered text, so a failure partway through
                // leaves the lines written up to that point.
                if (writer != null)
                    writer.Close();
            }
            return bResult;
        }

        /// <summary>
        /// X goes to EASTING and Y to NORTHING, each with four decimals in the number format
        /// Common.nfs.nfi; for example, X = 1234.5 gives "EASTING=1234.5000".
        /// </summary>
        private string FillStringPointData(string sPointName, string sPointCode, double dX, double dY, double dZ)
        {
            StringBuilder sData = new StringBuilder();
            sData.AppendLine("PNAME=" + sPointName);
            sData.AppendLine("PCODE=" + sPointCode);
            sData.AppendLine("EASTING=" + dX.ToString("0.0000", Common.nfs.nfi));
            sData.AppendLine("NORTHING=" + dY.ToString("0.0000", Common.nfs.nfi));
            // The last key uses Append, not AppendLine, because the caller's WriteLine adds the
            // final line break; AppendLine here would leave a blank line after every point.
            sData.Append("ELEVATION=" + dZ.ToString("0.0000", Common.nfs.nfi));
            return sData.ToString();
        }

    }
    
}
