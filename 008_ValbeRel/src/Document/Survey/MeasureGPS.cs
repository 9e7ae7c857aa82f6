/*
 * Holds one GPS survey measurement: a base station and a rover point, each with a GPS position
 * (LLH) and a local XYZ position. It also holds the ECEF baseline between them, solution quality,
 * DOP and RMS figures, satellite counts and a position covariance. Property setters pass each
 * change to AddHistory and OnPropertyChanged, and some setters also update the survey document or
 * mark it for recalculation. The text properties turn these values into localized multi-line
 * summaries. When both coordinate flags are set, the measure draws as a line from base to rover,
 * offers both ends as END snap points, and round-trips every field through the serializer by name.
 */
using System;
using System.Drawing.Drawing2D;
using VectorDraw.Serialize;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Geometry;

namespace ValbeRel.Document.Survey
{
	/// <summary>
	/// Most stored values use a guarded setter that acts only when the value really changes. That
	/// keeps the history and change notifications free of repeats when the same value is loaded or
	/// copied again.
	/// </summary>
	public class MeasureGPS : Measure
	{
		private string m_BaseName = "";
		private LorleTor.TXYZPoint m_BasePos;
		public LorleTor.TGPSPosition BaseGPSPos;
		public VectorDraw.Professional.vdObjects.vdHandle BasePointHandle;
		private float m_BaseAntennaHeight = 0;
		
		private string m_PointName = "";
		private string m_PointCode = "";
		private string m_PointDesc = "";
		private LorleTor.TXYZPoint m_PointPos;
		public LorleTor.TGPSPosition PointGPSPos;
		/// <summary>
		/// Rover minus base in ECEF, filled by CalcBaseline. Data shows it as it was last stored
		/// and does not recompute it.
		/// </summary>
		public LorleTor.TGPSPositionECEF Baseline;
		public VectorDraw.Professional.vdObjects.vdHandle PointHandle;
		private float m_RoverAntennaHeight = 0;
		
		private short m_SatCountGPS = 0;
		private short m_SatCountGLS = 0;
		public short SatCountBDU = 0;
		
		private float m_HDOP = 0;
		private float m_VDOP = 0;
		private float m_PDOP = 0;
		private float m_GDOP = 0;
		
		private float m_HRMS = 0;
		private float m_VRMS = 0;
		public float m_XRMS = 0;
		public float m_YRMS = 0;
		
		/// <summary>
		/// Starts at the enum's zero value. GPSQuality and GetFixQualityText show any value other
		/// than the four named ones as "Unknown".
		/// </summary>
		public LorleTor.GPSFixQuality Quality = 0;

		/// <summary>
		/// Six entries are stored for a symmetric 3x3 matrix. The mirrored cells (YX, ZX, ZY) are
		/// rebuilt from XY, XZ and YZ when the matrix is shown.
		/// </summary>
		private double m_CovXX = 0;
		private double m_CovXY = 0;
		private double m_CovXZ = 0;
		private double m_CovYY = 0;
		private double m_CovYZ = 0;
		private double m_CovZZ = 0;

		/// <summary>
		/// A flags value. Drawing and snapping require both BaseCoords and PointCoords to be set,
		/// not just one of them.
		/// </summary>
		public MeasureGPSState State = 0;
		
		private int m_EpochsCount = 0;
		
		/// <summary>
		/// Tick 0 (DateTime.MinValue) marks an unset time. Reset restores the same value.
		/// </summary>
		public DateTime UTCDateTimeBegin = new DateTime(0);
		public DateTime UTCDateTimeEnd = new DateTime(0);

		public Int16 GPSModelID = 0;
		public Int16 AntennaModelID = 0;

		/// <summary>
		/// Used by Data only when a base name is set and the base GPS position is valid. The
		/// baseline components follow the latitude, longitude and height.
		/// </summary>
		static private string GPSDATA_FORMAT = MultiLang.ml.ml_string(1066, "Latitude: {0}") + "\n" +
			                                   MultiLang.ml.ml_string(240, "Longitude: {1}") + "\n" +
			                                   MultiLang.ml.ml_string(1067, "Altitud: {2}") + "\n" +
			                                   MultiLang.ml.ml_string(239, "dX={3} dY={4} dZ={5}") + "\n" +
			                                   MultiLang.ml.ml_string(1068, "Imprecisi칩n: {6}") + "\n" +
			                                   MultiLang.ml.ml_string(238, "");

		static private string GPSDATA_FORMAT2 = MultiLang.ml.ml_string(1066, "Latitude: {0}") + "\n" +
			                                    MultiLang.ml.ml_string(240, "Longitude: {1}") + "\n" +
			                                    MultiLang.ml.ml_string(1067, "Altitud: {2}") + "\n" +
			                                    MultiLang.ml.ml_string(1068, "Imprecisi칩n: {3}");
			
		/// <summary>
		/// Filled by GPSQuality in the order: fix text, HRMS, VRMS, epoch count.
		/// </summary>
		static private string GPSSOLUTION_FORMAT = MultiLang.ml.ml_string(222, "Quality: {0}") + "\n" +
			                                       MultiLang.ml.ml_string(268, "HRMS:    {1}") + "\n" +
			                                       MultiLang.ml.ml_string(267, "VRMS:    {2}") + "\n" +
			                                       MultiLang.ml.ml_string(266, "Epochs:    {3}");
		
