namespace ValbeRel.Misc
{
    /// <summary>
    /// Last device folder used on a controller for a format.
    /// </summary>
    public struct RecentControllerFormat
    {
        public string Controller;
        public int FormatID;
        public string RecentFolder;

        public RecentControllerFormat(string controller, int formatID, string recentFolder)
        {
            Controller = controller;
            FormatID = formatID;
            RecentFolder = recentFolder;
        }
    }
}
