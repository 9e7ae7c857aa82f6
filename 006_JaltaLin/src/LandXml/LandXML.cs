/*
 * Collects the element and attribute names of LandXML 1.2 as string constants, grouped by element:
 * root, units, CgPoints, survey setups, raw observations, target points and features. Alongside
 * them are a linear-unit enum and three mutable structs that hold one point, one instrument setup
 * and one raw observation. The structs have no constructors, so each Reset method is what puts an
 * instance into a known starting state. A setup owns a list of raw-observation structs.
 */
using System;
using System.Collections.Generic;

namespace JaltaLin.LandXml
{
    class LandXML
    {
        /// <summary>
        /// Version value, kept apart from LANDXML_ROOT_ATTR_VERS, which is only the attribute name.
        /// </summary>
        public const string LANDXML_VERSION = "1.2";

        // ROOT
        public const string LANDXML_ROOT = "LandXML";
        /// <summary>
        /// Attribute names of the root element; no values for them are kept in this class.
        /// </summary>
        public const string LANDXML_ROOT_ATTR_DATE = "date";
        public const string LANDXML_ROOT_ATTR_TIME = "time";
        public const string LANDXML_ROOT_ATTR_VERS = "version";
        public const string LANDXML_ROOT_ATTR_READONLY = "readonly";
        public const string LANDXML_ROOT_ATTR_LANG = "language";

        // UNITS
        public const string LANDXML_UNITS = "Units";
        public const string LANDXML_METRIC = "Metric";
        public const string LANDXML_METRIC_AREA_ATTR = "areaUnit";
        public const string LANDXML_METRIC_LINEAR_ATTR = "linearUnit";
        public const string LANDXML_METRIC_VOLUME_ATTR = "volumeUnit";
        public const string LANDXML_METRIC_TEMP_ATTR = "temperatureUnit";
        public const string LANDXML_METRIC_PRESSURE_ATTR = "pressureUnit";
        public const string LANDXML_METRIC_ANGLE_ATTR = "angularUnit";
        /// <summary>
        /// No string is attached to any member here, so mapping a member to a linearUnit attribute
        /// value happens outside this class.
        /// </summary>
        public enum TLandXml_LinearType
        {
            duMeters,
            duFeet,
            duInches
        }

        // CGPOINTS
        public const string LANDXML_CGPOINTS = "CgPoints";
        public const string LANDXML_CGPOINT = "CgPoint";
        public const string LANDXML_CGPOINT_ATTR_NAME = "name";
        public const string LANDXML_CGPOINT_ATTR_CODE = "code";
        public const string LANDXML_CGPOINT_ATTR_DESC = "desc";
        /// <summary>
        /// Although the constant is named TYPE, it holds the attribute name pntSurv.
        /// </summary>
        public const string LANDXML_CGPOINT_ATTR_TYPE = "pntSurv";
        public const string LANDXML_CGPOINT_ATTR_LATITUDE = "latitude";
        public const string LANDXML_CGPOINT_ATTR_LONGITUDE = "longitude";
        public const string LANDXML_CGPOINT_ATTR_HEIGHT = "ellipsoidHeight";
        /// <summary>
        /// One point with both grid values (X, Y, Z) and geographic values (Lat, Lon, Height);
        /// IsDatum marks it as a datum point. A default instance has null strings, and Reset
        /// replaces them with empty ones.
        /// </summary>
        public struct TCgPoint
        {
            public string Name;
            public string Code;
            public string Desc;
            public double X;
            public double Y;
            public double Z;
            public double Lat;
            public double Lon;
            public double Height;
            public bool IsDatum;
            public void Reset()
            {
                Name = "";
                Code = "";
                Desc = "";
                X = 0.0;
                Y = 0.0;
                Z = 0.0;
                Lat = 0.0;
                Lon = 0.0;
                Height = 0.0;
                IsDatum = false;
            }
        }