		static private string GPSDOP_FORMAT = MultiLang.ml.ml_string(264, "HDOP : {0}") + "\n" +
		                                     MultiLang.ml.ml_string(262, "VDOP : {1}") + "\n" +
		                                     MultiLang.ml.ml_string(263, "GDOP : {2}") + "\n" +
		                                     MultiLang.ml.ml_string(261, "PDOP : {3}");
		                                         
		static private string GPSSATELLITE_FORMAT = MultiLang.ml.ml_string(259, "GPS count:  {0}") + "\n" +
		                                            MultiLang.ml.ml_string(258, "GLONASS:  {1}");
		                                             
		/// <summary>
		/// The full symmetric matrix is passed to this format row by row (XX, XY, XZ, XY, YY, YZ,
		/// XZ, YZ, ZZ), so placeholders 0 to 8 each have a value.
		/// </summary>
		static private string GPSCOVARIANCE_FORMAT = MultiLang.ml.ml_string(256, "[{0}]") + "\n" +
		                                             MultiLang.ml.ml_string(253, "[{3}  {4}  {5}]") + "\n" +
		                                             MultiLang.ml.ml_string(255, "[{6}  {7}  {8}]") + "\n" +
		                                             MultiLang.ml.ml_string(252, "") + "\n" +
		                                             MultiLang.ml.ml_string(254, "") + "\n" +
		                                             MultiLang.ml.ml_string(251, "");

		/// <summary>
		/// Both constructors end with Reset, so every field starts from the same empty state
		/// whether or not a document is supplied.
		/// </summary>
		public MeasureGPS() {
			Reset();
		}
		
		public MeasureGPS(VectorDraw.Professional.vdObjects.vdDocument Doc, SurveyDocument docSurvey) :
		base(Doc, docSurvey)
		{
			Reset();
		}

		/// <summary>
		/// Clears names, positions, handles, heights, quality figures, covariance, state, epochs,
		/// times and model IDs. Deleted is also set back to false here.
		/// </summary>
		private void Reset()
		{
			m_BaseName = "";
			BasePos.Reset();
			BaseGPSPos.Reset();
			BasePointHandle = null;
			m_BaseAntennaHeight = 0;
			
			m_PointName = "";
			m_PointCode = "";
			m_PointDesc = "";
			m_PointPos.Reset();
			PointGPSPos.Reset();
			Baseline.Reset();
			PointHandle = null;
			m_RoverAntennaHeight = 0;
			
			SatCountBDU = 0;
			m_SatCountGLS = 0;
			m_SatCountGPS = 0;
			
			m_HDOP = 0;
			m_VDOP = 0;
			m_PDOP = 0;
			m_GDOP = 0;
			m_HRMS = 0;
			m_VRMS = 0;
			m_XRMS = 0;
			m_YRMS = 0;
			
			Quality = 0;

			m_CovXX = 0;
			m_CovXY = 0;
			m_CovXZ = 0;
			m_CovYY = 0;
			m_CovYZ = 0;
			m_CovZZ = 0;

			State = MeasureGPSState.None;
			Deleted = false;
			
			m_EpochsCount = 0;
			
			UTCDateTimeBegin = new DateTime(0);
			UTCDateTimeEnd = new DateTime(0);

			GPSModelID = 0;
			AntennaModelID = 0;
		}
		

		/// <summary>
		/// Looks up the rover point's entity by PointHandle and casts it to TopoPoint. If there is
		/// no entity, or it is another type, the cast gives null and the answer is false.
		/// </summary>
		public override bool PhotoExists
		{
			get {
				TopoPoint tp = Document.FindFromHandle(PointHandle, typeof(VectorDraw.Professional.vdPrimaries.vdShape)) as TopoPoint;
				if (tp != null) {
					return tp.PhotoExists;
				} else {
					return false;
				}
			}
		}

		/// <summary>
		/// Same lookup as PhotoExists, but reports the TopoPoint's audio flag instead.
		/// </summary>
		public override bool AudioExists
		{
			get {
				TopoPoint tp = Document.FindFromHandle(PointHandle, typeof(VectorDraw.Professional.vdPrimaries.vdShape)) as TopoPoint;
				if (tp != null) {
					return tp.AudioExists;
				} else {
					return false;
				}
			}
		}

		public override MeasureType MeasureType
		{
			get { return MeasureType.MeasureGPS;  }
		}

		public override string BaseName
		{
			get { return m_BaseName; }
			// Before the stored name changes, the survey document is told the old and new names so
			// its points can be renamed to match. This is skipped when there is no survey
			// document.
			set {
				if (value != m_BaseName) {
					if (m_docSurvey != null) {
						m_docSurvey.UpdatePointsPointName(m_BaseName, value);
					}
					AddHistory("BaseName", value);
					m_BaseName = value;
					OnPropertyChanged("BaseName");
				}
			}
		}
		
		public override string PointName
		{
			get { return m_PointName; }
			// Works like BaseName. The old name is still in m_PointName when UpdatePointsPointName
			// runs, so the document can find the points to rename.
			set {
				if (value != m_PointName) {
					if (m_docSurvey != null) {
						m_docSurvey.UpdatePointsPointName(m_PointName, value);
					}
					AddHistory("PointName", value);
					m_PointName = value;
					OnPropertyChanged("PointName");
				}
			}
		}
		
