namespace ValbeRel.Misc
{
    using LogicNP.CryptoLicensing;

    /// <summary>
    /// Licence engine of the program: the CryptoLicensing licence with the user name and the
    /// licence ID read from the licence's user data.
    /// </summary>
    public class ValbeRelCryptoLicense : CryptoLicense
    {
        private const string USERDATA_SEPARATOR = "#";

        /// <summary>
        /// Name of the licensed user, or an empty string when the licence names none.
        /// </summary>
        public string GetUserName()
        {
            return GetUserDataFieldValue("UserName", USERDATA_SEPARATOR) ?? "";
        }

        /// <summary>
        /// ID of the licence, or an empty string when the licence has none.
        /// </summary>
        public string GetLicenseID()
        {
            return GetUserDataFieldValue("LicenseID", USERDATA_SEPARATOR) ?? "";
        }
    }
}
