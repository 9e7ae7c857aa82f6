/*
 * Holds one angle-and-distance observation from a station to a target point: both positions and
 * names, instrument and prism heights, horizontal and vertical angles, slope distance, offset and
 * second-set readings, and the measure mode that says which of them count. Property setters record
 * history, raise change notifications and, for readings and heights, mark the survey document for
 * recalculation. Data turns the readings into a labelled text line chosen by MeasureMode, and
 * CalcNewMeasureFromOffset turns offset readings back into plain HA/VA/SD values. CreateMeasure
 * draws the observation as lines between station, auxiliary points and target, which
 * FillShapeEntities and Explode reuse. Serialize and DeSerialize write and read every field under
 * fixed string keys that must match each other.
 */
using System;
using VectorDraw.Serialize;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using MultiLang;
using LorleTor;
using System.Windows.Forms;

namespace ValbeRel.Document.Survey
{
    /// <summary>
    /// A drawable survey measure whose geometry is rebuilt from stored coordinates and readings
    /// rather than stored as entities.
    /// </summary>
    public class MeasureTPS : Measure
    {
        #region -> fields & constants

        /// <summary>
        /// Label templates filled by Data with String.Format: each label sits in angle brackets
        /// ahead of its placeholder, with {0} horizontal angle, {1} vertical angle and {2} slope
        /// distance; the offset templates add {3} for the offset angle.
        /// </summary>
        static string TPSDATA_FORMAT = "<" + ml.ml_string(1069, "HA") + ":>{0} <" + ml.ml_string(1070, "VA") + ":>{1} <" + ml.ml_string(1071, "SD") + ":>{2}";
        static string TPSDATA_OFFSETHA_FORMAT = "<" + ml.ml_string(1069, "HA") + ":>{0} <" + ml.ml_string(1072, "Offset") + ":>{3} <" + ml.ml_string(1070, "VA") + ":>{1} <" + ml.ml_string(1071, "SD") + ":>{2}";
        static string TPSDATA_OFFSETVA_FORMAT = "<" + ml.ml_string(1069, "HA") + ":>{0} <" + ml.ml_string(1073, "Offset") + ":>{3} <" + ml.ml_string(1070, "VA") + ":>{1} <" + ml.ml_string(1071, "SD") + ":>{2}";
        /// <summary>
        /// Takes nine arguments: {3}, {4} and {5} are the direction words for in-line, offset and
        /// vertical, and {6}, {7} and {8} are the matching distance strings; these three labels are
        /// literal text.
        /// </summary>
        static string TPSDATA_OFFSETDIST_FORMAT = "<" + ml.ml_string(1069, "HA") + ":>{0} <In line:>{3} {6} <" + ml.ml_string(1070, "VA") + ":>{1} <Offset:>{4} {7} <" + ml.ml_string(1071, "SD") + ":>{2} <Vertical:>{5} {8}";
        /// <summary>
        /// The first and second sets share labels: HA is {0} and {3}, VA is {1} and {4}, distance
        /// is {2} and {5}, which is the argument order Data passes.
        /// </summary>
        static string TPSDATA_F1F2_FORMAT = "<" + ml.ml_string(1069, "HA") + ":>{0} <" + ml.ml_string(1069, "HA") + ":>{3} <" + ml.ml_string(1070, "VA") + ":>{1} <" + ml.ml_string(1070, "VA") + " 2:>{4} <" + ml.ml_string(1071, "SD") + ":>{2} <" + ml.ml_string(1071, "SD") + " 2:>{5}";
        /// <summary>
        /// Angles only, with no distance placeholder.
        /// </summary>
        static string TPSDATA_HA_FORMAT = "<" + ml.ml_string(1069, "HA") + ":>{0} <" + ml.ml_string(1070, "VA") + ":>{1}";

        string m_StationName;
        LorleTor.TXYZPoint m_StationPos;
        /// <summary>
        /// Saved and copied with the measure; the shown code does not resolve it.
        /// </summary>
        public vdHandle StationPointHandle;
        float m_InstrumentHeight;

        string m_PointName;
        string m_PointCode;
        string m_PointDesc;
        LorleTor.TXYZPoint m_PointPos;
        /// <summary>
        /// Used to find the point shape in the document when asking whether it has photo or audio
        /// attachments.
        /// </summary>
        public vdHandle PointHandle;
        float m_PrismHeight;

        double m_HorizAngle;
        double m_VertAngle;
        /// <summary>
        /// Carries an IsValue flag beside the value; Reset clears the flag so a missing distance
        /// can be told from a zero one.
        /// </summary>
        TDouble m_SlopeDist;

        /// <summary>
        /// Added to the horizontal angle when drawing an OnlyHA ray and subtracted from the
        /// computed azimuth in CalcNewMeasureFromOffset.
        /// </summary>
        public double AzimutCorr;
        public TDouble Refraction;

        /// <summary>
        /// In OffsetHA and OffsetVA modes m_OffsetDistance holds the offset angle, and in F1F2 mode
        /// these three fields are formatted by Data as the first set of HA, VA and distance.
        /// </summary>
        double m_OffsetDistance;
        double m_OffsetOffset;
        double m_OffsetVertical;

        /// <summary>
        /// Second set of readings, shown beside the offset fields in F1F2 mode.
        /// </summary>
        double m_HorizAngle2;
        double m_VertAngle2;
        double m_SlopeDist2;

        /// <summary>
        /// Intermediate vertices used in OffsetDistance and OffsetHA modes for drawing the polyline
        /// path and for end snaps.
        /// </summary>
        public LorleTor.TXYZPoint PointAux1;
        public LorleTor.TXYZPoint PointAux2;

        public MeasureTPSMode MeasureMode;
        public LorleTor.TPSReflectorType ReflectorType;
        /// <summary>
        /// Bit flags; CreateMeasure draws nothing unless both StationCoords and PointCoords are
        /// set.
        /// </summary>
        public MeasureTPSState State;
        public Int16 TPSModelID;
        public Int16 TargetModelID;
        public float PrismConstant;
        public double PPM;
        #endregion

