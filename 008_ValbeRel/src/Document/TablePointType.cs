namespace ValbeRel.Document
{
    /// <summary>
    /// Tale enumerativo serve per specificare il tipo di tabella di punti da caricare, nel caso di carica suddivisione all'interno di una
    /// tabella contente tutti i punti.
    /// </summary>
    public enum TablePointType
    {
        /// <summary>
        /// Carica i punti topografici
        /// </summary>
        tableTopoPoints,

        /// <summary>
        /// Carica i punti di riferimento
        /// </summary>
        tableRefPoints
    }
}
