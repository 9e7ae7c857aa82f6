using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.PropertyGrid;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdPrimaries;

namespace ValbeRel.Document
{
	#region TUnits
	/// <summary>
	/// Classe dei parametri di unita'
	/// </summary>
	public class TUnits
	{
		/// <summary>
		/// Defaults set below: meters, sexagesimal angles, counterclockwise, slope in percentage.
		/// </summary>
		public LorleTor.TDistanceUnits DistanceUnit;	// unit di misura delle lunghezze
		public LorleTor.TAngleType AngleType;	// tipo degli angoli
		public LorleTor.TAngleDirection AngleDirection; // verso degli angoli
		public LorleTor.TSlopeType SlopeType;	// unita di misura delle pendenze delle linee
		public LorleTor.TStationType StationType;	// gestione delle stazioni tramite normale o formato STRADA.1234.567

		public TUnits()
		{
			DistanceUnit = LorleTor.TDistanceUnits.Meters;
			AngleType = LorleTor.TAngleType.Sessagesimal;
			AngleDirection = LorleTor.TAngleDirection.CounterClockwise;
			SlopeType = LorleTor.TSlopeType.Percentage;
			StationType = LorleTor.TStationType.GED;
		}
	}
	#endregion

	#region TPrecision
	/// <summary>
	/// Classe dei parametri di precisione numerica
	/// </summary>
	public class TPrecision
	{
		/// <summary>
		/// Decimal counts are stored as Int16 by DocumentSettings.Save and read back the same way,
		/// so their type must stay short.
		/// </summary>
		public short CoordsDecs;	// numero cifre decimali coordinate
		public short ElevationDecs;	// numero cifre decimali quote
		public short DistanceDecs;	// numero cifre decimali lunghezze
		public short AngleDecs;		// numero cifre decimali angoli
		public short StationDecs;	// numero cifre decimali progressive chilometriche
		public short SlopeDecs;		// numero cifre decimali pendenze linee e superfici
		public short AreasDecs;		// numero cifre decimali aree
		public short VolumeDecs;	// numero cifre decimali volumi

		public TPrecision()
		{
			CoordsDecs = 3;
			ElevationDecs = 3;
			DistanceDecs = 3;
			AngleDecs = 4;
			StationDecs = 3;
			SlopeDecs = 2;
			AreasDecs = 2;
			VolumeDecs = 2;
		}
	}
	#endregion

	#region TCoordinates
	/// <summary>
	/// Classe dei parametri delle coordinate
	/// </summary>
	public class TCoordinates
	{
		/// <summary>
		/// Defaults set below: X before Y, with names X, Y and Z.
		/// </summary>
		public bool CoordOrderXY;	// ordinamento delle coordinate per elaborazioni (true x prima, false y prima)
		public string EastName;		// nome e data dei riferimenti per x
		public string NorthName;	// nome e data dei riferimenti per y
		public string ElevName;		// nome e data dei riferimenti per z

		public TCoordinates()
		{
			CoordOrderXY = true;
			EastName = "X";
			NorthName = "Y";
			ElevName = "Z";
		}
	}
	#endregion

	#region TLayers
	/// <summary>
	/// Classe dei parametri dei layers standard
	/// </summary>
	public class TLayers
	{
		/// <summary>
		/// The vdLayer references are not set by this class and are not persisted; only the names
		/// below are saved and read.
		/// </summary>
		public vdLayer LayerPoints;			// riferimento al layer punti battuti
		public vdLayer LayerRefPoints;		// riferimento al layer punti battuti operativi
		public vdLayer LayerStations;		// riferimento al layer stazioni topografiche
		public vdLayer LayerMeasures;		// riferimento al layer collegamenti linee topografiche
		public vdLayer LayerParcels;		// riferimento al layer dei profili

		public string LayerPointsName;		// nome del layer punti battuti
		public string LayerRefPointsName;	// nome del layer punti battuti operativi
		public string LayerStationsName;	// nome del layer stazioni topografiche
		public string LayerMeasuresName;	// nome del layer collegamenti linee topografiche
		public string LayerParcelsName;		// nome del layer dei profili
	
