namespace MIRITIA.Resources
{
    /// <summary>
    /// Kind of resource a tile opens; the value is the index in the type list of dlgEditResource.
    /// </summary>
    public enum LinkType
    {
        Application = 0,
        WebLink = 1,
        RssFeed = 2,
        TwitterFeed = 3
    }
}
