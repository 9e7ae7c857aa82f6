namespace ValbeRel.Document.CoordSystem
{
    /// <summary>
    /// Geoid grid file header. The array fields are references, so copying the struct shares
    /// Description and Dummy instead of duplicating them. For example, GridLonCount cells of
    /// GridLonSize span the range from MinLon to MaxLon.
    /// </summary>
    public struct TGeoidHeader
    {
        /// <summary>
        /// Descrizione dell'header
        /// </summary>
        public char[] Description;
        /// <summary>
        /// Dimensione intera dell'header in bytes
        /// </summary>
        public int HeaderSize;
        /// <summary>
        /// Versione del formato
        /// </summary>
        public short Version;
        /// <summary>
        /// Dimensione delle celle in longitudine
        /// </summary>
        public double GridLonSize;
        /// <summary>
        /// Dimensione delle celle in latitudine
        /// </summary>
        public double GridLatSize;
        /// <summary>
        /// Numero di celle in longitudine
        /// </summary>
        public int GridLonCount;
        /// <summary>
        /// Numero di celle in latitudine
        /// </summary>
        public int GridLatCount;
        /// <summary>
        /// Coordinate dell'angolo inferiore sinistro
        /// </summary>
        public double MinLon;
        /// <summary>
        /// Coordinate dell'angolo inferiore sinistro
        /// </summary>
        public double MinLat;
        /// <summary>
        /// Coordinate dell'angolo superiore destro
        /// </summary>
        public double MaxLon;
        /// <summary>
        /// Coordinate dell'angolo superiore destro
        /// </summary>
        public double MaxLat;
        /// <summary>
        /// Informazioni di ordinamento della griglia
        /// </summary>
        public bool bValue1;
        /// <summary>
        /// Informazioni di ordinamento della griglia
        /// </summary>
        public bool bMaxLatOnTop;
        /// <summary>
        /// Unità di misura delle altezze del geoide
        /// </summary>
        public short Units;
        /// <summary>
        /// Dummy list filled with zero
        /// </summary>
        public byte[] Dummy;

    }

}
