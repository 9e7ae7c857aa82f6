/*
 * Collects recipients and attachment paths in two lists. SendMailDirect passes them, together with
 * subject and body, to SimpleMapi.SendMail and stores the returned code in m_LastError.
 * GetLastError turns that stored code into text. The lists only grow, so a second send on the same
 * instance reuses everything added before it.
 */
using System.Collections.Generic;
using MailClient;

namespace ValbeRel
{
    /// <summary>
    /// Mail through the user's mail client (Simple MAPI): recipients, attachments, then SendMailDirect sends the
    /// message without a compose window. SendMailDirect returns the Simple MAPI code: 0 sent, 1 cancelled by the
    /// user, greater values are errors described by GetLastError.
    /// </summary>
    public class MAPI
    {
        /// <summary>
        /// The index is the MAPI code: the 27 entries cover codes 0 to 26, so m_ErrorMessages[11]
        /// is the text for code 11.
        /// </summary>
        private static readonly string[] m_ErrorMessages = new string[] {
            "OK [0]", "User abort [1]", "General MAPI failure [2]", "MAPI login failure [3]",
            "Disk full [4]", "Insufficient memory [5]", "Access denied [6]", "-unknown- [7]",
            "Too many sessions [8]", "Too many files were specified [9]", "Too many recipients were specified [10]",
            "A specified attachment was not found [11]", "Attachment open failure [12]", "Attachment write failure [13]",
            "Unknown recipient [14]", "Bad recipient type [15]", "No messages [16]", "Invalid message [17]",
            "Text too large [18]", "Invalid session [19]", "Type not supported [20]",
            "A recipient was specified ambiguously [21]", "Message in use [22]", "Network failure [23]",
            "Invalid edit fields [24]", "Invalid recipients [25]", "Not supported [26]"
        };

        private List<string> m_Recipients = new List<string>();
        private List<string> m_Attachments = new List<string>();
        /// <summary>
        /// Stays 0 until the first send, so calling GetLastError before any send gives "OK [0]".
        /// </summary>
        private int m_LastError = 0;

        public MAPI()
        {
        }

        public bool AddRecipientTo(string email)
        {
            // Null or empty is refused and reported with false. Duplicates are added again.
            if (string.IsNullOrEmpty(email))
                return false;
            m_Recipients.Add(email);
            return true;
        }

        public void AddAttachment(string fileName)
        {
            // Null or empty names are skipped without any signal to the caller.
            if (!string.IsNullOrEmpty(fileName))
                m_Attachments.Add(fileName);
        }

        public int SendMailDirect(string subject, string body)
        {
            m_LastError = SimpleMapi.SendMail(subject, body, m_Recipients, m_Attachments);
            return m_LastError;
        }

        public string GetLastError()
        {
            // Codes outside 0..26 fall through to the generic text, for example 30 gives "MAPI
            // error [30]" and -1 gives "MAPI error [-1]".
            if (m_LastError >= 0 && m_LastError < m_ErrorMessages.Length)
                return m_ErrorMessages[m_LastError];
            return "MAPI error [" + m_LastError.ToString() + "]";
        }
    }
}
