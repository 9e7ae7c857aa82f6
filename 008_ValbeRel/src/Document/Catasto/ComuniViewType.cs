namespace ValbeRel.Document.Catasto
{
    /// <summary>
    /// Specifica la modalità di caricamento nelle combo delle informazioni
    /// relative ai comuni.
    /// </summary>
    public enum ComuniViewType
    {
        /// <summary>
        /// Mostra il codice del comune e la descrizione non consente la selezione del
        /// comune per nome.
        /// </summary>
        CodiceComune = 0,

        /// <summary>
        /// Mostra la descrizione del comune e il codice, consente la selezione del comune
        /// per nome.
        /// </summary>
        ComuneCodice = 1
    }
}
