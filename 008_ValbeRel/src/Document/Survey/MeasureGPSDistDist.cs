using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Text;
using VectorDraw.Geometry;
using VectorDraw.Actions;
using VectorDraw.Render;
using VectorDraw.Serialize;
using VectorDraw.Professional.Filers;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.Command;
using VectorDraw.Professional.ControlObjects;
using VectorDraw.Professional.dclASCII;
using VectorDraw.Professional.dclDXF;
using VectorDraw.Professional.DocumentObjects;
using VectorDraw.Professional.ImageObjects;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdLeaders;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdTables;
using VectorDraw.Professional.vdTextFormatter;
using VectorDraw.Professional.vdMarks;
using VectorDraw.Professional.vdViewPorts;
using VectorDraw.Professional.vdColors;
using VectorDraw.Professional.vdXtra;
using VectorDraw.Professional.vdUndoRecords;
using LorleTor;

namespace ValbeRel.Document.Survey
{
	/// <summary>
	/// Summary description for MeasureGPSDistDist.
	/// </summary>
	public class MeasureGPSDistDist : Measure
	{
		/// <summary>
		/// Display template for Data. The placeholders are filled in order: point 1 name,
		/// horizontal distance and height difference, then the same three for point 2. The
		/// template's pieces come from resources and translated strings, so the order of the
		/// arguments in Data must follow the order in which these pieces place the placeholders.
		/// </summary>
		private static string GPSDATA_FORMAT = Config.Resources.GetString("stringlong__") + MultiLang.ml.ml_string(221, "Punto base") + Config.Resources.GetString("stringlong " + ",")
										+ MultiLang.ml.ml_string(219, "Distancia inclinada") + Config.Resources.GetString("stringlong_ ")
										+ MultiLang.ml.ml_string(220, "Diferencia de nivel") + Config.Resources.GetString("stringlong_ _ _")
										+ MultiLang.ml.ml_string(226, "Punto base") + Config.Resources.GetString("stringlong___" + ",")
										+ MultiLang.ml.ml_string(218, "Distancia inclinada") + Config.Resources.GetString("stringlong___ ")
										+ MultiLang.ml.ml_string(225, "Diferencia de nivel") + Config.Resources.GetString("stringlong___ _ _")
										+ Config.Resources.GetString("stringlong_");

		public MeasureGPSDistDist() : base()
		{
			Reset();
		}

		/// <summary>
		/// Creates an instance of a MeasureGPSDistDist from a Survey Document.
		/// </summary>
		public MeasureGPSDistDist(VectorDraw.Professional.vdObjects.vdDocument Doc, SurveyDocument docSurvey) : base(Doc, docSurvey)
		{
			Reset();
		}

		/// <summary>
		/// Puts every field back to an empty measure. Names become empty strings, positions are
		/// reset, handles become null, distances become zero, height differences are marked as
		/// having no value, the right-hand solution is chosen and no coordinates are known. Both
		/// constructors call this so the two build paths start out the same.
		/// </summary>
		private void	Reset()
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

			HorizDistanceFrom1 = 0;
			// IsValue is cleared as well as Value, because Data and the stored files tell "no
			// height difference" apart from a real height difference of zero.
			VertDistanceFrom1.IsValue = false;
			VertDistanceFrom1.Value = 0.0;
			HorizDistanceFrom2 = 0;
			VertDistanceFrom2.IsValue = false;
			VertDistanceFrom2.Value = 0.0;
			// A new measure starts with the right-hand solution. This flag picks which of the two
			// points that fit the measured distances is used.
			RightSolution = true;
			State = MeasureGPSState.None;
		}

#region Properties
		public override bool PhotoExists
		{
			get
			{
				TopoPoint point;
				// The photo and audio flags belong to the point object found through PointHandle,
				// not to the measure. When the handle finds nothing of type TopoPoint, this
				// returns false.
				point = Document.FindFromHandle(PointHandle, typeof(vdShape)) as TopoPoint;
				if (point  != null)
					return point.PhotoExists;
				return false;
			}
		}