        #region -> construction
        /// <summary>
        /// Both constructors end in Reset, so a new instance always starts in Standard mode with
        /// empty names and no valid slope distance or refraction.
        /// </summary>
        public MeasureTPS()
            : base()
        {
            Reset();
        }

        public MeasureTPS(VectorDraw.Professional.vdObjects.vdDocument Doc, SurveyDocument docSurvey)
            : base(Doc, docSurvey)
        {
            Reset();
        }

        /// <summary>
        /// Writes fields directly, bypassing the setters, so resetting adds no history and raises
        /// no notifications.
        /// </summary>
        void Reset()
        {
            m_StationName = "";
            StationPos.Reset();
            StationPointHandle = null;
            m_InstrumentHeight = 0.0F;

            m_PointName = "";
            m_PointCode = "";
            m_PointDesc = "";
            m_PointPos.Reset();
            PointHandle = null;
            m_PrismHeight = 0.0F;

            m_HorizAngle = 0.0;
            m_VertAngle = 0.0;
            // Marks slope distance and refraction as not present, not just zero.
            m_SlopeDist.IsValue = false;
            m_SlopeDist.Value = 0.0;
            AzimutCorr = 0.0;
            Refraction.IsValue = false;
            Refraction.Value = 0.0;
            m_OffsetDistance = 0.0;
            m_OffsetOffset = 0.0;
            m_OffsetVertical = 0.0;
            m_HorizAngle2 = 0.0;
            m_VertAngle2 = 0.0;
            m_SlopeDist2 = 0.0;
            PointAux1.Reset();
            PointAux2.Reset();

            MeasureMode = MeasureTPSMode.Standard;
            ReflectorType = LorleTor.TPSReflectorType.Reflectorless;
            State = MeasureTPSState.None;

            // Deleted is cleared here because the dependency checks below skip deleted measures.
            Deleted = false;
            TPSModelID = 0;
            TargetModelID = 0;
            PrismConstant = 0.0F;
            PPM = 0.0;
        }
        #endregion

        #region -> public properties
        /// <summary>
        /// Resolves PointHandle to a TopoPoint in the document each time it is read; if the handle
        /// finds nothing or a different type, the answer is false.
        /// </summary>
        public override bool PhotoExists
        {
            get
            {
                var Point = Document.FindFromHandle(PointHandle, typeof(vdShape)) as TopoPoint;
                if (Point != null) return Point.PhotoExists;
                return false;
            }
        }

        public override bool AudioExists
        {
            get
            {
                // Same lookup as PhotoExists, so both flags follow the linked point rather than
                // data stored on the measure.
                var Point = Document.FindFromHandle(PointHandle, typeof(vdShape)) as TopoPoint;
                if (Point != null) return Point.AudioExists;
                return false;
            }
        }

        public override MeasureType MeasureType
        {
            get
            {
                return MeasureType.MeasureTPS;
            }
        }

        /// <summary>
        /// Returns one of three reflector type names, tested in order, or the MeasureType name when
        /// none of the tests succeeds.
        /// </summary>
        public override string MeasureTypeImg
        {
            get
            {
                if ((ReflectorType | LorleTor.TPSReflectorType.MiniSurveyPrism360) == LorleTor.TPSReflectorType.MiniSurveyPrism360)
                    return LorleTor.TPSReflectorType.MiniSurveyPrism360.ToString();
                else if ((ReflectorType | LorleTor.TPSReflectorType.MiniSurveyPrism) == LorleTor.TPSReflectorType.MiniSurveyPrism)
                    return LorleTor.TPSReflectorType.MiniSurveyPrism.ToString();
                else if ((ReflectorType | LorleTor.TPSReflectorType.SurveyPrism) == LorleTor.TPSReflectorType.SurveyPrism)
                    return LorleTor.TPSReflectorType.SurveyPrism.ToString();
                return MeasureType.ToString();
            }
        }

        public override string BaseName
        {
            set
            {
                // Only a real change does any work, so setting the same name again adds no history
                // and notifies nobody.
                if (value != m_StationName)
                {
                    if (m_docSurvey != null)
                    {
                        // Called before m_StationName is overwritten, so the survey document
                        // receives the old name and the new name for renaming.
                        m_docSurvey.UpdatePointsPointName(m_StationName, value);
                    }
                    AddHistory("BaseName", value);
                    m_StationName = value;
                    OnPropertyChanged("BaseName");
                }
            }

            get
            {
                return m_StationName;
            }
        }

        public override string PointName
        {
            set
            {
                if (value != m_PointName)
                {
                    if (m_docSurvey != null)
                    {
                        // The old point name is still in m_PointName here, which is what lets the
                        // document find points to rename.
                        m_docSurvey.UpdatePointsPointName(m_PointName, value);
                    }
                    AddHistory("PointName", value);
                    m_PointName = value;
                    OnPropertyChanged("PointName");
                }
            }

            get
            {
                return m_PointName;
            }
        }

        public LorleTor.TXYZPoint StationPos
        {
            set
            {
                // Positions that Maths.SamePoint treats as equal within 0.001 are ignored, so tiny
                // changes neither overwrite the stored point nor add history.
                if (!Maths.SamePoint(m_StationPos, value, 0.001))
                {
                    AddHistory("StationPos", value);
                    m_StationPos = value;
                    OnPropertyChanged("StationPos");
                }
            }

            get
            {
                return m_StationPos;
            }
        }

        public override LorleTor.TXYZPoint PointPos
        {
            set
            {
                if (!Maths.SamePoint(m_PointPos, value, 0.001))
                {
                    AddHistory("PointPos", value);
                    m_PointPos = value;
                    OnPropertyChanged("PointPos");
                }
            }

            get
            {
                return m_PointPos;
            }
        }

