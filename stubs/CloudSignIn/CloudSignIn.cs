// Stand-in for the sign-in (account) service of the cloud folder: it checks a user's e-mail and password,
// creates accounts and answers password-recovery requests. The accounts are files in the folder named by the
// environment variable MIRITIA_CLOUD_ACCOUNTS_FOLDER, one "<e-mail>.account" file per user holding the
// password. With no folder set the service cannot be reached: no sign-in succeeds and no account is created.
using System;
using System.IO;
using System.Text;

namespace CloudSignIn
{
    public enum SignInResult
    {
        Ok,
        WrongPassword,
        UnknownUser,
        Unavailable
    }

    public static class AccountService
    {
        public const string FOLDER_VARIABLE = "MIRITIA_CLOUD_ACCOUNTS_FOLDER";

        private static string Folder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable(FOLDER_VARIABLE);
                return (string.IsNullOrEmpty(folder) || !Directory.Exists(folder)) ? null : folder;
            }
        }

        private static string AccountFile(string folder, string userId)
        {
            if (string.IsNullOrEmpty(userId) || userId.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                return null;
            return Path.Combine(folder, userId.Trim().ToLowerInvariant() + ".account");
        }

        public static SignInResult SignIn(string userId, string password)
        {
            string folder = Folder;
            if (folder == null)
                return SignInResult.Unavailable;

            string file = AccountFile(folder, userId);
            if (file == null || !File.Exists(file))
                return SignInResult.UnknownUser;

            return File.ReadAllText(file, Encoding.UTF8) == (password ?? "") ? SignInResult.Ok : SignInResult.WrongPassword;
        }

        public static bool CreateAccount(string userId, string password)
        {
            string folder = Folder;
            if (folder == null)
                return false;

            string file = AccountFile(folder, userId);
            if (file == null || File.Exists(file))
                return false;

            File.WriteAllText(file, password ?? "", Encoding.UTF8);
            return true;
        }

        public static bool UserIdExists(string userId, out string password)
        {
            password = null;
            string folder = Folder;
            if (folder == null)
                return false;

            string file = AccountFile(folder, userId);
            if (file == null || !File.Exists(file))
                return false;

            password = File.ReadAllText(file, Encoding.UTF8);
            return true;
        }
    }
}
