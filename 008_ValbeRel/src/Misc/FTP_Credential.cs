namespace ValbeRel.Misc
{
    /// <summary>
    /// Credentials of the cloud folder (XPAD Cloud) kept in the application settings.
    /// </summary>
    public struct FTP_Credential
    {
        public string Email;
        public string Password;
        /// <summary>
        /// Keep e-mail and password in the settings file.
        /// </summary>
        public bool RememberMe;
        /// <summary>
        /// Sign in at start without asking.
        /// </summary>
        public bool AutoLogin;

        public void Reset()
        {
            Email = "";
            Password = "";
            RememberMe = false;
            AutoLogin = false;
        }
    }
}