		public override bool AudioExists
		{
			get
			{
				TopoPoint point;
				point = Document.FindFromHandle(PointHandle, typeof(vdShape)) as TopoPoint;
				if (point  != null)
					return point.AudioExists;
				return false;
			}
		}

		public override MeasureType MeasureType
		{
			get
			{
				return MeasureType.MeasureGPSDistDist;
			}		
		}

		/// <summary>
        /// Gets and Sets a string value for Name of measure.
		/// </summary>
		public override string PointName
		{
			set
			{
				// The name is written only when it changes. The survey document is told about the
				// old and new names before the field is overwritten, because it needs the old name
				// to find the points it has to rename.
				if (value != m_PointName)
				{
					if (m_docSurvey != null)
						m_docSurvey.UpdatePointsPointName(m_PointName, value);
					AddHistory("PointName", value);
					m_PointName = value;
					OnPropertyChanged("PointName");
				}
			}
			get {	return m_PointName; }
		}
		/// <summary>
        /// Gets and Sets the position of the measured point.
		/// </summary>
		public override TXYZPoint PointPos
		{
			set
			{
				// Positions closer than 0.001 count as the same. This keeps tiny floating-point
				// changes from adding history entries and change notifications.
				if (!Maths.SamePoint(m_PointPos, value, 0.001))
				{
					AddHistory("PointPos", value);
					m_PointPos = value;
					OnPropertyChanged("PointPos");
				}
			}
			get {	return m_PointPos; }
		}

		/// <summary>
		/// Gets and Sets the name of the first reference point.
		/// </summary>
		public string Point1Name
		{
			set
			{
				if (value != m_Point1Name)
				{
					if (m_docSurvey != null)
						m_docSurvey.UpdatePointsPointName(m_Point1Name, value);
					AddHistory("Point1Name", value);
					m_Point1Name = value;
					OnPropertyChanged("Point1Name");
				}
			}
			get {	return m_Point1Name; }
		}

		/// <summary>
		/// Gets and Sets the name of the second reference point.
		/// </summary>
		public string Point2Name
		{
			set
			{
				if (value != m_Point2Name)
				{
					if (m_docSurvey != null)
						m_docSurvey.UpdatePointsPointName(m_Point2Name, value);
					AddHistory("Point2Name", value);
					m_Point2Name = value;
					OnPropertyChanged("Point2Name");
				}
			}
			get {	return m_Point2Name; }
		}

		/// <summary>
        /// Gets and Sets a string value for Code of Measure.
		/// </summary>
		public override string PointCode
		{
			set
			{
				if (value != m_PointCode)
				{
					// The code is looked up by the current point name, not by the old code, so
					// PointName must already be set before this setter runs.
					if (m_docSurvey != null)
						m_docSurvey.UpdatePointsPointCode(m_PointName, value);
					AddHistory("PointCode", value);
					m_PointCode = value;
					OnPropertyChanged("PointCode");
				}
			}
			get {	return m_PointCode; }
		}

		/// <summary>
        /// Gets and Sets a string value for description for Measure.
		/// </summary>
		public override string PointDesc
		{
			set
			{
				if (value != m_PointDesc)
				{
					if (m_docSurvey != null)
						m_docSurvey.UpdatePointsPointDesc(m_PointName, value);
					AddHistory("PointDesc", value);
					m_PointDesc = value;
					OnPropertyChanged("PointDesc");
				}
			}
			get {	return m_PointDesc; }
		}
		/// <summary>
		/// Gets the string representation of Data
		/// </summary>
		public override string Data
		{
			get
			{
				string sAltitude1 = "", sAltitude2 = "";
				// A height difference with no value shows as an empty string in Data, not as zero.
				// Horizontal distances are always formatted, even when they are 0.
				if (VertDistanceFrom1.IsValue)
					sAltitude1 = Maths.DistanceToString(VertDistanceFrom1.Value, SurveyDocument.DocumentSettings.Units.DistanceUnit, (int) SurveyDocument.DocumentSettings.Precision.DistanceDecs, true);
				if (VertDistanceFrom2.IsValue)
					sAltitude2 = Maths.DistanceToString(VertDistanceFrom2.Value, SurveyDocument.DocumentSettings.Units.DistanceUnit, (int) SurveyDocument.DocumentSettings.Precision.DistanceDecs, true);

				return string.Format(GPSDATA_FORMAT,
									Point1Name,
									Maths.DistanceToString(HorizDistanceFrom1, SurveyDocument.DocumentSettings.Units.DistanceUnit, (int) SurveyDocument.DocumentSettings.Precision.DistanceDecs, true),
									sAltitude1,
									Point2Name,
									Maths.DistanceToString(HorizDistanceFrom2, SurveyDocument.DocumentSettings.Units.DistanceUnit, (int) SurveyDocument.DocumentSettings.Precision.DistanceDecs, true),
									sAltitude2);
			}
		}
		