		public TLayers()
		{
			LayerPointsName = MultiLang.ml.ml_string(743, "pnt");
			LayerRefPointsName = MultiLang.ml.ml_string(744, "pnt_ref");
			LayerStationsName = MultiLang.ml.ml_string(745, "stazionem");
			LayerMeasuresName = MultiLang.ml.ml_string(746, "measures");
			LayerParcelsName = MultiLang.ml.ml_string(747, "parcel");
		}
	}
	#endregion

	#region TTextStyles
	/// <summary>
	/// Classe dei parametri degli stili testo
	/// </summary>
	public class TTextStyles
	{
		/// <summary>
		/// Only the style names are persisted; the references start null and are not set by this
		/// class.
		/// </summary>
		public vdTextstyle LabelPointsMap;	// riferimento allo stile del numero dei punti (mappa)
		public vdTextstyle LabelPointsObs;	// riferimento allo stile del numero dei punti (livcell)
		public vdTextstyle LabelParcels;	// riferimento allo stile delle quote sui punti (profili)

		public string LabelPointsMapName;	// nome dello stile del numero dei punti (mappa)
		public string LabelPointsObsName;	// nome dello stile del numero dei punti (livcell)
		public string LabelParcelsName;		// nome dello stile delle quote sui punti (profili)
	
		public TTextStyles()
		{
			LabelPointsMap = null;
			LabelPointsObs = null;
			LabelParcels = null;
			LabelPointsMapName = MultiLang.ml.ml_string(748, "pointsLabel");
			LabelPointsObsName = MultiLang.ml.ml_string(749, "pointsLabelObs");
			LabelParcelsName = MultiLang.ml.ml_string(750, "parcelLabel");
		}
	}
	#endregion

	#region TBlocks
	/// <summary>
	/// Classe dei parametri dei blocchi standard
	/// </summary>
	public class TBlocks
	{
		/// <summary>
		/// All block references start null; none of them are saved by DocumentSettings.
		/// </summary>
		public vdBlock ObsBlockPoint;		// riferimento al blocco del punto (livcell)
		public vdBlock ObsBlockRefPoint;	// riferimento al blocco del punto operativo (livcell)
		public vdBlock ObsBlockStation;		// riferimento al blocco della stazione (livcell)
		public vdBlock ObsBlockLabel;		// riferimento al blocco dei lebel degli angoli sopra alle stazioni (livcell)

		public vdBlock MapBlockPoint;		// riferimento al blocco del punto (mappa)
		public vdBlock MapBlockRefPoint;	// riferimento al blocco del punto operativo (mappa)
		public vdBlock MapBlockStation;		// riferimento al blocco della stazione (mappa)

		public TBlocks()
		{
			ObsBlockPoint = null;
			ObsBlockRefPoint = null;
			ObsBlockStation = null;
			ObsBlockLabel = null;

			MapBlockPoint = null;
			MapBlockRefPoint = null;
			MapBlockStation = null;
		}
	}
	
	#endregion

	#region DocumentSettings
	/// <summary>
	/// Classe dei parametri di documento
	/// </summary>
	public class DocumentSettings
	{
		private Database m_dbDatabase;	// riferimento al database
		/// <summary>
		/// Print scale, default 1000; the Scale setter keeps it above zero.
		/// </summary>
		private double m_dScale;

		public TUnits Units;
		public TPrecision Precision;
		public TCoordinates Coordinates;
		public TDisplayMode DisplayMode;	// modalita di visualizzazione del disegno
		public TLayers Layers;
		public TTextStyles TextStyles;
		public TBlocks Blocks;

		public bool DisplayRuler;
		public bool PromptOnCursor;	// mostra o non mostra un prompt sul cursore con le coordinate
		
		/// <summary>
		/// Every group starts at its defaults, so a document that never calls Read gets these
		/// values.
		/// </summary>
		public DocumentSettings(Database db)
		{
			m_dbDatabase = db;
			m_dScale = 1000.0;

			Units = new TUnits();
			Precision = new TPrecision();
			Coordinates = new TCoordinates();
			DisplayMode = TDisplayMode.Map;
			Layers = new TLayers();
			TextStyles = new TTextStyles();
			Blocks = new TBlocks();

			DisplayRuler = true;
			PromptOnCursor = true;
		}

