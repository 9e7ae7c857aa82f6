namespace MIRITIA.Resources
{
    /// <summary>
    /// Tile size; the value is the index in the size list of dlgEditResource.
    /// </summary>
    public enum TileSize
    {
        TileSmall = 0,
        TileNormal = 1,
        TileLarge = 2
    }
}
