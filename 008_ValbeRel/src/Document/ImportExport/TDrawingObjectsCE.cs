/*
 * Converts drawing entities between positional records in a Database and VectorDraw entities in
 * the control's active layout. Every entity class first reads or writes the shared header through
 * its base class, then its own fields. Load builds a vd entity, binds it to the active document,
 * applies document defaults and adds it to the layout. Save takes a new ID, opens a record with
 * Append, writes the header and fields, and finishes with Post. Reads carry no field tags, so each
 * Load must consume fields in exactly the order and sizes its Save writes them.
 */
using System;
using VectorDraw.Professional.ActionUtilities;

using VectorDraw.Professional.Control;

using System.Windows.Forms;
using System.Drawing;
using VectorDraw.Professional.ConstantValues;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.Utilities;
using VectorDraw.Serialize;

using ValbeRel.Document.Survey;

using LorleTor;
using ValbeRel.Document.CAD;


using Microsoft.Win32;

namespace ValbeRel.Document.ImportExport
{
    /// <summary>
    /// Holds the header shared by every record kind; derived classes call ReadDrawingData or
    /// WriteDrawingData before their own fields so that the header always comes first in the
    /// record.
    /// </summary>
    internal abstract class TBasicDrawingEntityCE
    {
        /// <summary>
        /// Save overwrites this with db.GetNextID(), and Load overwrites it with the stored value.
        /// </summary>
        internal UInt32 ID;
        internal UInt32 IDSubDoc;

        public Int32 Layer;
        /// <summary>
        /// A negative value means no colour index; every Load sets PenColor from this only when it
        /// is 0 or more, so the -1 default leaves the pen colour untouched.
        /// </summary>
        public Int16 Color;
        public Int16 Linetype;
        public float LTScale;

        /// <summary>
        /// Save changes only ID, so the header fields written by a fresh instance are these
        /// defaults, or whatever a previous Load on the same instance left.
        /// </summary>
        public TBasicDrawingEntityCE()
        {
            ID = 0;
            IDSubDoc = 0;
            Color = -1;
            Layer = 0;
            Linetype = -1;
            LTScale = 1.0f;
        }

        /// <summary>
        /// Reads UInt32, UInt32, Int32, Int16, Int16 and float in turn, the same sequence
        /// WriteDrawingData emits; a change to one method must be mirrored in the other.
        /// </summary>
        public void ReadDrawingData(Database db)
        {
            ID = db.ReadUInt32();
            IDSubDoc = db.ReadUInt32();
            Layer = db.ReadInt32();
            Color = db.ReadInt16();
            Linetype = db.ReadInt16();
            LTScale = db.ReadFloat();
        }

        public void WriteDrawingData(Database db)
        {
            db.WriteUInt32(ID);
            db.WriteUInt32(IDSubDoc);
            db.WriteInt32(Layer);
            db.WriteInt16(Color);
            db.WriteInt16(Linetype);
            db.WriteFloat(LTScale);
        }
    }

    #region " TDrawingLineCE "

    internal class TDrawingLineCE : TBasicDrawingEntityCE
    {
        VectorDrawBaseControl m_cad;

        public TDrawingLineCE(VectorDrawBaseControl cad)
		{
            m_cad = cad;
		}

        /// <summary>
        /// Reads the header, two points and two UInt32 fields, in the order Save writes them.
        /// </summary>
        public void Load(Database db, long iPos)
        {
            ReadDrawingData(db);
            TXYZPoint vStartPoint = db.ReadXYZPoint();
            TXYZPoint vEndPoint = db.ReadXYZPoint();
            UInt32 iLineWeight = db.ReadUInt32();
            UInt32 iColor = db.ReadUInt32();

            vdLine vLine = new vdLine();
            vLine.StartPoint.x = vStartPoint.X;
            vLine.StartPoint.y = vStartPoint.Y;
            // Z is optional in the stored point and is copied only when present.
            if (vStartPoint.Z.IsValue) vLine.StartPoint.z = vStartPoint.Z.Value;
            vLine.EndPoint.x = vEndPoint.X;
            vLine.EndPoint.y = vEndPoint.Y;
            if (vEndPoint.Z.IsValue) vLine.EndPoint.z = vEndPoint.Z.Value;
            // Only the header colour index reaches the entity; the per-record colour field read
            // above is not applied.
            if (Color >= 0)
            {
                vLine.PenColor.ByColorIndex = true;
                vLine.PenColor.ColorIndex = Color;
            }
            // The entity is bound to the active document before defaults are applied and before it
            // joins the layout's entity collection.
            bool b = vLine.SetUnRegisterDocument(m_cad.ActiveDocument);
            bool b1 = vLine.setDocumentDefaults();
            m_cad.ActiveDocument.ActiveLayOut.Entities.AddItem(vLine);
        }