        public override string PointCode
        {
            set
            {
                if (value != m_PointCode)
                {
                    if (m_docSurvey != null)
                    {
                        // Keyed by the current point name, so the document updates the code on
                        // points bearing that name.
                        m_docSurvey.UpdatePointsPointCode(m_PointName, value);
                    }
                    AddHistory("PointCode", value);
                    m_PointCode = value;
                    OnPropertyChanged("PointCode");
                }
            }

            get
            {
                return m_PointCode;
            }
        }

        public override string PointDesc
        {
            set
            {
                if (value != m_PointDesc)
                {
                    if (m_docSurvey != null)
                    {
                        // As with the code, the description update is looked up by the current
                        // point name.
                        m_docSurvey.UpdatePointsPointDesc(m_PointName, value);
                    }
                    AddHistory("PointDesc", value);
                    m_PointDesc = value;
                    OnPropertyChanged("PointDesc");
                }
            }

            get
            {
                return m_PointDesc;
            }
        }

        public override float InstrumentBaseHeight
        {
            set
            {
                // Heights feed the computed geometry, so a change flags the survey document as
                // needing recalculation, as the reading setters below also do.
                if (m_InstrumentHeight != value)
                {
                    AddHistory("InstrumentBaseHeight", value);
                    m_InstrumentHeight = value;
                    // The notification name here is InstrumentHeight, not the property's own name,
                    // which listeners must match.
                    OnPropertyChanged("InstrumentHeight");
                    if (m_docSurvey != null)
                    {
                        m_docSurvey.CalcSurveyStatus = CalcSurveyStatus.ToCalculate;
                    }
                }
            }

            get
            {
                return m_InstrumentHeight;
            }
        }

        public override float PrismRoverHeight
        {
            set
            {
                if (m_PrismHeight != value)
                {
                    AddHistory("PrismRoverHeight", value);
                    m_PrismHeight = value;
                    OnPropertyChanged("PrismRoverHeight");
                    if (m_docSurvey != null)
                    {
                        m_docSurvey.CalcSurveyStatus = CalcSurveyStatus.ToCalculate;
                    }
                }
            }

            get
            {
                return m_PrismHeight;
            }
        }

        public double HorizAngle
        {
            set
            {
                // The value is stored as given, with no wrapping into a range; wrapping happens
                // only when Data formats it.
                if (m_HorizAngle != value)
                {
                    AddHistory("HorizAngle", value);
                    m_HorizAngle = value;
                    OnPropertyChanged("HorizAngle");
                    if (m_docSurvey != null)
                    {
                        m_docSurvey.CalcSurveyStatus = CalcSurveyStatus.ToCalculate;
                    }
                }
            }

            get
            {
                return m_HorizAngle;
            }
        }

        public double VertAngle
        {
            set
            {
                if (m_VertAngle != value)
                {
                    AddHistory("VertAngle", value);
                    m_VertAngle = value;
                    OnPropertyChanged("VertAngle");
                    if (m_docSurvey != null)
                    {
                        m_docSurvey.CalcSurveyStatus = CalcSurveyStatus.ToCalculate;
                    }
                }
            }

            get
            {
                return m_VertAngle;
            }
        }

        public TDouble SlopeDist
        {
            set
            {
                // Both the flag and the value are compared, so switching a stored distance from
                // valid to not valid counts as a change even if the number is the same.
                if (m_SlopeDist.IsValue != value.IsValue || m_SlopeDist.Value != value.Value)
                {
                    AddHistory("SlopeDist", value);
                    m_SlopeDist = value;
                    OnPropertyChanged("SlopeDist");
                    // A second notification is raised because a dependent property keyed on the
                    // distance flag changes with it.
                    OnPropertyChanged("SlopeDistExisting");
                    if (m_docSurvey != null)
                    {
                        m_docSurvey.CalcSurveyStatus = CalcSurveyStatus.ToCalculate;
                    }
                }
            }
            get
            {
                return m_SlopeDist;
            }
        }

        public double OffsetDistance
        {
            set
            {
                if (m_OffsetDistance != value)
                {
                    AddHistory("OffsetDistance", value);
                    m_OffsetDistance = value;
                    OnPropertyChanged("OffsetDistance");
                    if (m_docSurvey != null)
                    {
                        m_docSurvey.CalcSurveyStatus = CalcSurveyStatus.ToCalculate;
                    }
                }
            }

            get
            {
                return m_OffsetDistance;
            }
        }

        public double OffsetOffset
        {
            set
            {
                if (m_OffsetOffset != value)
                {
                    AddHistory("OffsetOffset", value);
                    m_OffsetOffset = value;
                    OnPropertyChanged("OffsetOffset");
                    if (m_docSurvey != null)
                    {
                        m_docSurvey.CalcSurveyStatus = CalcSurveyStatus.ToCalculate;
                    }
                }
            }

            get
            {
                return m_OffsetOffset;
            }
        }

        public double OffsetVertical
        {
            set
            {
                if (m_OffsetVertical != value)
                {
                    AddHistory("OffsetVertical", value);
                    m_OffsetVertical = value;
                    OnPropertyChanged("OffsetVertical");
                    if (m_docSurvey != null)
                    {
                        m_docSurvey.CalcSurveyStatus = CalcSurveyStatus.ToCalculate;
                    }
                }
            }

            get
            {
                return m_OffsetVertical;
            }
        }

        public double HorizAngle2
        {
            set
            {
                if (m_HorizAngle2 != value)
                {
                    AddHistory("HorizAngle2", value);
                    m_HorizAngle2 = value;
                    OnPropertyChanged("HorizAngle2");
                    if (m_docSurvey != null)
                    {
                        m_docSurvey.CalcSurveyStatus = CalcSurveyStatus.ToCalculate;
                    }
                }
            }

            get
            {
                return m_HorizAngle2;
            }
        }

        public double VertAngle2
        {
            set
            {
                if (m_VertAngle2 != value)
                {
                    AddHistory("VertAngle2", value);
                    m_VertAngle2 = value;
                    OnPropertyChanged("VertAngle2");
                    if (m_docSurvey != null)
                    {
                        m_docSurvey.CalcSurveyStatus = CalcSurveyStatus.ToCalculate;
                    }
                }
            }

            get
            {
                return m_VertAngle2;
            }
        }

