namespace ValbeRel.Document.Survey
{
    /// <summary>
    /// Tipologia delle note associate alle misure
    /// </summary>
    public enum MeasureNoteType
    {
        /// <summary>
        /// PPStart and PPEnd notes bracket a span of measures, while Simple notes stand alone.
        /// </summary>
        ntSimple = 0,
        ntPPStart = 1,
        ntPPEnd = 2
    }
}
