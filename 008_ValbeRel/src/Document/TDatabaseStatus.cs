namespace ValbeRel.Document
{
    /// <summary>
    /// Backed by a byte. The state tells whether the current record is being viewed, appended or
    /// edited.
    /// </summary>
    public enum TDatabaseStatus : byte
    {
        /// <summary>
        /// Aperto per la visualizzazione
        /// </summary>
        dbsBrowse, 
        /// <summary>
        /// Accodamento di una nuova registrazione
        /// </summary>
        dbsAppending, 
        /// <summary>
        /// Modifica di una registrazione
        /// </summary>
        dbsEditing
    }
}