        public void Save(Database db, vdLine line)
        {
            // The ID is assigned before WriteDrawingData so that the header carries the new ID.
            ID = db.GetNextID();
            long iPos = db.Append(200, 1, 0);

            WriteDrawingData(db);
            db.WriteXYZPoint(Utilities.vdPoint2XYZPoint(line.StartPoint));
            db.WriteXYZPoint(Utilities.vdPoint2XYZPoint(line.EndPoint));
            db.WriteUInt32(0);	// Lineweight & Color
            db.WriteUInt32(0);
            db.Post();
        }
    }

    #endregion

    #region " TDrawingArcCE "

    /// <summary>
    /// Stores centre, radius, start and end angles, a direction flag and three UInt32 fields.
    /// </summary>
    internal class TDrawingArcCE : TBasicDrawingEntityCE
    {
        VectorDrawBaseControl m_cad;

        public TDrawingArcCE(VectorDrawBaseControl cad)
		{
            m_cad = cad;
		}

        public void Load(Database db, long iPos)
        {
            ReadDrawingData(db);
            TXYZPoint vCenter = db.ReadXYZPoint();
            double iRadius = db.ReadDouble();
            double iStartAngle = db.ReadDouble();
            double iEndAngle = db.ReadDouble();
            // Save always writes false for this flag, so records produced here read back false.
            Boolean bIsCCW = db.ReadBoolean();
            UInt32 iLineWeight = db.ReadUInt32();
            UInt32 iColor = db.ReadUInt32();
            UInt32 iUnknown = db.ReadUInt32();

            vdArc vArc = new vdArc();
            // The stored point is converted to a vdPoint as a whole here, unlike the line, which
            // copies coordinates one by one.
            vArc.Center = Utilities.XYZPoint2vdPoint(vCenter);
            vArc.StartAngle = iStartAngle;
            vArc.EndAngle = iEndAngle;
            // Angles and radius are assigned exactly as read; Load applies no reflection.
            vArc.Radius = iRadius;
            if (Color >= 0)
            {
                vArc.PenColor.ByColorIndex = true;
                vArc.PenColor.ColorIndex = Color;
            }
            bool b = vArc.SetUnRegisterDocument(m_cad.ActiveDocument);
            bool b1 = vArc.setDocumentDefaults();
            m_cad.ActiveDocument.ActiveLayOut.Entities.AddItem(vArc);
        }

        public void Save(Database db, vdArc arc)
        {
            ID = db.GetNextID();
            long iPos = db.Append(203, 1, 0);

            WriteDrawingData(db);
            db.WriteXYZPoint(Utilities.vdPoint2XYZPoint(arc.Center));
            db.WriteDouble(arc.Radius);
            // An extrusion of (0,0,-1) means the arc lies in a mirrored plane, so its angles are
            // reflected through pi and normalised before writing, and the reflection turns the
            // arc's direction, so the reflected end angle becomes the start; other extrusions
            // write the angles unchanged. For example, an end angle of 0.5 is stored as the start
            // angle pi - 0.5, about 2.64.
            if (arc.ExtrusionVector.x == 0 && arc.ExtrusionVector.y == 0 && arc.ExtrusionVector.z == -1)
            {
                db.WriteDouble(Maths.AdjustAngle(Math.PI - arc.EndAngle, TAngleType.atUNIT));
                db.WriteDouble(Maths.AdjustAngle(Math.PI - arc.StartAngle, TAngleType.atUNIT));
            }
            else
            {
                db.WriteDouble(arc.StartAngle);
                db.WriteDouble(arc.EndAngle);
            }
            // Written as false in both branches above, including the mirrored case.
            db.WriteBoolean(false);
            db.WriteUInt32(0); // Lineweight
            db.WriteUInt32(0); // Color
            db.WriteUInt32(0);
            db.Post();
        }
    }