		/// <summary>
		/// Sets the reference points, distances and height differences of the measure.
		/// </summary>
		public void	SetDataDistDist(bool bRightSolution, string sPointA, double dDistA, TDouble dDislA, string sPointB, double dDistB, TDouble dDislB)
		{
			// Any change to a distance, a height difference or the solution side marks the survey
			// as needing to be calculated again. Renaming a point alone does not do this. The
			// comparison runs before the fields are assigned, so it sees the old values. This line
			// also needs m_docSurvey, which the parameterless constructor does not set.
			if (RightSolution != bRightSolution || HorizDistanceFrom1 != dDistA ||
				VertDistanceFrom1.IsValue != dDislA.IsValue || VertDistanceFrom1.Value != dDislA.Value ||
				HorizDistanceFrom2 != dDistB || VertDistanceFrom2.IsValue != dDislB.IsValue || VertDistanceFrom2.Value != dDislB.Value)
				m_docSurvey.CalcSurveyStatus = CalcSurveyStatus.ToCalculate;

			RightSolution = bRightSolution;
			HorizDistanceFrom1 = dDistA;
			VertDistanceFrom1 = dDislA;
			// The names go through their property setters, so the survey document's point names
			// and the history are updated too. The distances are written straight to their fields.
			Point1Name = sPointA;
			HorizDistanceFrom2 = dDistB;
			VertDistanceFrom2 = dDislB;
			Point2Name = sPointB;
			
			OnPropertyChanged("Data");
		}
#endregion

#region Draw functions

		/// <summary>
		/// Adds the entities of Shape into a vdEntities collection
		/// </summary>
		/// <param name="entities">vdEntities collection</param>
		public override void	FillShapeEntities(ref vdEntities entities)
		{
			CreateMeasure(ref entities, false);
		}

		private void	CreateMeasure(ref vdEntities entities, bool bExplode)
		{
			// Lines are drawn only when both the reference coordinates and the point coordinates
			// are known. If either State flag is missing, or the measure is deleted, no entities
			// are added.
			if (((State & MeasureGPSState.ReferenceCoords) == MeasureGPSState.ReferenceCoords) &&
				((State & MeasureGPSState.PointCoords) == MeasureGPSState.PointCoords))
			{
				if (!Deleted)
				{
					// Z is read through .Value for all three positions. These are the same
					// positions whose coordinates the State flags say are known.
					vdLine line = new vdLine(new gPoint(Point1Pos.X, Point1Pos.Y, Point1Pos.Z.Value), new gPoint(m_PointPos.X, m_PointPos.Y, m_PointPos.Z.Value));
					entities.AddItem(line);	line.MatchProperties(this, Document);
					line = new vdLine(new gPoint(Point2Pos.X, Point2Pos.Y, Point2Pos.Z.Value), new gPoint(m_PointPos.X, m_PointPos.Y, m_PointPos.Z.Value));
					entities.AddItem(line);	line.MatchProperties(this, Document);
				}
			}
		}
		
		/// <summary>
		/// Sets Measure Properties that where defined in the properties of Document.
		/// </summary>
		protected override void OnDocumentDefaults()
		{
			base.OnDocumentDefaults();
			// Measures go on the survey document's measures layer. Without a survey document, the
			// drawing's active layer is used.
			if (m_docSurvey != null)
				Layer = m_docSurvey.DocumentSettings.Layers.LayerMeasures;
			else
				Layer = Document.ActiveLayer;
		}
		/// <summary>
		/// Initializes all the properties var so that they are not null.
		/// </summary>
		public override void InitializeProperties()
		{
			base.InitializeProperties();
		}
		

