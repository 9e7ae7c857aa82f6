namespace ValbeRel.Document.Survey
{
    /// <summary>
    /// Tipologia di punti
    /// </summary>
    public enum SelectPointsType
    {
        /// <summary>
        /// Punti Topografici
        /// </summary>
        TopoPoints = 1,
        /// <summary>
        /// Punti di Riferimento
        /// </summary>
        RefPoints  = 2
    }

}