    #endregion

    #region " TDrawingCircleCE "

    internal class TDrawingCircleCE : TBasicDrawingEntityCE
    {
        VectorDrawBaseControl m_cad;

        public TDrawingCircleCE(VectorDrawBaseControl cad)
		{
            m_cad = cad;
		}

        /// <summary>
        /// Records of version 2 or later carry three more UInt32 style fields after the colour;
        /// they must be read to keep the stream aligned even though the circle does not use them.
        /// </summary>
        public void Load(Database db, long iPos, UInt16 iVersion)
        {
            ReadDrawingData(db);
            TXYZPoint vCenter = db.ReadXYZPoint();
            double iRadius = db.ReadDouble();
            UInt32 iLineWeight = db.ReadUInt32();
            UInt32 iColor = db.ReadUInt32();
            if (iVersion >= 2)
            {
                UInt32 iStyle = db.ReadUInt32();
                UInt32 iStyleColor = db.ReadUInt32();
                UInt32 iStyleWeight = db.ReadUInt32();
            }

            vdCircle vCircle = new vdCircle();
            vCircle.Center = Utilities.XYZPoint2vdPoint(vCenter);
            vCircle.Radius = iRadius;
            if (Color >= 0)
            {
                vCircle.PenColor.ByColorIndex = true;
                vCircle.PenColor.ColorIndex = Color;
            }
            bool b = vCircle.SetUnRegisterDocument(m_cad.ActiveDocument);
            bool b1 = vCircle.setDocumentDefaults();
            m_cad.ActiveDocument.ActiveLayOut.Entities.AddItem(vCircle);
        }

        public void Save(Database db, vdCircle circle)
        {
            ID = db.GetNextID();
            // The second argument is 2, and the five trailing UInt32 fields below match the
            // version-2 layout that Load reads.
            long iPos = db.Append(202, 2, 0);

            WriteDrawingData(db);
            db.WriteXYZPoint(Utilities.vdPoint2XYZPoint(circle.Center));
            db.WriteDouble(circle.Radius);
            db.WriteUInt32(0);	// Lineweight
            db.WriteUInt32(0);	// Color
            db.WriteUInt32(0);	// Style
            db.WriteUInt32(0);	// Style Color
            db.WriteUInt32(0);	// Style Lineweight
            db.Post();
        }
    }

    #endregion

    #region " TDrawingPolylineCE "

    internal class TDrawingPolylineCE : TBasicDrawingEntityCE
    {
        VectorDrawBaseControl m_cad;

        public TDrawingPolylineCE(VectorDrawBaseControl cad)
        {
            m_cad = cad;
        }

        /// <summary>
        /// From version 2 an Int16 closed flag follows the point count, and each vertex is stored
        /// as a point, a UInt32 and a double bulge.
        /// </summary>
        public void Load(Database db, long iPos, UInt16 iVersion)
        {
            ReadDrawingData(db);
            UInt32 iPoints = db.ReadUInt32();
            if (iVersion >= 2)
            {
                Int16 iClosed = db.ReadInt16();
            }

            TXYZPoint vPoint;
            double fBulge;
            UInt32 iColor;

            vdPolyline pline = new vdPolyline();

            if (Color >= 0)
            {
                pline.PenColor.ByColorIndex = true;
                pline.PenColor.ColorIndex = Color;
            }

            // A count of zero gives a polyline with no vertices, and it is still added to the
            // layout.
            for (int i = 0; i < iPoints; i++)
            {
                vPoint = db.ReadXYZPoint();
                iColor = db.ReadUInt32();
                fBulge = db.ReadDouble();

                Vertex v = new Vertex();
                v.Bulge = fBulge;
                v.x = vPoint.X;
                v.y = vPoint.Y;
                v.z = vPoint.Z.Value;
                // Each vertex keeps its stored bulge, so arc segments between vertices are
                // preserved on load.
                bool b = pline.AppendVertex(v);
            }
            bool b1 = pline.SetUnRegisterDocument(m_cad.ActiveDocument);
            pline.setDocumentDefaults();
            m_cad.ActiveDocument.ActiveLayOut.Entities.AddItem(pline);
        }

