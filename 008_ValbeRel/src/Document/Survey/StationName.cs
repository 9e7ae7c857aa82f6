namespace ValbeRel.Document.Survey
{
    /// <summary>
    /// Names offered for the station or base of a new measure when the survey has no previous
    /// measure to take it from.
    /// </summary>
    public enum StationName
    {
        METRICO = 0
    }

    internal static class StationNameExtensions
    {
        /// <summary>
        /// The point name the station gets.
        /// </summary>
        internal static string t(this StationName name)
        {
            return name.ToString();
        }
    }
}
