namespace MIRITIA.Ftp
{
    /// <summary>
    /// Outcome of FTPManager.Login.
    /// </summary>
    public enum FTPLoginResult
    {
        /// <summary>The user is signed in and the cloud folder is open.</summary>
        Ok,
        /// <summary>The account exists but the password is wrong.</summary>
        PasswordNotValid,
        /// <summary>The sign-in could not be done (server or sign-in service not reachable, folder refused).</summary>
        AuthenticationNotValid,
        /// <summary>No account has this user id (e-mail).</summary>
        UserIdNotExists
    }
}
