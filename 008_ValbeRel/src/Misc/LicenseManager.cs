/*
 * Keeps one shared ValbeRelCryptoLicense engine in the static Manager, and uses it to check the
 * file-stored license and to report its details. CheckLicense sets the validation key and file
 * storage, then loops over Load. When a valid license has a usage-day limit, or a date limit
 * within 15 days, it shows the registration dialog. An OK answer repeats the loop and reloads the
 * license. Declining, or a valid license with no pending prompt, writes the status value and
 * password to the ref parameters, but only when the basic feature is present, and then ends the
 * loop. GetLicenseInfo loads the same engine and fills four display strings.
 */
namespace ValbeRel.Misc
{
using LogicNP.CryptoLicensing;
using System;
using System.Windows.Forms;
using LorleTor;
using DevComponents.DotNetBar;

    /// <summary>
    /// Classe che serve per gestire un protezioni del crypto sw.
    /// </summary>
    public class LicenseManager
    {
        /// <summary>
        /// Both static methods set ValidationKey and StorageMode on this one engine, so whichever
        /// runs last leaves its settings in place.
        /// </summary>
        private ValbeRelCryptoLicense m_licenseManager;
        
        /// <summary>
        /// Costruttore.
        /// </summary>
        public LicenseManager()
        {
            m_licenseManager = new ValbeRelCryptoLicense();
        }


        /// <summary>
        /// Disposes the engine only when the garbage collector finalizes this object; the class
        /// exposes no Dispose of its own.
        /// </summary>
        ~LicenseManager()
        {
            m_licenseManager.Dispose();
        }

        /// <summary>
        /// Motore di cryptaggio da usare.
        /// </summary>
        public ValbeRelCryptoLicense CryptoEngine
        {
            get 
            {
                return m_licenseManager;
            }
        }

        // costanti per gestire gli usi allowed
        /// <summary>
        /// Password1 da comporre...
        /// </summary>
        public static string PSW1 = "PSW1_PLACEHOLDER";
        public static string PSW2 = "PSW2_PLACEHOLDER";
        public static string PSW3 = "PSW3_PLACEHOLDER";
        
        /// <summary>
        /// Feature numbers passed to IsFeaturePresentEx; only OFFICE_MODULE_BASIC is tested in this
        /// class.
        /// </summary>
        public static int OFFICE_MODULE_BASIC = 1;
        public static int OFFICE_MODULE_SURVEY = 2;
        public static int OFFICE_MODULE_MODELLING = 3;
        public static int OFFICE_MODULE_DEMO = 7;

        public static string VERSION_FREE_NOPAY = "TEST";
                
        /// <summary>
        /// Manager globale.
        /// </summary>
        public static LicenseManager Manager = new LicenseManager();

