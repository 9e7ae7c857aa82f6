/// <summary>
/// Hidden-string table of the obfuscated build. Its strings are not in the repository, so every
/// lookup gives an empty string: it names no resource key, so ApplyResources applies nothing and GetString gives null.
/// </summary>
internal static class A
{
    internal static class StringTable
    {
        internal static string Get(int id) { return string.Empty; }
    }

    internal static class cd0d2d23d894342294439122e0e59a898
    {
        internal static string c9f12a23ef3d2339b183668b533049eec(int id) { return string.Empty; }
    }
}

/// <summary>
/// Decryption routine of the obfuscated build for the hidden keys of ValbeRel.Resources.MainForm.
/// The routine and its key are not in the repository, so nothing is decoded: every call gives an empty
/// string, which names no resource key.
/// </summary>
internal static class DecryptUtil
{
    internal static string Decrypt(int key) { return string.Empty; }
}