        public double SlopeDist2
        {
            set
            {
                if (m_SlopeDist2 != value)
                {
                    AddHistory("SlopeDist2", value);
                    m_SlopeDist2 = value;
                    OnPropertyChanged("SlopeDist2");
                    if (m_docSurvey != null)
                    {
                        m_docSurvey.CalcSurveyStatus = CalcSurveyStatus.ToCalculate;
                    }
                }
            }

            get
            {
                return m_SlopeDist2;
            }
        }

        /// <summary>
        /// Builds the display line for the current mode from document unit and precision settings;
        /// any mode without a case yields an empty string.
        /// </summary>
        public override string Data
        {
            get
            {
                switch (MeasureMode)
                {
                    case MeasureTPSMode.Standard:
                        {
                            double dTmp = 0.0;
                            // Horizontal angles go through Maths.RadToTopoRad and are then wrapped
                            // by AdjustAngle to the 360 range before being written clockwise.
                            dTmp = Maths.AdjustAngle(Maths.RadToTopoRad(m_HorizAngle), TAngleType._360);
                            string strHA = Maths.AngleToString(dTmp, SurveyDocument.DocumentSettings.Units.AngleType, TAngleDirection.Clockwise,
                                SurveyDocument.DocumentSettings.Precision.AngleDecs, false, true);
                            // The vertical angle is wrapped without the RadToTopoRad step and
                            // written anticlockwise.
                            dTmp = Maths.AdjustAngle(m_VertAngle, TAngleType._360);
                            string strVA = Maths.AngleToString(dTmp, SurveyDocument.DocumentSettings.Units.AngleType, TAngleDirection.AntiClockwise,
                                SurveyDocument.DocumentSettings.Precision.AngleDecs, false, true);
                            // Only SlopeDist.Value is formatted; a distance whose IsValue flag is
                            // false still prints its stored number.
                            string strSlopeDist = Maths.DistanceToString(SlopeDist.Value, SurveyDocument.DocumentSettings.Units.DistanceUnit,
                                SurveyDocument.DocumentSettings.Precision.DistanceDecs, true);
                            return String.Format(TPSDATA_FORMAT, strHA, strVA, strSlopeDist);
                        }
                    case MeasureTPSMode.OffsetHA:
                    case MeasureTPSMode.OffsetVA:
                        {
                            double dTmp = 0.0;
                            dTmp = Maths.AdjustAngle(Maths.RadToTopoRad(m_HorizAngle), TAngleType._360);
                            string strHA = Maths.AngleToString(dTmp, SurveyDocument.DocumentSettings.Units.AngleType, TAngleDirection.Clockwise,
                                SurveyDocument.DocumentSettings.Precision.AngleDecs, false, true);
                            dTmp = Maths.AdjustAngle(m_VertAngle, TAngleType._360);
                            string strVA = Maths.AngleToString(dTmp, SurveyDocument.DocumentSettings.Units.AngleType, TAngleDirection.AntiClockwise,
                                SurveyDocument.DocumentSettings.Precision.AngleDecs, false, true);
                            string strSlopeDist = Maths.DistanceToString(SlopeDist.Value, SurveyDocument.DocumentSettings.Units.DistanceUnit,
                                SurveyDocument.DocumentSettings.Precision.DistanceDecs, true);
                            // In these modes the offset field holds an angle, so it is converted
                            // and formatted like the horizontal angle.
                            dTmp = Maths.AdjustAngle(Maths.RadToTopoRad(m_OffsetDistance), TAngleType._360);
                            string strOffset = Maths.AngleToString(dTmp, SurveyDocument.DocumentSettings.Units.AngleType, TAngleDirection.Clockwise,
                                SurveyDocument.DocumentSettings.Precision.AngleDecs, false, true);
                            if (MeasureMode == MeasureTPSMode.OffsetHA)
                                return String.Format(TPSDATA_OFFSETHA_FORMAT, strHA, strVA, strSlopeDist, strOffset);
                            else if (MeasureMode == MeasureTPSMode.OffsetVA)
                                return String.Format(TPSDATA_OFFSETVA_FORMAT, strHA, strVA, strSlopeDist, strOffset);
                            else
                                return "";
                        }
                    case MeasureTPSMode.OffsetDistance:
                        {
                            double dTmp = 0.0;
                            dTmp = Maths.AdjustAngle(Maths.RadToTopoRad(m_HorizAngle), TAngleType._360);
                            string strHA = Maths.AngleToString(dTmp, SurveyDocument.DocumentSettings.Units.AngleType, TAngleDirection.Clockwise,
                                SurveyDocument.DocumentSettings.Precision.AngleDecs, false, true);
                            dTmp = Maths.AdjustAngle(m_VertAngle, TAngleType._360);
                            string strVA = Maths.AngleToString(dTmp, SurveyDocument.DocumentSettings.Units.AngleType, TAngleDirection.AntiClockwise,
                                SurveyDocument.DocumentSettings.Precision.AngleDecs, false, true);
                            string strSlopeDist = Maths.DistanceToString(SlopeDist.Value, SurveyDocument.DocumentSettings.Units.DistanceUnit,
                                SurveyDocument.DocumentSettings.Precision.DistanceDecs, true);
                            string strOffsetDist = "";
                            // Zero counts as not positive, so a zero in-line offset prints as
                            // close to; the distance string below is formatted from the signed
                            // value.
                            if (OffsetDistance > 0.0)
                                strOffsetDist = "away from";
                            else
                                strOffsetDist = "close to";
                            string strOffsetDist2 = Maths.DistanceToString(m_OffsetDistance, SurveyDocument.DocumentSettings.Units.DistanceUnit,
                                SurveyDocument.DocumentSettings.Precision.DistanceDecs, true);
                            string strOffsetOffset = "";
                            // Positive means left, and zero or negative means right.
                            if (OffsetOffset > 0.0)
                                strOffsetOffset = "left";
                            else
                                strOffsetOffset = "right";
                            string strOffsetOffset2 = Maths.DistanceToString(m_OffsetOffset, SurveyDocument.DocumentSettings.Units.DistanceUnit,
                                SurveyDocument.DocumentSettings.Precision.DistanceDecs, true);
                            string strOffsetVertical = "";
                            // Positive means Upper, and zero or negative means Lower.
                            if (OffsetVertical > 0.0)
                                strOffsetVertical = "Upper";
                            else
                                strOffsetVertical = "Lower";
                            string strOffsetVertical2 = Maths.DistanceToString(m_OffsetVertical, SurveyDocument.DocumentSettings.Units.DistanceUnit,
                                SurveyDocument.DocumentSettings.Precision.DistanceDecs, true);
                            return String.Format(TPSDATA_OFFSETDIST_FORMAT, strHA, strVA, strSlopeDist, strOffsetDist, strOffsetOffset,
                                strOffsetVertical, strOffsetDist2, strOffsetOffset2, strOffsetVertical2);
                        }
                    case MeasureTPSMode.F1F2:
                        {
                            double dTmp = 0.0;
                            // F1F2 uses the three offset fields as the first set: OffsetDistance
                            // as horizontal angle, OffsetOffset as vertical angle and
                            // OffsetVertical as distance.
                            dTmp = Maths.AdjustAngle(Maths.RadToTopoRad(m_OffsetDistance), TAngleType._360);
                            string strHA = Maths.AngleToString(dTmp, SurveyDocument.DocumentSettings.Units.AngleType, TAngleDirection.Clockwise,
                                SurveyDocument.DocumentSettings.Precision.AngleDecs, false, true);
                            dTmp = Maths.AdjustAngle(Maths.RadToTopoRad(m_HorizAngle2), TAngleType._360);
                            string strHA2 = Maths.AngleToString(dTmp, SurveyDocument.DocumentSettings.Units.AngleType, TAngleDirection.Clockwise,
                                SurveyDocument.DocumentSettings.Precision.AngleDecs, false, true);
                            dTmp = Maths.AdjustAngle(m_OffsetOffset, TAngleType._360);
                            string strVA = Maths.AngleToString(dTmp, SurveyDocument.DocumentSettings.Units.AngleType, TAngleDirection.AntiClockwise,
                                SurveyDocument.DocumentSettings.Precision.AngleDecs, false, true);
                            dTmp = Maths.AdjustAngle(m_VertAngle2, TAngleType._360);
                            string strVA2 = Maths.AngleToString(dTmp, SurveyDocument.DocumentSettings.Units.AngleType, TAngleDirection.AntiClockwise,
                                SurveyDocument.DocumentSettings.Precision.AngleDecs, false, true);
                            string strV = Maths.DistanceToString(m_OffsetVertical, SurveyDocument.DocumentSettings.Units.DistanceUnit,
                                                                 SurveyDocument.DocumentSettings.Precision.DistanceDecs, true);
                            string strSlopeDist2 = Maths.DistanceToString(m_SlopeDist2, SurveyDocument.DocumentSettings.Units.DistanceUnit,
                                SurveyDocument.DocumentSettings.Precision.DistanceDecs, true);
                            // Arguments 0 to 2 are the first set and 3 to 5 the second, matching
                            // the template's placeholder numbers.
                            return String.Format(TPSDATA_F1F2_FORMAT, strHA, strVA, strV, strHA2, strVA2, strSlopeDist2);
                        }
                    // Same angle handling as Standard but with no distance field in the output.
                    case MeasureTPSMode.OnlyHA:
                        {
                            double dTmp = 0.0;
                            dTmp = Maths.AdjustAngle(Maths.RadToTopoRad(m_HorizAngle), TAngleType._360);
                            string strHA = Maths.AngleToString(dTmp, SurveyDocument.DocumentSettings.Units.AngleType, TAngleDirection.Clockwise,
                                SurveyDocument.DocumentSettings.Precision.AngleDecs, false, true);
                            dTmp = Maths.AdjustAngle(m_VertAngle, TAngleType._360);
                            string strVA = Maths.AngleToString(dTmp, SurveyDocument.DocumentSettings.Units.AngleType, TAngleDirection.AntiClockwise,
                                SurveyDocument.DocumentSettings.Precision.AngleDecs, false, true);
                            return String.Format(TPSDATA_HA_FORMAT, strHA, strVA);
                        }
                    default:
                        {
                            return "";
                        }
                }
            }
        }

