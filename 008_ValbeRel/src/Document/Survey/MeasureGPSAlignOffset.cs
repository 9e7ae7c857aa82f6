/*
 * Holds a survey measurement made of two reference points that define a line, a third measured
 * point, and the result values (distance, horizontal offset and an optional vertical offset) that
 * SetDataAlignOffset stores. The name, code and description setters pass each change to the survey
 * document first, then record history and raise a property change. CreateMeasure draws geometry
 * only once State carries both the ReferenceCoords and PointCoords flags and the measure is not
 * deleted; FillShapeEntities, Explode and the END osnaps all depend on that same condition. Data
 * turns the results into one line of text, and Serialize and DeSerialize round-trip every field by
 * name.
 */
using System;
using System.Drawing;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Serialize;
using VectorDraw.Professional.vdPrimaries;
using LorleTor;

namespace ValbeRel.Document.Survey
{
    public class MeasureGPSAlignOffset : Measure
    {
        /// <summary>
        /// Placeholders map as {0} = Point1Name, {1} = Distance, {2} = vertical offset text, {3} =
        /// Point2Name, {4} = horizontal offset, so the text lists them in the order 1, 2, 4, 0, 3
        /// rather than by index.
        /// </summary>
        private static string GPSDATA_FORMAT_1 = MultiLang.ml.ml_string(221, "Distance") + " = {1}, " + MultiLang.ml.ml_string(219, "VertickalDistance") + " = {2}, " + MultiLang.ml.ml_string(220, "Distance") + " = {4}, " + MultiLang.ml.ml_string(217, "Point A") + " = {0}, " + MultiLang.ml.ml_string(218, "Point B") + " = {3}";

        /// <summary>
        /// Same placeholders and order as GPSDATA_FORMAT_1; only the labels for {4} and {3} come
        /// from different string ids. Data chooses this template when ReferencePointFirst is false.
        /// </summary>
        private static string GPSDATA_FORMAT_2 = MultiLang.ml.ml_string(221, "Distance") + " = {1}, " + MultiLang.ml.ml_string(219, "VertickalDistance") + " = {2}, " + MultiLang.ml.ml_string(226, "Distance") + " = {4}, " + MultiLang.ml.ml_string(217, "Point A") + " = {0}, " + MultiLang.ml.ml_string(225, "Point B") + " = {3}";

//Reference Alignment Data


//GPS Point or Calculated Coordinates
        private string m_Point1Name;

        /// <summary>
        /// First end of the reference line that CreateMeasure draws, and one of the three END snap
        /// points.
        /// </summary>
        public TXYZPoint Point1Pos;

        public TGPSPosition Point1GPSPos;

        public vdHandle Point1Handle;
   
//GPS Point for the Reference Coordinates or calculated coordinates added by snap
        private string m_Point2Name;

        /// <summary>
        /// Second end of the reference line; its Z.Value is used as the vertex height in
        /// CreateMeasure.
        /// </summary>
        public TXYZPoint Point2Pos;

        public TGPSPosition Point2GPSPos;

        public vdHandle Point2Handle;
        
        
//Point Data

        private string m_PointName;
        private string m_PointCode;
        private string m_PointDesc;

        /// <summary>
        /// Public field behind PointPos; MatchProperties and DeSerialize write it directly, which
        /// skips the tolerance check, history and change notification that the PointPos setter
        /// performs.
        /// </summary>
        public TXYZPoint m_PointPos;

        public TGPSPosition PointGPSPos;

        public vdHandle PointHandle;


//Results
  
        public double Distance;

        public double HorizOffset;
        
        /// <summary>
        /// A nullable-style value: when IsValue is false, Data prints an empty string in the
        /// vertical slot instead of a number.
        /// </summary>
        public TDouble VertOffset;

        /// <summary>
        /// Picks the text template in Data; it does not change the geometry.
        /// </summary>
        public bool ReferencePointFirst;

        /// <summary>
        /// Bit flags tested with AND masks; both ReferenceCoords and PointCoords must be set before
        /// anything is drawn or snapped.
        /// </summary>
        public MeasureGPSState State;



        /// <summary>
        /// Both constructors end in Reset, so a new measure starts with empty names, null handles,
        /// zero results, no vertical value and State None.
        /// </summary>
        public MeasureGPSAlignOffset()
        {
            Reset();
        }

