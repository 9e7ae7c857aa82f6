/*
 * Reads survey records from a Database stream into the active survey of an OfficeDocument, and
 * writes topo points and parcels back. Each class keeps the document and CAD control given to its
 * constructor. Each Load first calls the inherited ReadDrawingData and then reads fields in a
 * fixed order, with later fields read only when the record version is high enough. Records whose
 * flags or state mark them deleted are read in full but not added. The caller's counters are
 * raised through ref parameters. Save gets a new ID, appends a record header, writes the drawing
 * data, writes its fields in the same order Load reads them and ends with Post.
 */
using System;

using LorleTor;
using VectorDraw.Render;

using VectorDraw.Professional.Control;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdFigures;
//
using VectorDraw.Geometry;

namespace ValbeRel.Document.ImportExport
{
    //
    #region Topography

    
    internal class TTopoPointCE : TBasicDrawingEntityCE
    {
        /// <summary>
        /// Supplies ActiveSurvey, which both names the loaded point and receives it.
        /// </summary>
        OfficeDocument m_doc;
        VectorDrawBaseControl m_cad;
        /// <summary>
        /// Folder probed for side files named after the point (.msgL, .imgP, .imgS); the path is
        /// joined with a backslash.
        /// </summary>
        string m_sImagesFolder;

