/*
 * Declares shared value types: enumerations for angle direction and format, distance and station
 * units, slope style, GPS fix quality, TPS calculation mode, reflector type and point category,
 * plus two coordinate structs. Most enums give one numeric value several names, so any of those
 * names casts, compares and parses to the same number. The structs hold plain doubles and carry no
 * checks.
 */
namespace LorleTor
{
    /// <summary>
    /// The first two members take 0 and 1 implicitly and the next four are pinned to 2 through 5.
    /// Every later name reuses one of these values, so Enum.Parse accepts any alias, while ToString
    /// of a shared value returns only one of its names.
    /// </summary>
    public enum TAngleDirection
    {
        adNorthClockwise,
        adEastCounterclockwise,
        AngleToZenith = 2,
        TurnedRight = 3,
        TurnedLeft = 4,
        DD = 5,
        Clockwise = adNorthClockwise,
        adClockwise = adNorthClockwise,
        adClockWise = adNorthClockwise,
        atClockwise = adNorthClockwise,
        clockwise = adNorthClockwise,
        NorthClockwise = adNorthClockwise,
        tadCLOCKWISE = adNorthClockwise,
        adCW = adNorthClockwise,
        tadHarizantalClock = adNorthClockwise,
        Azimuth = adNorthClockwise,
        NE = adNorthClockwise,
        CGeodesicRelativeToNorth = adNorthClockwise,
        angDirNorth = adNorthClockwise,
        AntiClockwise = adEastCounterclockwise,
        CounterClockwise = adEastCounterclockwise,
        adCounterClockWise = adEastCounterclockwise,
        atCounterClockwise = adEastCounterclockwise,
        counterclockwise = adEastCounterclockwise
    }

    /// <summary>
    /// Base values run 0 to 4 in declaration order. The aliases below reuse only 0 through 3, so
    /// atDegreeDMSInput (4) is reachable by just one name.
    /// </summary>
    public enum TAngleType
    {
        atGrades,
        atDegree,
        atRadians,
        atDegreeDMS,
        atDegreeDMSInput,
        angGons = atGrades,
        atGon = atGrades,
        atGrad = atGrades,
        gon_400 = atGrades,
        Simplificngon = atGrades,
        tatDECIMAL = atDegree,
        tatDEC = atDegree,
        atDec = atDegree,
        atDEC = atDegree,
        Decimal = atDegree,
        ADecimalDegree = atDegree,
        atDecimalDegree = atDegree,
        AngleType_Deg = atDegree,
        angDegrees = atDegree,
        atDegrees = atDegree,
        degrees_360 = atDegree,
        atSexagesimalDegree = atDegree,
        anSexagesimal = atDegree,
        atRad = atRadians,
        angRad = atRadians,
        tatRAD = atRadians,
        /// <summary>
        /// _360 and Angle360 equal atRadians (2), so code comparing against the value treats them
        /// as radians.
        /// </summary>
        _360 = atRadians,
        Angle360 = atRadians,
        atUNIT = atRadians,
        tatDMS = atDegreeDMS,
        atDMS = atDegreeDMS,
        atDegMinSec = atDegreeDMS,
        angDMS = atDegreeDMS,
        Dms = atDegreeDMS,
        DMS = atDegreeDMS,
        DDMMSS = atDegreeDMS,
        Sessagesimal = atDegreeDMS,
        atSexagesimalDMS = atDegreeDMS,
        atDegreeMinSec = atDegreeDMS,
        anSexagesimalR = atDegreeDMS,
        angGeoSys = atDegreeDMS,
        dmsNE = atDegreeDMS
    }

    /// <summary>
    /// duMeters, duFeet and duUSFeet take 0, 1 and 2 implicitly, and the next two are set to 3 and
    /// 4. duCentimeter is the only unit here without an alias.
    /// </summary>
    public enum TDistanceUnits
    {
        duMeters,
        duFeet,
        duUSFeet,
        duCentimeter = 3,
        duMillimeter = 4,
        duMM = duMillimeter,
        Meters = duMeters,
        Meter = duMeters,
        duMeter = duMeters,
        tdmsMETERS = duMeters,
        unMeter = duMeters,
        unMeters = duMeters,
        EMeters = duMeters,
        distMt = duMeters,
        m = duMeters,
        ft = duFeet,
        unInternational = duFeet,
        unUS = duUSFeet
    }

    public enum TStationType
    {
        stStandard,
        stKm,
        GED = stStandard
    }

    /// <summary>
    /// Percentage equals stPercent (0), which is also what an unassigned field of this type holds.
    /// </summary>
    public enum TSlopeType
    {
        stPercent,
        stRatio,
        Percentage = stPercent
    }

    /// <summary>
    /// An unset field reads as Unknown (0). SpanPSRSP (5) is the only member without an alias.
    /// </summary>
    public enum GPSFixQuality
    {
        Unknown = 0,
        RTKFixed = 1,
        RTKFloat = 2,
        DGPS = 3,
        Autonomous = 4,
        SpanPSRSP = 5,
        FixQualityUndefined = Unknown,
        gpsfqNoFix = Unknown,
        gfConventionalBase = Unknown,
        FIX = RTKFixed,
        Fixed = RTKFixed,
        FixQualityFixed = RTKFixed,
        RTK_Fixed = RTKFixed,
        RTK = RTKFixed,
        gfqRTK = RTKFixed,
        gfqNtripOnLineCast = RTKFixed,
        FLOAT = RTKFloat,
        Float = RTKFloat,
        FixQualityFloat = RTKFloat,
        FixQualityDGPS = DGPS,
        gfqSBAS = DGPS,
        FixQualitySingle = Autonomous,
        Standalone = Autonomous,
        gfStandAlone = Autonomous,
        gfqAutonomous = Autonomous,
        gpsfqFixNoPPS = Autonomous,
        NO_RTK = Autonomous
    }

