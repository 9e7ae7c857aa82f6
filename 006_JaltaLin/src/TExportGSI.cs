/*
 * Writes points, reference points and total-station measurements into one GSI text file, one line
 * per record, in that order. The host program supplies delegate pairs through the constructor: a
 * count delegate reports how many records exist, and an export delegate returns the record at a
 * given index together with an error flag. Execute walks each enabled section from index 0 to
 * count-1, skips flagged records, formats the others with FillStringPointData or
 * FillStringMeasureTPSData and counts them. Any exception is shown in a message box and makes the
 * result false.
 */
using LorleTor;
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace JaltaLin
{
    public class TExportGSI
    {
        #region Member Variables

        /// <summary>
        /// Each section uses a count delegate and an export delegate as a pair; the count decides
        /// how many indexes the export delegate is asked for.
        /// </summary>
        private TExternal_ExportPoint m_ExportPointFunc ;
        private TExternal_PointCount m_PointCountFunc;

        private TExternal_ExportPoint m_ExportRefPointFunc;
        private TExternal_PointCount m_RefPointCountFunc;

        private TExternal_ExportMeasure m_ExportMeasureFunc;
        private TExternal_MeasureCount m_MeasureCountFunc;

        #endregion


        /// <summary>
        /// Stores the six delegates as given, in this order: point count, point export, reference
        /// count, reference export, measure count, measure export.
        /// </summary>
        public TExportGSI(TExternal_PointCount pPointCountFunc, TExternal_ExportPoint pExportPointFunc, TExternal_PointCount pRefPointCountFunc, TExternal_ExportPoint pExportRefPointFunc, TExternal_MeasureCount pMeasureCountFunc, TExternal_ExportMeasure pExportMeasureFunc)
        {
            m_PointCountFunc = pPointCountFunc;
            m_ExportPointFunc = pExportPointFunc;

            m_RefPointCountFunc = pRefPointCountFunc;
            m_ExportRefPointFunc = pExportRefPointFunc;

            m_MeasureCountFunc = pMeasureCountFunc;
            m_ExportMeasureFunc = pExportMeasureFunc;

        }



        /// <summary>
        /// Returns true only if the whole file was written without an exception. Each out counter
        /// gives the lines its section wrote and stays zero when that section is switched off or
        /// its export delegate is null.
        /// </summary>
        public bool Execute(bool exportPoint, bool exportRefPoint, bool measure, string sFile, out int pointExported, out int refPointExported, out int measureExported)
        {
            bool bSuccess = false;
            pointExported = 0;
            refPointExported = 0;
            measureExported = 0;


            string s;
            int i;
            StreamWriter sw = null;
            // The finally block restores the default cursor whatever happens.
            Cursor.Current=Cursors.WaitCursor;



            try
            {
                // A StreamWriter opened from a path overwrites an existing file and creates a
                // missing one.
                sw = new StreamWriter(sFile);
                if(exportPoint)
                {
                        if(m_ExportPointFunc!=null)
                        {
                            int iPointCount = 0;
                            // The count is read once before the loop, so the loop bounds stay
                            // fixed for the whole section.
                            m_PointCountFunc(out iPointCount);
                            string pointName,code,desc;
                            double e,n,h,lat,lon,ellHeight;
                            // to numbers only the lines actually written and starts again at 1 in
                            // each section, so a skipped record leaves no gap: if index 1 fails,
                            // index 2 is written as number 2.
                            int to=0;
                            
                            for(i=0;i<iPointCount;i++)
                            {
                                bool error=false;
                                m_ExportPointFunc(i,out pointName,out code, out desc,out e,out n,out h,out lat,out lon,out ellHeight,out error);
                                if(!error)
                                {
                                    to++;
                                    // desc, lat, lon and ellHeight are received but not written;
                                    // the point line carries only name, grid coordinates and code.
                                    s=FillStringPointData(to,pointName,code,e,n,h);
                                    sw.WriteLine(s);
                                    pointExported = pointExported + 1;
                                }
   
                            }

                        }
                    
                }

                if(exportRefPoint && m_ExportRefPointFunc!=null)
                {
                    int iPointCount = 0;
                    m_RefPointCountFunc(out iPointCount);
                    string pointName,code,desc;
                    double e,n,h,lat,lon,ellHeight;
                    int to=0;
                            
                    for(i=0;i<iPointCount;i++)
                    {
                        bool error=false;
                        m_ExportRefPointFunc(i,out pointName,out code, out desc,out e,out n,out h,out lat,out lon,out ellHeight,out error);
                        if(!error)
                        {
                            to++;
                            s=FillStringPointData(to,pointName,code,e,n,h);
                            sw.WriteLine(s);
                            refPointExported = refPointExported + 1;
                        }
                    }            
                }

                if(measure && m_ExportMeasureFunc!=null)
                {
                   
                    int to=0;
                    int iMeasCount;
                    m_MeasureCountFunc(out iMeasCount);
                    string pointName,code;
                    double dInstH,dHA,dVA,dHP;
                    TDouble dSD;
                    for(i=0;i<iMeasCount;i++)
                    {
                        bool error=false;
                        // The IsValue flag of dSD decides later whether the slope-distance word
                        // appears in the line.
                        m_ExportMeasureFunc(i,out pointName,out code,out dInstH,out dHA,out dVA,out dSD,out dHP,out error);
                        if(!error)
                        {
                            to++;
                            s=FillStringMeasureTPSData(to,pointName,code,dInstH,dHA,dVA,dSD,dHP);
                            sw.WriteLine(s);
                            measureExported = measureExported + 1;
                        }
                    }

                }

                bSuccess = true;
            }
            catch(Exception ex)
            {
                // Lines written before the exception stay in the file, because the writer is still
                // closed in finally.
                bSuccess = false;
                System.Windows.Forms.MessageBox.Show("Error exporting GSI File" + Common.CRCR + ex.Message);
            }
            finally
            {
                if(sw!=null)
                {
                    sw.Close();
                }
                Cursor.Current=Cursors.Default;
            }
            return bSuccess;         
        }


        /// <summary>
        /// Builds one point line of space-separated words. Each word is a two-digit index, a sign
        /// and a 16-character zero-padded value: 11 holds the running number and point name,
        /// 81/82/83 hold the coordinates times 1000, and 96 holds the code. Example: dX = 1234.5678
        /// gives 1234567.8, which "#0" rounds to 1234568, written as +0000000001234568.
        /// </summary>
        private string FillStringPointData(int i, string sPointName,string sPointCode,double dX, double dY,double dZ)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("11");
            // The running number is padded to four digits, e.g. 7 becomes 0007; above 9999 the
            // number simply gets longer.
            sb.Append(i.ToString().PadLeft(4, '0'));
            sb.Append('+');
            // Names are padded with zeros, not spaces, and PadLeft never shortens, so a name over
            // 16 characters makes the word longer.
            sb.Append(sPointName.PadLeft(16,'0'));
            sb.Append(' ');
            sb.Append("81");
            // The sign is written on its own and the digits come from Math.Abs, so a negative
            // coordinate never puts a minus inside the padded digits.
            if(dX<0.0)
            {
                sb.Append('-');
            }
            else
            {
                sb.Append('+');
            }
            sb.Append(Math.Abs(dX*1000.0).ToString("#0").PadLeft(16,'0'));
            sb.Append(' ');
            sb.Append("82");
            if(dY<0.0)
            {
                sb.Append('-');
            }
            else
            {
                sb.Append('+');
            }
            sb.Append(Math.Abs(dY*1000.0).ToString("#0").PadLeft(16,'0'));
            sb.Append(' ');
            sb.Append("83");
            
            if(dZ<0.0)
            {
                sb.Append('-');
            }
            else
            {
                sb.Append('+');
            }
            sb.Append(Math.Abs(dZ*1000.0).ToString("#0").PadLeft(16,'0'));            
            sb.Append(' ');
            sb.Append("96");
            sb.Append('+');
            sb.Append(sPointCode.PadLeft(16,'0'));

            return sb.ToString();
        }


        /// <summary>
        /// Builds one measurement line: running number and name, then 87 instrument height, 21 and
        /// 22 the two angles, 31 the slope distance, 32 dHP and 96 the code. Heights and distances
        /// are scaled by 100000. Angles go from radians to gon times 100000; for example dHA = π/2
        /// is 100 gon, written as +0000000010000000.
        /// </summary>
        private string FillStringMeasureTPSData(int i, string sPointName,string sPointCode,double dInstrumentHeight,double dHA,double dVA, TDouble dSD, double dHP)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("11");
            sb.Append(i.ToString().PadLeft(4, '0'));
            sb.Append('+');
            sb.Append(sPointName.PadLeft(16,'0'));
            sb.Append(' ');
            sb.Append("87");
            sb.Append('+');
            sb.Append((dInstrumentHeight*100000.0).ToString("#0").PadLeft(16,'0'));
            sb.Append(' ');
            sb.Append("21");
            sb.Append('+');
            sb.Append((dHA*200.0*100000.0/Math.PI).ToString("#0").PadLeft(16,'0'));
            sb.Append(' ');
            sb.Append("22");
            sb.Append('+');
            sb.Append((dVA*200.0*100000.0/Math.PI).ToString("#0").PadLeft(16,'0'));
            sb.Append(' ');
            // When dSD holds no value, the whole 31 word is left out, so the line has one word
            // fewer and word 32 follows directly after 22.
            if(dSD.IsValue)
            {
                sb.Append("31");
                sb.Append('+');
                sb.Append((100000.0*dSD.Value).ToString("#0").PadLeft(16,'0'));
                sb.Append(' ');            
            }
            sb.Append("32");
            sb.Append('+');
            sb.Append((100000.0*dHP).ToString("#0").PadLeft(16,'0'));
            sb.Append(' ');            
            sb.Append("96");
            sb.Append('+');
            sb.Append(sPointCode.PadLeft(16,'0'));
            
            return sb.ToString();
        }

 


    }
}
