namespace Config
{
    /// <summary>
    /// Hidden-string table of the obfuscated build, read by key. Its strings are not in the
    /// repository, so every lookup gives null.
    /// </summary>
    internal static class Resources
    {
        internal static string GetString(string sKey) { return null; }
    }
}