        public MeasureGPSAlignOffset(VectorDraw.Professional.vdObjects.vdDocument Doc, SurveyDocument docSurvey)
            : base(Doc, docSurvey)
        {
            Reset();
        }

        /// <summary>
        /// Private and only called from the constructors. It writes the backing fields directly, so
        /// it records no history and raises no property events.
        /// </summary>
        private void Reset()
        {
            m_Point1Name = "";
            Point1Pos.Reset();
            Point1GPSPos.Reset();
            Point1Handle = null;

            m_Point2Name = "";
            Point2Pos.Reset();
            Point2GPSPos.Reset();
            Point2Handle = null;

            m_PointName = "";
            m_PointCode = "";
            m_PointDesc = "";
            m_PointPos.Reset();
            PointGPSPos.Reset();
            PointHandle = null;

            Distance = 0;
            HorizOffset = 0;
            // Clearing IsValue is what makes Data leave the vertical offset blank; the zero Value
            // alone would print as a distance.
            VertOffset.IsValue = false;
            VertOffset.Value = 0;

            ReferencePointFirst = true;

            State = MeasureGPSState.None;
        }


        /// <summary>
        /// Looks up the shape behind PointHandle in the drawing. If the handle finds nothing, or
        /// the shape is not a TopoPoint, the result is false.
        /// </summary>
        public override bool PhotoExists
        {
            get
            {
                TopoPoint oPoint = Document.FindFromHandle(PointHandle, typeof(vdShape)) as TopoPoint;
                if (oPoint != null)
                {
                    return oPoint.PhotoExists;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Uses the same lookup as PhotoExists, applied to the audio flag of the measured point's
        /// TopoPoint.
        /// </summary>
        public override bool AudioExists
        {
            get
            {
                TopoPoint oPoint = Document.FindFromHandle(PointHandle, typeof(vdShape)) as TopoPoint;
                if (oPoint != null)
                {
                    return oPoint.AudioExists;
                }
                else
                    return false;
            }
        }

        public override MeasureType MeasureType { get { return MeasureType.MeasureGPSAlignOff; } }

        #region Point Properties
 
        public override string PointName
        {
            get { return m_PointName; }
            set
            {
                // String equality, so setting the same name again does nothing; the document
                // update, history entry and event happen only on a real change.
                if (value != m_PointName)
                {
                    if (m_docSurvey != null)
                    {
                       // Runs before m_PointName is overwritten, so the document still receives
                       // the old name alongside the new one.
                       m_docSurvey.UpdatePointsPointName(m_PointName,value);
                    }

                    this.AddHistory("PointName", value);
                    m_PointName = value;
                    this.OnPropertyChanged("PointName");
                }
            }
        }
       
        public override TXYZPoint PointPos
        {
            get { return m_PointPos; }
            set
            {
                // Positions within 0.001 of the current one count as unchanged. For example,
                // moving X from 10.0000 to 10.0004 is ignored, while a move to 10.002 is recorded
                // and notified.
                if (!Maths.SamePoint(m_PointPos, value, 0.001))
                {
                    this.AddHistory("PointPos", value);
                    m_PointPos = value;
                    this.OnPropertyChanged("PointPos");
                }
            }
        }

     
        #endregion

        #region Reference Properites

        /// <summary>
        /// Name of the first reference point. It follows the same old-then-new update order as
        /// PointName.
        /// </summary>
        public string Point1Name
        {
            get { return m_Point1Name; }
            set
            {
                if (value != m_Point1Name)
                {
                    if (m_docSurvey != null)
                    {
                       m_docSurvey.UpdatePointsPointName(m_Point1Name,value);
                    }

                    this.AddHistory("Point1Name", value);
                    m_Point1Name = value;
                    this.OnPropertyChanged("Point1Name");
                }
            }
        }

        /// <summary>
        /// Name of the second reference point. It uses the same change pattern as Point1Name.
        /// </summary>
        public string Point2Name
        {
            get { return m_Point2Name; }
            set
            {
                if (value != m_Point2Name)
                {
                    if (m_docSurvey != null)
                    {
                       m_docSurvey.UpdatePointsPointName(m_Point2Name,value);
                    }

                    this.AddHistory("Point2Name", value);
                    m_Point2Name = value;
                    this.OnPropertyChanged("Point2Name");
                }
            }
        }

        public override string PointCode
        {
            get { return m_PointCode; }
            set
            {
                if (value != m_PointCode)
                {
                    if (m_docSurvey != null)
                    {
                       // The document is given the measured point's current name together with the
                       // new code, not the previous code, so matching is done by name.
                       m_docSurvey.UpdatePointsPointCode(m_PointName,value);
                    }
                    
                    this.AddHistory("PointCode", value);
                    m_PointCode = value;
                    this.OnPropertyChanged("PointCode");
                }
            }
        }
        public override string PointDesc
        {
            get { return m_PointDesc; }
            set
            {
                if (value != m_PointDesc)
                {
                    if (m_docSurvey != null)
                    {
                       // Same as PointCode: the description update is keyed by m_PointName.
                       m_docSurvey.UpdatePointsPointDesc(m_PointName,value);
                    }

                    this.AddHistory("PointDesc", value);
                    m_PointDesc = value;
                    this.OnPropertyChanged("PointDesc");
                }
            }
        }



        #endregion

        #region Methods

        /// <summary>
        /// Each distance goes through Maths.DistanceToString using the document's distance unit and
        /// decimal count, so changing those settings changes this text without touching the stored
        /// values.
        /// </summary>
        public override string Data
        {
            get
            {
                string sVertOffset = "";

                // With no vertical value, sVertOffset stays "" and the {2} slot prints empty.
                if (VertOffset.IsValue == true)
                {
                    sVertOffset = Maths.DistanceToString(VertOffset.Value, this.SurveyDocument.DocumentSettings.Units.DistanceUnit, (int)this.SurveyDocument.DocumentSettings.Precision.DistanceDecs, true);
                }
                
                if (ReferencePointFirst == true)
                {
                    return string.Format(GPSDATA_FORMAT_1, Point1Name, Maths.DistanceToString(Distance, this.SurveyDocument.DocumentSettings.Units.DistanceUnit, (int)this.SurveyDocument.DocumentSettings.Precision.DistanceDecs, true),
                                                           sVertOffset, Point2Name, Maths.DistanceToString(HorizOffset, this.SurveyDocument.DocumentSettings.Units.DistanceUnit, (int)this.SurveyDocument.DocumentSettings.Precision.DistanceDecs, true));
                }
                else
                {
                    return string.Format(GPSDATA_FORMAT_2, Point1Name, Maths.DistanceToString(Distance, this.SurveyDocument.DocumentSettings.Units.DistanceUnit, (int)this.SurveyDocument.DocumentSettings.Precision.DistanceDecs, true),
                                                           sVertOffset, Point2Name, Maths.DistanceToString(HorizOffset, this.SurveyDocument.DocumentSettings.Units.DistanceUnit, (int)this.SurveyDocument.DocumentSettings.Precision.DistanceDecs, true));
                }
            }
        }

        /// <summary>
        /// Sets the alignment data.
        /// </summary>
        public void SetDataAlignOffset(bool bRefA,string sPointA, string sPointB, double dDistB, TDouble dDislB, double dOffset)
        {
            // Compares every numeric input, including both parts of the vertical offset. Passing
            // the same values again leaves CalcSurveyStatus untouched, while any difference (say
            // Distance 12.5 vs 12.6) marks the survey for recalculation. Name changes alone do not
            // set this flag here.
            if (ReferencePointFirst != bRefA || 
                Distance != dDistB || 
                VertOffset.IsValue != dDislB.IsValue || VertOffset.Value != dDislB.Value || 
                HorizOffset != dOffset)
            {
                this.m_docSurvey.CalcSurveyStatus = CalcSurveyStatus.ToCalculate;
            }

            ReferencePointFirst = bRefA;
            Distance = dDistB;
            VertOffset = dDislB;
            HorizOffset = dOffset;

            // The names go through their property setters, so renames also reach the survey
            // document and the history.
            Point1Name = sPointA;
            Point2Name = sPointB;

            OnPropertyChanged("Data");
        }
        #endregion
        
        #region Measurement

        /// <summary>
        /// The shape is rebuilt from the current fields on each call.
        /// </summary>
        public override void FillShapeEntities(ref vdEntities entities)
        {
            CreateMeasure(ref entities,false);
        }

        private void CreateMeasure(ref vdEntities entities, bool bExplode)
        {
            // Without reference coordinates there is no line to draw.
            if ((State & MeasureGPSState.ReferenceCoords) != MeasureGPSState.ReferenceCoords)
                return;

            // Without the measured point's coordinates there is nothing to project.
            if ((State & MeasureGPSState.PointCoords) != MeasureGPSState.PointCoords)
                return;

            if (Deleted == true)
                return;

            // First line: the reference line from Point1Pos to Point2Pos. Each line is added to
            // the collection before MatchProperties copies this measure's display properties onto
            // it.
            vdLine line = new vdLine(new gPoint(Point1Pos.X, Point1Pos.Y, Point1Pos.Z.Value), new gPoint(Point2Pos.X, Point2Pos.Y, Point2Pos.Z.Value));
            entities.AddItem(line);
            line.MatchProperties(this, this.Document);

            double dx = 0, dy = 0;
            TDouble dz = new TDouble();
            // Out parameters of Maths.XYZ2DistSq; only dx, dy and dz are used below, as the shared
            // corner of the next two lines.
            double dw = 0, dw2 = 0;
            
            //the point is projected to the line:
            Maths.XYZ2DistSq(Point1Pos.X, Point1Pos.Y, Point1Pos.Z,Point2Pos.X,Point2Pos.Y, Point2Pos.Z, m_PointPos.X, m_PointPos.Y, out dx, out dy, out dz, out dw, out dw2);

            // Second line: from the computed point on the reference line back to Point1Pos.
            line = new vdLine(new gPoint(dx, dy, dz.Value), new gPoint(Point1Pos.X, Point1Pos.Y, Point1Pos.Z.Value));
            entities.AddItem(line);
            line.MatchProperties(this, this.Document);

            // Third line: from the same computed point to the measured point, showing the offset.
            line = new vdLine(new gPoint(dx, dy, dz.Value), new gPoint(m_PointPos.X, m_PointPos.Y, m_PointPos.Z.Value));
            entities.AddItem(line);
            line.MatchProperties(this, this.Document);
            
        }

        #endregion

        /// <summary>
        /// Places new measures on the survey document's measures layer when a survey document is
        /// attached, and otherwise on the drawing's active layer.
        /// </summary>
        protected override void OnDocumentDefaults()
        {
            base.OnDocumentDefaults();

            if (m_docSurvey != null)
            {
                Layer = m_docSurvey.DocumentSettings.Layers.LayerMeasures;
            }
            else
            {
                Layer = this.Document.ActiveLayer;
            }
        }

        public override void InitializeProperties()
        {
            base.InitializeProperties();
        }

        /// <summary>
        /// Copies the full measurement when the source is another MeasureGPSAlignOffset. Any other
        /// source type gets only the base properties.
        /// </summary>
        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            base.MatchProperties(_from, thisdocument);

            MeasureGPSAlignOffset _Measure = _from as MeasureGPSAlignOffset;
            if (_Measure == null)
            {
                return;
            }
            else
            {
                this.IDSubproject = _Measure.IDSubproject;

                this.Distance = _Measure.Distance;
                this.HorizOffset = _Measure.HorizOffset;
                this.Point1GPSPos = _Measure.Point1GPSPos;
                this.Point1Handle = _Measure.Point1Handle;
                // Names, code and description are assigned through their setters, so copying them
                // also updates the survey document and records history. PointCode and PointDesc
                // run before PointName, so their updates are keyed by this object's name before it
                // is copied.
                this.Point1Name = _Measure.Point1Name;
                this.Point1Pos = _Measure.Point1Pos;
                this.Point2GPSPos = _Measure.Point2GPSPos;
                this.Point2Handle = _Measure.Point2Handle;
                this.Point2Name = _Measure.Point2Name;
                this.Point2Pos = _Measure.Point2Pos;
                this.PointCode = _Measure.PointCode;
                this.PointDesc = _Measure.PointDesc;
                this.PointGPSPos = _Measure.PointGPSPos;
                this.PointHandle = _Measure.PointHandle;
                this.PointName = _Measure.PointName;
                this.m_PointPos = _Measure.m_PointPos;
                this.RecordDateTime = _Measure.RecordDateTime;
                this.ReferencePointFirst = _Measure.ReferencePointFirst;
                this.State = _Measure.State;
                this.VertOffset = _Measure.VertOffset;
            }
        }

        /// <summary>
        /// An identity transform returns at once; any other matrix goes to the base class.
        /// </summary>
        public override void Transformby(VectorDraw.Geometry.Matrix mat)
        {
            if (mat.IsUnitMatrix())
                return;

            Matrix ecsmat = this.ECSMatrix * mat;
            MatrixProperties p = ecsmat.Properties;
            base.Transformby(mat);
        }

        /// <summary>
        /// The collection is built empty, so this measure exposes no grip points.
        /// </summary>
        public override VectorDraw.Geometry.gPoints GetGripPoints()
        {
            gPoints grips = new gPoints();
            this.ECSMatrix.Transform(grips);
            return grips;
        }

        public override bool getOsnapPoints(Matrix object2viewcs, OsnapMode mode, gPoint pickPoi, gPoint LastPoi, int SegCount, OsnapPoints osnaps)
        {
            // Clears any snaps left from an earlier call, so a false result also leaves the list
            // empty.
            osnaps.RemoveAll();
            // Only endpoint snapping is offered. It gives the two reference points and the
            // measured point in world coordinates, under the same state and deletion conditions
            // that CreateMeasure uses.
            if (mode == OsnapMode.END)
            {
                if ((State & MeasureGPSState.ReferenceCoords) == MeasureGPSState.ReferenceCoords && (State & MeasureGPSState.PointCoords) == MeasureGPSState.PointCoords && this.Deleted != true)
                {
                    osnaps.AddItem(new OsnapPoint(Utilities.XYZPoint2vdPoint(this.Point1Pos), mode, object2viewcs, object2viewcs, OsnapPoint.PointCoordSystem.WCS));
                    osnaps.AddItem(new OsnapPoint(Utilities.XYZPoint2vdPoint(this.Point2Pos), mode, object2viewcs, object2viewcs, OsnapPoint.PointCoordSystem.WCS));
                    osnaps.AddItem(new OsnapPoint(Utilities.XYZPoint2vdPoint(this.m_PointPos), mode, object2viewcs, object2viewcs, OsnapPoint.PointCoordSystem.WCS));

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A deleted measure reports no dependency on any table object, so it does not keep layers
        /// or styles in use.
        /// </summary>
        public override bool IsTableObjectDependOn(vdPrimary table)
        {
            if (Deleted == true)
                return false;

            if (base.IsTableObjectDependOn(table))
                return true;

            return false;
        }

        public override void GetTableDependecies(vdTableDependeciesArgs args)
        {
            // If a search for one specific object has already found it, the walk stops here.
            if (args.BreakOnObject != null)
            {
                if (args.IsObjectFound == true)
                    return;
            }

            if (Deleted == true)
                return;

            base.GetTableDependecies(args);
        }

        /// <summary>
        /// Builds the same three lines as FillShapeEntities into a new collection the caller owns.
        /// </summary>
        public override vdEntities Explode()
        {
            vdEntities entities = new vdEntities();
            bool oldState = entities.SetUnRegisterDocument(this.Document);

            if (Document != null)
            {
                // Undo recording is turned off while the temporary lines are created and turned
                // back on afterwards; PushEnable and PopEnable must stay paired, or the document's
                // undo state is left changed.
                Document.UndoHistory.PushEnable(false);
            }

            CreateMeasure(ref entities, true);

            if (Document != null)
            {
                Document.UndoHistory.PopEnable();
            }

            return entities;
        }
        #region Serialize/Deserialize

        /// <summary>
        /// Every field name written here must match a branch in DeSerialize, or that value is lost
        /// on reload.
        /// </summary>
        public override void Serialize(Serializer serializer)
        {
            base.Serialize(serializer);

            serializer.Serialize(this.IDSubproject, "IDSubproject");

            serializer.Serialize(this.HorizOffset, "HorizOffset");
            serializer.Serialize(this.Distance, "Distance");

            // GPS positions and XYZ points are stored as gPoint values through Utilities
            // converters; DeSerialize reverses these with the matching vdPoint2 converters.
            serializer.Serialize(Utilities.GPSPosition2vdPoint(Point1GPSPos), "Point1GPSPos");
            serializer.Serialize(this.Point1Handle , "Point1Handle");
            serializer.Serialize(this.Point1Name, "Point1Name");
            serializer.Serialize(Utilities.XYZPoint2vdPoint(Point1Pos), "Point1Pos");

            serializer.Serialize(Utilities.GPSPosition2vdPoint(Point2GPSPos), "Point2GPSPos");
            serializer.Serialize(this.Point2Handle, "Point2Handle");
            serializer.Serialize(this.Point2Name, "Point2Name");
            serializer.Serialize(Utilities.XYZPoint2vdPoint(Point2Pos), "Point2Pos");

            serializer.Serialize(this.PointCode, "PointCode");
            serializer.Serialize(this.PointDesc, "PointDesc");
            serializer.Serialize(Utilities.GPSPosition2vdPoint(this.PointGPSPos), "PointGPSPos");
            serializer.Serialize(this.PointHandle, "PointHandle");
            serializer.Serialize(this.PointName, "PointName");
            serializer.Serialize(Utilities.XYZPoint2vdPoint(this.m_PointPos), "PointPos");

            // The timestamp is stored as ticks and rebuilt with new DateTime(long) when read back.
            serializer.Serialize(this.RecordDateTime.Ticks, "RecordDateTime");
            serializer.Serialize(this.ReferencePointFirst, "ReferencePointFirst");
            serializer.Serialize(this.State, "State");
            // The optional vertical offset is flattened to a double through
            // Utilities.TDouble2Double and restored with Double2TDouble.
            serializer.Serialize(Utilities.TDouble2Double(VertOffset), "VertOffset");

        }

        /// <summary>
        /// The base class gets the first chance at each field; the method returns true when a field
        /// was consumed and false for names it does not know. The casts assume each field was
        /// written by Serialize with the matching type.
        /// </summary>
        public override bool DeSerialize(DeSerializer deserializer, string fieldname, object value)
        {
            if (base.DeSerialize(deserializer, fieldname, value) == true)
                return true;

            // Names, code and description are set through their property setters, so loading them
            // also sends updates to the survey document and adds history. PointPos, in contrast,
            // is written straight to m_PointPos.
            if (fieldname == "IDSubproject")
                this.IDSubproject = (uint)value;
            else if (fieldname == "HorizOffset")
                this.HorizOffset = (double)value;
            else if (fieldname == "Distance")
                this.Distance = (double)value;
            else if (fieldname == "Point1GPSPos")
                this.Point1GPSPos = Utilities.vdPoint2GPSPosition((gPoint)value);
            else if (fieldname == "Point1Handle")
                this.Point1Handle = (vdHandle)value;
            else if (fieldname == "Point1Name")
                this.Point1Name = (string)value;
            else if (fieldname == "Point1Pos")
                this.Point1Pos = Utilities.vdPoint2XYZPoint((gPoint)value);
            else if (fieldname == "Point2GPSPos")
                this.Point2GPSPos = Utilities.vdPoint2GPSPosition((gPoint)value);
            else if (fieldname == "Point2Handle")
                this.Point2Handle = (vdHandle)value;
            else if (fieldname == "Point2Name")
                this.Point2Name = (string)value;
            else if (fieldname == "Point2Pos")
                this.Point2Pos = Utilities.vdPoint2XYZPoint((gPoint)value);
            else if (fieldname == "PointCode")
                this.PointCode = (string)value;
            else if (fieldname == "PointDesc")
                this.PointDesc = (string)value;
            else if (fieldname == "PointGPSPos")
                this.PointGPSPos = Utilities.vdPoint2GPSPosition((gPoint)value);
            else if (fieldname == "PointHandle")
                this.PointHandle = (vdHandle)value;
            else if (fieldname == "PointName")
                this.PointName = (string)value;
            else if (fieldname == "PointPos")
                this.m_PointPos = Utilities.vdPoint2XYZPoint((gPoint)value);
            else if (fieldname == "RecordDateTime")
                this.RecordDateTime = new DateTime((long)value);
            else if (fieldname == "ReferencePointFirst")
                this.ReferencePointFirst = (bool)value;
            else if (fieldname == "State")
                this.State = (MeasureGPSState)value;
            else if (fieldname == "VertOffset")
                this.VertOffset = Utilities.Double2TDouble((double)value);
            

            else return false;

            // Reached only when one of the branches above handled the field.
            return true;            
        }

        #endregion
    }
}
