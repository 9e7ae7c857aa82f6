/*
 * Holds one code/description pair as an editable row. Each setter turns null into an empty string
 * and raises PropertyChanged with its own property name only when the value really changes, so
 * assigning the same text raises nothing. The three static strings are the prompt, caption and
 * confirmation text used when a code list is imported.
 */
using System.ComponentModel;

namespace ValbeRel.Document.Survey
{
    /// <summary>
    /// Codice di rilievo: code and description, listed in SurveyCodeList and bound by the code grid
    /// and the code combo boxes.
    /// </summary>
    public class SurveyCode : INotifyPropertyChanged
    {
        public static string s_ImpExpListEmptyWarning = "The survey code list is not empty. Do you want to clear it before importing?";
        public static string s_ListEmptyCaption = "Survey codes";
        public static string s_ImpExpImported = "Survey codes imported.";

        private string m_sCodice;
        private string m_sDescrizione;

        public event PropertyChangedEventHandler PropertyChanged;

        public SurveyCode()
        {
            m_sCodice = "";
            m_sDescrizione = "";
        }

        public string Codice
        {
            get { return m_sCodice; }
            set
            {
                // Turning null into "" keeps both fields non-null, so readers can compare them or
                // take Length without a null check.
                if (value == null) value = "";
                if (value != m_sCodice)
                {
                    m_sCodice = value;
                    OnPropertyChanged("Codice");
                }
            }
        }

        public string Descrizione
        {
            get { return m_sDescrizione; }
            set
            {
                if (value == null) value = "";
                if (value != m_sDescrizione)
                {
                    m_sDescrizione = value;
                    OnPropertyChanged("Descrizione");
                }
            }
        }

        protected void OnPropertyChanged(string sPropertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(sPropertyName));
        }
    }
}