        #endregion

        #region -> public Functions

        /// <summary>
        /// Starts every output from the stored readings and overrides only what the current mode
        /// can derive; in Standard, F1F2 and OnlyHA modes the stored values are returned unchanged.
        /// </summary>
        public void CalcNewMeasureFromOffset(out double dHA, out double dVA, out TDouble dSD, out double dHP)
        {
            dHA = m_HorizAngle;
            dVA = m_VertAngle;
            dSD = SlopeDist;
            dHP = m_PrismHeight;
            if (MeasureMode == MeasureTPSMode.OffsetHA)
            {
                //Horizontal Angle Offset Measured
                dHA = OffsetDistance;
            }
            else if (MeasureMode == MeasureTPSMode.OffsetVA)
            {
                //Vertical Angle Offset Measured
                dVA = OffsetDistance;
                // Without both elevations the stored slope distance and prism height are left in
                // place.
                if (StationPos.Z.IsValue && m_PointPos.Z.IsValue)
                {
                    dSD.IsValue = true;
                    // The station end is raised by the instrument height but the target end uses
                    // the bare point elevation, which is why the prism height output is set to
                    // zero.
                    dSD.Value = Maths.Distance3D(StationPos.X, StationPos.Y, StationPos.Z.Value + InstrumentBaseHeight,
                                                 m_PointPos.X, m_PointPos.Y, m_PointPos.Z.Value);
                    dHP = 0.0;
                }
            }
            else if (MeasureMode == MeasureTPSMode.OffsetDistance)
            {
                //Distance Offset Measured
                double dE = 0.0;
                double dN = 0.0;
                double dU = 0.0;
                double dDist = 0.0;
                double dVDist = 0.0;
                // Gets the direction components and the horizontal and vertical separations from
                // station to point; dVDist is used below for the vertical angle.
                Maths.Versore(StationPos, m_PointPos, out dE, out dN, out dU, out dDist, out dVDist);
                // Turns the direction into an azimuth and removes AzimutCorr so the result is
                // comparable with raw horizontal readings, then wraps it to the 360 range.
                dHA = Maths.AdjustAngle(Maths.Versore2Azimut(dE, dN) - AzimutCorr, TAngleType._360);
                if (StationPos.Z.IsValue && m_PointPos.Z.IsValue)
                {
                    dSD.IsValue = true;
                    // Both instrument and prism heights are applied here, unlike the OffsetVA
                    // branch.
                    dSD.Value = Maths.Distance3D(StationPos.X, StationPos.Y, StationPos.Z.Value + InstrumentBaseHeight,
                                                 m_PointPos.X, m_PointPos.Y, m_PointPos.Z.Value + PrismRoverHeight);
                    // Guards the division below; with a zero distance the stored vertical angle is
                    // kept.
                    if (dSD.Value > 0.0)
                    {
                        // Math.Asin returns radians; for example a vertical separation of 5 over a
                        // slope distance of 10 gives asin(0.5), about 0.5236.
                        dVA = Math.Asin(dVDist / dSD.Value);
                    }
                }
            }
        }
        #endregion