		public LorleTor.TXYZPoint BasePos
		{
			get { return m_BasePos; }
			// A value that SamePoint treats as equal to the current one within 0.001 is dropped.
			// Nothing goes to history and no notification is raised.
			set {
				if (!LorleTor.Maths.SamePoint(m_BasePos, value, 0.001)) {
					AddHistory("BasePos", value);
					m_BasePos = value;
					OnPropertyChanged("BasePos");
				}
			}
		}
		
		public override LorleTor.TXYZPoint PointPos
		{
			get { return m_PointPos; }
			set {
				if (!LorleTor.Maths.SamePoint(m_PointPos, value, 0.001)) {
					AddHistory("PointPos", value);
					m_PointPos = value;
					OnPropertyChanged("PointPos");
				}
			}
		}
		
		public override string PointCode
		{
			get { return m_PointCode; }
			set {
				// The document is given the current point name, not the old code, so the points to
				// update are found by name.
				if (value != m_PointCode) {
					if (m_docSurvey != null) {
						m_docSurvey.UpdatePointsPointCode(m_PointName, value);
					}
					AddHistory("PointCode", value);
					m_PointCode = value;
					OnPropertyChanged("PointCode");
				}
			}
		}
		
		public override string PointDesc
		{
			get { return m_PointDesc; }
			set {
				// As with PointCode, the document finds the points to update by the current point
				// name.
				if (value != m_PointDesc) {
					if (m_docSurvey != null) {
						m_docSurvey.UpdatePointsPointDesc(m_PointName, value);
					}
					AddHistory("PointDesc", value);
					m_PointDesc = value;
					OnPropertyChanged("PointDesc");
				}
			}
		}
		
		public override float InstrumentBaseHeight
		{
			get { return m_BaseAntennaHeight; }
			// A changed antenna height also sets the survey's CalcSurveyStatus to ToCalculate,
			// because the stored results depend on it.
			set {
				if (m_BaseAntennaHeight != value) {
					AddHistory("BaseAntennaHeight", value);
					m_BaseAntennaHeight = value;
					OnPropertyChanged("InstrumentBaseHeight");
					if (m_docSurvey != null) {
						m_docSurvey.CalcSurveyStatus = CalcSurveyStatus.ToCalculate;
					}
				}
			}
		}
		
		public override float PrismRoverHeight
		{
			get { return m_RoverAntennaHeight; }
			// Same pattern as InstrumentBaseHeight, applied to the rover antenna height.
			set {
				if (m_RoverAntennaHeight != value) {
					AddHistory("RoverAntennaHeight", value);
					m_RoverAntennaHeight = value;
					OnPropertyChanged("PrismRoverHeight");
					if (m_docSurvey != null) {
						m_docSurvey.CalcSurveyStatus = CalcSurveyStatus.ToCalculate;
					}
				}
			}
		}
		
		public double PointGPSLatitude {
			get { return PointGPSPos.Latitude; }
			// No equality check: every assignment adds a history entry, raises a notification and
			// marks the survey for recalculation, even if the latitude is the same. The longitude
			// and height setters below behave the same way.
			set {
				AddHistory("PointGPSLatitude", value);
				PointGPSPos.Latitude = value;
				OnPropertyChanged("PointGPSLatitude");
				if (m_docSurvey != null) {
					m_docSurvey.CalcSurveyStatus = CalcSurveyStatus.ToCalculate;
				}
			}
		}
		
		public double PointGPSLongitude {
			get { return PointGPSPos.Longitude; }
			set {
				AddHistory("PointGPSLongitude", value);
				PointGPSPos.Longitude = value;
				OnPropertyChanged("PointGPSLongitude");
				if (m_docSurvey != null) {
					m_docSurvey.CalcSurveyStatus = CalcSurveyStatus.ToCalculate;
				}
			}
		}
		
		public double PointGPSHeight {
			get { return PointGPSPos.Height; }
			set {
				AddHistory("PointGPSHeight", value);
				PointGPSPos.Height = value;
				OnPropertyChanged("PointGPSHeight");
				if (m_docSurvey != null) {
					m_docSurvey.CalcSurveyStatus = CalcSurveyStatus.ToCalculate;
				}
			}
		}
		
		/// <summary>
		/// The DOP, RMS, satellite-count and covariance setters only store and notify. They add no
		/// history entry and do not mark the survey for recalculation.
		/// </summary>
		public float VDOP {
			get { return m_VDOP; }
			set {
				if (m_VDOP != value) {
					m_VDOP = value;
					OnPropertyChanged("VDOP");
				}
			}
		}
		public float HDOP {
			get { return m_HDOP; }
			set {
				if (m_HDOP != value) {
					m_HDOP = value;
					OnPropertyChanged("HDOP");
				}
			}
		}
		public float GDOP {
			get { return m_GDOP; }
			set {
				if (m_GDOP != value) {
					m_GDOP = value;
					OnPropertyChanged("GDOP");
				}
			}
		}
		public float PDOP {
			get { return m_PDOP; }
			set {
				if (m_PDOP != value) {
					m_PDOP = value;
					OnPropertyChanged("PDOP");
				}
			}
		}
		public float HRMS {
			get { return m_HRMS; }
			set {
				if (m_HRMS != value) {
					m_HRMS = value;
					OnPropertyChanged("HRMS");
				}
			}
		}
		public float VRMS {
			get { return m_VRMS; }
			set {
				if (m_VRMS != value) {
					m_VRMS = value;
					OnPropertyChanged("VRMS");
				}
			}
		}

