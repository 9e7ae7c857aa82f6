namespace ValbeRel.Document
{
    /// <summary>
    /// Gestione della visualizzazione dei punti
    /// </summary>
    public enum TDisplayMode : int
    {
        /// <summary>
        /// Point display mode stored as an int, so the numeric values should stay stable.
        /// </summary>
        Map = 0,
	    Observation = 1,
    }
}