        /// <summary>
        /// An empty vertex list writes nothing at all: no ID is taken and no record is appended.
        /// </summary>
        public void Save(Database db, vdPolyline pline)
        {
            // A single point object is reused for every vertex; all of its fields are overwritten
            // each time, and IsValue is set so Z is always written.
            TXYZPoint vPoint = new TXYZPoint();
            bool bIsClosed;

            if (pline.VertexList.Count > 0)
            {
                ID = db.GetNextID();
                long iPos = db.Append(205, 2, 0);

                WriteDrawingData(db);
                // A closed polyline is written as an open one with its first vertex repeated at
                // the end; for a closed square of 4 vertices the count is 5 and the fifth vertex
                // equals the first.
                bIsClosed = CADFunctions.IsPolylineClosed(pline);
                if (bIsClosed)
                {
                    db.WriteUInt32((uint)pline.VertexList.Count + 1);
                }
                else
                {
                    db.WriteUInt32((uint)pline.VertexList.Count);
                }
                // The closed flag is always written as 0, so the closing is carried only by the
                // repeated vertex.
                db.WriteInt16(0);
                for (int i = 0; i < pline.VertexList.Count; i++)
                {
                    vPoint.X = pline.VertexList[i].x;
                    vPoint.Y = pline.VertexList[i].y;
                    vPoint.Z.Value = pline.VertexList[i].z;
                    vPoint.Z.IsValue = true;
                    db.WriteXYZPoint(vPoint);
                    db.WriteUInt32(0);
                    db.WriteDouble(pline.VertexList[i].Bulge);
                }
                if (bIsClosed)
                {
                    vPoint.X = pline.VertexList[0].x;
                    vPoint.Y = pline.VertexList[0].y;
                    vPoint.Z.Value = pline.VertexList[0].z;
                    vPoint.Z.IsValue = true;
                    db.WriteXYZPoint(vPoint);
                    db.WriteUInt32(0);
                    // The repeated vertex also takes the first vertex's bulge.
                    db.WriteDouble(pline.VertexList[0].Bulge);
                }
                db.Post();
            }
        }
    }

    #endregion

    #region " TDrawingTextCE "

    internal class TDrawingTextCE : TBasicDrawingEntityCE
    {
        VectorDrawBaseControl m_cad;

        public TDrawingTextCE(VectorDrawBaseControl cad)
        {
            m_cad = cad;
        }

        /// <summary>
        /// After the header and insertion point come a UInt32, the string, then rotation, height
        /// and width factor as doubles.
        /// </summary>
        public void Load(Database db, long iPos)
        {
            ReadDrawingData(db);
            TXYZPoint vPoint = db.ReadXYZPoint();
            UInt32 iColor = db.ReadUInt32();
            String s = db.ReadString();
            double fRotation = db.ReadDouble();
            double fHeight = db.ReadDouble();
            double fWidthFactor = db.ReadDouble();

            vdText vText = new vdText();
            vText.InsertionPoint = Utilities.XYZPoint2vdPoint(vPoint);
            // The string is assigned as read, and rotation is passed to vdText without any
            // conversion.
            vText.TextString = s;
            vText.Rotation = fRotation;
            vText.Height = fHeight;
            vText.WidthFactor = fWidthFactor;
            if (Color >= 0)
            {
                vText.PenColor.ByColorIndex = true;
                vText.PenColor.ColorIndex = Color;
            }
            bool b = vText.SetUnRegisterDocument(m_cad.ActiveDocument);
            bool b1 = vText.setDocumentDefaults();
            m_cad.ActiveDocument.ActiveLayOut.Entities.AddItem(vText);
        }

        public void Save(Database db, vdText text)
        {
            ID = db.GetNextID();
            long iPos = db.Append(204, 1, 0);

            WriteDrawingData(db);
            db.WriteXYZPoint(Utilities.vdPoint2XYZPoint(text.InsertionPoint));
            // The text's colour is not stored in this field; only the header colour index is
            // written.
            db.WriteUInt32(0);	// Color
            db.WriteString(text.TextString);
            db.WriteDouble(text.Rotation);
            db.WriteDouble(text.Height);
            db.WriteDouble(text.WidthFactor);
            // Post completes the record opened by Append; every Save above ends the same way after
            // its last field is written.
            db.Post();
        }
    }

    #endregion
}
