// Stand-in for LogicNP CryptoLicensing, written from the program's callers: a licence engine that always refuses. No licence code validates (Status is never Valid, no feature is present); Save stores the code and Load finds it again, so the program sees a stored but invalid licence.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace LogicNP.CryptoLicensing
{
    /// <summary>Where the licence code is saved and loaded.</summary>
    public enum LicenseStorageMode
    {
        ToFile,
        RegistryThenDisk
    }

    /// <summary>Result of the validation of a licence code; flags may be combined.</summary>
    [Flags]
    public enum LicenseStatus
    {
        Valid = 0,
        SignatureInvalid = 2,
        Expired = 8,
        UsageDaysExceeded = 16
    }

    /// <summary>Licence code, its validation and its storage.</summary>
    public class CryptoLicense : IDisposable
    {
        private string m_licenseCode = "";
        private string m_storedCode;

        public CryptoLicense()
        {
            ValidationKey = "";
            StorageMode = LicenseStorageMode.ToFile;
        }

        /// <summary>Public key the licence codes are validated with.</summary>
        public string ValidationKey { get; set; }

        public LicenseStorageMode StorageMode { get; set; }

        /// <summary>Licence code to validate.</summary>
        public string LicenseCode
        {
            get { return m_licenseCode; }
            set { m_licenseCode = value ?? ""; }
        }

        /// <summary>
        /// Status of the current licence code. The stand-in has no validation: no code is
        /// accepted, so a code (also an empty one) is SignatureInvalid.
        /// </summary>
        public LicenseStatus Status
        {
            get { return LicenseStatus.SignatureInvalid; }
        }

        public bool HasDateExpires { get { return false; } }

        public DateTime DateExpires { get { return DateTime.MaxValue; } }

        public bool HasMaxUsageDays { get { return false; } }

        public int RemainingUsageDays { get { return 0; } }

        /// <summary>Value of a field of the user data of a valid licence; there is none.</summary>
        public string GetUserDataFieldValue(string fieldName, string separator)
        {
            return null;
        }

        /// <summary>Only a valid licence enables features, so none is present.</summary>
        public bool IsFeaturePresentEx(int featureNumber)
        {
            return false;
        }

        /// <summary>Path of the licence file of the running program.</summary>
        private static string LicenseFilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, AppDomain.CurrentDomain.FriendlyName + ".lic"); }
        }

        /// <summary>Loads the saved licence code. Returns false when nothing was saved.</summary>
        public bool Load()
        {
            string code = m_storedCode;
            try
            {
                if (File.Exists(LicenseFilePath))
                {
                    code = File.ReadAllText(LicenseFilePath);
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            if (code == null)
            {
                return false;
            }
            LicenseCode = code;
            return true;
        }

        /// <summary>Saves the current licence code, to the licence file when it can be written.</summary>
        public bool Save()
        {
            m_storedCode = m_licenseCode;
            try
            {
                File.WriteAllText(LicenseFilePath, m_licenseCode);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            return true;
        }

        /// <summary>Code that identifies this machine, sent with an activation request.</summary>
        public string GetLocalMachineCodeAsString()
        {
            using (SHA1 sha = SHA1.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "|" + Environment.ProcessorCount));
                return Convert.ToBase64String(hash, 0, 12);
            }
        }

        public void Dispose()
        {
        }
    }
}
