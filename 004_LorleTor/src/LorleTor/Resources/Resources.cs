namespace LorleTor.Resources
{
    /// <summary>
    /// String table read by numeric key. Its content is hidden in the first commit, so the table
    /// is empty and every lookup returns null.
    /// </summary>
    internal class Resources
    {
        private static readonly System.Collections.Generic.Dictionary<string, string> table = new System.Collections.Generic.Dictionary<string, string>();

        internal static string GetString(string sKey)
        {
            string sValue;
            table.TryGetValue(sKey, out sValue);
            return sValue;
        }
    }
}