        #region -> overidden public functions

        /// <summary>
        /// Shape entities and Explode share CreateMeasure, so drawing and exploded output have the
        /// same geometry.
        /// </summary>
        public override void FillShapeEntities(ref vdEntities entities)
        {
            CreateMeasure(ref entities, false);
        }

        private void CreateMeasure(ref vdEntities entities, bool bExplode)
        {
            // Both coordinate flags must be set; otherwise the entity list is left untouched and
            // the measure has no visible geometry.
            if ((State & MeasureTPSState.StationCoords) == MeasureTPSState.StationCoords && (State & MeasureTPSState.PointCoords) == MeasureTPSState.PointCoords)
            {
                vdLine Line;
                // Three segments trace station, PointAux1, PointAux2 and target point, added here
                // from the target end backwards.
                if (MeasureMode == MeasureTPSMode.OffsetDistance)
                {
                    Line = new vdLine(new gPoint(PointAux2.X, PointAux2.Y, PointAux2.Z.Value),
                                              new gPoint(m_PointPos.X, m_PointPos.Y, m_PointPos.Z.Value));
                    entities.AddItem(Line);
                    // Each line is added to the list before taking its display properties from
                    // this measure.
                    Line.MatchProperties(this, Document);
                    Line = new vdLine(new gPoint(PointAux1.X, PointAux1.Y, PointAux1.Z.Value),
                                                 new gPoint(PointAux2.X, PointAux2.Y, PointAux2.Z.Value));
                    entities.AddItem(Line);
                    Line.MatchProperties(this, Document);
                    Line = new vdLine(new gPoint(StationPos.X, StationPos.Y, StationPos.Z.Value),
                                                 new gPoint(PointAux1.X, PointAux1.Y, PointAux1.Z.Value));
                    entities.AddItem(Line);
                    Line.MatchProperties(this, Document);
                }
                else if (MeasureMode == MeasureTPSMode.OffsetHA)
                {
                    // Two segments: station to PointAux1 and PointAux1 to the target point, again
                    // added target end first.
                    Line = new vdLine(new gPoint(PointAux1.X, PointAux1.Y, PointAux1.Z.Value),
                                                 new gPoint(m_PointPos.X, m_PointPos.Y, m_PointPos.Z.Value));
                    entities.AddItem(Line);
                    Line.MatchProperties(this, Document);
                    Line = new vdLine(new gPoint(StationPos.X, StationPos.Y, StationPos.Z.Value),
                                                 new gPoint(PointAux1.X, PointAux1.Y, PointAux1.Z.Value));
                    entities.AddItem(Line);
                    Line.MatchProperties(this, Document);
                }
                else if (MeasureMode == MeasureTPSMode.OnlyHA)
                {
                    // Draws a fixed 100-unit ray from the station at HA plus AzimutCorr, with sine
                    // on X and cosine on Y so the angle is measured from +Y toward +X; for an
                    // angle of pi/2 the end is 100 units in +X at the station's elevation.
                    double x = StationPos.X + Math.Sin(m_HorizAngle + AzimutCorr) * 100.0;
                    double y = StationPos.Y + Math.Cos(m_HorizAngle + AzimutCorr) * 100.0;
                    Line = new vdLine(new gPoint(StationPos.X, StationPos.Y, StationPos.Z.Value), new gPoint(x, y, StationPos.Z.Value));
                    entities.AddItem(Line);
                    Line.MatchProperties(this, Document);
                }
                else
                {
                    // Standard, OffsetVA, F1F2 and any other mode draw one direct station-to-point
                    // line.
                    Line = new vdLine(new gPoint(StationPos.X, StationPos.Y, StationPos.Z.Value),
                                                 new gPoint(m_PointPos.X, m_PointPos.Y, m_PointPos.Z.Value));
                    entities.AddItem(Line);
                    Line.MatchProperties(this, Document);
                }
            }
        }

        /// <summary>
        /// Measures go on the survey document's measures layer when a survey document is attached,
        /// otherwise on the drawing's active layer.
        /// </summary>
        protected override void OnDocumentDefaults()
        {
            base.OnDocumentDefaults();
            if (m_docSurvey != null)
            {
                Layer = m_docSurvey.DocumentSettings.Layers.LayerMeasures;
            }
            else
                Layer = Document.ActiveLayer;
        }

        public override void InitializeProperties()
        {
            base.InitializeProperties();
        }

