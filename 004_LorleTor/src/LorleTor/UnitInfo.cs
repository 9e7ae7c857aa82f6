namespace LorleTor
{
    public enum TAngleDirection
    {
        adNorthClockwise,
        adEastCounterclockwise
    }

    public enum TAngleType
    {
        atGrades,
        atDegree,
        atRadians,
        atDegreeDMS,
        atDegreeDMSInput
    }

    public enum TDistanceUnits
    {
        duMeters,
        duFeet,
        duUSFeet
    }

    public enum TStationType
    {
        stStandard,
        stKm
    }

    public enum TSlopeType
    {
        stPercent,
        stRatio
    }

    public enum GPSFixQuality
    {
        /// <summary>
        /// Zero is the default for an uninitialized field, so unset fixes read as Unknown.
        /// </summary>
        Unknown = 0,
        RTKFixed = 1,
        RTKFloat = 2,
        DGPS = 3,
        Autonomous = 4
    }

    public enum TPSCalcMode
    {
        Standard,
        OffsetHA,
        OffsetVA,
        OffsetDistance
    }

    public enum TPSReflectorType
    {
        Prism = 100,
        Tape = 200,
        ReflectorLess = 300,
        /// <summary>
        /// Takes the value 301 from the implicit increment after ReflectorLess, so inserting a
        /// member above it would renumber it.
        /// </summary>
        ReflectorLongRange
    }

    /// <summary>
    /// Each nonzero value is a distinct power of two, so categories can be combined with | and
    /// tested with &amp;; ptUnknown (0) means no bits set.
    /// </summary>
    public enum PointType
    {
        ptUnknown = 0,
        ptGPSPoint = 1,
        ptGPSBasePoint = 2,
        ptGPSOffsetDistDistPoint = 4,
        ptGPSOffsetAlignOffPoint = 8,
        ptTPSStationPoint = 16,
        ptTPSPoint = 32,
        ptCOGOPoint = 64,
        ptTPSStakeout = 128,
        ptGPSStakeout = 256,
        ptRefPoint = 512,
        ptUserPoint = 1024,
        ptImportedPoint = 2048,
        ptGPSPointStatic = 4096
    }

    public struct TXYPoint
    {
        public double X, Y;
    }

    public struct TRectangle
    {
        /// <summary>
        /// Nothing here enforces X1 &lt;= X2 or Y1 &lt;= Y2.
        /// </summary>
        public double X1, X2;
        public double Y1, Y2;
    }
}
