/*
 * Writes a survey code list to a text file in a fixed template: a header block with the list name
 * and the current time, one line per exported code, then a fixed footer. The codes come from two
 * callbacks given to the constructor. One reports how many codes exist, and the other returns a
 * code's values by index. Execute writes nothing and returns false unless both callbacks are set.
 */
using System;
using System.IO;

namespace JaltaLin.ZalnoLix
{
    public class TExportZalnoLix_Zoom2030_Codici
    {
        /// <summary>
        /// Format for one code line: {0} is the line number, and {1} and {2} are the two values
        /// returned by the export callback, each wrapped in double quotes.
        /// </summary>
        private const string EXPORT_CODE_LINE = "      {0},  \"{1}\",  \"{2}\",   POINT,       1,  ;";
        private TExternal_SurveyCodeCount m_SurveyCodeCountFunc = null;
        private TExternal_ExportSurveyCode m_ExportSurveyCodeFunc = null;

        public TExportZalnoLix_Zoom2030_Codici(TExternal_SurveyCodeCount pSurveyCodeCountFunc, TExternal_ExportSurveyCode pExportSurveyCodeFunc)
        {
            this.m_SurveyCodeCountFunc = pSurveyCodeCountFunc;
            this.m_ExportSurveyCodeFunc = pExportSurveyCodeFunc;
        }

        /// <summary>
        /// Returns true only if the whole file was written. codeExported counts the code lines
        /// written, not the codes read. The file at fileName is created or overwritten.
        /// </summary>
        public bool Execute(string fileName,  string codeListName, out int codeExported)
        {
            bool result = false;
            bool mustSegnoConvertion = false;

            codeExported = 0;

            if (this.m_SurveyCodeCountFunc != null)
            {
                if (this.m_ExportSurveyCodeFunc != null)
                {
                    int siz = 0;
                    // The count is read once. With zero codes the file still gets its header and
                    // footer, and the method returns true with codeExported at 0.
                    this.m_SurveyCodeCountFunc(out siz);

                    string val1 = "";
                    string val2 = "";

                    StreamWriter stw = null;
                    try
                    {
                        stw = new StreamWriter(fileName);

                        stw.WriteLine("-----------------------------------------------");
                        stw.WriteLine("--  3. Codici chiave soglia                  --");
                        stw.WriteLine("--  Programma per la conversione da elenco   --");
                        stw.WriteLine("-----------------------------------------------");
                        stw.WriteLine("");
                        stw.WriteLine("");
                        stw.WriteLine("#PNT,     1,  codici chiave soglia (mod. Al/Sz)");
                        stw.WriteLine("--------------------------------------------");
                        stw.WriteLine("-- 3.1 scegli un soggetto di analisi:    --");
                        stw.WriteLine("--------------------------------------------");
                        stw.WriteLine("");
                        stw.WriteLine("  @sbj, [soglia],                                          n:");
                        stw.WriteLine("  @sbj, soglia,                                            n:");
                        stw.WriteLine("");
                        stw.WriteLine("-- 3.2 specifica il suffisso da aggiungere --"); 
                        stw.WriteLine("  @suffissoDefault, \"#" + codeListName + "\";");
                        stw.WriteLine("--------------------------------------------");
                        // The backslash makes the colon literal, so the time separator is always a
                        // colon whatever the current culture.
                        stw.WriteLine("#time, '" + DateTime.Now.ToString("dd/MM/yyyy HH\\:mm") + "'n:");
                        stw.WriteLine("-- 3.3 parti dalla seguente sequenza di archivi --");
                        stw.WriteLine("");
                        stw.WriteLine("--------------------------------------------");


                        // Numbering follows the index, not the exported count. For example, j=0 is
                        // written as 4; if j=1 is flagged and skipped, the next line written is
                        // numbered 6, leaving a gap at 5.
                        for (int j = 0; j < siz; j++)
                        {
                            this.m_ExportSurveyCodeFunc(j, out val1, out val2, out mustSegnoConvertion);

                            // Codes whose callback sets the flag are left out of both the file and
                            // codeExported.
                            if (!mustSegnoConvertion)
                            {
                                stw.WriteLine(string.Format(EXPORT_CODE_LINE, (j + 4), val1, val2));
                                codeExported++;
                            }
                        }
                        
                        stw.WriteLine("));");
                        stw.WriteLine("");
                        stw.WriteLine("-- termine specifica parametrica      --");
                        stw.WriteLine("--<@dataIntestazione\"");
                        stw.WriteLine("--chianageFile\"L:/SpecParam/ASSI/04_structuredSequence.sa\"");
                        stw.WriteLine("--ver(20121015)");
                        result = true;
                    }
                    catch
                    {
                        // Any exception while creating or writing the file makes the method return
                        // false. codeExported keeps the count reached so far, and the file may be
                        // partly written.
                        result = false;
                    }
                    finally
                    {
                        // Closing flushes buffered output and runs on both success and failure.
                        if (stw != null)
                        {
                            stw.Close();
                        }
                    }
                }
            }

            return result;
        }
    }
}