        // SURVEY
        public const string LANDXML_SURVEY = "Survey";
        
        
        // INSTRUMENTSETUP
        public const string LANDXML_SURVEY_INSTRUMENTSETUP = "InstrumentSetup";
        public const string LANDXML_SURVEY_INSTRUMENTSETUP_ATTR_STATIONNAME = "stationName";
        public const string LANDXML_SURVEY_INSTRUMENTSETUP_ATTR_INSTHEIGHT = "instrumentHeight";
        /// <summary>
        /// One instrument station and the observations made from it. In a default instance
        /// RawObservation is null, so Reset must run before anything is added. Because this is a
        /// struct, copies share the same list object.
        /// </summary>
        public struct TInstrumentSetup
        {
            public string StationName;
            public double InstrumentHeight;
            public double X;
            public double Y;
            public double Z;
            public List<TRawObservation> RawObservation;
            public void Reset()
            {
                StationName = "";
                InstrumentHeight = 0.0;
                X = 0.0;
                Y = 0.0;
                Z = 0.0;
                // Reset assigns a new empty list rather than clearing the old one, so other copies
                // that still hold the old list keep their observations.
                RawObservation = new List<TRawObservation>();
            }
        }

        // INSTRUMENTPOINT
        public const string LANDXML_SURVEY_INSTRUMENTPOINT = "InstrumentPoint";
        /// <summary>
        /// Same attribute name as LANDXML_SURVEY_RAWOBSERVATION_ATTR_TIME.
        /// </summary>
        public const string LANDXML_SURVEY_INSTRUMENTPOINT_ATTR_TIME = "timeStamp";


        // OBSERVATIONGROUP
        public const string LANDXML_SURVEY_OBSERVATIONGROUP = "ObservationGroup";

        // RAWOBSERVATION
        public const string LANDXML_SURVEY_RAWOBSERVATION = "RawObservation";
        public const string LANDXML_SURVEY_RAWOBSERVATION_ATTR_TARGETH = "targetHeight";
        public const string LANDXML_SURVEY_RAWOBSERVATION_ATTR_HA = "horizAngle";
        public const string LANDXML_SURVEY_RAWOBSERVATION_ATTR_VA = "zenithAngle";
        public const string LANDXML_SURVEY_RAWOBSERVATION_ATTR_SLOPEDIST = "slopeDistance";
        public const string LANDXML_SURVEY_RAWOBSERVATION_ATTR_TIME = "timeStamp";
        /// <summary>
        /// One observation toward a named point: target height, the two angles HA and VA, slope
        /// distance SD, the resulting X, Y, Z, and a reflectorless flag.
        /// </summary>
        public struct TRawObservation
        {
            public string PointName;
            public double TargetHeight;
            public double HA;
            public double VA;
            public double SD;
            public double X;
            public double Y;
            public double Z;
            public DateTime dtaMeas;
            public bool ReflectorLess;
            public void Reset()
            {
                PointName = "";
                TargetHeight = 0.0;
                HA = 0.0;
                VA = 0.0;
                SD = 0.0;
                X = 0.0;
                Y = 0.0;
                Z = 0.0;
                // Unlike every other field, the timestamp is not zeroed; Reset stamps the current
                // local time, so two resets give different values.
                dtaMeas = DateTime.Now;
                ReflectorLess = false;
            }
        }

        // TARGETPOINT
        public const string LANDXML_SURVEY_TARGETPOINT = "TargetPoint";
        /// <summary>
        /// Same attribute name as LANDXML_CGPOINT_ATTR_NAME, kept as a separate constant per
        /// element.
        /// </summary>
        public const string LANDXML_SURVEY_TARGETPOINT_ATTR_NAME = "name";

        // FEATURE
        public const string LANDXML_SURVEY_FEATURE = "Feature";
        public const string LANDXML_SURVEY_FEATURE_PROPERTY = "Property";
        public const string LANDXML_SURVEY_FEATURE_PROPERTY_ATTR_LABEL = "label";
    }

}
