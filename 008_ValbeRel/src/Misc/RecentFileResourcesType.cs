namespace ValbeRel.Misc
{
    /// <summary>
    /// Specifica il tipo
    /// </summary>
    public enum RecentFileResourcesType
    {
        /// <summary>
        /// The number records where a recent file lives: a local file or one of three cloud stores.
        /// </summary>
        rfXPAD = 0,
        rfDropBox = 1,
        rfSkyDrive = 2,
        rfGoogleDrive = 3
    }

}