		/// <summary>
		/// Copies the properties from another vdPrimary. 
		/// </summary>
		/// <param name="_from">vdPrimary that we copy.</param>
		/// <param name="thisdocument">the Document that this will be reside.</param>
		public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
		{
			base.MatchProperties(_from, thisdocument);
			// Measure fields are copied only from another MeasureGPSDistDist. For any other
			// source, only the base properties are copied.
			MeasureGPSDistDist fromMeasure = _from as MeasureGPSDistDist;
			if (fromMeasure == null)
				return;

			IDSubproject = fromMeasure.IDSubproject;
			HorizDistanceFrom1 = fromMeasure.HorizDistanceFrom1;
			HorizDistanceFrom2 = fromMeasure.HorizDistanceFrom2;
			Point1GPSPos = fromMeasure.Point1GPSPos;
			Point1Handle = fromMeasure.Point1Handle;
			Point1Name = fromMeasure.Point1Name;
			Point1Pos = fromMeasure.Point1Pos;
			Point2GPSPos = fromMeasure.Point2GPSPos;
			Point2Handle = fromMeasure.Point2Handle;
			Point2Name = fromMeasure.Point2Name;
			Point2Pos = fromMeasure.Point2Pos;
			// PointCode and PointDesc are set before PointName. Because these setters use the name
			// already held by this measure, the survey document is updated for the old point name,
			// not the copied one.
			PointCode = fromMeasure.PointCode;
			PointDesc = fromMeasure.PointDesc;
			PointGPSPos = fromMeasure.PointGPSPos;
			PointHandle = fromMeasure.PointHandle;
			PointName = fromMeasure.PointName;
			// The position field is assigned directly, skipping the PointPos setter, so no history
			// entry or change notification is raised.
			m_PointPos = fromMeasure.m_PointPos;
			RecordDateTime = fromMeasure.RecordDateTime;
			State = fromMeasure.State;
			VertDistanceFrom1 = fromMeasure.VertDistanceFrom1;
			VertDistanceFrom2 = fromMeasure.VertDistanceFrom2;
			RightSolution = fromMeasure.RightSolution;
		}

		/// <summary>
		/// Transform the Shape with the specified transform matrix.
		/// </summary>
		/// <param name="mat">A Transformation matrix.</param>
		public override void	Transformby(Matrix mat)
		{
			// A unit matrix returns early. For any other matrix, only the base transformation is
			// applied; the stored point positions are not transformed here.
			if (mat.IsUnitMatrix())
				return;
			Matrix transf = (ECSMatrix * mat);
			MatrixProperties Properties = transf.Properties;

			base.Transformby(mat);
		}

