// Stand-in for the Simple MAPI mail client (MAPI32.DLL, MAPISendMail without a compose dialog). Each message
// sent is written into the folder named by the environment variable MIRITIA_MAIL_FOLDER: a sub-folder per
// message holding "message.txt" (To, Subject, body) and a copy of every attachment. With no folder set there is
// no mail client: sending fails with MAPI_E_LOGIN_FAILURE. Return values are the Simple MAPI codes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MailClient
{
    public static class SimpleMapi
    {
        public const string FOLDER_VARIABLE = "MIRITIA_MAIL_FOLDER";

        public const int SUCCESS_SUCCESS = 0;
        public const int MAPI_E_FAILURE = 2;
        public const int MAPI_E_LOGIN_FAILURE = 3;
        public const int MAPI_E_ATTACHMENT_NOT_FOUND = 11;
        public const int MAPI_E_ATTACHMENT_OPEN_FAILURE = 12;
        public const int MAPI_E_UNKNOWN_RECIPIENT = 14;

        public static int SendMail(string subject, string noteText, IList<string> recipientsTo, IList<string> attachments)
        {
            string folder = Environment.GetEnvironmentVariable(FOLDER_VARIABLE);
            if (string.IsNullOrEmpty(folder))
                return MAPI_E_LOGIN_FAILURE;

            if (recipientsTo == null || recipientsTo.Count == 0)
                return MAPI_E_UNKNOWN_RECIPIENT;
            foreach (string to in recipientsTo)
            {
                // This stub refuses a recipient with no '@' after its first character, whereas
                // Simple MAPI resolves names through the mail client's address book.
                if (string.IsNullOrEmpty(to) || to.IndexOf('@') <= 0)
                    return MAPI_E_UNKNOWN_RECIPIENT;
            }
            if (attachments != null)
            {
                foreach (string file in attachments)
                {
                    if (!File.Exists(file))
                        return MAPI_E_ATTACHMENT_NOT_FOUND;
                }
            }

            try
            {
                string messageFolder = Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff"));
                int n = 1;
                while (Directory.Exists(messageFolder) || File.Exists(messageFolder))
                    messageFolder = Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + (n++));
                Directory.CreateDirectory(messageFolder);

                StringBuilder text = new StringBuilder();
                text.Append("To: ").Append(string.Join("; ", recipientsTo)).Append("\r\n");
                text.Append("Subject: ").Append(subject ?? "").Append("\r\n");
                if (attachments != null)
                {
                    foreach (string file in attachments)
                        text.Append("Attachment: ").Append(Path.GetFileName(file)).Append("\r\n");
                }
                text.Append("\r\n");
                text.Append(noteText ?? "");
                File.WriteAllText(Path.Combine(messageFolder, "message.txt"), text.ToString(), new UTF8Encoding(false));

                if (attachments != null)
                {
                    foreach (string file in attachments)
                    {
                        try
                        {
                            // Two attachments with the same file name leave a single copy, because
                            // the later one overwrites the earlier.
                            File.Copy(file, Path.Combine(messageFolder, Path.GetFileName(file)), true);
                        }
                        catch (IOException)
                        {
                            return MAPI_E_ATTACHMENT_OPEN_FAILURE;
                        }
                        catch (UnauthorizedAccessException)
                        {
                            return MAPI_E_ATTACHMENT_OPEN_FAILURE;
                        }
                    }
                }
                return SUCCESS_SUCCESS;
            }
            catch (Exception)
            {
                return MAPI_E_FAILURE;
            }
        }
    }
}
