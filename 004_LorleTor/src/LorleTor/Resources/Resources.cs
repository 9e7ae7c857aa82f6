namespace LorleTor.Resources
{
    /// <summary>
    /// String table read by numeric key. Its content is hidden in the first commit, so every
    /// lookup gives null.
    /// </summary>
    internal class Resources
    {
        internal static string GetString(string sKey)
        {
            return null;
        }
    }
}
