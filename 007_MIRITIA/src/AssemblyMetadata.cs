/// <summary>
/// Holder of the hidden string table; the table itself is not in the sources, so every lookup gives null.
/// </summary>
internal static class AssemblyMetadata
{
    internal static class StringTable
    {
        internal static string ReadString(int id)
        {
            return null;
        }
    }
}