        /// <summary>
        /// Funzione per controllare lo stato della licenza.
        /// </summary>
        /// <param name="sValidationKey"></param>
        /// <param name="dLicenseStatus"></param>
        /// <param name="sPsw"></param>
        public static void CheckLicense(string sValidationKey, ref double dLicenseStatus, 
                                        ref string sPsw)
        {
            ValbeRelCryptoLicense license = Manager.CryptoEngine;

            license.ValidationKey = sValidationKey;
            license.StorageMode = LogicNP.CryptoLicensing.LicenseStorageMode.ToFile;
            // The loop ends only when bControl becomes true. Every registration dialog answered OK
            // leaves it false, so the license is loaded again and a newly registered license is
            // read.
            bool bControl = false;

            while (!bControl)
            {
                if (license.Load())
                {
                    LogicNP.CryptoLicensing.LicenseStatus lStatus = license.Status;

                    // Status is compared as an integer, so only the exact Valid value takes this
                    // branch.
                    if (Convert.ToInt32(lStatus) == (int)(LogicNP.CryptoLicensing.LicenseStatus.Valid))
                    {
                        if (license.HasMaxUsageDays)
                        {
                            // per il controllo devo far partire un dialogo che mi parli della cosa...
                            bool bResult = AskForRegistration(false, license.RemainingUsageDays);
                            if (!bResult)
                            {
                                // The ref values change only when the basic feature is present;
                                // otherwise the loop ends and the caller's values stay as they
                                // were.
                                if (license.IsFeaturePresentEx(OFFICE_MODULE_BASIC))
                                {
                                    dLicenseStatus = 1872d / LorleTor.Common.SPECIAL_VALUES1 * LorleTor.Common.SPECIAL_VALUES2;
                                    sPsw = LorleTor.Common.STRING_PSW1 + LorleTor.Common.STRING_PSW3 + LorleTor.Common.STRING_PSW2;
                                }                                
                                bControl = true;
                            }
                        }
                        else if (license.HasDateExpires)
                        {
                            // per il controllo devo far partire un dialogo che mi parli della cosa...
                            TimeSpan tsTime = license.DateExpires.Subtract(DateTime.Today);                            
                           
                            // The limit is inclusive: exactly 15 days left still prompts.
                            if (tsTime.Days <= 15)
                            {
                                bool bResult = AskForRegistration(false, tsTime.Days);
                                if (!bResult)
                                {
                                    if (license.IsFeaturePresentEx(OFFICE_MODULE_BASIC))
                                    {
                                        dLicenseStatus = 1872d / LorleTor.Common.SPECIAL_VALUES1 * LorleTor.Common.SPECIAL_VALUES2;
                                        sPsw = LorleTor.Common.STRING_PSW1 + LorleTor.Common.STRING_PSW3 + LorleTor.Common.STRING_PSW2;
                                    }   
                                    bControl = true;
                                }
                            }
                            else
                            {
                                if (license.IsFeaturePresentEx(OFFICE_MODULE_BASIC))
                                {
                                    dLicenseStatus = 1872d / LorleTor.Common.SPECIAL_VALUES1 * LorleTor.Common.SPECIAL_VALUES2;
                                    sPsw = LorleTor.Common.STRING_PSW1 + LorleTor.Common.STRING_PSW3 + LorleTor.Common.STRING_PSW2;
                                }   
                                bControl = true;
                            }
                        }
                        else
                        {
                            if (license.IsFeaturePresentEx(OFFICE_MODULE_BASIC))
                            {
                                dLicenseStatus = 1872d / LorleTor.Common.SPECIAL_VALUES1 * LorleTor.Common.SPECIAL_VALUES2;
                                sPsw = LorleTor.Common.STRING_PSW1 + LorleTor.Common.STRING_PSW3 + LorleTor.Common.STRING_PSW2;
                            }
                            bControl = true;
                        }
                    }
                    else
                    {
                        // scadenze
                        if (license.HasMaxUsageDays && 
                            (((int)lStatus & (int)LogicNP.CryptoLicensing.LicenseStatus.UsageDaysExceeded) == (int)LogicNP.CryptoLicensing.LicenseStatus.UsageDaysExceeded))
                        {
                            // With bExpired true, the day count is 0. Declining ends the loop
                            // without touching dLicenseStatus or sPsw.
                            bool bResult = AskForRegistration(true, 0);
                            if (!bResult)
                            {
                                bControl = true;
                            }
                        }
                        else if (license.HasDateExpires &&
                            (((int)lStatus & (int)LogicNP.CryptoLicensing.LicenseStatus.Expired) == (int)LogicNP.CryptoLicensing.LicenseStatus.Expired))
                        {
                            bool bResult = AskForRegistration(true, 0);
                            if (!bResult)
                            {
                                bControl = true;
                            }
                        }
                        else
                        {
                            // Builds the message from the localized text 1042 (with its fallback),
                            // CRCR and the numeric status, then ends the loop.
                            string strMsg = MultiLang.ml.ml_string(1042, "License verification error: ") + LorleTor.Common.CRCR + " " + ((int)lStatus).ToString() + ").";
                            global::DevComponents.DotNetBar.MessageBoxEx.Show(strMsg, MainForm.OFFICE_SOFTWARE_NAME, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            bControl = true;
                        }
                    }
                }
                else
                {
                    // When Load fails, an empty license code is saved and the loop tries Load
                    // again.
                    license.LicenseCode = "";
                    bool bSafe = license.Save();
                }
            }
        }
    
        /// <summary>
        /// Fare la registrazione solo per acquirsiti.
        /// </summary>
        /// <param name="bExpired"></param>
        /// <param name="iMissingDays"></param>
        public static bool AskForRegistration(bool bExpired, int iMissingDays)
        {
            // True only when the dialog closes with OK; the dialog is disposed in both cases.
            bool bReturn = false;

            DialogAskForRegistration dialog = new DialogAskForRegistration(bExpired, iMissingDays);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                bReturn = true;
            }
            dialog.Dispose();

            return bReturn;
        }

