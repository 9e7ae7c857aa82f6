namespace ValbeRel.Misc
{
    /// <summary>
    /// Modalità di esportazione dei punti
    /// </summary>
    public enum DXFOutPointsMode
    {
        /// <summary>
        /// Points go out either as block references or as plain drawing entities.
        /// </summary>
        AsBlocks = 0,
        AsDrawing = 1
    }
}