		/// <summary>
		/// The field order must mirror Save exactly: scale, units, precisions, coordinates, layer
		/// names, display mode, ruler, cursor prompt, text style names. Each enum is read back as
		/// an Int16 and cast, with no range check.
		/// </summary>
		public void Read()
		{
			m_dScale = m_dbDatabase.ReadDouble();

			Units.DistanceUnit = (LorleTor.TDistanceUnits)m_dbDatabase.ReadInt16();
			Units.AngleType = (LorleTor.TAngleType)m_dbDatabase.ReadInt16();
			Units.AngleDirection = (LorleTor.TAngleDirection)m_dbDatabase.ReadInt16();
			Units.SlopeType = (LorleTor.TSlopeType)m_dbDatabase.ReadInt16();
			Units.StationType = (LorleTor.TStationType)m_dbDatabase.ReadInt16();
			
			Precision.CoordsDecs = m_dbDatabase.ReadInt16();
			Precision.ElevationDecs = m_dbDatabase.ReadInt16();
			Precision.DistanceDecs = m_dbDatabase.ReadInt16();
			Precision.AngleDecs = m_dbDatabase.ReadInt16();
			Precision.StationDecs = m_dbDatabase.ReadInt16();
			Precision.SlopeDecs = m_dbDatabase.ReadInt16();
			Precision.AreasDecs = m_dbDatabase.ReadInt16();
			Precision.VolumeDecs = m_dbDatabase.ReadInt16();

			Coordinates.CoordOrderXY = m_dbDatabase.ReadBoolean();
			Coordinates.EastName = m_dbDatabase.ReadString();
			Coordinates.NorthName = m_dbDatabase.ReadString();
			Coordinates.ElevName = m_dbDatabase.ReadString();

			Layers.LayerPointsName = m_dbDatabase.ReadString();
			Layers.LayerRefPointsName = m_dbDatabase.ReadString();
			Layers.LayerStationsName = m_dbDatabase.ReadString();
			Layers.LayerMeasuresName = m_dbDatabase.ReadString();
			Layers.LayerParcelsName = m_dbDatabase.ReadString();
			
			DisplayMode = (TDisplayMode)m_dbDatabase.ReadInt16();
			DisplayRuler = m_dbDatabase.ReadBoolean();
			PromptOnCursor = m_dbDatabase.ReadBoolean();
			
			// The text style names come last in the record; any new field must be added after them
			// in both Read and Save to keep this order.
			TextStyles.LabelPointsMapName = m_dbDatabase.ReadString();
			TextStyles.LabelPointsObsName = m_dbDatabase.ReadString();
			TextStyles.LabelParcelsName = m_dbDatabase.ReadString();
		}

		public void Save()
		{
			// Opens a new record of type xdr_DocSettings with subproject 0, and Post closes it;
			// every write in between belongs to that record.
			long lID = m_dbDatabase.Append((int)LorleTor.Common.DatabaseFiles.xdr_DocSettings, 1, 0);
			
			m_dbDatabase.WriteDouble(m_dScale);

			// Enums are written as Int16, so their values must fit in a short.
			m_dbDatabase.WriteInt16((short)Units.DistanceUnit);
			m_dbDatabase.WriteInt16((short)Units.AngleType);
			m_dbDatabase.WriteInt16((short)Units.AngleDirection);
			m_dbDatabase.WriteInt16((short)Units.SlopeType);
			m_dbDatabase.WriteInt16((short)Units.StationType);

			m_dbDatabase.WriteInt16(Precision.CoordsDecs);
			m_dbDatabase.WriteInt16(Precision.ElevationDecs);
			m_dbDatabase.WriteInt16(Precision.DistanceDecs);
			m_dbDatabase.WriteInt16(Precision.AngleDecs);
			m_dbDatabase.WriteInt16(Precision.StationDecs);
			m_dbDatabase.WriteInt16(Precision.SlopeDecs);
			m_dbDatabase.WriteInt16(Precision.AreasDecs);
			m_dbDatabase.WriteInt16(Precision.VolumeDecs);

			m_dbDatabase.WriteBoolean(Coordinates.CoordOrderXY);
			m_dbDatabase.WriteString(Coordinates.EastName);
			m_dbDatabase.WriteString(Coordinates.NorthName);
			m_dbDatabase.WriteString(Coordinates.ElevName);

			m_dbDatabase.WriteString(Layers.LayerPointsName);
			m_dbDatabase.WriteString(Layers.LayerRefPointsName);
			m_dbDatabase.WriteString(Layers.LayerStationsName);
			m_dbDatabase.WriteString(Layers.LayerMeasuresName);
			m_dbDatabase.WriteString(Layers.LayerParcelsName);

			m_dbDatabase.WriteInt16((short)DisplayMode);
			m_dbDatabase.WriteBoolean(DisplayRuler);
			m_dbDatabase.WriteBoolean(PromptOnCursor);

			m_dbDatabase.WriteString(TextStyles.LabelPointsMapName);
			m_dbDatabase.WriteString(TextStyles.LabelPointsObsName);
			m_dbDatabase.WriteString(TextStyles.LabelParcelsName);

			m_dbDatabase.Post();
		}