		/// <summary>
		/// Gets the grips points that will be shown when the mouse picks the entity.
		/// </summary>
		/// <returns>A collection of point objects.</returns>
		public override gPoints GetGripPoints()
		{
			// The box is empty, so this measure offers no grip points and cannot be edited by
			// dragging grips.
			gPoints box = new gPoints();
			ECSMatrix.Transform(box);
			return box;
		}
		/// <summary>
		/// Gets a collection of osnappoints of the entity concerning the mode parameter.
		/// </summary>
		/// <param name="object2viewcs">The matrix that is needed to transform the object"s coords to the viewport coords.</param>
		/// <param name="mode">The osnnap mode that we seek.</param>
		/// <param name="pickPoi">The pick point in object coordinates.</param>
		/// <param name="LastPoi">The last selected point in object coordinates that is needed when we seek tangent. First set LastPoi to null.</param>
		/// <param name="SegCount">The segment step around a circle or an arc.</param>
		/// <param name="osnaps">The reference to the OsnapPoints collection object.</param>
		/// <returns>True if a point found otherwise false</returns>
		public override bool	getOsnapPoints(Matrix object2viewcs, OsnapMode mode, gPoint pickPoi, gPoint LastPoi, int SegCount, OsnapPoints osnaps)
		{
			// Earlier results are cleared first, so even a call that returns false leaves the
			// collection empty.
			osnaps.RemoveAll();
			// Only endpoint snapping is supported. It offers the two reference points and the
			// measured point, and only when all their coordinates are known and the measure is not
			// deleted.
			if (mode != OsnapMode.END)
				return false;
			if (((State & MeasureGPSState.ReferenceCoords) != MeasureGPSState.ReferenceCoords) ||
				((State & MeasureGPSState.PointCoords) != MeasureGPSState.PointCoords) ||
				Deleted)
				return false;
			osnaps.AddItem(new OsnapPoint(Utilities.XYZPoint2vdPoint(Point1Pos), mode, object2viewcs, object2viewcs, default(OsnapPoint.PointCoordSystem)));
			osnaps.AddItem(new OsnapPoint(Utilities.XYZPoint2vdPoint(Point2Pos), mode, object2viewcs, object2viewcs, default(OsnapPoint.PointCoordSystem)));
			osnaps.AddItem(new OsnapPoint(Utilities.XYZPoint2vdPoint(m_PointPos), mode, object2viewcs, object2viewcs, default(OsnapPoint.PointCoordSystem)));
			return true;
		}
		/// <summary>
		/// Checks if the vdPrimary object is depended on the table parameter.
		/// </summary>
		/// <param name="table">The vdPrimary object that we use it as a metric.</param>
		public override bool	IsTableObjectDependOn(vdPrimary table)
		{
			if (Deleted)
				return false;
			if (base.IsTableObjectDependOn(table))
				return true;
			return false;
		}

		/// <summary>
		/// Gets a collection of all tables that are linked at the vdPrimary object.
		/// </summary>
		public override void	GetTableDependecies(vdTableDependeciesArgs args)
		{
			// Stops at once when a search for one object has already found it, and a deleted
			// measure adds no dependencies.
			if (args.BreakOnObject != null && args.IsObjectFound)
				return;
			if (Deleted)
				return;
			base.GetTableDependecies(args);
		}

		/// <summary>
		/// Explodes the measure into entities.
		/// </summary>
		/// <returns>A collection of the entities created after explode.</returns>
		public override vdEntities	Explode()
		{
			vdEntities entList = new vdEntities();
			entList.SetUnRegisterDocument(Document);
			// Undo recording is turned off while the exploded entities are built, and PushEnable
			// is matched by PopEnable. The entities belong to a collection that is not registered
			// with the document.
			if (Document != null)
				Document.UndoHistory.PushEnable(false);
			CreateMeasure(ref entList, true);
			if (Document != null)
				Document.UndoHistory.PopEnable();
			return entList;
		}

		public override void	Serialize(Serializer serializer)
		{
			base.Serialize(serializer);
			serializer.Serialize((object)IDSubproject, "IDSubproject");
			serializer.Serialize((object)HorizDistanceFrom1, "HorizDistanceFrom1");
			serializer.Serialize((object)HorizDistanceFrom2, "HorizDistanceFrom2");
			serializer.Serialize((object)Utilities.GPSPosition2vdPoint(Point1GPSPos), "Point1GPSPos");
			serializer.Serialize((object)Point1Handle, "Point1Handle");
			serializer.Serialize((object)Point1Name, "Point1Name");
			serializer.Serialize((object)Utilities.XYZPoint2vdPoint(Point1Pos), "Point1Pos");
			serializer.Serialize((object)Utilities.GPSPosition2vdPoint(Point2GPSPos), "Point2GPSPos");
			serializer.Serialize((object)Point2Handle, "Point2Handle");
			serializer.Serialize((object)Point2Name, "Point2Name");
			serializer.Serialize((object)Utilities.XYZPoint2vdPoint(Point2Pos), "Point2Pos");
			serializer.Serialize((object)PointCode, "PointCode");
			serializer.Serialize((object)PointDesc, "PointDesc");
			serializer.Serialize((object)Utilities.GPSPosition2vdPoint(PointGPSPos), "PointGPSPos");
			serializer.Serialize((object)PointHandle, "PointHandle");
			serializer.Serialize((object)PointName, "PointName");
			serializer.Serialize((object)Utilities.XYZPoint2vdPoint(m_PointPos), "PointPos");
			// The date is stored as ticks, and DeSerialize rebuilds it with new DateTime(long).
			serializer.Serialize((object)RecordDateTime.Ticks, "RecordDateTime");
			serializer.Serialize((object)State, "State");
			// A height difference is stored as a single double. Whether IsValue survives the save
			// depends on TDouble2Double and Double2TDouble.
			serializer.Serialize((object)Utilities.TDouble2Double(VertDistanceFrom1), "VertDistanceFrom1");
			serializer.Serialize((object)Utilities.TDouble2Double(VertDistanceFrom2), "VertDistanceFrom2");
			serializer.Serialize((object)RightSolution, "RightSolution");
		}

