/// <summary>
/// Hidden-string table of the obfuscated build. Its strings are not in the repository, so every
/// lookup gives null.
/// </summary>
internal static class A
{
    internal static string ʽ(int id) { return null; }
}

namespace MIRITIA.Utils
{
    /// <summary>
    /// Hidden-string table of the obfuscated build (SendKeys keys). Its strings are not in the
    /// repository, so every lookup gives null.
    /// </summary>
    internal static class Strings
    {
        internal static string Get(int id) { return null; }
    }
}