        /// <summary>
        /// Copies every observation field from another MeasureTPS; if the source is some other
        /// primary only the base properties are copied.
        /// </summary>
        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {

            base.MatchProperties(_from, thisdocument);
            var from = _from as MeasureTPS;
            if (from == null) return;
            IDSubproject = from.IDSubproject;
            AzimutCorr = from.AzimutCorr;
            // Horizontal angle and point position are assigned to fields directly, while most
            // other values go through setters, which add history, raise notifications and may
            // update named points in the survey document.
            m_HorizAngle = from.m_HorizAngle;
            InstrumentBaseHeight = from.InstrumentBaseHeight;
            PointCode = from.PointCode;
            PointDesc = from.PointDesc;
            PointHandle = from.PointHandle;
            PointName = from.PointName;
            m_PointPos = from.m_PointPos;
            PrismRoverHeight = from.PrismRoverHeight;
            RecordDateTime = from.RecordDateTime;
            SlopeDist = from.SlopeDist;
            State = from.State;
            StationPointHandle = from.StationPointHandle;
            // The station name is set through BaseName, so the survey document is asked to rename
            // points from the old station name to the copied one.
            BaseName = from.BaseName;
            StationPos = from.StationPos;
            VertAngle = from.VertAngle;
            Refraction = from.Refraction;
            OffsetDistance = from.OffsetDistance;
            OffsetOffset = from.OffsetOffset;
            OffsetVertical = from.OffsetVertical;
            HorizAngle2 = from.HorizAngle2;
            VertAngle2 = from.VertAngle2;
            SlopeDist2 = from.SlopeDist2;
            PointAux1 = from.PointAux1;
            PointAux2 = from.PointAux2;
            MeasureMode = from.MeasureMode;
            ReflectorType = from.ReflectorType;
            TPSModelID = from.TPSModelID;
            TargetModelID = from.TargetModelID;
            PrismConstant = from.PrismConstant;
            PPM = from.PPM;
        }

        public override void Transformby(Matrix mat)
        {
            // An identity matrix leaves the measure unchanged, so the call returns before any
            // matrix work.
            if (mat.IsUnitMatrix()) return;

            Matrix T = base.ECSMatrix * mat;
            MatrixProperties P = T.Properties;

            // Only the base transform is applied; the stored station, point and auxiliary
            // coordinates are not changed here.
            base.Transformby(mat);
        }

        /// <summary>
        /// Returns an empty collection after the ECS transform, so the measure offers no grip
        /// points.
        /// </summary>
        public override gPoints GetGripPoints()
        {
            gPoints gp = new gPoints();
            base.ECSMatrix.Transform(gp);
            return gp;
        }
        #endregion

        /// <summary>
        /// Offers snap points only for END mode, clearing earlier results first; any other mode
        /// returns false with an empty list.
        /// </summary>
        public override bool getOsnapPoints(Matrix object2viewcs, OsnapMode mode, gPoint pickPoi, gPoint LastPoi, int SegCount, OsnapPoints osnaps)
        {
            osnaps.RemoveAll();
            if (mode == OsnapMode.END)
            {
                // The station is always a candidate, including in OnlyHA mode where there is no
                // target end.
                osnaps.AddItem(new OsnapPoint(Utilities.XYZPoint2vdPoint(StationPos), mode, object2viewcs, object2viewcs));
                // OnlyHA has no drawn target end, so its point position is not offered.
                if (MeasureMode != MeasureTPSMode.OnlyHA)
                {
                    osnaps.AddItem(new OsnapPoint(Utilities.XYZPoint2vdPoint(m_PointPos), mode, object2viewcs, object2viewcs));
                }
                // The auxiliary vertices are offered in the two modes that draw through them.
                if (MeasureMode == MeasureTPSMode.OffsetDistance)
                {
                    bool bRet = osnaps.AddItem(new OsnapPoint(Utilities.XYZPoint2vdPoint(PointAux1), mode, object2viewcs, object2viewcs));
                    bRet = osnaps.AddItem(new OsnapPoint(Utilities.XYZPoint2vdPoint(PointAux2), mode, object2viewcs, object2viewcs));
                }
                else if (MeasureMode == MeasureTPSMode.OffsetHA)
                {
                    bool bRet = osnaps.AddItem(new OsnapPoint(Utilities.XYZPoint2vdPoint(PointAux1), mode, object2viewcs, object2viewcs));
                    osnaps.AddItem(new OsnapPoint(Utilities.XYZPoint2vdPoint(m_PointPos), mode, object2viewcs, object2viewcs));
                }
                // True tells the caller END candidates were supplied.
                return true;
            }
            return false;
        }

        #region -> Add/Remove
        /// <summary>
        /// A deleted measure reports no dependency on any table object, so it never keeps a layer
        /// or style in use.
        /// </summary>
        public override bool IsTableObjectDependOn(vdPrimary table)
        {
            if (Deleted) return false;

            if (base.IsTableObjectDependOn(table) == true)
                return true;

            return false;
        }

        public override void GetTableDependecies(vdTableDependeciesArgs args)
        {
            // When the caller is searching for one object and it is already found, the walk stops
            // here without adding more.
            if (args.BreakOnObject != null)
            {
                if (args.IsObjectFound)
                    return;
            }

            // Deleted measures contribute no dependencies.
            if (Deleted) return;

            base.GetTableDependecies(args);
        }
        #endregion