		public override bool	DeSerialize(DeSerializer deserializer, string fieldname, object value)
		{
			// Fields handled by the base class are used first. Returning false tells the caller
			// that the field name was not recognised.
			if (base.DeSerialize(deserializer, fieldname, value))
				return true;

			if (fieldname == "IDSubproject")
				IDSubproject = (uint) value;
			else if (fieldname == "HorizDistanceFrom1")
				HorizDistanceFrom1 = (double) value;
			else if (fieldname == "HorizDistanceFrom2")
				HorizDistanceFrom2 = (double) value;
			else if (fieldname == "Point1GPSPos")
				Point1GPSPos = Utilities.vdPoint2GPSPosition((gPoint) value);
			else if (fieldname == "Point1Handle")
				Point1Handle = (vdHandle)value;
			else if (fieldname == "Point1Name")
				Point1Name = (string) value;
			else if (fieldname == "Point1Pos")
				Point1Pos = Utilities.vdPoint2XYZPoint((gPoint) value);
			else if (fieldname == "Point2GPSPos")
				Point2GPSPos = Utilities.vdPoint2GPSPosition((gPoint) value);
			else if (fieldname == "Point2Handle")
				Point2Handle = (vdHandle)value;
			else if (fieldname == "Point2Name")
				Point2Name = (string) value;
			else if (fieldname == "Point2Pos")
				Point2Pos = Utilities.vdPoint2XYZPoint((gPoint) value);
			else if (fieldname == "PointCode")
				PointCode = (string) value;
			else if (fieldname == "PointDesc")
				PointDesc = (string) value;
			else if (fieldname == "PointGPSPos")
				PointGPSPos = Utilities.vdPoint2GPSPosition((gPoint) value);
			else if (fieldname == "PointHandle")
				PointHandle = (vdHandle)value;
			else if (fieldname == "PointName")
				PointName = (string) value;
			else if (fieldname == "PointPos")
				m_PointPos = Utilities.vdPoint2XYZPoint((gPoint) value);
			else if (fieldname == "RecordDateTime")
				RecordDateTime = new DateTime((long)value);
			else if (fieldname == "State")
				State = (MeasureGPSState) value;
			else if (fieldname == "VertDistanceFrom1")
				VertDistanceFrom1 = Utilities.Double2TDouble((double) value);
			else if (fieldname == "VertDistanceFrom2")
				VertDistanceFrom2 = Utilities.Double2TDouble((double) value);
			else if (fieldname == "RightSolution")
				RightSolution = (bool) value;
			else
				return false;
			return true;
		}

		#region Class data used
			string				m_Point1Name;
			public TXYZPoint	Point1Pos;
			public TGPSPosition Point1GPSPos;
			public vdHandle		Point1Handle;
			string				m_Point2Name;
			public TXYZPoint	Point2Pos;
			public TGPSPosition Point2GPSPos;
			public vdHandle		Point2Handle;
			
			public string		m_PointName;
			public string		m_PointCode;
			public string		m_PointDesc;
			public TXYZPoint	m_PointPos;
			public TGPSPosition	PointGPSPos;
			public vdHandle		PointHandle;
			public double		HorizDistanceFrom1;
			public TDouble		VertDistanceFrom1;
			public double		HorizDistanceFrom2;
			public TDouble		VertDistanceFrom2;
			public bool			RightSolution;
			public MeasureGPSState State;
		#endregion
#endregion
	}
}
