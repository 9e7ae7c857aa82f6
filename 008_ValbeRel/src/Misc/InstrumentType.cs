namespace ValbeRel.Misc
{
    /// <summary>
    /// Tipologia degli strumenti
    /// </summary>
    public enum InstrumentType
    {
        /// <summary>
        /// Only total stations are distinguished; anything else is Unknown.
        /// </summary>
        Unknown = 0,
        TotalStation = 1
    }
}