		public short SatCountGPS {
			get { return m_SatCountGPS; }
			set {
				if (m_SatCountGPS != value) {
					m_SatCountGPS = value;
					OnPropertyChanged("SatCountGPS");
				}
			}
		}
		public short SatCountGLS {
			get { return m_SatCountGLS; }
			set {
				if (m_SatCountGLS != value) {
					m_SatCountGLS = value;
					OnPropertyChanged("SatCountGLS");
				}
			}
		}



		/// <summary>
		/// Unlike the other counters, this raises a notification on every assignment, including
		/// when the count is unchanged.
		/// </summary>
		public int EpochsCount {
			get { return m_EpochsCount; }
			set {
				m_EpochsCount = value;
				OnPropertyChanged("EpochsCount");
			}
		}
		


		public double CovXX {
			get { return m_CovXX; }
			set {
				if (m_CovXX != value) {
					m_CovXX = value;
					OnPropertyChanged("CovXX");
				}
			}
		}
		public double CovXY {
			get { return m_CovXY; }
			set {
				if (m_CovXY != value) {
					m_CovXY = value;
					OnPropertyChanged("CovXY");
				}
			}
		}
		public double CovXZ {
			get { return m_CovXZ; }
			set {
				if (m_CovXZ != value) {
					m_CovXZ = value;
					OnPropertyChanged("CovXZ");
				}
			}
		}
		public double CovYY {
			get { return m_CovYY; }
			set {
				if (m_CovYY != value) {
					m_CovYY = value;
					OnPropertyChanged("CovYY");
				}
			}
		}
		public double CovYZ {
			get { return m_CovYZ; }
			set {
				if (m_CovYZ != value) {
					m_CovYZ = value;
					OnPropertyChanged("CovYZ");
				}
			}
		}
		public double CovZZ {
			get { return m_CovZZ; }
			set {
				if (m_CovZZ != value) {
					m_CovZZ = value;
					OnPropertyChanged("CovZZ");
				}
			}
		}
		
		/// <summary>
		/// Baseline is set only when both the base and rover GPS positions are valid. Each is
		/// converted from LLH to ECEF, and the base is subtracted from the rover per axis. For
		/// example, base X = 100 and rover X = 130 gives Baseline.X = 30. If either position is
		/// invalid, the baseline is reset instead.
		/// </summary>
		public void CalcBaseline() {
			if (BaseGPSPos.ValidPosition() && PointGPSPos.ValidPosition()) {
				LorleTor.TGPSPositionECEF Base = LorleTor.MathsTopo.LLH2ECEF(BaseGPSPos);
				LorleTor.TGPSPositionECEF Rover = LorleTor.MathsTopo.LLH2ECEF(PointGPSPos);
				Baseline.X = Rover.X - Base.X;
				Baseline.Y = Rover.Y - Base.Y;
				Baseline.Z = Rover.Z - Base.Z;				
			} else {
				Baseline.Reset();
			}
		}
		
		
		public override string Data {
			get {
				// The longer format with the baseline is used only when a base name exists and the
				// base position is valid. Any other case falls through to GPSDATA_FORMAT2, which
				// has only the rover's latitude, longitude and height.
				if (BaseName.Length > 0) {
					if (BaseGPSPos.ValidPosition()) {
						// Latitude and longitude are formatted to 4 decimals; the boolean picks
						// latitude or longitude. Height uses the document's distance unit and
						// elevation decimals. The baseline components use the shared base format
						// and number format info.
						return string.Format(GPSDATA_FORMAT,
			             LorleTor.Maths.LatLongToString(PointGPSPos.Latitude, 4, true, true),
			             LorleTor.Maths.LatLongToString(PointGPSPos.Longitude, 4, false, true),
			             LorleTor.Maths.DistanceToString(PointGPSPos.Height,
			                                                  SurveyDocument.DocumentSettings.Units.DistanceUnit,
			                                                  SurveyDocument.DocumentSettings.Precision.ElevationDecs,
			                                                  true),
						     Baseline.X.ToString(LorleTor.Common.nfs.base_format, LorleTor.Common.nfs.nfi),
						     Baseline.Y.ToString(LorleTor.Common.nfs.base_format, LorleTor.Common.nfs.nfi),
						     Baseline.Z.ToString(LorleTor.Common.nfs.base_format, LorleTor.Common.nfs.nfi));
					}
				}
				// GPSDATA_FORMAT2 refers to {0}, {1} and {2}; three arguments (indexes 0 to
				// 2) are passed here, so any placeholder numbering in the translated text must
				// stay within that range.
				return string.Format(GPSDATA_FORMAT2,
			             LorleTor.Maths.LatLongToString(PointGPSPos.Latitude, 4, true, true),
			             LorleTor.Maths.LatLongToString(PointGPSPos.Longitude, 4, false, true),
			             LorleTor.Maths.DistanceToString(PointGPSPos.Height,
			                                                  SurveyDocument.DocumentSettings.Units.DistanceUnit,
			                                                  SurveyDocument.DocumentSettings.Precision.ElevationDecs,
			                                                  true));
			}
		}