        /// <summary>
        /// Legge le informazioni della licenza.
        /// </summary>
        /// <param name="sLicenseType"></param>
        /// <param name="sModules"></param>
        /// <param name="sLicenseID"></param>
        /// <param name="sUser"></param>
        public static void GetLicenseInfo(out string sLicenseType, out string sModules, out string sLicenseID, out string sUser)
        {
            ValbeRelCryptoLicense license = Manager.CryptoEngine;

            // Uses the fixed validation key from Common, not one passed by the caller, and
            // overwrites whatever key CheckLicense set.
            license.ValidationKey = LorleTor.Common.OFFICE_VALIDATIONKEY;
            license.StorageMode = LogicNP.CryptoLicensing.LicenseStorageMode.ToFile;
            if (license.Load())
            {
                LicenseStatus licStatus = license.Status;
                // Tested by direct equality, so any other status leads to empty strings and
                // Application.Exit.
                if (licStatus == LogicNP.CryptoLicensing.LicenseStatus.Valid)
                {
                    if (license.HasMaxUsageDays)
                    {
                        // The type text reflects the first limit found, checked in order: usage
                        // days, then expiry date, else permanent.
                        sLicenseType = MultiLang.ml.ml_string(1043, "Utilizzi rimanenti: ") + license.RemainingUsageDays.ToString();
                    }
                    else if (license.HasDateExpires)
                    {
                        sLicenseType = MultiLang.ml.ml_string(1044, "Scadenza: ") + license.DateExpires.ToShortDateString();
                    }
                    else
                    {
                        sLicenseType = MultiLang.ml.ml_string(1045, "Licenza permanente.");
                    }

                    if (license.IsFeaturePresentEx(OFFICE_MODULE_BASIC))
                    {
                        sModules = MultiLang.ml.ml_string(1046, "XPad Office Mobile Edition.");
                        sUser = license.GetUserName();
                        // An empty user name or license ID is replaced by a localized placeholder
                        // text.
                        if (sUser.Length == 0)
                        {
                            sUser = MultiLang.ml.ml_string(1047, "Nessun utente specificato.");
                        }
                        sLicenseID = license.GetLicenseID();                        
                        if (sLicenseID.Length == 0)
                        {
                            sLicenseID = MultiLang.ml.ml_string(1048, "Nessun numero di licenza specificato."); 
                        }
                    }
                    else
                    {
                        sModules = "";
                        sLicenseID = "";
                        sUser = "";
                        // Application.Exit asks the message loops to close but does not stop this
                        // method. Every out parameter is still assigned before it returns.
                        Application.Exit();
                    }                    
                }
                else
                {
                    sLicenseType = "";
                    sModules = "";
                    sLicenseID = "";
                    sUser = "";
                    Application.Exit();
                }
            }
            else
            {
                // When Load fails, all four strings are empty and the application is not told to
                // exit.
                sLicenseType = "";
                sModules = "";
                sLicenseID = "";
                sUser = "";
            }
        }
    }
}
