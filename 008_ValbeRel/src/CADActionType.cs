namespace ValbeRel
{
    /// <summary>
    /// Definisce le possibili azioni del comando di Disegno
    /// </summary>
    public enum CADActionType
    {
        /// <summary>
        /// Azione di default, selezione oggetti
        /// </summary>
        None = 0,

        /// <summary>
        /// Disegno di un arco
        /// </summary>
        Arc,

    }
}