		/// <summary>
		/// Maps Quality to a localized label with the same mapping as GetFixQualityText. It then
		/// adds HRMS and VRMS in the document's distance unit at 3 decimals, and the epoch count.
		/// </summary>
		public override string GPSQuality {
			get {
				string text = "";
				if (Quality == LorleTor.GPSFixQuality.Standalone) {
					text = MultiLang.ml.ml_string(799, "Standalone");
				} else if (Quality == LorleTor.GPSFixQuality.Float) {
					text = MultiLang.ml.ml_string(800, "Float");
				} else if (Quality == LorleTor.GPSFixQuality.Fixed) {
					text = MultiLang.ml.ml_string(801, "Fixed");
				} else if (Quality == LorleTor.GPSFixQuality.SpanPSRSP) {
					text = MultiLang.ml.ml_string(802, "Span PSRSP");
				} else {
					text = MultiLang.ml.ml_string(798, "Unknown");
				}
				return string.Format(GPSSOLUTION_FORMAT,
				                     text,
				                     LorleTor.Maths.DistanceToString(HRMS,
				                                                          SurveyDocument.DocumentSettings.Units.DistanceUnit,
				                                                          3,
				                                                          false),
				                     LorleTor.Maths.DistanceToString(VRMS,
				                                                          SurveyDocument.DocumentSettings.Units.DistanceUnit,
				                                                          3,
				                                                          false),
				                     EpochsCount);
			}
		}

		public override string GPSDOP {
			// No format provider is passed here, so the DOP values use the current culture's
			// number format. The baseline and covariance values elsewhere use the shared nfi.
			get { return string.Format(GPSDOP_FORMAT,
			                           HDOP.ToString(LorleTor.Common.nfs.base_format),
			                           VDOP.ToString(LorleTor.Common.nfs.base_format),
			                           GDOP.ToString(LorleTor.Common.nfs.base_format),
			                           PDOP.ToString(LorleTor.Common.nfs.base_format)); }
		}
		
		public override string GPSSatellite {
			// Shows only the GPS and GLONASS counts. SatCountBDU is stored and serialized but not
			// part of this text.
			get { return string.Format(GPSSATELLITE_FORMAT,
			                           SatCountGPS,
			                           SatCountGLS); }
		}
		
		/// <summary>
		/// Each off-diagonal value is passed twice, once for each mirrored cell.
		/// </summary>
		public override string GPSCovariance {
			get { return string.Format(GPSCOVARIANCE_FORMAT,
			                           CovXX.ToString(LorleTor.Common.nfs.base_format, LorleTor.Common.nfs.nfi),
			                           CovXY.ToString(LorleTor.Common.nfs.base_format, LorleTor.Common.nfs.nfi),
			                           CovXZ.ToString(LorleTor.Common.nfs.base_format, LorleTor.Common.nfs.nfi),
			                           CovXY.ToString(LorleTor.Common.nfs.base_format, LorleTor.Common.nfs.nfi),
			                           CovYY.ToString(LorleTor.Common.nfs.base_format, LorleTor.Common.nfs.nfi),
			                           CovYZ.ToString(LorleTor.Common.nfs.base_format, LorleTor.Common.nfs.nfi),
			                           CovXZ.ToString(LorleTor.Common.nfs.base_format, LorleTor.Common.nfs.nfi),
			                           CovYZ.ToString(LorleTor.Common.nfs.base_format, LorleTor.Common.nfs.nfi),
			                           CovZZ.ToString(LorleTor.Common.nfs.base_format, LorleTor.Common.nfs.nfi)); }
		}
		
		/// <summary>
		/// Static form of the mapping used in GPSQuality. It can label a fix quality without a
		/// measure instance.
		/// </summary>
		public static string GetFixQualityText(LorleTor.GPSFixQuality quality)
		{
			if (quality == LorleTor.GPSFixQuality.Standalone) {
				return MultiLang.ml.ml_string(799, "Standalone");
			} else if (quality == LorleTor.GPSFixQuality.Float) {
				return MultiLang.ml.ml_string(800, "Float");
			} else if (quality == LorleTor.GPSFixQuality.Fixed) {
				return MultiLang.ml.ml_string(801, "Fixed");
			} else if (quality == LorleTor.GPSFixQuality.SpanPSRSP) {
				return MultiLang.ml.ml_string(802, "Span PSRSP");
			} else {
				return MultiLang.ml.ml_string(798, "Unknown");
			}
		}

		/// <summary>
		/// Adds the drawn form of this measure to the given entity collection, using the same
		/// builder as Explode.
		/// </summary>
		public override void FillShapeEntities(ref VectorDraw.Professional.vdCollections.vdEntities entities)
		{
			CreateMeasure(ref entities, false);
		}
		