		#region Get&Set
		/// <summary>
		/// scala di stampa
		/// </summary>
		public double Scale
		{
			get { return m_dScale; }
			set
			{
				// Zero and negative values are silently ignored and keep the previous scale.
				if(value > 0.0)
				{
					if(value != m_dScale)
					{
						m_dScale = value;
					}
				}
			}
		}
		#endregion

		// formattazione del testo dei numeri e dei valori

		public string AngleToString(double dValue)
		{
			return LorleTor.Maths.AngleToString(dValue,
				Units.AngleType,
				Units.AngleDirection,
				Precision.AngleDecs,
				false,
				true);
		}
		/// <summary>
		/// Horizontal angles are always formatted clockwise, regardless of Units.AngleDirection.
		/// </summary>
		public string HorizAngleToString(double dValue)
		{
			return LorleTor.Maths.AngleToString(dValue,
				Units.AngleType,
				LorleTor.TAngleDirection.Clockwise,
				Precision.AngleDecs,
				false,
				true);
		}
		/// <summary>
		/// Vertical angles also always format clockwise, and use the same decimals as other angles.
		/// </summary>
		public string VertAngleToString(double dValue)
		{
			return LorleTor.Maths.AngleToString(dValue,
				Units.AngleType,
				LorleTor.TAngleDirection.Clockwise,
				Precision.AngleDecs,
				false,
				true);
		}
		/// <summary>
		/// Coordinates format with the distance unit but use CoordsDecs instead of DistanceDecs.
		/// </summary>
		public string CoordinateToString(double dValue)
		{
			return LorleTor.Maths.DistanceToString(dValue,
				Units.DistanceUnit,
				Precision.CoordsDecs,
				true);
		}
		public string DistanceToString(double dValue)
		{
			return LorleTor.Maths.DistanceToString(dValue,
				Units.DistanceUnit,
				Precision.DistanceDecs,
				true);
		}
		/// <summary>
		/// Elevations use the distance unit with ElevationDecs.
		/// </summary>
		public string ElevationToString(double dValue)
		{
			return LorleTor.Maths.DistanceToString(dValue,
				Units.DistanceUnit,
				Precision.ElevationDecs,
				true);
		}
		/// <summary>
		/// Latitude and longitude take their decimals from AngleDecs and ignore the angle unit;
		/// bLat picks which of the two is formatted.
		/// </summary>
		public string LatLongToString(double dValue, bool bLat)
		{
			return LorleTor.Maths.LatLongToString(dValue,
				Precision.AngleDecs,
				bLat,
				true);
		}

		/// <summary>
		/// Stations combine the distance unit with StationType, which selects the station format.
		/// </summary>
		public string StationToString(double dValue)
		{
			return LorleTor.Maths.StationToString(dValue,
				Units.DistanceUnit,
				Units.StationType,
				Precision.StationDecs,
				true);
		}
		
		public string SlopeToString(double dValue)
		{
			return LorleTor.Maths.SlopeToString(dValue,
				Units.SlopeType,
				Precision.SlopeDecs,
				true);
		}
		
		/// <summary>
		/// Areas and volumes get only the linear distance unit; the helper works out the area or
		/// volume unit from it.
		/// </summary>
		public string AreaToString(double dValue)
		{
			return LorleTor.Maths.AreaToString(dValue,
				Units.DistanceUnit,
				Precision.AreasDecs,
				true);
		}

		public string VolumeToString(double dValue)
		{
			return LorleTor.Maths.VolumeToString(dValue,
				Units.DistanceUnit,
				Precision.VolumeDecs,
				true);
		}
	}
	#endregion
}