    public enum TPSCalcMode
    {
        Standard,
        OffsetHA,
        OffsetVA,
        OffsetDistance,
        Basic = Standard,
        HAOffset = OffsetHA,
        ZAOffset = OffsetVA,
        DistanceOffset = OffsetDistance
    }

    /// <summary>
    /// Values are spaced by hundreds rather than by bit positions, and ReflectorLongRange takes 301
    /// from the preceding ReflectorLess. No member equals 0, so an unassigned field holds 0 and
    /// ToString prints "0".
    /// </summary>
    public enum TPSReflectorType
    {
        Prism = 100,
        Tape = 200,
        ReflectorLess = 300,
        ReflectorLongRange,
        /// <summary>
        /// The new values keep clear of the bits of Prism, Tape and ReflectorLess, so the
        /// (ReflectorType | X) == X tests in MeasureTPS.MeasureTypeImg do not match those.
        /// </summary>
        prUnknown = -1,
        /// <summary>
        /// Worked bit check: Prism is 100 = 64+32+4 and MiniSurveyPrism360 is 400 = 256+128+16, so
        /// 100 | 400 = 500, not 400. prUnknown (-1) has every bit set, so (-1 | X) == X holds only
        /// when X is -1.
        /// </summary>
        NoPrismFast = 302,
        MiniSurveyPrism360 = 400,
        ReflectorTypeCilindroGeogr = 500,
        MiniSurveyPrism = 600,
        Prizme = Prism,
        PrismNormal = Prism,
        SurveyPrism = Prism,
        refGPRISM = Prism,
        ReflectorTypeCirculare17cm = Prism,
        prTarget2D = Tape,
        NoPrismNormal = ReflectorLess,
        Reflectorless = ReflectorLess,
        refREFLESS = ReflectorLess,
        ReflectorTypeProtrazioneVerticale = ReflectorLess,
        PrismMini = MiniSurveyPrism,
        ReflectorTypeCirculare5cm = MiniSurveyPrism,
        tpsr_Null_AzimutEDM = prUnknown
    }

    /// <summary>
    /// Each base member above 0 is a distinct power of two, from 1 up to 33554432, so members can
    /// be combined with | and tested with &amp;. Because the enum has no Flags attribute, ToString
    /// of ptGPSPoint | ptGPSBasePoint (3) gives "3".
    /// </summary>
    public enum PointType
    {
        /// <summary>
        /// ptUnknown is 0, so (type &amp; ptUnknown) != 0 is never true, and this value can only be
        /// matched by equality.
        /// </summary>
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
        ptGPSPointStatic = 4096,
        ptControl = 8192,
        GPSInterpolation = 16384,
        GPSTypeDeformation = 32768,
        GPSTypeOpenTask = 65536,
        GPSTypeUserDefinition = 131072,
        GPSTypeGlobalMapperShapefile = 262144,
        GPSTypeGridCoordFile = 524288,
        GPSTypeCRSFile = 1048576,
        GPSTypeGeoidFile = 2097152,
        point_vertex = 4194304,
        point_natural = 8388608,
        point_bridge = 16777216,
        Background = 33554432,
        /// <summary>
        /// Aliases below reuse existing values and add no bits. For example, PointType_Generic_2D
        /// and PointType_Generic_3D both equal 2048 and cannot be told apart.
        /// </summary>
        None = ptUnknown,
        Null = ptUnknown,
        PointTypeUndefined = ptUnknown,
        GPSPoint = ptGPSPoint,
        ptGPS = ptGPSPoint,
        GPSBase = ptGPSBasePoint,
        GPSBaseFixed = ptGPSBasePoint,
        ptGPSBase = ptGPSBasePoint,
        Station = ptTPSStationPoint,
        StationPoint = ptTPSStationPoint,
        PointType_Station = ptTPSStationPoint,
        ptHStation = ptTPSStationPoint,
        TotalStationPosition = ptTPSStationPoint,
        Measure = ptTPSPoint,
        MeasuredPoint = ptTPSPoint,
        LaserPoint = ptTPSPoint,
        PointTypeTachy = ptTPSPoint,
        ptPrisma = ptTPSPoint,
        ptTotalStation = ptTPSPoint,
        TotalStationPoint = ptTPSPoint,
        Intersection = ptCOGOPoint,
        RefPoint = ptRefPoint,
        PointTypeRefPoint = ptRefPoint,
        is_ref_point = ptRefPoint,
        Reference = ptRefPoint,
        ptPassive = ptRefPoint,
        TopoPoint = ptUserPoint,
        PointTypeTopoPoint = ptUserPoint,
        Topo = ptUserPoint,
        Normal = ptUserPoint,
        PointType_Generic_3D = ptImportedPoint,
        PointType_Generic_2D = ptImportedPoint,
        ptTopo = ptImportedPoint,
        PointTypeTopo = ptImportedPoint,
        ptTopographic = ptImportedPoint,
        ptTopoPoint = ptImportedPoint,
        ptGround = ptImportedPoint,
        ptBSBack = ptImportedPoint,
        PointTypeChek = ptControl
    }

    /// <summary>
    /// As a value type, assignment copies both coordinates, and default(TXYPoint) is (0, 0).
    /// </summary>
    public struct TXYPoint
    {
        public double X, Y;
    }

    /// <summary>
    /// Bounds are stored as given and nothing here orders them, so code reading a rectangle cannot
    /// rely on X1 or Y1 being the smaller.
    /// </summary>
    public struct TRectangle
    {
        public double X1, X2;
        public double Y1, Y2;
    }
}
