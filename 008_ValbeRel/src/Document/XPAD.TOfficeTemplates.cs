/*
 * Describes one office template file by its name, last write time and size. It builds a short
 * HTML-style label for display: the file name without extension on the first line, then a
 * localised date label with the short date and a readable file size.
 */
using System;
using System.IO;
using MultiLang;

namespace ValbeRel.Document
{
    public class TOfficeTemplates
    {
        #region OFFICE_DOCUMENT_FORMAT

        /// <summary>
        /// Extension and matching wildcard filter used for template files.
        /// </summary>
        public const string OFFICE_TEMPLATE_EXT = ".gfdofft";
        public const string OFFICE_TEMPLATE_FILTER = "*.gfdofft";

        #endregion

        #region VAR_PRIVATE

        private string m_Name;
        private DateTime m_LastWrite;
        private long m_FileSize;

        #endregion

        #region CONSTRUCTOR

        public TOfficeTemplates(string name, DateTime lastWriteTime, long fileSize)
        {
            m_Name = name;
            m_LastWrite = lastWriteTime;
            m_FileSize = fileSize;
        }

        #endregion

        #region PROPRIETIES

        public string TemplateName
        {
            get
            {
                return m_Name;
            }
        }

        public string HtmlText
        {
            get
            {
                // Only the file name part of m_Name is shown, without its extension; the size text
                // comes from LorleTor.Common.FileLengthToString.
                return "<font face='Microsoft Sans Serif, sans-serif' color='#05524720' size=9pt>" + Path.GetFileNameWithoutExtension(m_Name) + "</font><br/>"
                          + "<font face='Microsoft Sans Serif, sans-serif' color='#737373' size=8.25pt>" + ml.ml_string(735, "Data:") + m_LastWrite.ToShortDateString() + " - " + LorleTor.Common.FileLengthToString(m_FileSize); 
               
            }
        }

        #endregion

    }
}
