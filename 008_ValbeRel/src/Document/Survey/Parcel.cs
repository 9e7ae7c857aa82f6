/*
 * Defines a survey parcel: a drawable shape built from an ordered chain of vertex points, with a
 * parallel list that holds each vertex's point name, colour, linetype and handle. AddVertex and
 * RemoveVertexAt keep the two lists the same length and clear two cached results: the label
 * position and the area/perimeter. FillShapeEntities rebuilds the drawing from these lists each
 * time it runs: a filled polygon when the Close flag is set, one line per segment and a centred
 * name label. Grip index 0 is the label and vertices follow from index 1. Serialize and
 * DeSerialize store the same fields under matching names.
 */
using System;
using System.Collections.Generic;


using VectorDraw.Serialize;

using VectorDraw.Geometry;
using VectorDraw.Render;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.Constants;


namespace ValbeRel.Document.Survey
{
    public class Parcel : vdShape
    {
        /// <summary>
        /// Source of the layer, text style and display settings used when drawing; when null,
        /// FillShapeEntities draws nothing.
        /// </summary>
        private SurveyDocument                              m_docSurvey;
        public uint                                         IDSubproject;
        private string                                      m_sParcelName;
        /// <summary>
        /// Only copied by MatchProperties; drawing builds a new polyline on each call rather than
        /// using this field.
        /// </summary>
        private vdPolyline                                  m_Polyline;
        private vdHatchProperties                           m_hatchProperties;
        /// <summary>
        /// Vertex geometry, kept index-aligned with m_lstParcelVertexes; FillShapeEntities reads
        /// both lists at the same index.
        /// </summary>
        private Vertexes                                    m_lstVertexes;
        private List<ParcelVertex>                          m_lstParcelVertexes;
        /// <summary>
        /// Bit flags: Close, Building, EMP and Survey are tested and set independently with &amp;
        /// and |.
        /// </summary>
        private ParcelType                                  m_parcelType;
        /// <summary>
        /// True while m_posLabel holds a computed or user-moved position; cleared by vertex changes
        /// so the label is recomputed.
        /// </summary>
        private bool                                        m_bPosLabel;
        private gPoint                                      m_posLabel;

        /* Calculated Area / Perimeter parcel */
        private bool                                        m_bAreaPerimeter;
        /// <summary>
        /// Valid only while m_bAreaPerimeter is true; the Area and Perimeter getters refill it on
        /// demand.
        /// </summary>
        private double                                      m_dArea;
        private double                                      m_dPerimeter;

        public Parcel() : base()
        {
            // A new parcel starts open, unnamed and flagged only as Survey, with both caches
            // marked invalid.
            IDSubproject = 0;
            m_docSurvey = null;
            m_sParcelName = "";
            m_Polyline = null;
            m_lstVertexes = null;
            m_lstParcelVertexes = null;
            m_hatchProperties = null;
            m_bPosLabel = false;
            m_posLabel = new gPoint(0.0, 0.0, 0.0);
            m_parcelType = ParcelType.Survey;
            m_bAreaPerimeter = false;
            m_dArea = 0.0;
            m_dPerimeter = 0.0;
        }
        public Parcel(vdDocument Doc, SurveyDocument docSurvey, string sName)
            : this()
        {
            // With a null survey document the parcel keeps the defaults from the parameterless
            // constructor and is not bound to Doc.
            if (docSurvey != null)
            {
                m_docSurvey = docSurvey;
                IDSubproject = docSurvey.ID;
                // Names are kept upper-case here and in the ParcelName setter, though DeSerialize
                // stores the name as read.
                m_sParcelName = sName.ToUpper();

                bool brc = SetUnRegisterDocument(Doc);
                brc = setDocumentDefaults();

            }
        }
        public string ParcelName
        {
            get { return m_sParcelName; }
            // History records the value as given, but the stored name is upper-cased, so "a12"
            // becomes "A12".
            set { AddHistory("Parcel name", value); m_sParcelName = value.ToUpper(); }
        }
        public SurveyDocument SurveyDocument
        {
            get { return m_docSurvey; }
            set { m_docSurvey = value; }
        }
        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            Parcel from = _from as Parcel;
            if (from == null)
                return;
            // Points are deep-copied and the vertex-info list is a new list with the same
            // elements, while the polyline and hatch references are shared with the source.
            m_docSurvey = from.m_docSurvey;
            IDSubproject = from.IDSubproject;
            m_Polyline = from.m_Polyline;
            Vertexes vertexes = null;
            if (from.m_lstVertexes != null)
            {
                vertexes = new Vertexes();
                for (int indx = 0; indx < from.m_lstVertexes.Count; indx++)
                    vertexes.Add(new gPoint(from.m_lstVertexes[indx].VertexPoint));
            }
            m_lstVertexes = vertexes;
            m_lstParcelVertexes = from.m_lstParcelVertexes == null ? null : new List<ParcelVertex>(from.m_lstParcelVertexes);
            m_hatchProperties = from.m_hatchProperties;
            m_sParcelName = from.ParcelName;
            m_parcelType = from.m_parcelType;
            m_bPosLabel = from.m_bPosLabel;
            m_posLabel = new gPoint(from.m_posLabel);
            m_bAreaPerimeter = from.m_bAreaPerimeter;
            m_dArea = from.m_dArea;
            m_dPerimeter = from.m_dPerimeter;