        /// <summary>
        /// Builds the same lines as the drawn shape into a new collection that is given the
        /// document without being registered in it.
        /// </summary>
        public override vdEntities Explode()
        {
            vdEntities entities = new vdEntities();
            entities.SetUnRegisterDocument(Document);
            // Undo recording is turned off while the lines are built and restored right after, so
            // exploding alone leaves no undo steps; the two calls must stay paired.
            if (Document != null) Document.UndoHistory.PushEnable(false);
            CreateMeasure(ref entities, true);
            if (Document != null) Document.UndoHistory.PopEnable();
            return entities;
        }
        #region -> Serialization
        /// <summary>
        /// Each value is written under a string key that DeSerialize must read with the same
        /// spelling; some keys differ from property names, such as StationName for BaseName and
        /// PrismHeight for PrismRoverHeight.
        /// </summary>
        override public void Serialize(VectorDraw.Serialize.Serializer serializer)
        {
            base.Serialize(serializer);
            serializer.Serialize(IDSubproject, "IDSubproject");
            serializer.Serialize(BaseName, "StationName");
            // Coordinates are stored as library points and turned back into TXYZPoint when read.
            serializer.Serialize(Utilities.XYZPoint2vdPoint(StationPos), "StationPos");
            serializer.Serialize(StationPointHandle, "StationPointHandle");
            serializer.Serialize(InstrumentBaseHeight, "InstrumentHeight");
            serializer.Serialize(PointName, "PointName");
            serializer.Serialize(PointCode, "PointCode");
            serializer.Serialize(PointDesc, "PointDesc");
            serializer.Serialize(Utilities.XYZPoint2vdPoint(m_PointPos), "PointPos");
            serializer.Serialize(PointHandle, "PointHandle");
            serializer.Serialize(PrismRoverHeight, "PrismHeight");
            serializer.Serialize(HorizAngle, "HorizAngle");
            serializer.Serialize(VertAngle, "VertAngle");
            // Converted through Utilities to a plain double for storage, and back through
            // Utilities.Double2TDouble when read.
            serializer.Serialize(Utilities.TDouble2Double(SlopeDist), "SlopeDist");
            serializer.Serialize(AzimutCorr, "AzimutCorr");
            serializer.Serialize(Utilities.TDouble2Double(Refraction), "Refraction");
            serializer.Serialize(OffsetDistance, "OffsetDistance");
            serializer.Serialize(OffsetOffset, "OffsetOffset");
            serializer.Serialize(OffsetVertical, "OffsetVertical");
            serializer.Serialize(HorizAngle2, "HorizAngle2");
            serializer.Serialize(VertAngle2, "VertAngle2");
            serializer.Serialize(SlopeDist2, "SlopeDist2");
            serializer.Serialize(Utilities.XYZPoint2vdPoint(PointAux1), "PointAux1");
            serializer.Serialize(Utilities.XYZPoint2vdPoint(PointAux2), "PointAux2");
            serializer.Serialize(MeasureMode, "MeasureMode");
            // The record time is stored as ticks and rebuilt with new DateTime from the Int64 on
            // read.
            serializer.Serialize(RecordDateTime.Ticks, "RecordDate");
            serializer.Serialize(ReflectorType, "ReflectorType");
            serializer.Serialize(State, "State");
            serializer.Serialize(TPSModelID, "TPSModelID");
            serializer.Serialize(TargetModelID, "TargetModelID");
            serializer.Serialize(PrismConstant, "PrismConstant");
            serializer.Serialize(PPM, "PPM");
        }
        /// <summary>
        /// Called once per stored field; it returns true when the base class or one of these keys
        /// takes the value and false for an unknown key, and each cast expects the exact type
        /// Serialize wrote.
        /// </summary>
        public override bool DeSerialize(VectorDraw.Serialize.DeSerializer deserializer, string fieldname, object value)
        {
            if (base.DeSerialize(deserializer, fieldname, value)) return true;
            else if (fieldname == "IDSubproject") IDSubproject = (uint)value;
            else if (fieldname == "StationName") BaseName = (string)value;
            else if (fieldname == "StationPos") StationPos = Utilities.vdPoint2XYZPoint((gPoint)value);
            else if (fieldname == "StationPointHandle") StationPointHandle = (vdHandle)value;
            else if (fieldname == "InstrumentHeight") m_InstrumentHeight = (float)value;
            else if (fieldname == "PointName") m_PointName = (string)value;
            else if (fieldname == "PointCode") m_PointCode = (string)value;
            else if (fieldname == "PointDesc") m_PointDesc = (string)value;
            else if (fieldname == "PointPos") m_PointPos = Utilities.vdPoint2XYZPoint((gPoint)value);
            else if (fieldname == "PointHandle") PointHandle = (vdHandle)value;
            else if (fieldname == "PrismHeight") m_PrismHeight = (float)value;
            else if (fieldname == "HorizAngle") m_HorizAngle = (double)value;
            else if (fieldname == "VertAngle") m_VertAngle = (double)value;
            else if (fieldname == "SlopeDist") SlopeDist = Utilities.Double2TDouble((double)value);
            else if (fieldname == "AzimutCorr") AzimutCorr = (double)value;
            else if (fieldname == "Refraction") Refraction = Utilities.Double2TDouble((double)value);
            else if (fieldname == "OffsetDistance") m_OffsetDistance = (double)value;
            else if (fieldname == "OffsetOffset") m_OffsetOffset = (double)value;
            else if (fieldname == "OffsetVertical") m_OffsetVertical = (double)value;
            else if (fieldname == "HorizAngle2") m_HorizAngle2 = (double)value;
            else if (fieldname == "VertAngle2") m_VertAngle2 = (double)value;
            else if (fieldname == "SlopeDist2") m_SlopeDist2 = (double)value;
            else if (fieldname == "PointAux1") PointAux1 = Utilities.vdPoint2XYZPoint((gPoint)value);
            else if (fieldname == "PointAux2") PointAux2 = Utilities.vdPoint2XYZPoint((gPoint)value);
            else if (fieldname == "MeasureMode") MeasureMode = (MeasureTPSMode)value;
            else if (fieldname == "RecordDate") RecordDateTime = new DateTime((Int64)value);
            else if (fieldname == "ReflectorType") ReflectorType = (LorleTor.TPSReflectorType)value;
            else if (fieldname == "State") State = (MeasureTPSState)value;
            else if (fieldname == "TPSModelID") TPSModelID = (Int16)value;
            else if (fieldname == "TargetModelID") TargetModelID = (Int16)value;
            else if (fieldname == "PrismConstant") PrismConstant = (float)value;
            else if (fieldname == "PPM") PPM = (double)value;
            else return false;
            // Reached only after a key was matched and stored.
            return true;
        }
        #endregion
    }
}
