/*
 * Wraps one FTPManager, configured for a fixed remote host, and adds the Windows Forms steps
 * around it: a login flow with an optional prompt and a progress window, upload, download, delete,
 * listing, password recovery by e-mail, and open/save dialogs that browse remote files. The
 * constructor only configures the manager. Most operations first call ConnectFTP, which connects
 * only when no connection is open. Login does the authentication, and the other methods rely on
 * the manager's state after it. The open and save dialogs keep the current FormFTPDialog in a
 * field so the filter-change handler can refill its file list with a fresh remote listing.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MIRITIA.Ftp;
using ElsaRix;
using ElsaRix.Messages;
using LorleTor;
using vdMath;
using MultiLang;
using System.Xml.Serialization;

namespace ValbeRel.FTP
{
    //----------------------------------------------------------------------------------
    //
    //              Classe FTP.
    //
    //----------------------------------------------------------------------------------
    public class ValbeRelFTP
    {
        /// <summary>
        /// The single manager used by every method; it is created once in InitFTP and exposed
        /// through the FTP property.
        /// </summary>
        private FTPManager m_LSEftp;
        /// <summary>
        /// Holds the dialog currently shown by OpenDialog or SaveDialog so
        /// frmOpenDialog_OnChangeFilterIndex can refresh it; each dialog call replaces it and
        /// disposes it after closing.
        /// </summary>
        private FormFTPDialog frmFTPDialog;

        /// <summary>
        /// Only configures the manager; no network traffic happens until a method calls ConnectFTP.
        /// </summary>
        public ValbeRelFTP()
        {
            InitFTP();
        }

        private void InitFTP()
        {
            m_LSEftp = new FTPManager(false);

            m_LSEftp.RemoteHost = "ftp.fileserver.example";
            m_LSEftp.UserId = "FTP_USER_ID";
            // The stored value goes through DeCrypt, which Base64-decodes it to ASCII text or
            // returns it unchanged if it is not valid Base64.
            m_LSEftp.Password = DeCrypt("FTP_PASSWORD_BASE64");
            m_LSEftp.BaseRoot = ".";
        }

        private void ConnectFTP()
        {
            // The IsConnect guard lets every operation call this first without reopening a session
            // that is already connected.
            if (!m_LSEftp.IsConnect)
            {
                m_LSEftp.Connect();
            }
        }

        public FTPManager FTP
        {
            get { return m_LSEftp; }
        }

        /// <summary>
        /// The manager object is kept, so a later operation reconnects through ConnectFTP.
        /// </summary>
        public void Close()
        {
            m_LSEftp.Disconnect();
        }

        /// <summary>
        /// Esegue il Login su server FTP
        /// </summary>
        /// <param name="email"></param>
        /// <param name="password"></param>
        /// <param name="autoLogin">se true esegue la login senza chiedere userid e passowrd</param>
        /// <param name="rememberMe">se true vuol dire rimani connesso</param>
        /// <returns></returns>
        public bool Login(ref string email, ref string password, ref bool autoLogin, ref bool rememberMe)
        {
            // result starts true so that a manager that is already logged in returns true without
            // showing any window.
            bool result = true;
            bool promptUser = true;

                // Se autoLogin è true evito la richiesta di login se sono già stati inseriti i dati
                // (userid e password) nella schermata di login
            if (autoLogin)
            {
                // With autoLogin the prompt is skipped when either field is filled in; only both
                // empty still shows the form, e.g. email "a" and password "" gives promptUser
                // false.
                promptUser = (email == "" && password == "");
            }

            // login means authentication is still needed; it turns false when the prompt is
            // cancelled, and the method then returns false.
            bool login = (!m_LSEftp.IsLogged);

            try
            {
                // La schermata si visualizza se la proprietà autoLogin sarà true, quindi
                // se bisogna eseguire il login senza richiedere userid e password non visualizzo la schermata
                if (login)
                {
                    if (promptUser)
                    {
                        // Failure is assumed until the user confirms the form; cancelling leaves
                        // login false, so no connection is attempted.
                        result = false;
                        login = false;
                        FormFTPLogin frmLogin = new FormFTPLogin("ftp://www.fileserver.example", email, password, rememberMe, autoLogin);
                        if (frmLogin.ShowDialog() == DialogResult.OK)
                        {
                            // The ref parameters are overwritten with the form's values so the
                            // caller receives what the user typed and chose.
                            login = true; // avendo premuto il pulsante deve continuare senza inserire userid e password
                            rememberMe = frmLogin.RememberMe;
                            email = frmLogin.Email;
                            password = frmLogin.Password;
                            autoLogin = frmLogin.AutoLogin;
                        }
                        frmLogin.Close();
                        frmLogin.Dispose();
                    }
                }

                if (login)
                {
                    TfrmProgressBar frmProgressBar = null;
                    try
                    {
                        result = false;
                        // DoEvents lets the wait cursor appear before the blocking connect.
                        Cursor.Current = Cursors.WaitCursor;
                        Application.DoEvents();

                        frmProgressBar = new TfrmProgressBar("XPAD-Office", ml.ml_string(909, "Connessione a XPAD-Office"), null, null);
                        // With autoLogin the progress window is created and updated but never
                        // shown, so an automatic login shows nothing unless it fails.
                        if (!autoLogin)
                        {
                            frmProgressBar.Show();
                        }
                        frmProgressBar.ProgressBarText = ml.ml_string(909, "Connessione a XPAD-Office");
                        frmProgressBar.ProgressBarValue = 25;
                        // Connessione FTP
                        ConnectFTP();

                        frmProgressBar.ProgressBarText = ml.ml_string(909, "Connessione a XPAD-Office");
                        frmProgressBar.ProgressBarValue = 50;

                        result = false;
                        // ConnectFTP can leave the manager disconnected without throwing; that
                        // case is reported by the else branch.
                        if (m_LSEftp.IsConnect)
                        {
                            FTPLoginResult logResult;

                            frmProgressBar.ProgressBarText = ml.ml_string(909, "Connessione a XPAD-Office");
                            frmProgressBar.ProgressBarValue = 70;
                            // Autenticazione
                            logResult = m_LSEftp.Login(email, password);
                            frmProgressBar.ProgressBarText = ml.ml_string(909, "Connessione a XPAD-Office");
                            frmProgressBar.ProgressBarValue = 100;

                            // The progress window is closed before the switch because the cases
                            // may open message boxes or a new login prompt.
                            frmProgressBar.Close();
                            frmProgressBar.Dispose();

                            // Any result not handled below leaves result false, as set just before
                            // the connection check.
                            switch (logResult)
                            {
                                case FTPLoginResult.PasswordNotValid:
                                    MessageBoxEx.Show(ml.ml_string(972, "La Password non è valida"), "XPAD-Office", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    autoLogin = false;
                                    // autoLogin is forced false so the recursive call shows the
                                    // login form again, prefilled with the entered values; that
                                    // call's result, including a cancel, becomes this call's
                                    // result.
                                    result = Login(ref email, ref password, ref autoLogin, ref rememberMe);
                                    break;
                                case FTPLoginResult.AuthenticationNotValid:
                                    MessageBoxEx.Show(ml.ml_string(973, "Accesso non consentito.\nImpossibile effettuare l'accesso all'archivio."), "XPAD-Office", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                                case FTPLoginResult.UserIdNotExists:
                                    // On Yes the result is whatever CreateAccount returns; on No
                                    // the login fails.
                                    if (MessageBoxEx.Show(ml.ml_string(1204, "Username non trovato. Vuoi creare un nuovo account con l'username e la password specificati?"), MainForm.MAIN_SOFTWARE_NAME + " Office", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        result = m_LSEftp.CreateAccount(email, password);
                                    }
                                    else
                                    {
                                        result = false;
                                    }
                                    break;
                                case FTPLoginResult.Ok:
                                    result = true;
                                    break;
                            }
                        }
                        else
                        {
                            frmProgressBar.Close();
                            frmProgressBar.Dispose();
                            MessageBoxEx.Show(ml.ml_string(973, "Accesso non consentito.\nImpossibile effettuare l'accesso all'archivio."), "XPAD-Office", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    catch
                    {
                        // The window can still be null if its constructor threw; result stays
                        // false in this path.
                        if (frmProgressBar != null)
                        {
                            frmProgressBar.Close();
                            frmProgressBar.Dispose();
                        }

                        DialogResult answer = MessageBoxEx.Show(ml.ml_string(973, "Accesso non consentito.\nImpossibile effettuare l'accesso all'archivio."), "XPAD-Office", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            finally
            {
                // Runs on every path, including when no login was needed or the prompt was
                // cancelled, so the cursor is always restored.
                Cursor.Current = Cursors.Default;
                Application.DoEvents();
            }

            return result;
        }

        public FTPFiles Files(string fileExtension)
        {
            // No ConnectFTP call here, so listing relies on an earlier operation having connected.
            return m_LSEftp.ListFile(fileExtension);
        }

        /// <param name="localFileName">Path e file locale  es: c:\temp\temp.xvt</param>
        /// <param name="remoteFileName">Solo nome del file es: temp.xvt</param>
        public bool UploadFile(string localFileName, string remoteFileName, bool showMessage)
        {
            bool result = false;
            // Connessione FTP
            ConnectFTP();

            // The window is shown whatever showMessage is; progress jumps from 35 to 100 around
            // the single upload call.
            TfrmProgressBar frmProgressBar = new TfrmProgressBar("XPAD-Office", ml.ml_string(974, "Registrazione file di disegno su XPAD-Office"), null, null);
            frmProgressBar.Show();
            frmProgressBar.ProgressBarText = ml.ml_string(974, "Registrazione file di disegno su XPAD-Office");
            frmProgressBar.ProgressBarValue = 35;

            result = m_LSEftp.UploadFile(localFileName, remoteFileName);

            frmProgressBar.ProgressBarValue = 100;

            frmProgressBar.Close();
            frmProgressBar.Dispose();

            // showMessage controls only the confirmation or error box; the return value carries
            // the outcome either way.
            if (showMessage)
            {
                if (result)
                {
                    DialogResult answer = MessageBoxEx.Show(ml.ml_string(975, "Registrazione su XPAD-Office avvenuta correttamente."), "XPAD-Office", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    DialogResult answer = MessageBoxEx.Show(ml.ml_string(976, "Errore durante la registrazione su XPAD-Office."), "XPAD-Office", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            return result;
        }

        public bool DownLoadFile(string remoteFileName, string localFileName, bool forceOverwriteFile)
        {
            bool result = true;

            // Unless overwriting is forced, an existing local file triggers a Yes/No question, and
            // answering No returns false without connecting.
            if (!forceOverwriteFile)
            {
                if (File.Exists(localFileName))
                {
                    result = (MessageBoxEx.Show(ml.ml_string(977, "Esiste già un file con "+
                                                "nome: ") + localFileName + "." +
                                                ml.ml_string(849, "\nSi vuole sostituirlo con questo?"), "XPAD-Office", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
                }
            }

            if (result)
            {
                // Connessione FTP
                ConnectFTP();

                // True is passed as the third argument whatever forceOverwriteFile was, since
                // either the caller forced it or the user agreed.
                return m_LSEftp.DownloadFile(remoteFileName, localFileName, true);
            }
            return false;
        }

        public bool DeleteFile(string fileName)
        {
            // Connessione FTP
            ConnectFTP();

            return m_LSEftp.DeleteFile(fileName);
        }

        public bool RecoverPsw(string userID)
        {
            bool result = false;

            // Connessione FTP
            ConnectFTP();

            string password = null;
            if (m_LSEftp.IsConnect)
            {
                // UserIdExists fills password by ref for the found account; that text is then
                // e-mailed with the user id as the recipient address.
                result = m_LSEftp.UserIdExists(userID, ref password);

                if (result)
                {
                    MAPI mapi = new MAPI();

                    bool res = mapi.AddRecipientTo(userID);

                    StringBuilder sbMessageText = new StringBuilder();
                    sbMessageText.Append(ml.ml_string(978, "La sua password di accesso é:") + Common.CRCR);
                    sbMessageText.Append("\"");
                    sbMessageText.Append(Common.CR);
                    sbMessageText.Append(password);
                    sbMessageText.Append(Common.CR);
                    sbMessageText.Append("\"");

                    // Return code 0 sets true; 1 leaves result as UserIdExists set it, which is
                    // true here; any other code shows mapi.GetLastError and returns false.
                    switch (mapi.SendMailDirect(ml.ml_string(979, "XPAD-Office richiesta password"), sbMessageText.ToString()))
                    {
                        case 0:
                            result = true;
                            break;
                        case 1:
                            break;
                        default:
                            result = false;
                            Messages.MessageErrorOK(ml.ml_string(839, "Attenzione"), ml.ml_string(958, "L'E-Mail non è stata inviata") + Common.CRCR + ml.ml_string(959, "Errore -> ") + mapi.GetLastError());
                            break;
                    }
                }
                else
                {
                    Messages.MessageWarningOK(ml.ml_string(839, "Attenzione"), ml.ml_string(980, "L'account non è stato trovato."));
                }
            }
            else
            {
                // Reached when ConnectFTP could not connect; result stays false.
                Messages.MessageWarningOK(ml.ml_string(839, "Attenzione"), ml.ml_string(981, "Accesso non consentito.\nImpossibile effettuare l'accesso all'archivio."));
            }

            return result;
        }

        public bool OpenDialog(string title, string filter, bool showFilter, out string fileName)
        {
            // The one-filter overload wraps its filter in a single-entry list and drops the schema
            // name.
            string dummy;
            ArrayList filters = new ArrayList();
            filters.Add(filter);
            return OpenDialog(title, filters, showFilter, out fileName, out dummy);
        }

        public bool OpenDialog(string title, ArrayList filter, bool showFilter, out string fileName, out string schemaName)
        {
            // Connessione FTP
            ConnectFTP();

            bool result = false;
            frmFTPDialog = new FormFTPDialog(FTPDialogType.OpenDialog, title, filter, showFilter);
            fileName = "";
            schemaName = "";

            // Each filter change in the dialog triggers a new remote listing for the chosen
            // extension.
            frmFTPDialog.OnChangeFilterIndex += new EventHandler_OnChangeFilterIndex(frmOpenDialog_OnChangeFilterIndex);

            if (frmFTPDialog.ShowDialog() == DialogResult.OK)
            {
                fileName = frmFTPDialog.SelectedFile;
                // The schema name is the text before the first '|' of the selected entry, e.g.
                // "S|*.x" gives "S". Index 0 always leaves it empty, and any later entry must
                // contain '|', because otherwise Substring receives -1 and throws.
                if (frmFTPDialog.FilterIndex > 0)
                {
                    schemaName = filter[frmFTPDialog.FilterIndex].ToString().Substring(0, filter[frmFTPDialog.FilterIndex].ToString().IndexOf('|'));
                }
                result = true;
            }
            frmFTPDialog.Close();
            frmFTPDialog.Dispose();
            return result;
        }

        public bool SaveDialog(string title, string filter, bool showFilter, ref string fileName)
        {
            // As with OpenDialog, the single filter becomes a one-entry list and the schema name
            // is discarded.
            string schemaName;
            ArrayList filters = new ArrayList();
            filters.Add(filter);
            return SaveDialog(title, filters, showFilter, ref fileName, out schemaName);
        }

        public bool SaveDialog(string title, ArrayList filter, bool showFilter, ref string fileName, out string schemaName)
        {
            // Connessione FTP
            ConnectFTP();

            bool result = false;
            // The incoming fileName is passed to the dialog as its starting name and then cleared,
            // so a cancelled dialog returns "" in the caller's variable.
            frmFTPDialog = new FormFTPDialog(FTPDialogType.SaveDialog, title, filter, showFilter, fileName);
            fileName = "";
            schemaName = "";
            frmFTPDialog.OnChangeFilterIndex += new EventHandler_OnChangeFilterIndex(frmOpenDialog_OnChangeFilterIndex);

            if (frmFTPDialog.ShowDialog() == DialogResult.OK)
            {
                fileName = frmFTPDialog.SelectedFile;
                if (frmFTPDialog.FilterIndex > 0)
                {
                    // Same schema rule as in OpenDialog: the text before the first '|', and only
                    // for an index above 0.
                    schemaName = filter[frmFTPDialog.FilterIndex].ToString().Substring(0, filter[frmFTPDialog.FilterIndex].ToString().IndexOf('|'));
                }
                result = true;
            }
            frmFTPDialog.Close();
            frmFTPDialog.Dispose();
            return result;
        }

        #region Private
        private void frmOpenDialog_OnChangeFilterIndex(string extension)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The filter pattern becomes the extension sent to ListFile, e.g. " *.xvt" gives
            // ".xvt" and "*.*" gives "."; an empty or blank pattern throws in Substring(1).
            string fileExt = extension.Trim().Substring(1).Replace("*", "");

            FTPFiles files = m_LSEftp.ListFile(fileExt);

            // The dialog is refreshed through the field, so this handler depends on frmFTPDialog
            // being the dialog that raised the event.
            frmFTPDialog.RefreshFile(files);

            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region DeCrypt
        /// <summary>
        /// Decodes Base64 to bytes and reads them as ASCII, where bytes above 127 become '?'. Input
        /// that is not valid Base64 throws inside Convert, and the catch then returns the input
        /// unchanged.
        /// </summary>
        private string DeCrypt(string value)
        {
            try
            {
                byte[] encDataByte = Convert.FromBase64String(value);
                return Encoding.ASCII.GetString(encDataByte);
            }
            catch
            {
                return value;
            }
        }
        #endregion
    }
}