            base.MatchProperties(_from, thisdocument);
        }
        public override void FillShapeEntities(ref vdEntities entities)
        {
            // Nothing is produced until the parcel has a survey document and at least two
            // vertices.
            if (m_docSurvey != null && m_lstVertexes != null)
            {
                if (m_lstVertexes.Count > 1)
                {
                    // The fill polygon is added to entities first and filled with vertices
                    // afterwards; it still draws with all points because the list holds the same
                    // object.
                    if (Closed)
                    {
                        vdPolyline polyline = new vdPolyline();
                        polyline.MatchProperties(this, Document);
                        polyline.HatchProperties = new vdHatchProperties(VdConstFill.VdFillModeSolid);
                        // Buildings fill green and other parcels red, both half-transparent with
                        // alpha 125.
                        if (Building)
                            polyline.HatchProperties.FillColor.FromRGB(0, 255, 0);
                        else
                            polyline.HatchProperties.FillColor.FromRGB(255, 0, 0);
                        polyline.HatchProperties.FillColor.AlphaBlending = 125;
                        polyline.Flag = VdConstPlineFlag.PlFlagCLOSE;

                        entities.AddItem(polyline);
                        for (int indx = 0; indx < m_lstVertexes.Count; indx++)
                        {
                            polyline.VertexList.Add(m_lstVertexes[indx].VertexPoint);
                        }
                    }

                    // Segment indx runs from vertex indx-1 to vertex indx and takes its style from
                    // the vertex-info entry at indx, so entry 0's colour and linetype are never
                    // drawn.
                    for (int indx = 1; indx < m_lstVertexes.Count; indx++)
                    {
                        vdLine line = new vdLine();
                        line.MatchProperties(this, Document);
                        line.LineWeight = VdConstLineWeight.VdLnW_100;
                        // Colour and linetype are compared with localised display strings, so the
                        // stored text must match the current language's wording.
                        if (m_lstParcelVertexes[indx].Color == MultiLang.ml.ml_string(591, "Black"))
                        {
                            // The Black entry maps to colour index 0 and any other text maps to
                            // colour index 6.
                            line.PenColor.ColorIndex = 0;
                        }
                        else
                        {
                            line.PenColor.ColorIndex = 6;
                        }

                        if (m_lstParcelVertexes[indx].Linetype == MultiLang.ml.ml_string(170, "Continuous"))
                        {
                            // The linetype entry selects a document linetype: Continuous maps to
                            // "Continuous", Dash to "DASHED2" and any other value to "DASH".
                            line.LineType = Document.LineTypes.FindName("Continuous");
                        }
                        else if (m_lstParcelVertexes[indx].Linetype == MultiLang.ml.ml_string(587, "Dash"))
                        {
                            line.LineType = Document.LineTypes.FindName("DASHED2");
                        }
                        else
                        {
                            line.LineType = Document.LineTypes.FindName("DASH");
                        }
                        
                        line.StartPoint = m_lstVertexes[indx - 1].VertexPoint;
                        line.EndPoint = m_lstVertexes[indx].VertexPoint;
                        entities.AddItem(line);
                    }

                    //prositheto onoma the dialisis
                    vdText txt = new vdText();
                    entities.AddItem(txt);

                    // The label position is computed once and then kept, so a label moved by its
                    // grip survives redraws until a vertex is added or removed.
                    if (!m_bPosLabel)
                    {
                        CalcPosLabel();
                    }

                    txt.Style = m_docSurvey.DocumentSettings.TextStyles.LabelParcels;
                    txt.TextString = m_sParcelName;
                    // In Map mode the label has a fixed height taken from the survey settings; in
                    // other modes it is sized to the view.
                    if (m_docSurvey.DocumentSettings.DisplayMode == TDisplayMode.Map)
                    {
                        txt.Height = m_docSurvey.SurveySettings.TopoPointDrawLabelSize;
                    }
                    else
                    {
                        txt.AlignToViewSize = 3;
                    }
                    txt.HorJustify = VdConstHorJust.VdTextHorCenter;
                    txt.VerJustify = VdConstVerJust.VdTextVerHalf;
                    // A copy is passed so later in-place updates to m_posLabel in CalcPosLabel do
                    // not change this text.
                    txt.InsertionPoint = new gPoint(m_posLabel.x, m_posLabel.y, m_posLabel.z);

                    txt.MatchProperties(this, Document);
                }
            }
        }
        protected override void OnDocumentDefaults()
        {
            base.OnDocumentDefaults();

            // Parcels go on the survey's parcel layer when one is attached, otherwise on the
            // document's active layer.
            if (m_docSurvey != null)
                Layer = m_docSurvey.DocumentSettings.Layers.LayerParcels;
            else
                Layer = Document.ActiveLayer;
        }
        public override void InitializeProperties()
        {
            base.InitializeProperties();
        }
        public override gPoints GetGripPoints()
        {
            // Grip 0 is the label position and grips 1..n are the vertices, so vertex i is grip
            // i+1.
            if (m_lstVertexes != null)
            {
                gPoints points = new gPoints();

                /* Adds Label as First Grip Point */
                if (!m_bPosLabel)
                {
                    // May leave m_posLabel unchanged when the parcel has fewer than two vertices,
                    // giving a grip at the last stored position.
                    CalcPosLabel();
                }
                points.Add(new gPoint(m_posLabel));
                for (int indx = 0; indx < m_lstVertexes.Count; indx++)
                {
                    points.Add(new gPoint(m_lstVertexes[indx].VertexPoint));
                }

                return points;
            }
            else
            {
                return base.GetGripPoints();
            }
        }
        public override void MoveGripPointsAt(Int32Array Indexes, double dx, double dy, double dz)
        {
            // Empty selections and zero offsets return before Update is called.
            if (Indexes == null) return;
            if (Indexes.Count == 0) return;
            if (dx == 0.0 && dy == 0.0 && dz == 0.0) return;

            VectorDraw.Geometry.Matrix matrix = new VectorDraw.Geometry.Matrix();
            matrix.TranslateMatrix(dx, dy, dz);

            gPoints pts = GetGripPoints();
            // Grips are brought back into the shape's own coordinate system before the label grip
            // is read.
            this.ECSMatrix.GetInvertion().Transform(pts);

            bool bLabelGrip = false;
            // Only grip 0 is looked for; the label moves when it is among the selected indexes,
            // whatever else is selected.
            for (int i = 0; i < Indexes.Count; i++)
                if (Indexes[i] == 0) bLabelGrip = true;
            if (bLabelGrip)
            {
                gPoint pt = new gPoint(pts[0]);

                matrix.IdentityMatrix();
                // The offset is rotated by the negative shape rotation so a drag in world space
                // moves the label the same way in local space.
                matrix.RotateZMatrix(-Rotation);

                gPoint ptVector = new gPoint(dx, dy, dz);
                ptVector = matrix.Transform(ptVector);

                pt += ptVector;

                // Setting this leaves m_bPosLabel as it was, so a moved label is not recomputed
                // until a vertex change clears the flag.
                m_posLabel = new gPoint(pt);
            }

            Update();
        }
        public override bool IsTableObjectDependOn(VectorDraw.Professional.vdObjects.vdPrimary table)
        {

            // A deleted parcel reports no dependency on any table object.
            if (Deleted) return false;
            if (base.IsTableObjectDependOn(table))
                return true;
            return false;

        }
        public override void GetTableDependecies(vdTableDependeciesArgs args)
        {
            // Returns as soon as a requested object has already been found, so the search stops
            // early.
            if (args.BreakOnObject != null)
            {
                if (args.IsObjectFound == true) return;
            }

            if (Deleted) return;
            base.GetTableDependecies(args);
        }

