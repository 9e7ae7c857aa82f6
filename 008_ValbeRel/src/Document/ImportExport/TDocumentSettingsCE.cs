/*
 * Moves a document's unit, precision and coordinate-naming settings between an OfficeDocument and
 * a Database record. Save appends a record, writes the settings in a fixed order, adds a constant
 * tail and posts it. Load reads the settings back in the same order from the current record
 * position into the same document.
 */
using System;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.Control;
using VectorDraw.Professional.vdFigures;
using System.Windows.Forms;
using VectorDraw.Serialize;
using VectorDraw.Geometry;
using LorleTor;
using VectorDraw.Professional.dbCommon ;
using VectorDraw.Professional.vdCollections;

namespace ValbeRel.Document.ImportExport
{
    class TDocumentSettingsCE
    {
        /// <summary>
        /// Document whose DocumentSettings Save reads and Load overwrites field by field.
        /// </summary>
        OfficeDocument m_doc;
        
        public TDocumentSettingsCE(OfficeDocument doc)
        {
            m_doc = doc;
        }
        /// <summary>
        /// Reads each field in turn from the current position, so the order and types must match
        /// Save exactly: five Int16 unit values, eight Int16 decimal counts, one Boolean, then
        /// three strings.
        /// </summary>
        public void Load(Database db, long iPos, ushort iVersion)
        {
            // Each unit value comes back through a plain cast, so whatever Int16 was stored
            // becomes the enum value even when no named member matches it.
            m_doc.DocumentSettings.Units.DistanceUnit = (TDistanceUnits)db.ReadInt16();
            m_doc.DocumentSettings.Units.AngleType = (TAngleType)db.ReadInt16();
            m_doc.DocumentSettings.Units.AngleDirection = (TAngleDirection)db.ReadInt16();
            m_doc.DocumentSettings.Units.SlopeType = (TSlopeType)db.ReadInt16();
            m_doc.DocumentSettings.Units.StationType = (TStationType)db.ReadInt16();

            m_doc.DocumentSettings.Precision.CoordsDecs = db.ReadInt16();
            m_doc.DocumentSettings.Precision.ElevationDecs = db.ReadInt16();
            m_doc.DocumentSettings.Precision.DistanceDecs = db.ReadInt16();
            m_doc.DocumentSettings.Precision.AngleDecs = db.ReadInt16();
            m_doc.DocumentSettings.Precision.StationDecs = db.ReadInt16();
            m_doc.DocumentSettings.Precision.SlopeDecs = db.ReadInt16();
            m_doc.DocumentSettings.Precision.AreasDecs = db.ReadInt16();
            m_doc.DocumentSettings.Precision.VolumeDecs = db.ReadInt16();

            // CoordOrderXY comes before the three axis names, matching the Boolean-then-strings
            // order that Save writes.
            m_doc.DocumentSettings.Coordinates.CoordOrderXY = db.ReadBoolean();
            m_doc.DocumentSettings.Coordinates.EastName = db.ReadString();
            m_doc.DocumentSettings.Coordinates.NorthName = db.ReadString();
            m_doc.DocumentSettings.Coordinates.ElevName = db.ReadString();
        }
        /// <summary>
        /// No record position is kept, so every call appends a fresh record rather than editing
        /// one; Post then commits it.
        /// </summary>
        public void Save(Database db)
        {
            db.Append(103, 4,0);

            db.WriteInt16((Int16)m_doc.DocumentSettings.Units.DistanceUnit);
            db.WriteInt16((Int16)m_doc.DocumentSettings.Units.AngleType);
            db.WriteInt16((Int16)m_doc.DocumentSettings.Units.AngleDirection);
            db.WriteInt16((Int16)m_doc.DocumentSettings.Units.SlopeType);
            db.WriteInt16((Int16)m_doc.DocumentSettings.Units.StationType);

            db.WriteInt16(m_doc.DocumentSettings.Precision.CoordsDecs);
            db.WriteInt16(m_doc.DocumentSettings.Precision.ElevationDecs);
            db.WriteInt16(m_doc.DocumentSettings.Precision.DistanceDecs);
            db.WriteInt16(m_doc.DocumentSettings.Precision.AngleDecs);
            db.WriteInt16(m_doc.DocumentSettings.Precision.StationDecs);
            db.WriteInt16(m_doc.DocumentSettings.Precision.SlopeDecs);
            db.WriteInt16(m_doc.DocumentSettings.Precision.AreasDecs);
            db.WriteInt16(m_doc.DocumentSettings.Precision.VolumeDecs);
            
            db.WriteBoolean(m_doc.DocumentSettings.Coordinates.CoordOrderXY);
            db.WriteString(m_doc.DocumentSettings.Coordinates.EastName);
            db.WriteString(m_doc.DocumentSettings.Coordinates.NorthName);
            db.WriteString(m_doc.DocumentSettings.Coordinates.ElevName);

            // old stuff
            db.WriteInt16((Int16)30);
            db.WriteString(Resource1.String80);
            // Everything from the old-stuff marker to Post ignores m_doc, so every saved settings
            // record ends with the same tail.
            db.WriteString("");
            db.WriteString("");
            db.WriteString("");
            db.WriteBoolean(false);
            db.WriteBoolean(false);
            db.WriteString("");
            db.WriteBoolean(true);
            db.WriteString("");
            db.WriteBoolean(false);
            db.WriteString("");
            // end of old stuff

            db.Post();

        }
    }
}