		/// <summary>
		/// Adds one vdLine from BasePos to m_PointPos, but only when both coordinate flags are set
		/// and the measure is not deleted; otherwise it adds nothing. The line copies this
		/// measure's display properties through MatchProperties. Reading Z.Value assumes both Z
		/// values are present.
		/// </summary>
		private void CreateMeasure(ref VectorDraw.Professional.vdCollections.vdEntities entities, bool bExplode)
		{
			if ((State & MeasureGPSState.BaseCoords) == MeasureGPSState.BaseCoords &&
				(State & MeasureGPSState.PointCoords) == MeasureGPSState.PointCoords) {
				if (!Deleted) {
					VectorDraw.Professional.vdFigures.vdLine Line =
						new VectorDraw.Professional.vdFigures.vdLine(
							new VectorDraw.Geometry.gPoint(BasePos.X, BasePos.Y, BasePos.Z.Value),
							new VectorDraw.Geometry.gPoint(m_PointPos.X, m_PointPos.Y, m_PointPos.Z.Value)
						);
					entities.AddItem(Line);
					Line.MatchProperties(this, Document);
				}
			}
		}
		
		/// <summary>
		/// After the base defaults, the layer comes from the survey settings' measures layer when a
		/// survey document exists, and from the document's active layer otherwise.
		/// </summary>
		protected override void OnDocumentDefaults()
		{
			base.OnDocumentDefaults ();
			if (m_docSurvey != null) {
				Layer = m_docSurvey.DocumentSettings.Layers.LayerMeasures;
			} else {
				Layer = Document.ActiveLayer;
			}
		}
		
		public override void InitializeProperties()
		{
			base.InitializeProperties();
		}

		/// <summary>
		/// After the base copy, a source that is not a MeasureGPS stops the copy there. Most fields
		/// are copied through their property setters, so change checks, history, survey renaming
		/// and recalculation marking run as they would for a user edit. m_PointPos and the X/Y RMS
		/// fields are assigned directly and skip those steps.
		/// </summary>
		public override void MatchProperties(VectorDraw.Professional.vdObjects.vdPrimary _from, VectorDraw.Professional.vdObjects.vdDocument thisdocument)
		{
			base.MatchProperties (_from, thisdocument);

			MeasureGPS measure = _from as MeasureGPS;
			if (measure == null) {
				return;
			}

			this.IDSubproject = measure.IDSubproject;

			this.AntennaModelID = measure.AntennaModelID;
			this.InstrumentBaseHeight = measure.InstrumentBaseHeight;
			this.BaseGPSPos = measure.BaseGPSPos;
			this.BasePointHandle = measure.BasePointHandle;
			// BaseName is assigned after BaseGPSPos and the base handle, and PointName after the
			// point fields. The rename notice to the survey document therefore sees this measure's
			// previous names as the old names.
			this.BaseName = measure.BaseName;
			this.BasePos = measure.BasePos;
			this.CovXX = measure.CovXX;
			this.CovXY = measure.CovXY;
			this.CovXZ = measure.CovXZ;
			this.CovYY = measure.CovYY;
			this.CovYZ = measure.CovYZ;
			this.CovZZ = measure.CovZZ;
			this.EpochsCount = measure.EpochsCount;
			this.GDOP = measure.GDOP;
			this.GPSModelID = measure.GPSModelID;
			this.HDOP = measure.HDOP;
			this.HRMS = measure.HRMS;
			this.PDOP = measure.PDOP;
			this.PointCode = measure.PointCode;
			this.PointDesc = measure.PointDesc;
			this.PointGPSPos = measure.PointGPSPos;
			this.Baseline = measure.Baseline;
			this.PointHandle = measure.PointHandle;
			this.PointName = measure.PointName;
			this.m_PointPos = measure.m_PointPos;
			this.Quality = measure.Quality;
			RecordDateTime = measure.RecordDateTime;
			this.PrismRoverHeight = measure.PrismRoverHeight;
			this.SatCountBDU = measure.SatCountBDU;
			this.SatCountGLS = measure.SatCountGLS;
			this.SatCountGPS = measure.SatCountGPS;
			this.State = measure.State;
			this.UTCDateTimeBegin = measure.UTCDateTimeBegin;
			this.UTCDateTimeEnd = measure.UTCDateTimeEnd;
			this.VDOP = measure.VDOP;
			this.VRMS = measure.VRMS;
			this.m_XRMS = measure.m_XRMS;
			this.m_YRMS = measure.m_YRMS;
		}
		
		/// <summary>
		/// A unit matrix returns at once. Otherwise the transform is passed on to the base class.
		/// </summary>
		public override void Transformby(VectorDraw.Geometry.Matrix mat)
		{
			if (mat.IsUnitMatrix()) return;
			VectorDraw.Geometry.Matrix ECSMatrix = this.ECSMatrix * mat;
			VectorDraw.Geometry.VectorProperties p = ECSMatrix.Properties;
			base.Transformby (mat);
		}
		/// <summary>
		/// The grip list starts empty, so the transform has nothing to move and no grips are
		/// offered. MoveGripPointsAt likewise has nothing to act on.
		/// </summary>
		public override VectorDraw.Geometry.gPoints GetGripPoints()
		{
			VectorDraw.Geometry.gPoints p = new VectorDraw.Geometry.gPoints();
			this.ECSMatrix.Transform(p);
			return p;
		}
		