        public void AddVertex(gPoint point, string sPointName, string sColor, string sLinetype, vdHandle handle)
        {
            // Both lists are created together on the first vertex so that they stay aligned.
            if (m_lstVertexes == null)
            {
                m_lstVertexes = new Vertexes();
                m_lstParcelVertexes = new List<ParcelVertex>();
            }
            Vertex vertex = new Vertex(point);
            m_lstVertexes.Add(point);
            ParcelVertex pParcelVertex = new ParcelVertex(sPointName, sColor, sLinetype, handle);
            m_lstParcelVertexes.Add(pParcelVertex);
            m_bPosLabel = false;
            m_bAreaPerimeter = false;
        }
        /// <summary>
        /// Removes from both parallel lists and, as AddVertex does, clears the cached label and
        /// area/perimeter; throws if the lists are null or iPos is out of range.
        /// </summary>
        public void RemoveVertexAt(int iPos)
        {
            m_lstVertexes.RemoveAt(iPos);
            m_lstParcelVertexes.RemoveAt(iPos);
            m_bPosLabel = false;
            m_bAreaPerimeter = false;
        }
        /// <summary>
        /// Returns null instead of throwing when the list is missing or iPos is outside 0..Count-1.
        /// </summary>
        public Vertex GetVertex(int iPos)
        {
            if (m_lstVertexes != null)
                if (iPos >= 0)
                    if (iPos < m_lstVertexes.Count)
                        return m_lstVertexes[iPos];
            return null;
        }
        public ParcelVertex GetParcelVertex(int iPos)
        {
            if (m_lstParcelVertexes != null)
                if (iPos >= 0)
                    if (iPos < m_lstParcelVertexes.Count)
                        return m_lstParcelVertexes[iPos];
            return null;
        }
        public override void Serialize(Serializer serializer)
        {
            base.Serialize(serializer);

            serializer.Serialize(IDSubproject, "IDSubproject");
            serializer.Serialize(m_sParcelName, "Parcel name");
            serializer.Serialize(m_bPosLabel, "Has Pos Label");
            serializer.Serialize(m_posLabel, "Pos Label");
            serializer.Serialize(m_parcelType, "Parcel Type");
            serializer.Serialize(m_bAreaPerimeter, "BAreaPerimeter");
            serializer.Serialize(m_dArea, "Area");
            serializer.Serialize(m_dPerimeter, "Perimeter");

            // Vertex info is written as a count followed by one entry per item named with its
            // index, such as "m_lstParcelVertexes0", because DeSerialize needs the count to create
            // the list.
            if (m_lstVertexes != null)
            {
                serializer.Serialize(m_lstVertexes, "Vertexes");
            }
            if (m_lstParcelVertexes != null)
            {
                serializer.Serialize(m_lstParcelVertexes.Count, "VertexesCount");
                for (int indx = 0; indx < m_lstParcelVertexes.Count; indx++)
                {
                    // Ends the loop with the highest index written, for example
                    // "m_lstParcelVertexes2" for a three-entry list.
                    serializer.Serialize(m_lstParcelVertexes[indx], "m_lstParcelVertexes" + indx.ToString());
                }
            }
        }
        public override bool DeSerialize(VectorDraw.Serialize.DeSerializer deserializer, string fieldname, object value)
        {
            // Base-class fields are handled first; this method returns false only for names that
            // neither the base class nor this class recognises.
            if (base.DeSerialize(deserializer, fieldname, value))
                return true;

            if (fieldname == "IDSubproject")
            {
                IDSubproject = (uint)value;
            }
            else if (fieldname == "Parcel name")
            {
                m_sParcelName = (string)value;
            }
            else if (fieldname == "Parcel Type")
            {
                m_parcelType = (ParcelType)value;
            }
            else if (fieldname == "Vertexes")
            {
                m_lstVertexes = (Vertexes)value;
            }
            else if (fieldname == "VertexesCount")
            {
                // Creates the list, so "VertexesCount" must be read before any indexed entry, or
                // the Add below has no list to add to.
                m_lstParcelVertexes = new List<ParcelVertex>();
                m_lstParcelVertexes.Capacity = (int)value;
            }
            else if (fieldname.StartsWith("m_lstParcelVertexes"))
            {
                // Entries are appended in the order read, which relies on the serializer giving
                // back the written index order.
                m_lstParcelVertexes.Add((ParcelVertex)value);
            }
            else if (fieldname == "Has Pos Label")
            {
                m_bPosLabel = (bool)value;
            }
            else if (fieldname == "Pos Label")
            {
                m_posLabel = (gPoint)value;
            }
            else if (fieldname == "BAreaPerimeter")
            {
                m_bAreaPerimeter = (bool)value;
            }
            else if (fieldname == "Area")
            {
                m_dArea = (double)value;
            }
            else if (fieldname == "Perimeter")
            {
                m_dPerimeter = (double)value;
            }
            else
            {
                return false;
            }
            return true;
        }
        public int VertexesCount
        {
            // Returns 0 when no vertex has ever been added.
            get { if (m_lstVertexes != null) return m_lstVertexes.Count; return 0; }
        }
        public void Close()
        {
            // Already-closed parcels are left as they are; calling Close twice adds no second
            // closing vertex.
            if ((m_parcelType & ParcelType.Close) != ParcelType.Close)
            {
                // Needs at least one vertex; with none, GetVertex returns null and this line
                // throws.
                gPoint ptStart = GetVertex(0).VertexPoint;
                gPoint ptEnd = GetVertex(m_lstParcelVertexes.Count - 1).VertexPoint;
                // A closing vertex is added only if the ends are more than 0.001 apart in plan; z
                // is ignored.
                if (LorleTor.Maths.Distance2D(ptStart.x, ptStart.y, ptEnd.x, ptEnd.y) > 0.001)
                {
                    // The closing vertex repeats the first point's position, name and handle but
                    // takes colour and linetype from the last vertex, so the closing segment
                    // matches the preceding one.
                    AddVertex(GetVertex(0), GetParcelVertex(0).PointName, GetParcelVertex(m_lstParcelVertexes.Count - 1).Color, GetParcelVertex(m_lstParcelVertexes.Count - 1).Linetype, GetParcelVertex(0).PointHandle);
                }
                m_parcelType |= ParcelType.Close;
            }
        }
        public bool Building
        {
            get { return (m_parcelType & ParcelType.Building) == ParcelType.Building; }
            // Each flag setter changes only its own bit; for example, setting Building to false
            // keeps Close and Survey.
            set { if (value) m_parcelType |= ParcelType.Building; else m_parcelType &= ~ParcelType.Building; }
        }
        public bool EMP
        {
            get { return (m_parcelType & ParcelType.EMP) == ParcelType.EMP; }
            set { if (value) m_parcelType |= ParcelType.EMP; else m_parcelType &= ~ParcelType.EMP; }
        }
        public bool SurveyParcel
        {
            get { return (m_parcelType & ParcelType.Survey) == ParcelType.Survey; }
            set { if (value) m_parcelType |= ParcelType.Survey; else m_parcelType &= ~ParcelType.Survey; }
        }
        public bool Closed
        {
            // Read-only; the Close bit is set by Close and set or cleared by CheckClose,
            // DeSerialize and MatchProperties.
            get { return (m_parcelType & ParcelType.Close) == ParcelType.Close; }
        }
        public void CheckClose()
        {

            // Unlike Close, this never adds a vertex: it only sets the flag from whether the first
            // and last points lie within 0.001 in plan, and a single vertex counts as closed.
            gPoint ptStart = GetVertex(0).VertexPoint;
            gPoint ptEnd = GetVertex(m_lstParcelVertexes.Count - 1).VertexPoint;
            if (LorleTor.Maths.Distance2D(ptStart.x, ptStart.y, ptEnd.x, ptEnd.y) < 0.001)
            {
                m_parcelType |= ParcelType.Close;
            }
            else
            {
                m_parcelType &= ~ParcelType.Close;
            }
        }
        private void CreateHatchProperties()
        {
            // Builds the same half-transparent red solid fill that FillShapeEntities uses for
            // non-building parcels.
            m_hatchProperties = new vdHatchProperties(VdConstFill.VdFillModeSolid);
            m_hatchProperties.FillColor.FromRGB(255, 0, 0);
            m_hatchProperties.FillColor.AlphaBlending = 125;
        }
        private void CalcPosLabel()
        {
            // With fewer than two vertices nothing is computed and m_bPosLabel stays false.
            if (m_lstVertexes.Count > 1)
            {
                m_bPosLabel = true;
                if (Closed)
                {
                    m_posLabel.x = 0.0;
                    m_posLabel.y = 0.0;
                    m_posLabel.z = 0.0;
                    // The closed label is the plain mean of all stored vertices, so a repeated
                    // closing vertex counts twice: square (0,0),(2,0),(2,2),(0,2),(0,0) sums x=4
                    // and y=4, giving (0.8,0.8), not (1,1).
                    for (int indx = 0; indx < m_lstVertexes.Count; indx++)
                    {
                        m_posLabel.x += m_lstVertexes[indx].VertexPoint.x;
                        m_posLabel.y += m_lstVertexes[indx].VertexPoint.y;
                    }
                    m_posLabel.x = m_posLabel.x / m_lstVertexes.Count;
                    m_posLabel.y = m_posLabel.y / m_lstVertexes.Count;
                }
                else
                {
                    // An open parcel's label sits at the midpoint of its first segment; z is left
                    // as before.
                    m_posLabel.x = (m_lstVertexes[0].VertexPoint.x + m_lstVertexes[1].VertexPoint.x) / 2;
                    m_posLabel.y = (m_lstVertexes[0].VertexPoint.y + m_lstVertexes[1].VertexPoint.y) / 2;
                }
            }
        }

