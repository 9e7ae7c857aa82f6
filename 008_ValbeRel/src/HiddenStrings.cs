/// <summary>
/// Hidden-string table of the obfuscated build. Its strings are not in the repository, so every
/// lookup gives null.
/// </summary>
internal static class A
{
    internal static string ʽ(int id) { return null; }

    internal static class StringTable
    {
        internal static string Get(int id) { return null; }
    }

    internal static class cd0d2d23d894342294439122e0e59a898
    {
        internal static string c9f12a23ef3d2339b183668b533049eec(int id) { return null; }
    }
}

/// <summary>
/// Decryption routine of the obfuscated build for the hidden keys of ValbeRel.Resources.MainForm.
/// The routine and its key are not in the repository, so nothing is decoded: every call gives null.
/// </summary>
internal static class DecryptUtil
{
    internal static string Decrypt(int key) { return null; }
}
