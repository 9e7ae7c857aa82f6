namespace ValbeRel.Misc
{
    /// <summary>
    /// Opzioni per l'esportazione in DXF
    /// </summary>
    public struct DXFOutOptions
    {
        /// <summary>
        /// Opzioni per l'esportazione dei punti
        /// </summary>
        public DXFOutPointsMode ExportPointsMode;
        /// <summary>
        /// Visualizza le entità che si stanno esportando
        /// </summary>
        public bool SelectObjects;
    }
}