        //
        // Constructor-Destructor
        //
        public TTopoPointCE(OfficeDocument doc, VectorDrawBaseControl cad, string sImagesPath)
        {
            m_doc = doc;
            m_cad = cad;
            m_sImagesFolder = sImagesPath;
        }
        //
        //
        //
        public void Load(Database db, long iPos, UInt16 iVersion, ref Int32 pointAdd, ref Int32 refPointAdd)
        {
            // The point is bound to the active survey from the start; BeginUpdate here pairs with
            // EndUpdate(false) below, and every field is set between the two calls.
            Survey.TopoPoint pnt = new Survey.TopoPoint(m_doc.ActiveSurvey);
            pnt.BeginUpdate();
            //
            //Draw info
            ReadDrawingData(db);
            //
            // Read point name
            pnt.PointName = db.ReadString();
            // Both branches take the final name from GetNextPointName, so the stored name never
            // goes straight onto the point; an empty name gets a fresh generated name, and a
            // non-empty one is passed in as a seed.
            if (pnt.PointName.Length == 0) pnt.PointName = m_doc.ActiveSurvey.GetNextPointName();
            else
            {
                //if the name is the same (case sensitive) don't change the name
                //else deal with the case that the name already exists (case sensitive union)
                string name = pnt.PointName;
                pnt.PointName = m_doc.ActiveSurvey.GetNextPointName(name);
            }
            //
            // Read point code
            pnt.PointCode = db.ReadString();
            //
            // Point desc
            pnt.PointDesc = db.ReadString();
            //
            //
            pnt.ReferenceStation = db.ReadString();
            //
            // Read point geometry
            TXYZPoint valsXYZ = db.ReadXYZPoint();
            pnt.Origin.x = valsXYZ.X;
            pnt.Origin.y = valsXYZ.Y;
            // Z is an optional value: when it is absent, z is set to 0 and HasPointElevation is
            // cleared, so a real elevation of 0 and a missing elevation stay distinguishable.
            if (valsXYZ.Z.IsValue)
            {
                pnt.Origin.z = valsXYZ.Z.Value;
                pnt.HasPointElevation = true;
            }
            else
            {
                pnt.Origin.z = 0;
                pnt.HasPointElevation = false;
            }
            //
            pnt.PointType = (PointType)db.ReadInt32();
            // Read as three plain doubles in the order latitude, longitude, height; Save writes
            // them from PointGPSPosition in the same order.
            pnt.Latitude = db.ReadDouble();
            pnt.Longitude = db.ReadDouble();
            pnt.Height = db.ReadDouble();
            pnt.PointSymbol = db.ReadInt16();
            //
            // Read point flags
            pnt.PointFlags = (Survey.TopoPointFlags)db.ReadInt16();
            //
            // Read creation date and time
            pnt.PointDateTime = new DateTime(db.ReadInt64());
            //
            // Read quality const
            pnt.QualityPlan = db.ReadInt16();
            // QualityAlt is the last field common to all versions; only the version-2 string
            // follows it.
            pnt.QualityAlt = db.ReadInt16();
            //
            // Read and ignore the unused buffer
            if (iVersion >= 2)
            {
                // Read only to move the stream past the slot; Save writes an empty string here.
                String dummy = db.ReadString();    //ignore unused buffer
            }
            //
            if (System.IO.File.Exists(m_sImagesFolder + @"\" + pnt.PointName.Replace('/', '_') + ".msgL"))
            {
                pnt.PointFlags = pnt.PointFlags | Survey.TopoPointFlags.pfMessageAvailable;
            }
            else
            {
                pnt.PointFlags = pnt.PointFlags & (~Survey.TopoPointFlags.pfMessageAvailable);
            }
            // Either image file (.imgP or .imgS) is enough to set pfImagesAvailable; with neither
            // present the bit is cleared.
            if (System.IO.File.Exists(m_sImagesFolder + @"\" + pnt.PointName.Replace('/', '_') + ".imgP") ||
                System.IO.File.Exists(m_sImagesFolder + @"\" + pnt.PointName.Replace('/', '_') + ".imgS"))
            {
                pnt.PointFlags = pnt.PointFlags | Survey.TopoPointFlags.pfImagesAvailable;
            }
            else
            {
                pnt.PointFlags = pnt.PointFlags & (~Survey.TopoPointFlags.pfImagesAvailable);
            }
            // Updating ends before the deleted check and the add, so the point is complete when
            // the survey receives it.
            pnt.EndUpdate(false);
            //
            //if deleted dont add it to project
            if ((pnt.PointFlags & Survey.TopoPointFlags.pfDeleted) != Survey.TopoPointFlags.pfDeleted)
            {
                // A point flagged pfDeleted is neither added nor counted. Passive points raise
                // refPointAdd and every other type raises pointAdd, so each added point is counted
                // exactly once.
                m_doc.ActiveSurvey.AddTopoPoint(pnt, true, false, false);
                //
                if (pnt.PointType == LorleTor.PointType.ptPassive)
                    refPointAdd = refPointAdd + 1;
                else
                    pointAdd = pointAdd + 1;
            }
        }
        //
        public void Save(Database db, Survey.TopoPoint pnt)
        {
            //
            // Update ID
            ID = db.GetNextID();
            //
            // Append object to data base
            long iHPos = db.Append(TImportExportGFD.RECTYPE_TPOINT, 2, 0);
            //
            // Write drawing data
            WriteDrawingData(db);
            //
            // Point name
            db.WriteString(pnt.PointName);
            //
            // Point code
            db.WriteString(pnt.PointCode);
            //
            // Point desc
            db.WriteString(pnt.PointDesc);
            //
            // Point station ref
            db.WriteString(pnt.ReferenceStation);
            //
            // Point geometry
            db.WriteXYZPoint(new TXYZPoint(pnt.Origin.x,pnt.Origin.y,pnt.Origin.z,pnt.HasPointElevation));
            //
            db.WriteInt32((Int32)pnt.PointType);
            // Save writes the GPS values from PointGPSPosition, while Load fills Latitude,
            // Longitude and Height; the order latitude, longitude, height must match on both
            // sides.
            db.WriteDouble(pnt.PointGPSPosition.Latitude);
            db.WriteDouble(pnt.PointGPSPosition.Longitude);
            db.WriteDouble(pnt.PointGPSPosition.Height);
            db.WriteInt16(pnt.PointSymbol);
            //
            // Point flags
            db.WriteInt16((Int16)pnt.PointFlags);
            //
            // Point date and time
            db.WriteInt64(pnt.PointDateTime.Ticks);
            //
            // Quality consts
            db.WriteInt16(pnt.QualityPlan);
            // An empty string follows this field, and the version-2 branch of Load reads and
            // discards it.
            db.WriteInt16(pnt.QualityAlt);
            //
            // Msg Count (not used at this moment)
            db.WriteString("");
            //
            db.Post();
        }
    }

    /// <summary>
    /// Loads one GPS measurement record into the active survey as a MeasureGPS. The class only
    /// loads and has no Save.
    /// </summary>
    internal class TFieldbookMeasureGPSCE : TBasicDrawingEntityCE
    {
        OfficeDocument m_doc;
        /// <summary>
        /// Gives the ActiveDocument that the measure is built against.
        /// </summary>
        VectorDrawBaseControl m_cad;

        //
        // Constructor-Destructor
        //
        public TFieldbookMeasureGPSCE(OfficeDocument doc, VectorDrawBaseControl cad)
        {
            m_doc = doc;
            m_cad = cad;
        }
        //
        //
        //
        public void Load(Database db, long iPos, UInt16 iVersion, ref Int32 measAdd)
        {
            Survey.MeasureGPS meas = new Survey.MeasureGPS(m_cad.ActiveDocument, m_doc.ActiveSurvey);
            //
            //Draw info
            ReadDrawingData(db);
            // Color comes from ReadDrawingData. A negative value leaves the measure's pen color
            // unchanged, and ByColorIndex is switched on before the index is assigned.
            if (Color >= 0)
            {
                meas.PenColor.ByColorIndex = true;
                meas.PenColor.ColorIndex = Color;
            }

            // The date is stored as DateTime ticks in an Int64.
            meas.RecordDateTime = new DateTime(db.ReadInt64());
            //
            meas.BaseName = db.ReadString();
            meas.BasePos = db.ReadXYZPoint();
            meas.BaseGPSPos = db.ReadGPSPosition();
            // The handle is cleared and the stored UInt32 after it is read and dropped, which
            // keeps the stream position right for the next field.
            meas.BasePointHandle = null;
            UInt32 dummyInt1 = db.ReadUInt32();
            //
            meas.InstrumentBaseHeight = (float)db.ReadFloat();
            //
            meas.PointName = db.ReadString();
            meas.PointCode = db.ReadString();
            meas.PointDesc = db.ReadString();
            meas.PointPos = db.ReadXYZPoint();
            meas.PointGPSPos = db.ReadGPSPosition();
            meas.PointHandle = null;
            UInt32 dummyInt2 = db.ReadUInt32();
            //
            meas.PrismRoverHeight = (float)db.ReadFloat();
            // Three satellite counts are read in the fixed order GPS, GLS, BDU, each as an Int16.
            meas.SatCountGPS = db.ReadInt16();
            meas.SatCountGLS = db.ReadInt16();
            meas.SatCountBDU = db.ReadInt16();
            meas.HDOP = (float)db.ReadFloat();
            meas.VDOP = (float)db.ReadFloat();
            meas.PDOP = (float)db.ReadFloat();
            meas.GDOP = (float)db.ReadFloat();
            meas.HRMS = (float)db.ReadFloat();
            meas.VRMS = (float)db.ReadFloat();
            // The fix quality is stored as an Int16 and cast to GPSFixQuality.
            meas.Quality = (GPSFixQuality)db.ReadInt16();
            // Six covariance terms, read in the order XX, XY, XZ, YY, YZ, ZZ.
            meas.CovXX = db.ReadDouble();
            meas.CovXY = db.ReadDouble();
            meas.CovXZ = db.ReadDouble();
            meas.CovYY = db.ReadDouble();
            meas.CovYZ = db.ReadDouble();
            meas.CovZZ = db.ReadDouble();
            // State is read before the version tail, and its Deleted bit decides at the end
            // whether the measure is added.
            meas.State = (Survey.MeasureGPSState)db.ReadInt16();
            meas.EpochsCount = db.ReadInt32();
            //
            if (iVersion >= 2)
            {
                // The version tails nest. Version 2 adds the UTC begin and end ticks, version 3
                // adds two Int16 model IDs, and version 4 adds two floats; a version-3 record
                // reads two Int64 and two Int16 values and stops there.
                meas.UTCDateTimeBegin = new DateTime(db.ReadInt64());
                meas.UTCDateTimeEnd = new DateTime(db.ReadInt64());
                if (iVersion >= 3)
                {
                    meas.GPSModelID = db.ReadInt16();
                    meas.AntennaModelID = db.ReadInt16();
                    if (iVersion >= 4)
                    {
                        // The antenna offsets are read into locals only to advance the stream, and
                        // the measure does not receive them.
                        float antennaNorthOffset = (float)db.ReadFloat();
                        float antennaEastOffset = (float)db.ReadFloat();
                    }
                }
            }

            //add measure to Survey if not deleted
            if ((meas.State & Survey.MeasureGPSState.Deleted) != Survey.MeasureGPSState.Deleted)
            {
                // Only measures without the Deleted bit are added, and measAdd counts exactly
                // those.
                m_doc.ActiveSurvey.AddMeasure(meas, true, false);
                measAdd = measAdd + 1;
            }
        }
    }

    /// <summary>
    /// Loads a GPS alignment-offset measurement. It reads two reference points, the measured point,
    /// a distance and the offsets, then adds the result to the active survey.
    /// </summary>
    internal class TFieldbookMeasureGPSAlignOffsetCE : TBasicDrawingEntityCE
    {
        OfficeDocument m_doc;
        VectorDrawBaseControl m_cad;

        //
        // Constructor-Destructor
        //
        public TFieldbookMeasureGPSAlignOffsetCE(OfficeDocument doc, VectorDrawBaseControl cad)
        {
            m_doc = doc;
            m_cad = cad;
        }
        //
        //
        //
        public void Load(Database db, long iPos, UInt16 iVersion, ref Int32 measAdd)
        {
            Survey.MeasureGPSAlignOffset meas = new Survey.MeasureGPSAlignOffset(m_cad.ActiveDocument, m_doc.ActiveSurvey);
            //
            //Draw info
            ReadDrawingData(db);
            if (Color >= 0)
            {
                meas.PenColor.ByColorIndex = true;
                meas.PenColor.ColorIndex = Color;
            }
            //
            meas.RecordDateTime = new DateTime(db.ReadInt64());
            //
            meas.Point1Name = db.ReadString();
            // Each point block has the same layout: name, XYZ position, GPS position, then a
            // UInt32 that is discarded, and the matching handle is cleared.
            meas.Point1Pos = db.ReadXYZPoint();
            meas.Point1GPSPos = db.ReadGPSPosition();
            meas.Point1Handle = null;
            UInt32 dummyInt1 = db.ReadUInt32();
            //
            meas.Point2Name = db.ReadString();
            meas.Point2Pos = db.ReadXYZPoint();
            meas.Point2GPSPos = db.ReadGPSPosition();
            meas.Point2Handle = null;
            UInt32 dummyInt2 = db.ReadUInt32();
            //
            meas.PointName = db.ReadString();
            meas.PointCode = db.ReadString();
            meas.PointDesc = db.ReadString();
            meas.PointPos = db.ReadXYZPoint();
            meas.PointGPSPos = db.ReadGPSPosition();
            meas.PointHandle = null;
            UInt32 dummyInt3 = db.ReadUInt32();
            //
            meas.Distance = db.ReadDouble();
            // The horizontal offset is a plain double, while the vertical offset is an optional
            // TDouble.
            meas.HorizOffset = db.ReadDouble();
            meas.VertOffset = db.ReadTDouble();
            //
            meas.ReferencePointFirst = db.ReadBoolean();
            // The stored horizontal offset is measured from the first reference point; when
            // ReferencePointFirst is false its sign is flipped, so a stored 2.5 becomes -2.5.
            if (!meas.ReferencePointFirst) meas.HorizOffset = -meas.HorizOffset;
            //
            meas.State = (Survey.MeasureGPSState)db.ReadInt16();

            //add measure to Survey if not deleted
            if ((meas.State & Survey.MeasureGPSState.Deleted) != Survey.MeasureGPSState.Deleted)
            {
                m_doc.ActiveSurvey.AddMeasure(meas, true, false);
                measAdd = measAdd + 1;
            }
        }
    }

    /// <summary>
    /// Loads a GPS distance-distance measurement. It takes two reference points, the measured point
    /// and the distances from each, and decides which side the solution lies on.
    /// </summary>
    internal class TFieldbookMeasureGPSDistDistCE : TBasicDrawingEntityCE
    {
        OfficeDocument m_doc;
        VectorDrawBaseControl m_cad;

        //
        // Constructor-Destructor
        //
        public TFieldbookMeasureGPSDistDistCE(OfficeDocument doc, VectorDrawBaseControl cad)
        {
            m_doc = doc;
            m_cad = cad;
        }
        //
        //
        //
        public void Load(Database db, long iPos, UInt16 iVersion, ref Int32 measAdd)
        {
            Survey.MeasureGPSDistDist meas = new Survey.MeasureGPSDistDist(m_cad.ActiveDocument, m_doc.ActiveSurvey);
            //
            //Draw info
            ReadDrawingData(db);
            if (Color >= 0)
            {
                meas.PenColor.ByColorIndex = true;
                meas.PenColor.ColorIndex = Color;
            }
            //
            meas.RecordDateTime = new DateTime(db.ReadInt64());
            //
            meas.Point1Name = db.ReadString();
            meas.Point1Pos = db.ReadXYZPoint();
            meas.Point1GPSPos = db.ReadGPSPosition();
            meas.Point1Handle = null;
            UInt32 dummyInt1 = db.ReadUInt32();
            //
            meas.Point2Name = db.ReadString();
            meas.Point2Pos = db.ReadXYZPoint();
            meas.Point2GPSPos = db.ReadGPSPosition();
            meas.Point2Handle = null;
            UInt32 dummyInt2 = db.ReadUInt32();
            //
            meas.PointName = db.ReadString();
            meas.PointCode = db.ReadString();
            meas.PointDesc = db.ReadString();
            meas.PointPos = db.ReadXYZPoint();
            meas.PointGPSPos = db.ReadGPSPosition();
            meas.PointHandle = null;
            UInt32 dummyInt3 = db.ReadUInt32();
            //
            meas.HorizDistanceFrom1 = db.ReadDouble();
            // The horizontal distances are plain doubles and the vertical ones are optional
            // TDoubles, read alternately for point 1 and point 2.
            meas.VertDistanceFrom1 = db.ReadTDouble();
            meas.HorizDistanceFrom2 = db.ReadDouble();
            meas.VertDistanceFrom2 = db.ReadTDouble();
            //
            meas.State = (Survey.MeasureGPSState)db.ReadInt16();
            // These locals only receive the outputs of XY2DistSq.
            double xc = 0, yc = 0, A1 = 0, B1 = 0;
            // XY2DistSq is given the XY of point 1, point 2 and the measured point. Of its outputs
            // only B1 is used: B1 >= 0, zero included, sets RightSolution to true.
            LorleTor.Maths.XY2DistSq(meas.Point1Pos.X, meas.Point1Pos.Y, meas.Point2Pos.X, meas.Point2Pos.Y, meas.PointPos.X, meas.PointPos.Y, out xc, out yc, out A1, out B1);
            meas.RightSolution = B1 >= 0;

            //add measure to Survey if not deleted
            if ((meas.State & Survey.MeasureGPSState.Deleted) != Survey.MeasureGPSState.Deleted)
            {
                m_doc.ActiveSurvey.AddMeasure(meas, true, false);
                measAdd = measAdd + 1;
            }
        }
    }

    /// <summary>
    /// Loads a total-station measurement: station, target point, raw angles and distances, offsets,
    /// a second observation and auxiliary points. The result is added to the active survey.
    /// </summary>
    internal class TFieldbookMeasureTPSCE : TBasicDrawingEntityCE
    {
        OfficeDocument m_doc;
        VectorDrawBaseControl m_cad;

        //
        // Constructor-Destructor
        //
        public TFieldbookMeasureTPSCE(OfficeDocument doc, VectorDrawBaseControl cad)
        {
            m_doc = doc;
            m_cad = cad;
        }
        //
        //
        //
        public void Load(Database db, long iPos, UInt16 iVersion, ref Int32 measAdd)
        {
            Survey.MeasureTPS meas = new Survey.MeasureTPS(m_cad.ActiveDocument, m_doc.ActiveSurvey);
            //
            //Draw info
            ReadDrawingData(db);
            if (Color >= 0)
            {
                meas.PenColor.ByColorIndex = true;
                meas.PenColor.ColorIndex = Color;
            }
            //
            meas.RecordDateTime = new DateTime(db.ReadInt64());
            //
            meas.BaseName = db.ReadString();
            // The station has no GPS position in this layout; the UInt32 after it is discarded
            // like the other handle slots.
            meas.StationPos = db.ReadXYZPoint();
            meas.StationPointHandle = null;
            UInt32 dummyInt1 = db.ReadUInt32();
            //
            meas.InstrumentBaseHeight = (float)db.ReadFloat();
            //
            meas.PointName = db.ReadString();
            meas.PointCode = db.ReadString();
            meas.PointDesc = db.ReadString();
            meas.PointPos = db.ReadXYZPoint();
            meas.PointHandle = null;
            UInt32 dummyInt2 = db.ReadUInt32();
            //
            meas.PrismRoverHeight = (float)db.ReadFloat();
            // SlopeDist and Refraction are optional TDoubles, and the other angle and offset
            // fields are plain doubles.
            meas.HorizAngle = db.ReadDouble();
            meas.VertAngle = db.ReadDouble();
            meas.SlopeDist = db.ReadTDouble();
            meas.AzimutCorr = db.ReadDouble();
            meas.Refraction = db.ReadTDouble();
            meas.OffsetDistance = db.ReadDouble();
            meas.OffsetOffset = db.ReadDouble();
            meas.OffsetVertical = db.ReadDouble();
            // The second observation set uses plain doubles, SlopeDist2 included.
            meas.HorizAngle2 = db.ReadDouble();
            meas.VertAngle2 = db.ReadDouble();
            meas.SlopeDist2 = db.ReadDouble();
            // The two auxiliary points are stored as full XYZ points.
            meas.PointAux1 = db.ReadXYZPoint();
            meas.PointAux2 = db.ReadXYZPoint();
            meas.MeasureMode = (Survey.MeasureTPSMode)db.ReadInt16();
            meas.ReflectorType = (TPSReflectorType)db.ReadInt16();
            meas.State = (Survey.MeasureTPSState)db.ReadInt16();
            // The StationCoords and PointCoords bits are always set on load, whatever was stored;
            // the Deleted bit is left alone, so the check below still works.
            meas.State |= (Survey.MeasureTPSState.StationCoords | Survey.MeasureTPSState.PointCoords);
            //
            if (iVersion >= 2) 
            {
                // Version 2 adds the instrument and target model IDs, and version 3 also adds the
                // prism constant as a float and PPM as a double.
                meas.TPSModelID = db.ReadInt16();
                meas.TargetModelID = db.ReadInt16();
                //
                if (iVersion >= 3)
                {
                    meas.PrismConstant = (float)db.ReadFloat();
                    meas.PPM = db.ReadDouble();
                }
            }
            
            //add measure to Survey if not deleted
            if ((meas.State & Survey.MeasureTPSState.Deleted) != Survey.MeasureTPSState.Deleted)
            {
                m_doc.ActiveSurvey.AddMeasure(meas, true, false);
                measAdd = measAdd + 1;
            }
        }
    }
    #endregion
    #region Fieldbook
    /// <summary>
    /// Loads a fieldbook note (type, text and sketch path) and adds it to the active survey.
    /// </summary>
    internal class TFieldbookNoteCE : TBasicDrawingEntityCE
    {
        OfficeDocument m_doc;
        VectorDrawBaseControl m_cad;

        //
        // Constructor-Destructor
        //
        public TFieldbookNoteCE(OfficeDocument doc, VectorDrawBaseControl cad)
        {
            m_doc = doc;
            m_cad = cad;
        }
        //
        //
        //
        public void Load(Database db, long iPos, UInt16 iVersion)
        {
            Survey.MeasureNote note = new Survey.MeasureNote(m_cad.ActiveDocument, m_doc.ActiveSurvey);
            //
            //Draw info
            ReadDrawingData(db);
            //
            note.RecordDateTime = new DateTime(db.ReadInt64());
            // The note type is stored as an Int16.
            note.NoteType = (Survey.MeasureNoteType)db.ReadInt16();
            note.Note = db.ReadString();
            note.PathSketch = db.ReadString();
            //
            if (iVersion >= 2)
            {
                // The version-2 string is read only to advance the stream. Notes have no state
                // check and no counter, and they are added with the first AddMeasure flag set to
                // false, unlike the measures above.
                String dummyString = db.ReadString();
            }

            //add measure to Survey
            m_doc.ActiveSurvey.AddMeasure(note, false, false);
        }
    }
    #endregion
    #region Parcel
    /// <summary>
    /// Reads parcel records into Survey.Parcel objects and writes CAD polylines back in the same
    /// record layout. Load takes the vertex count, the parcel name, a block of header fields and
    /// then one block per vertex; Save writes all of these with defaults except the geometry.
    /// </summary>
    internal class TParcelCE : TBasicDrawingEntityCE
    {
        OfficeDocument m_doc;
        VectorDrawBaseControl m_cad;

        //
        // Constructor-Destructor
        //
        public TParcelCE(OfficeDocument doc, VectorDrawBaseControl cad)
        {
            m_doc = doc;
            m_cad = cad;
        }
        //
        //
        //
        public void Load(Database db, long iPos)
        {
            // Read drawing data
            ReadDrawingData(db);
            //
            // Read vertices number
            UInt32 veticesNumber = db.ReadUInt32();
            //
            // Read parcel name
            string parcelName = db.ReadString();
            //
            // Ignore info not being used
            Boolean dummyBool = db.ReadBoolean();
            // The header fields after the name are Boolean, XYZ, two TDoubles, Boolean, Int16 and
            // string, and Save writes this same sequence. Of these, only the Int16 is used.
            TXYZPoint dummyTXYZPoint = db.ReadXYZPoint();
            TDouble dummyTDouble1 = db.ReadTDouble();
            TDouble dummyTDouble2 = db.ReadTDouble();
            Boolean dummyBool2 = db.ReadBoolean();
            // Despite its name, a value of 1 here marks the parcel as EMP further down.
            Int16 dummyInt = db.ReadInt16();
            // Only records with more than one vertex create a parcel. A name containing '+' and no
            // '-', such as "12+3", marks a building, while "12+3-1" does not.
            string dummyString = db.ReadString();
            //
            //
            if (veticesNumber > 1)
            {
                // Create parcel
                Survey.Parcel parcel = new Survey.Parcel(m_cad.ActiveDocument, m_doc.ActiveSurvey, parcelName);
                //
                if (parcelName.IndexOf('+') >= 0 && parcelName.IndexOf('-') < 0)
                    parcel.Building = true;
                //
                if (dummyInt == 1)
                    parcel.EMP = true;
                //
                // Read vertex
                for (Int32 i = 0; i < veticesNumber; i++)
                {
                    // Each vertex block holds XYZ, a UInt32 flag, a double bulge, a point name and
                    // a station-type string. The flag and bulge are read but not passed to
                    // AddVertex.
                    TXYZPoint vertexXYZ = db.ReadXYZPoint();
                    //
                    UInt32 flag = db.ReadUInt32();
                    double bulge = db.ReadDouble();
                    //
                    string pointName = db.ReadString();
                    //
                    string statType = db.ReadString();
                    // A station type of exactly two characters is split, so "B3" gives letter "B"
                    // and number "3"; any other length, empty included, gives two empty strings.
                    string pntLetter;
                    string pntNumber;
                    //
                    if (statType.Length == 2)
                    {
                        pntLetter = statType.Substring(0, 1);
                        pntNumber = statType.Substring(1, 1);
                    }
                    else
                    {
                        pntLetter = "";
                        pntNumber = "";
                    }
                    //
                    Survey.TopoPoint pnt;
                    // Both outcomes of the lookup call AddVertex with the same arguments, so a
                    // vertex is added whether or not a survey point with that name exists.
                    if (m_doc.ActiveSurvey.FindPointByName(pointName, true, false, out pnt))
                    {
                        var pointId = pnt.Handle;
                        // The stored XYZ point is turned into a CAD point before it is added as a
                        // parcel vertex.
                        parcel.AddVertex(Survey.Utilities.XYZPoint2vdPoint(vertexXYZ), pointName, pntLetter, pntNumber, null);
                    }
                    else
                        parcel.AddVertex(Survey.Utilities.XYZPoint2vdPoint(vertexXYZ), pointName, pntLetter, pntNumber, null);
                }
                //
                // Close polyline
                parcel.CheckClose();
                //
                // Add parcel to survey
                m_doc.ActiveSurvey.AddParcel(parcel, true, false);
            }
        }
        //
        public void Save(Database db, vdPolyline pline)
        {
            // An empty polyline writes nothing, not even a record header.
            if (pline.VertexList.Count > 0)
            {
                Boolean isClose;
                //
                // Update ID
                ID = db.GetNextID();
                //
                // Append object to data base
                long iHPos = db.Append(TImportExportGFD.RECTYPE_PARCEL, 2, 0);
                //
                // Write drawing data
                WriteDrawingData(db);
                //
                // Write vertex number
                isClose = CAD.CADFunctions.IsPolylineClosed(pline);
                // A closed polyline is written with its first vertex repeated at the end. For
                // example, 4 vertices give a count of 5 and are written as indices 0, 1, 2, 3, 0.
                if (isClose)
                    db.WriteUInt32((UInt32)(pline.VertexList.Count + 1));
                else
                    db.WriteUInt32((UInt32)pline.VertexList.Count);
                //
                // Parcel name and the header fields that Load reads
                db.WriteString("");
                // These defaults mirror the header that Load reads. An empty name gives no
                // building flag, and the Int16 of 0 gives no EMP flag on reload.
                db.WriteBoolean(false);
                db.WriteXYZPoint(new TXYZPoint());
                db.WriteTDouble(new TDouble(0.0, false));
                db.WriteTDouble(new TDouble(0.0, false));
                db.WriteBoolean(false);
                db.WriteInt16(0);
                db.WriteString("");
                //
                // Add Vertex to parcel
                TXYZPoint pntXYZ = new TXYZPoint();
                //
                // Write point xyz
                for (Int32 i = 0; i < pline.VertexList.Count; i++)
                {
                    // One TXYZPoint is reused for every vertex, and Z is always marked as present.
                    pntXYZ.X = pline.VertexList[i].x;
                    pntXYZ.Y = pline.VertexList[i].y;
                    pntXYZ.Z.Value = pline.VertexList[i].z;
                    pntXYZ.Z.IsValue = true;
                    db.WriteXYZPoint(pntXYZ);
                    //
                    // Write flag
                    db.WriteUInt32(0);
                    //
                    // Bulge
                    db.WriteDouble(pline.VertexList[i].Bulge);
                    //
                    // Point name and station type
                    db.WriteString("");
                    // An empty name and an empty station type make Load give empty letter and
                    // number strings.
                    db.WriteString("");
                }
                //
                if (isClose)
                {
                    // The closing vertex copies index 0, its bulge included, to match the extra
                    // count written above.
                    pntXYZ.X = pline.VertexList[0].x;
                    pntXYZ.Y = pline.VertexList[0].y;
                    pntXYZ.Z.Value = pline.VertexList[0].z;
                    pntXYZ.Z.IsValue = true;
                    db.WriteXYZPoint(pntXYZ);
                    //
                    // Write flag
                    db.WriteUInt32(0);
                    //
                    // Bulge
                    db.WriteDouble(pline.VertexList[0].Bulge);
                    //
                    // Point name and station type
                    db.WriteString("");
                    db.WriteString("");
                }
                //
                // Close data base
                db.Post();
            }
        }
    }

    #endregion
}