		/// <summary>
		/// The snap list is cleared first. Only END mode adds points: the base and the rover, in
		/// that order, when both coordinate flags are set and the measure is not deleted. Every
		/// other case returns false and leaves the list empty.
		/// </summary>
		public override bool getOsnapPoints(VectorDraw.Geometry.Matrix object2viewcs, VectorDraw.Geometry.OsnapMode mode, VectorDraw.Geometry.gPoint pickPoi, VectorDraw.Geometry.gPoint LastPoi, int SegCount, VectorDraw.Geometry.OsnapPoints osnaps)
		{
			osnaps.RemoveAll();
			if (mode == OsnapMode.END) {
				if ((State & MeasureGPSState.BaseCoords) == MeasureGPSState.BaseCoords &&
					(State & MeasureGPSState.PointCoords) == MeasureGPSState.PointCoords) {
					if (!Deleted) {
						bool resA = osnaps.AddItem(new VectorDraw.Geometry.OsnapPoint(Utilities.XYZPoint2vdPoint(BasePos), mode, object2viewcs, object2viewcs, VectorDraw.Geometry.OsnapPoint.PointCoordSystem.UCS));
						bool resB = osnaps.AddItem(new VectorDraw.Geometry.OsnapPoint(Utilities.XYZPoint2vdPoint(m_PointPos), mode, object2viewcs, object2viewcs, VectorDraw.Geometry.OsnapPoint.PointCoordSystem.UCS));
						return true;
					}
				}
				return false;
			}
			return false;
		}
		public override void MoveGripPointsAt(VectorDraw.Geometry.Int32Array Indexes, double dx, double dy, double dz)
		{
		}

		
		/// <summary>
		/// A deleted measure reports no dependency on any table object. Otherwise the base class
		/// decides.
		/// </summary>
		public override bool IsTableObjectDependOn(VectorDraw.Professional.vdObjects.vdPrimary table)
		{
			if (Deleted) {
				return false;
			}
			if (base.IsTableObjectDependOn (table)) {
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// When a break object was requested and has already been found, the search stops here.
		/// Deleted measures add no dependencies either. All other cases defer to the base.
		/// </summary>
		public override void GetTableDependecies(VectorDraw.Professional.vdPrimaries.vdTableDependeciesArgs args)
		{
			if (args.BreakOnObject != null) {
				if (args.IsObjectFound) {
					return;
				}
			}
			if (Deleted) {
				return;
			}
			base.GetTableDependecies(args);
		}

		/// <summary>
		/// The new collection is tied to the document, and undo recording is paused while the line
		/// is built, so the temporary entity leaves no undo entries. PushEnable and PopEnable must
		/// stay paired, both behind the same null check.
		/// </summary>
		public override VectorDraw.Professional.vdCollections.vdEntities Explode()
		{
			VectorDraw.Professional.vdCollections.vdEntities ents = new vdEntities();
			ents.SetUnRegisterDocument(Document);			
			if (Document != null) {
				Document.UndoHistory.PushEnable(false);
			}
			CreateMeasure(ref ents, true);
			if (Document != null) {
				Document.UndoHistory.PopEnable();
			}
			return ents;
		}

		/// <summary>
		/// Serialize the properties of measures
		/// </summary>
		public override void Serialize(VectorDraw.Serialize.Serializer serializer)
		{
			// Base fields are written first. Each field name written here must match a case in
			// DeSerialize exactly, or the value is ignored on load. Positions are stored as gPoint
			// values, and dates as tick counts.
			base.Serialize (serializer);
			serializer.Serialize(IDSubproject, "IDSubproject");
			serializer.Serialize(AntennaModelID, "AntennaModelID");
			serializer.Serialize(InstrumentBaseHeight, "InstrumentBaseHeight");
			serializer.Serialize(Utilities.GPSPosition2vdPoint(BaseGPSPos), "BaseGPSPos");
			serializer.Serialize(BasePointHandle, "BasePointHandle");
			serializer.Serialize(BaseName, "BaseName");
			serializer.Serialize(Utilities.XYZPoint2vdPoint(BasePos), "BasePos");
			serializer.Serialize(CovXX, "CovXX");
			serializer.Serialize(CovXY, "CovXY");
			serializer.Serialize(CovXZ, "CovXZ");
			serializer.Serialize(CovYY, "CovYY");
			serializer.Serialize(CovYZ, "CovYZ");
			serializer.Serialize(CovZZ, "CovZZ");
			serializer.Serialize(EpochsCount, "EpochsCount");
			serializer.Serialize(GDOP, "GDOP");
			serializer.Serialize(GPSModelID, "GPSModelID");
			serializer.Serialize(HDOP, "HDOP");
			serializer.Serialize(HRMS, "HRMS");
			serializer.Serialize(PDOP, "PDOP");
			serializer.Serialize(PointCode, "PointCode");
			serializer.Serialize(PointDesc, "PointDesc");
			serializer.Serialize(Utilities.GPSPosition2vdPoint(PointGPSPos), "PointGPSPos");
			serializer.Serialize(Utilities.GPSPositionECEF2vdPoint(Baseline), "Baseline");
			serializer.Serialize(PointHandle, "PointHandle");
			serializer.Serialize(PointName, "PointName");
			serializer.Serialize(Utilities.XYZPoint2vdPoint(m_PointPos), "PointPos");
			serializer.Serialize(Quality, "Quality");
			// DateTime is written as its Ticks (a long). DeSerialize rebuilds it with new
			// DateTime(long), so the round trip keeps the exact instant.
			serializer.Serialize(RecordDateTime.Ticks, "RecordDateTime");
			serializer.Serialize(PrismRoverHeight, "PrismRoverHeight");
			serializer.Serialize(SatCountBDU, "SatCountBDU");
			serializer.Serialize(SatCountGLS, "SatCountGLS");
			serializer.Serialize(SatCountGPS, "SatCountGPS");
			serializer.Serialize(State, "State");
			serializer.Serialize(UTCDateTimeBegin.Ticks, "UTCDateTimeBegin");
			serializer.Serialize(UTCDateTimeEnd.Ticks, "UTCDateTimeEnd");
			serializer.Serialize(VDOP, "VDOP");
			serializer.Serialize(VRMS, "VRMS");
			serializer.Serialize(m_XRMS, "m_XRMS");
			serializer.Serialize(m_YRMS, "m_YRMS");
		}
		
		/// <summary>
		/// The base class gets each field first. Unknown names return false so the caller can
		/// handle them elsewhere. Each cast is an unbox, so the stored object must have exactly the
		/// listed type (for example short for AntennaModelID); otherwise it throws
		/// InvalidCastException.
		/// </summary>
		public override bool DeSerialize(VectorDraw.Serialize.DeSerializer deserializer, string fieldname, object value)
		{
			if (base.DeSerialize (deserializer, fieldname, value))
				return true;
			switch(fieldname) 
			{
				case "IDSubproject":
					IDSubproject = (uint)value; break;
				case "AntennaModelID":
					AntennaModelID = (short)value; break;
				case "InstrumentBaseHeight":
					InstrumentBaseHeight = (float)value; break;
				case "BaseGPSPos":
					BaseGPSPos = Utilities.vdPoint2GPSPosition((VectorDraw.Geometry.gPoint)value); break;
				case "BasePointHandle":
					BasePointHandle = (VectorDraw.Professional.vdObjects.vdHandle)value; break;
				// Loading goes through the BaseName setter. When a survey document is attached and
				// the name differs, the rename notice runs during load. PointName, PointCode and
				// PointDesc behave the same way.
				case "BaseName":
					BaseName = (string)value; break;
				case "BasePos":
					BasePos = Utilities.vdPoint2XYZPoint((VectorDraw.Geometry.gPoint)value); break;
				case "CovXX":
					CovXX = (double)value; break;
				case "CovXY":
					CovXY = (double)value; break;
				case "CovXZ":
					CovXZ = (double)value; break;
				case "CovYY":
					CovYY = (double)value; break;
				case "CovYZ":
					CovYZ = (double)value; break;
				case "CovZZ":
					CovZZ = (double)value; break;
				case "EpochsCount":
					EpochsCount = (int)value; break;
				case "GDOP":
					GDOP = (float)value; break;
				case "GPSModelID":
					GPSModelID = (short)value; break;
				case "HDOP":
					HDOP = (float)value; break;
				case "HRMS":
					HRMS = (float)value; break;
				case "PDOP":
					PDOP = (float)value; break;
				case "PointCode":
					PointCode = (string)value; break;
				case "PointDesc":
					PointDesc = (string)value; break;
				case "PointGPSPos":
					PointGPSPos = Utilities.vdPoint2GPSPosition((VectorDraw.Geometry.gPoint)value); break;
				case "Baseline":
					Baseline = Utilities.vdPoint2GPSPositionECEF((VectorDraw.Geometry.gPoint)value); break;
				case "PointHandle":
					PointHandle = (VectorDraw.Professional.vdObjects.vdHandle)value; break;
				case "PointName":
					PointName = (string)value; break;
				// Written straight to the field. Unlike BasePos, loading the rover position adds
				// no history entry and raises no notification.
				case "PointPos":
					m_PointPos = Utilities.vdPoint2XYZPoint((VectorDraw.Geometry.gPoint)value); break;
				case "Quality":
					Quality = (LorleTor.GPSFixQuality)value; break;
				case "RecordDateTime":
					RecordDateTime = new DateTime((long)value); break;
				case "PrismRoverHeight":
					PrismRoverHeight = (float)value; break;
				case "SatCountBDU":
					SatCountBDU = (short)value; break;
				case "SatCountGLS":
					SatCountGLS = (short)value; break;
				case "SatCountGPS":
					SatCountGPS = (short)value; break;
				case "State":
					State = (MeasureGPSState)value; break;
				case "UTCDateTimeBegin":
					UTCDateTimeBegin = new DateTime((long)value); break;
				case "UTCDateTimeEnd":
					UTCDateTimeEnd = new DateTime((long)value); break;
				case "VDOP":
					VDOP = (float)value; break;
				case "VRMS":
					VRMS = (float)value; break;
				case "m_XRMS":
					m_XRMS = (float)value; break;
				case "m_YRMS":
					m_YRMS = (float)value; break;
				default: return false;
			}
			return true;
		}
	}
}
