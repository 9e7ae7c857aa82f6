/*
 * Static wrappers around DevComponents MessageBoxEx.Show for three kinds of dialog: information
 * (Asterisk icon), warning (Exclamation) and error (Hand). Information and warning come with OK or
 * Yes/No buttons; error comes with OK only. Each combination has four overloads, with or without
 * an owner window and with or without a caption. Overloads without a caption get a localized title
 * from LocalizedStrings.ml_string and forward to the matching captioned overload, so only the
 * captioned ones call MessageBoxEx.
 */
using MultiLang;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace ElsaRix.Messages
{
    public static class Messages
    {
        /// <summary>
        /// Forwards to the (caption, message) overload with the title from ml_string(13, ...);
        /// every information dialog uses this same id.
        /// </summary>
        public static void MessageInformationOK(string message)
        {
            ElsaRix.Messages.Messages.MessageInformationOK(LocalizedStrings.ml_string(13, "Thông tin"), message);
        }

        /// <summary>
        /// The owner goes through unchanged, so the box opens in front of that window.
        /// </summary>
        public static void MessageInformationOK(IWin32Window owner, string message)
        {
            ElsaRix.Messages.Messages.MessageInformationOK(owner, LocalizedStrings.ml_string(13, "Thông tin"), message);
        }

        /// <summary>
        /// MessageBoxEx.Show takes the message before the caption, the reverse of this method's
        /// parameter order, so swapping them here would show the text as the title.
        /// </summary>
        public static void MessageInformationOK(string caption, string message)
        {
            DialogResult dialogResult = MessageBoxEx.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// The owner overload of MessageBoxEx.Show takes the owner first, then message, then
        /// caption.
        /// </summary>
        public static void MessageInformationOK(IWin32Window owner, string caption, string message)
        {
            DialogResult dialogResult = MessageBoxEx.Show(owner, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public static bool MessageInformationYESNO(string message)
        {
            return ElsaRix.Messages.Messages.MessageInformationYESNO(LocalizedStrings.ml_string(13, "Thông tin"), message);
        }

        public static bool MessageInformationYESNO(IWin32Window owner, string message)
        {
            return ElsaRix.Messages.Messages.MessageInformationYESNO(owner, LocalizedStrings.ml_string(13, "Thông tin"), message);
        }

        public static bool MessageInformationYESNO(string caption, string message)
        {
            // Returns true only when the result is Yes; No or any other result gives false.
            return MessageBoxEx.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes;
        }

        public static bool MessageInformationYESNO(IWin32Window owner, string caption, string message)
        {
            return MessageBoxEx.Show(owner, message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes;
        }

        /// <summary>
        /// Warning dialogs take their default title from ml_string id 14.
        /// </summary>
        public static void MessageWarningOK(string message)
        {
            ElsaRix.Messages.Messages.MessageWarningOK(LocalizedStrings.ml_string(14, "Cảnh báo"), message);
        }

        public static void MessageWarningOK(IWin32Window owner, string message)
        {
            ElsaRix.Messages.Messages.MessageWarningOK(owner, LocalizedStrings.ml_string(14, "Cảnh báo"), message);
        }

        public static void MessageWarningOK(string caption, string message)
        {
            DialogResult dialogResult = MessageBoxEx.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public static void MessageWarningOK(IWin32Window owner, string caption, string message)
        {
            DialogResult dialogResult = MessageBoxEx.Show(owner, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public static bool MessageWarningYESNO(string message)
        {
            return ElsaRix.Messages.Messages.MessageWarningYESNO(LocalizedStrings.ml_string(14, "Cảnh báo"), message);
        }

        public static bool MessageWarningYESNO(IWin32Window owner, string message)
        {
            return ElsaRix.Messages.Messages.MessageWarningYESNO(owner, LocalizedStrings.ml_string(14, "Cảnh báo"), message);
        }

        public static bool MessageWarningYESNO(string caption, string message)
        {
            // Same true-only-on-Yes rule as the information variant; only the icon differs.
            return MessageBoxEx.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes;
        }

        public static bool MessageWarningYESNO(IWin32Window owner, string caption, string message)
        {
            return MessageBoxEx.Show(owner, message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes;
        }

        /// <summary>
        /// Error dialogs take their default title from ml_string id 15.
        /// </summary>
        public static void MessageErrorOK(string message)
        {
            ElsaRix.Messages.Messages.MessageErrorOK(LocalizedStrings.ml_string(15, "Lỗi"), message);
        }

        public static void MessageErrorOK(IWin32Window owner, string message)
        {
            ElsaRix.Messages.Messages.MessageErrorOK(owner, LocalizedStrings.ml_string(15, "Lỗi"), message);
        }

        public static void MessageErrorOK(string caption, string message)
        {
            DialogResult dialogResult = MessageBoxEx.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        public static void MessageErrorOK(IWin32Window owner, string caption, string message)
        {
            MessageBoxEx.Show(owner, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }
}