        /* Mesures Area / Perimeter of Parcel */
        public double Area
        {
            get
            {
                // Open parcels report zero area without computing, while Perimeter is computed
                // whether or not the parcel is closed.
                if (Closed)
                {
                    if(!m_bAreaPerimeter)
                    {
                        CalcAreaPerimeter();
                    }
                    return m_dArea;
                }
                else
                    return 0.0;
            }
        }
        public double Perimeter
        {
            get
            {
                // Shares one cache with Area, so reading either fills both values.
                if (!m_bAreaPerimeter)
                {
                    CalcAreaPerimeter();
                }
                return m_dPerimeter;
            }
        }
        private void CalcAreaPerimeter()
        {
            // The flag is set before the call, so the values are not recomputed while it stays
            // set, even when the calculation gives back nothing useful.
            m_bAreaPerimeter = true;
            List<LorleTor.TXYZPoint> coords = new List<LorleTor.TXYZPoint>();
            for (int i = 0; i < m_lstVertexes.Count; i++)
            {
                LorleTor.TXYZPoint pt = new LorleTor.TXYZPoint();
                // Each vertex is converted to the maths library's point type, in the parcel's
                // vertex order.
                pt = Utilities.vdPoint2XYZPoint(m_lstVertexes[i].VertexPoint);
                coords.Add(pt);
            }

            LorleTor.TDouble strIDSurvey = new LorleTor.TDouble();
            LorleTor.TXYZPoint ptCog = new LorleTor.TXYZPoint();

            // Only the area and perimeter outputs are kept in the fields; the other outputs stay
            // in locals.
            bool rc = LorleTor.Maths.CalcArea(coords, (List<double>)null,
                                                   true,
                                                   out m_dArea, out m_dPerimeter, out strIDSurvey, out ptCog);
        }

    }
}
