// Stand-in for the VectorDraw CAD engine (tables, layouts, entities, render), written from the program's callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Render;
using VectorDraw.Serialize;

namespace VectorDraw.Professional.Constants
{
    public enum VdConstFill { VdFillModeEmpty = 0, VdFillModeSolid = 1, vdFillModeSolid = VdFillModeSolid }
    public enum VdConstHorJust { VdTextHorLeft = 0, VdTextHorCenter = 1, VdTextHorRight = 2 }
    public enum VdConstVerJust { VdTextVerBaseLine = 0, VdTextVerBottom = 1, VdTextVerHalf = 2, VdTextVerTop = 3 }
    [Flags] public enum VdConstPlineFlag { PlFlagOPEN = 0, PlFlagCLOSE = 1 }
    public enum VdConstFilterFig { Highlight }
    public enum DxfVersion { AutoCad14 = 1 }

    /// <summary>Line weights in hundredths of a millimetre (DXF group 370 values).</summary>
    public enum VdConstLineWeight
    {
        VdLnW_BYLAYER = -1, VdLnW_BYBLOCK = -2, VdLnW_DEFAULT = -3, VdLnW_100 = 100,
        LW_100 = VdLnW_100,
    }

    /// <summary>Named only by the program's type alias.</summary>
    public class AccessoriesGeneralConstants { }
}

namespace VectorDraw.Professional.vdPrimaries
{
    public class vdTableDependeciesArgs
    {
        public vdTableDependeciesArgs(object breakOnObject) { BreakOnObject = breakOnObject; }
        public object BreakOnObject { get; private set; }
        public bool IsObjectFound { get; set; }
    }

    public class vdLayer : vdPrimary, INamed
    {
        public string Name { get; set; }
        public bool Frozen { get; set; }
        public bool Lock { get; set; }
        public vdColor PenColor { get; set; } = new vdColor(vdColor.ColorType.ctByColorIndex);
        public vdLineType LineType { get; set; }
        public VdConstLineWeight LineWeight { get; set; } = VdConstLineWeight.VdLnW_DEFAULT;

        protected override void OnDocumentDefaults() { if (LineType == null) LineType = Document.LineTypes.FindName("Continuous"); }

        public override void Serialize(Serializer s)
        {
            base.Serialize(s);
            s.Serialize(Name, "Name"); s.Serialize(Frozen, "Frozen"); s.Serialize(Lock, "Lock");
            s.Serialize(PenColor, "PenColor"); s.Serialize(LineType == null ? null : LineType.Handle, "LineType");
            s.Serialize(LineWeight, "LineWeight");
        }

        public override bool DeSerialize(DeSerializer d, string name, object value)
        {
            if (base.DeSerialize(d, name, value)) return true;
            switch (name)
            {
                case "Name": Name = (string)value; return true;
                case "Frozen": Frozen = (bool)value; return true;
                case "Lock": Lock = (bool)value; return true;
                case "PenColor": PenColor = (vdColor)value; return true;
                case "LineType": LineType = Document.FindFromHandle((vdHandle)value, typeof(vdLineType)) as vdLineType; return true;
                case "LineWeight": LineWeight = (VdConstLineWeight)value; return true;
            }
            return false;
        }
    }

    public class vdLinetypeSegment
    {
        public double DashLen { get; set; }
    }

    public class vdLinetypeSegments : List<vdLinetypeSegment> { }

    public class vdLineType : vdPrimary, INamed
    {
        public string Name { get; set; }
        public string Comment { get; set; } = "";
        public vdLinetypeSegments Segments { get; } = new vdLinetypeSegments();
        public bool IsByLayer() { return string.Equals(Name, "ByLayer", StringComparison.OrdinalIgnoreCase); }

        public override void Serialize(Serializer s)
        {
            base.Serialize(s);
            s.Serialize(Name, "Name"); s.Serialize(Comment, "Comment");
            s.Serialize(Segments.Count, "SegmentCount");
            for (int i = 0; i < Segments.Count; i++) s.Serialize(Segments[i].DashLen, "Segment");
        }

        public override bool DeSerialize(DeSerializer d, string name, object value)
        {
            if (base.DeSerialize(d, name, value)) return true;
            switch (name)
            {
                case "Name": Name = (string)value; return true;
                case "Comment": Comment = (string)value; return true;
                case "SegmentCount": Segments.Clear(); return true;
                case "Segment": Segments.Add(new vdLinetypeSegment { DashLen = (double)value }); return true;
            }
            return false;
        }
    }

    public class vdTextstyle : vdPrimary, INamed
    {
        public string Name { get; set; }
        public string FontFile { get; set; } = "Arial";
        public double Height { get; set; }

        public override void Serialize(Serializer s)
        {
            base.Serialize(s);
            s.Serialize(Name, "Name"); s.Serialize(FontFile, "FontFile"); s.Serialize(Height, "Height");
        }

        public override bool DeSerialize(DeSerializer d, string name, object value)
        {
            if (base.DeSerialize(d, name, value)) return true;
            switch (name)
            {
                case "Name": Name = (string)value; return true;
                case "FontFile": FontFile = (string)value; return true;
                case "Height": Height = (double)value; return true;
            }
            return false;
        }
    }

    public class vdBlock : vdPrimary, INamed
    {
        public vdBlock() { Entities = new vdEntities { Owner = this }; }
        public string Name { get; set; }
        public gPoint Origin { get; set; } = new gPoint();
        public vdEntities Entities { get; private set; }

        protected override void OnDocumentDefaults() { Entities.SetUnRegisterDocument(Document); }

        public override void Serialize(Serializer s)
        {
            base.Serialize(s);
            s.Serialize(Name, "Name"); s.Serialize(Origin, "Origin");
        }

        public override bool DeSerialize(DeSerializer d, string name, object value)
        {
            if (base.DeSerialize(d, name, value)) return true;
            switch (name)
            {
                case "Name": Name = (string)value; return true;
                case "Origin": Origin = (gPoint)value; return true;
            }
            return false;
        }
    }

    public class vdViewport : vdFigure { }

    /// <summary>A layout with its entities and the view (centre, height in world units) the control shows.</summary>
    public class vdLayout : vdPrimary
    {
        public vdLayout() { Entities = new vdEntities { Owner = this }; Render = new vdRender(this); }

        public string Name { get; set; }
        public vdEntities Entities { get; private set; }
        public vdRender Render { get; private set; }
        public vdViewport ActiveViewPort { get { return null; } }
        public Color BkColorEx { get; set; } = Color.White;
        public bool ShowUCSAxis { get; set; }
        public gPoint ViewCenter { get; set; } = new gPoint();
        public double ViewSize { get; set; } = 100;

        internal Size PixelArea
        {
            get
            {
                vdDocument d = Document;
                if (d != null && d.m_control != null && d.m_control.ClientSize.Height > 0) return d.m_control.ClientSize;
                return new Size(800, 600);
            }
        }

        public double PixelSize { get { return ViewSize / PixelArea.Height; } }

        public BaseAction OverAllActiveAction { get { return Document == null ? null : Document.ActionUtility.Current; } }

        public List<BaseAction> OverAllActiveActions
        {
            get { List<BaseAction> l = new List<BaseAction>(); if (OverAllActiveAction != null) l.Add(OverAllActiveAction); return l; }
        }

        /// <summary>The view direction: the top view, or the south-west isometric 3D view.</summary>
        private Matrix m_viewRotation = new Matrix();
        private readonly Stack<object[]> m_previousViews = new Stack<object[]>();

        internal Matrix World2Pixel { get { return WorldToPixel(ViewCenter, ViewSize, PixelArea, m_viewRotation); } }

        internal static Matrix WorldToPixel(gPoint center, double viewSize, Size area, Matrix rotation = null)
        {
            double s = area.Height / viewSize;
            Matrix m = new Matrix();
            m.TranslateMatrix(-center.x, -center.y, -center.z);
            if (rotation != null) m = m * rotation;
            m.ScaleMatrix(s, -s, 1);
            m.TranslateMatrix(area.Width / 2.0, area.Height / 2.0, 0);
            return m;
        }

        /// <summary>The point of the plane z = 0 seen at the pixel.</summary>
        internal gPoint PixelToWorld(Point p)
        {
            Matrix inv = World2Pixel.GetInvertion();
            gPoint a = inv.Transform(new gPoint(p.X, p.Y, 0)), b = inv.Transform(new gPoint(p.X, p.Y, 1));
            double t = a.z / (a.z - b.z);
            return new gPoint(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, 0);
        }

        private void PushView() { m_previousViews.Push(new object[] { ViewCenter, ViewSize, m_viewRotation }); }

        internal void ZoomPrevious()
        {
            if (m_previousViews.Count == 0) return;
            object[] v = m_previousViews.Pop();
            ViewCenter = (gPoint)v[0]; ViewSize = (double)v[1]; m_viewRotation = (Matrix)v[2];
        }

        /// <summary>The top view, or the 3D view looking from the south-west and above, fitted to the extents.</summary>
        internal void SetView(bool iso)
        {
            PushView();
            m_viewRotation = new Matrix();
            if (iso)
            {
                m_viewRotation.RotateZMatrix(Math.PI / 4);
                Matrix tilt = new Matrix();
                double a = -Math.Atan(Math.Sqrt(2));
                tilt[1, 1] = Math.Cos(a); tilt[1, 2] = -Math.Sin(a); tilt[2, 1] = Math.Sin(a); tilt[2, 2] = Math.Cos(a);
                m_viewRotation = m_viewRotation * tilt;
            }
            Box b = Extents();
            if (!b.IsEmpty) Fit(b);
        }

        internal Box Extents()
        {
            Box b = new Box();
            foreach (vdFigure f in Entities)
                if (!f.Deleted && f.visibility == vdFigure.VisibilityEnum.Visible) b.AddBox(f.BoundingBox);
            return b;
        }

        internal void ZoomExtents()
        {
            Box b = Extents();
            if (b.IsEmpty) return;
            ZoomWindow(b.Min, b.Max);
        }

        internal void ZoomWindow(gPoint p1, gPoint p2) { PushView(); Fit(new Box(p1, p2)); }

        /// <summary>Centres the view on the box and sizes it to the box as the view direction shows it.</summary>
        private void Fit(Box b)
        {
            Box seen = new Box();
            foreach (double x in new[] { b.Min.x, b.Max.x })
                foreach (double y in new[] { b.Min.y, b.Max.y })
                    foreach (double z in new[] { b.Min.z, b.Max.z }) seen.AddPoint(m_viewRotation.Transform(new gPoint(x, y, z)));
            Size area = PixelArea;
            ViewCenter = b.MidPoint;
            double h = Math.Max(seen.Height, seen.Width * area.Height / Math.Max(1, area.Width));
            ViewSize = h > 0 ? h * 1.05 : ViewSize;
        }

        public vdFigure GetEntityFromPoint(Point pixel, short pickSize, bool mostRecent)
        {
            if (Document == null) return null;
            vdEntities hit = Document.Select3d(pixel, pickSize);
            return hit.Count == 0 ? null : hit[hit.Count - 1];
        }

        /// <summary>Draws the part of the drawing inside the box onto the graphics, fitted to width x height pixels.</summary>
        public void RenderToGraphics(Graphics graphics, Box box, int width, int height)
        {
            Box b = box ?? Extents();
            if (b.IsEmpty) return;
            double vs = Math.Max(b.Height, b.Width * height / Math.Max(1, width));
            Render.Paint(graphics, WorldToPixel(b.MidPoint, vs > 0 ? vs : 1, new Size(width, height)), new Size(width, height), false);
        }
    }

    public class vdFigure : vdPrimary
    {
        public enum VisibilityEnum { Visible = 0, Invisible = 1 }

        private vdLayer m_layer;
        private vdColor m_pen = new vdColor();
        private vdLineType m_lineType;
        private double m_ltScale = 1;
        private VdConstLineWeight m_lw = VdConstLineWeight.VdLnW_BYLAYER;
        private VisibilityEnum m_vis;

        public vdLayer Layer { get { return m_layer; } set { AddHistory("Layer", value); m_layer = value; } }
        public vdColor PenColor { get { return m_pen; } set { AddHistory("PenColor", value); m_pen = value ?? new vdColor(); } }
        public vdLineType LineType { get { return m_lineType; } set { AddHistory("LineType", value); m_lineType = value; } }
        public double LineTypeScale { get { return m_ltScale; } set { AddHistory("LineTypeScale", value); m_ltScale = value; } }
        public VdConstLineWeight LineWeight { get { return m_lw; } set { AddHistory("LineWeight", value); m_lw = value; } }
        public bool ShowGrips { get; set; }

        /// <summary>Hides or shows the figure. OnBeforeModifyObject("visibility", false) is raised only when an undone
        /// erase brings a figure back (vdUndoHistory), so hiding and showing leave the program's survey lists alone.</summary>
        public VisibilityEnum visibility
        {
            get { return m_vis; }
            set
            {
                if (value == m_vis) return;
                AddHistory("visibility", value);
                m_vis = value;
            }
        }

        /// <summary>
        /// ExtrusionVector is fixed to the Z axis and ECSMatrix to the identity in this stub, and
        /// neither can be set, so every figure lies in world coordinates; VectorDraw figures carry
        /// a settable extrusion vector from which their ECS matrix is derived.
        /// </summary>
        public Vector ExtrusionVector { get { return new Vector(0, 0, 1); } }
        public Matrix ECSMatrix { get { return new Matrix(); } }

        public virtual Box BoundingBox
        {
            get
            {
                Box b = new Box();
                foreach (gPoint p in ExtentPoints()) b.AddPoint(p);
                return b;
            }
        }

        internal virtual IEnumerable<gPoint> ExtentPoints() { yield break; }

        /// <summary>The figure as straight segments, for drawing and DXF-free previews.</summary>
        internal virtual IEnumerable<gPoint[]> Segments() { yield break; }

        public virtual void Transformby(Matrix mat) { }
        public virtual gPoints GetGripPoints() { gPoints g = new gPoints(); g.AddRange(ExtentPoints()); return g; }
        /// <summary>
        /// MoveGripPointsAt has an empty body here and no figure in this stub overrides it, so
        /// dragging a grip changes nothing; in VectorDraw the figures move the grip points at the
        /// given indexes by the offset.
        /// </summary>
        public virtual void MoveGripPointsAt(Int32Array Indexes, double dx, double dy, double dz) { }
        /// <summary>
        /// A plain figure explodes to null in this stub, and only vdShape and vdInsert override
        /// Explode, whereas VectorDraw also explodes polylines into their lines and arcs.
        /// </summary>
        public virtual vdEntities Explode() { return null; }

        public virtual bool getOsnapPoints(Matrix object2viewcs, OsnapMode mode, gPoint pickPoi, gPoint LastPoi, int SegCount, OsnapPoints osnaps)
        {
            int before = osnaps.Count;
            foreach (gPoint p in OsnapCandidates(mode))
                osnaps.AddItem(new OsnapPoint(p, mode, object2viewcs, object2viewcs) { ObjectSnap = this });
            return osnaps.Count > before;
        }

        internal virtual IEnumerable<gPoint> OsnapCandidates(OsnapMode mode) { yield break; }

        public virtual vdRender.DrawStatus Draw(vdRender render)
        {
            if (render == null || Deleted || visibility == VisibilityEnum.Invisible) return vdRender.DrawStatus.Successed;
            foreach (gPoint[] s in Segments()) render.DrawLine(this, s[0], s[1]);
            return vdRender.DrawStatus.Successed;
        }

        /// <summary>Layer, colour, line weight and line type from the document's active settings.</summary>
        protected override void OnDocumentDefaults()
        {
            vdDocument d = Document;
            m_layer = d.ActiveLayer;
            m_pen = new vdColor(d.ActivePenColor);
            m_lw = d.ActiveLineWeight;
            m_lineType = d.ActiveLineType;
        }

        /// <summary>Copies layer, colour, line type, line weight and visibility; tables are matched by name in the target document.</summary>
        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            vdFigure f = _from as vdFigure;
            if (f == null) return;
            vdDocument d = thisdocument ?? Document;
            m_layer = f.m_layer == null || d == null || f.m_layer.Document == d ? f.m_layer : d.Layers.FindName(f.m_layer.Name) ?? CopyLayer(d, f.m_layer);
            m_lineType = f.m_lineType == null || d == null || f.m_lineType.Document == d ? f.m_lineType : d.LineTypes.Add(f.m_lineType.Name);
            m_pen = new vdColor(f.m_pen);
            m_lw = f.m_lw;
            m_ltScale = f.m_ltScale;
            m_vis = f.m_vis;
        }

        private static vdLayer CopyLayer(vdDocument d, vdLayer src)
        {
            vdLayer l = d.Layers.Add(src.Name);
            l.PenColor = new vdColor(src.PenColor);
            l.LineWeight = src.LineWeight;
            l.Frozen = src.Frozen;
            l.Lock = src.Lock;
            return l;
        }

        internal virtual void CopyGeometry(vdFigure from) { }

        /// <summary>A copy of this figure attached to the document (not added to any list).</summary>
        internal vdFigure CloneInto(vdDocument doc)
        {
            vdFigure c = (vdFigure)Activator.CreateInstance(GetType(), true);
            c.SetUnRegisterDocument(doc);
            c.MatchProperties(this, doc);
            c.CopyGeometry(this);
            return c;
        }

        public override bool IsTableObjectDependOn(vdPrimary table) { return table != null && (table == m_layer || table == m_lineType); }

        public override void Serialize(Serializer s)
        {
            base.Serialize(s);
            s.Serialize(m_layer == null ? null : m_layer.Handle, "Layer");
            s.Serialize(m_pen, "PenColor");
            s.Serialize(m_lineType == null ? null : m_lineType.Handle, "LineType");
            s.Serialize(m_ltScale, "LineTypeScale");
            s.Serialize(m_lw, "LineWeight");
            s.Serialize(m_vis, "visibility");
        }

        public override bool DeSerialize(DeSerializer d, string name, object value)
        {
            if (base.DeSerialize(d, name, value)) return true;
            switch (name)
            {
                case "Layer": m_layer = Document.FindFromHandle((vdHandle)value, typeof(vdLayer)) as vdLayer; return true;
                case "PenColor": m_pen = (vdColor)value; return true;
                case "LineType": m_lineType = Document.FindFromHandle((vdHandle)value, typeof(vdLineType)) as vdLineType; return true;
                case "LineTypeScale": m_ltScale = (double)value; return true;
                case "LineWeight": m_lw = (VdConstLineWeight)value; return true;
                case "visibility": m_vis = (VisibilityEnum)value; return true;
            }
            return false;
        }
    }

    /// <summary>A figure drawn through the entities FillShapeEntities builds; base of the program's own entities.</summary>
    public class vdShape : vdFigure
    {
        private vdEntities m_cache;

        public vdShape() { }

        public double Rotation { get; set; }

        public virtual void FillShapeEntities(ref vdEntities entities) { }

        internal vdEntities ShapeEntities
        {
            get
            {
                if (m_cache == null)
                {
                    vdEntities e = new vdEntities();
                    e.SetUnRegisterDocument(Document);
                    FillShapeEntities(ref e);
                    m_cache = e ?? new vdEntities();
                }
                return m_cache;
            }
        }

        public override void Update() { m_cache = null; }
        public override void Transformby(Matrix mat) { Rotation += mat.RotationAngle; m_cache = null; }

        public override Box BoundingBox
        {
            get
            {
                Box b = new Box();
                foreach (vdFigure f in ShapeEntities) b.AddBox(f.BoundingBox);
                return b;
            }
        }

        internal override IEnumerable<gPoint[]> Segments()
        {
            foreach (vdFigure f in ShapeEntities)
                foreach (gPoint[] s in f.Segments()) yield return s;
        }

        /// <summary>Draws each entity FillShapeEntities built, through its own Draw.</summary>
        public override vdRender.DrawStatus Draw(vdRender render)
        {
            if (render == null || Deleted || visibility == VisibilityEnum.Invisible) return vdRender.DrawStatus.Successed;
            foreach (vdFigure f in ShapeEntities) f.Draw(render);
            return vdRender.DrawStatus.Successed;
        }

        internal override IEnumerable<gPoint> OsnapCandidates(OsnapMode mode)
        {
            foreach (vdFigure f in ShapeEntities)
                foreach (gPoint p in f.OsnapCandidates(mode)) yield return p;
        }

        public override vdEntities Explode()
        {
            vdEntities e = new vdEntities();
            e.SetUnRegisterDocument(Document);
            FillShapeEntities(ref e);
            return e;
        }

        internal override void CopyGeometry(vdFigure from) { vdShape s = from as vdShape; if (s != null) Rotation = s.Rotation; }

        public override void Serialize(Serializer s) { base.Serialize(s); s.Serialize(Rotation, "Rotation"); }

        public override bool DeSerialize(DeSerializer d, string name, object value)
        {
            if (base.DeSerialize(d, name, value)) return true;
            if (name == "Rotation") { Rotation = (double)value; return true; }
            return false;
        }
    }
}

namespace VectorDraw.Professional.vdFigures
{
    using VectorDraw.Professional.vdPrimaries;

    public class vdLine : vdFigure
    {
        public vdLine() { }
        public vdLine(gPoint start, gPoint end) { StartPoint = start; EndPoint = end; }

        public gPoint StartPoint { get; set; } = new gPoint();
        public gPoint EndPoint { get; set; } = new gPoint();
        public double Length() { return StartPoint.Distance3D(EndPoint); }

        internal override IEnumerable<gPoint> ExtentPoints() { yield return StartPoint; yield return EndPoint; }
        internal override IEnumerable<gPoint[]> Segments() { yield return new[] { StartPoint, EndPoint }; }
        public override void Transformby(Matrix m) { StartPoint = m.Transform(StartPoint); EndPoint = m.Transform(EndPoint); }

        internal override IEnumerable<gPoint> OsnapCandidates(OsnapMode mode)
        {
            if (mode == OsnapMode.END) { yield return StartPoint; yield return EndPoint; }
            if (mode == OsnapMode.MID) yield return new gPoint((StartPoint.x + EndPoint.x) / 2, (StartPoint.y + EndPoint.y) / 2, (StartPoint.z + EndPoint.z) / 2);
        }

        /// <summary>Besides end and middle: the nearest point of the line to the pick, and the foot of the perpendicular from the last point.</summary>
        public override bool getOsnapPoints(Matrix object2viewcs, OsnapMode mode, gPoint pickPoi, gPoint LastPoi, int SegCount, OsnapPoints osnaps)
        {
            // Only vdLine computes NEA and PER snaps in this stub; polylines offer just END and
            // MID, and circles just CEN and QUA, while VectorDraw also snaps nearest and
            // perpendicular points on polylines and circles.
            gPoint from = mode == OsnapMode.NEA ? pickPoi : mode == OsnapMode.PER ? LastPoi : null;
            double dx = EndPoint.x - StartPoint.x, dy = EndPoint.y - StartPoint.y, len2 = dx * dx + dy * dy;
            if (from == null || len2 == 0) return base.getOsnapPoints(object2viewcs, mode, pickPoi, LastPoi, SegCount, osnaps);
            double t = ((from.x - StartPoint.x) * dx + (from.y - StartPoint.y) * dy) / len2;
            if (mode == OsnapMode.NEA) t = Math.Max(0, Math.Min(1, t));
            gPoint p = new gPoint(StartPoint.x + t * dx, StartPoint.y + t * dy, StartPoint.z + t * (EndPoint.z - StartPoint.z));
            return osnaps.AddItem(new OsnapPoint(p, mode, object2viewcs, object2viewcs) { ObjectSnap = this });
        }

        internal override void CopyGeometry(vdFigure from)
        {
            vdLine l = from as vdLine;
            if (l != null) { StartPoint = new gPoint(l.StartPoint); EndPoint = new gPoint(l.EndPoint); }
        }

        public override void Serialize(Serializer s) { base.Serialize(s); s.Serialize(StartPoint, "StartPoint"); s.Serialize(EndPoint, "EndPoint"); }

        public override bool DeSerialize(DeSerializer d, string name, object value)
        {
            if (base.DeSerialize(d, name, value)) return true;
            if (name == "StartPoint") { StartPoint = (gPoint)value; return true; }
            if (name == "EndPoint") { EndPoint = (gPoint)value; return true; }
            return false;
        }
    }

    public class vdPolyline : vdFigure
    {
        public Vertexes VertexList { get; set; } = new Vertexes();
        public VdConstPlineFlag Flag { get; set; }
        public vdHatchProperties HatchProperties { get; set; }

        private bool Closed { get { return (Flag & VdConstPlineFlag.PlFlagCLOSE) == VdConstPlineFlag.PlFlagCLOSE; } }

        public bool AppendVertex(Vertex v) { VertexList.Add(v); return true; }
        public double Length() { return VertexList.GetLength(Closed); }
        public double Area() { return VertexList.GetArea(); }

        internal override IEnumerable<gPoint> ExtentPoints() { return VertexList; }

        internal override IEnumerable<gPoint[]> Segments()
        {
            int n = Closed ? VertexList.Count : VertexList.Count - 1;
            for (int i = 0; i < n; i++) yield return new gPoint[] { VertexList[i], VertexList[(i + 1) % VertexList.Count] };
        }

        public override void Transformby(Matrix m) { foreach (Vertex v in VertexList) m.TransformInPlace(v); }

        internal override IEnumerable<gPoint> OsnapCandidates(OsnapMode mode)
        {
            if (mode == OsnapMode.END) foreach (Vertex v in VertexList) yield return v;
            if (mode == OsnapMode.MID) foreach (gPoint[] s in Segments()) yield return new gPoint((s[0].x + s[1].x) / 2, (s[0].y + s[1].y) / 2, (s[0].z + s[1].z) / 2);
        }

        internal override void CopyGeometry(vdFigure from)
        {
            vdPolyline p = from as vdPolyline;
            if (p == null) return;
            VertexList = new Vertexes();
            foreach (Vertex v in p.VertexList) VertexList.Add(v);
            Flag = p.Flag;
            if (p.HatchProperties != null) { HatchProperties = new vdHatchProperties(p.HatchProperties.FillMode); HatchProperties.FillColor.CopyFrom(p.HatchProperties.FillColor); }
        }

        public override void Serialize(Serializer s)
        {
            base.Serialize(s);
            s.Serialize(VertexList, "VertexList");
            s.Serialize(Flag, "Flag");
            if (HatchProperties != null) { s.Serialize(HatchProperties.FillMode, "FillMode"); s.Serialize(HatchProperties.FillColor, "FillColor"); }
        }

        public override bool DeSerialize(DeSerializer d, string name, object value)
        {
            if (base.DeSerialize(d, name, value)) return true;
            switch (name)
            {
                case "VertexList": VertexList = (Vertexes)value; return true;
                case "Flag": Flag = (VdConstPlineFlag)value; return true;
                case "FillMode": HatchProperties = new vdHatchProperties((VdConstFill)value); return true;
                case "FillColor": HatchProperties.FillColor = (vdColor)value; return true;
            }
            return false;
        }
    }

    public class vdCircle : vdFigure
    {
        public gPoint Center { get; set; } = new gPoint();
        public double Radius { get; set; }

        public virtual double Length() { return 2 * Math.PI * Radius; }
        public virtual double Area() { return Math.PI * Radius * Radius; }

        internal override IEnumerable<gPoint> ExtentPoints()
        {
            yield return new gPoint(Center.x - Radius, Center.y - Radius, Center.z);
            yield return new gPoint(Center.x + Radius, Center.y + Radius, Center.z);
        }

        internal virtual double Start { get { return 0; } }
        internal virtual double Sweep { get { return 2 * Math.PI; } }

        internal override IEnumerable<gPoint[]> Segments()
        {
            int n = Math.Max(4, (int)(Sweep / (Math.PI / 32)));
            gPoint prev = Center.Polar(Start, Radius);
            for (int i = 1; i <= n; i++)
            {
                gPoint p = Center.Polar(Start + Sweep * i / n, Radius);
                yield return new[] { prev, p };
                prev = p;
            }
        }

        public override void Transformby(Matrix m)
        {
            Center = m.Transform(Center);
            Radius *= m.ScaleFactor;
        }

        internal override IEnumerable<gPoint> OsnapCandidates(OsnapMode mode)
        {
            if (mode == OsnapMode.CEN) yield return Center;
            if (mode == OsnapMode.QUA && !(this is vdArc)) for (int i = 0; i < 4; i++) yield return Center.Polar(i * Math.PI / 2, Radius);
        }

        internal override void CopyGeometry(vdFigure from)
        {
            vdCircle c = from as vdCircle;
            if (c != null) { Center = new gPoint(c.Center); Radius = c.Radius; }
        }

        public override void Serialize(Serializer s) { base.Serialize(s); s.Serialize(Center, "Center"); s.Serialize(Radius, "Radius"); }

        public override bool DeSerialize(DeSerializer d, string name, object value)
        {
            if (base.DeSerialize(d, name, value)) return true;
            if (name == "Center") { Center = (gPoint)value; return true; }
            if (name == "Radius") { Radius = (double)value; return true; }
            return false;
        }
    }

    /// <summary>Counter-clockwise arc from StartAngle to EndAngle (radians).</summary>
    public class vdArc : vdCircle
    {
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }

        internal override double Start { get { return StartAngle; } }
        internal override double Sweep
        {
            get
            {
                double s = (EndAngle - StartAngle) % (2 * Math.PI);
                return s <= 0 ? s + 2 * Math.PI : s;
            }
        }

        public gPoint getStartPoint() { return Center.Polar(StartAngle, Radius); }
        public gPoint getEndPoint() { return Center.Polar(EndAngle, Radius); }
        public override double Length() { return Radius * Sweep; }
        public override double Area() { return Radius * Radius * (Sweep - Math.Sin(Sweep)) / 2; }

        internal override IEnumerable<gPoint> ExtentPoints()
        {
            foreach (gPoint[] s in Segments()) { yield return s[0]; yield return s[1]; }
        }

        public override void Transformby(Matrix m)
        {
            base.Transformby(m);
            StartAngle += m.RotationAngle;
            EndAngle += m.RotationAngle;
        }

        internal override IEnumerable<gPoint> OsnapCandidates(OsnapMode mode)
        {
            foreach (gPoint p in base.OsnapCandidates(mode)) yield return p;
            if (mode == OsnapMode.END) { yield return getStartPoint(); yield return getEndPoint(); }
        }

        internal override void CopyGeometry(vdFigure from)
        {
            base.CopyGeometry(from);
            vdArc a = from as vdArc;
            if (a != null) { StartAngle = a.StartAngle; EndAngle = a.EndAngle; }
        }

        public override void Serialize(Serializer s) { base.Serialize(s); s.Serialize(StartAngle, "StartAngle"); s.Serialize(EndAngle, "EndAngle"); }

        public override bool DeSerialize(DeSerializer d, string name, object value)
        {
            if (base.DeSerialize(d, name, value)) return true;
            if (name == "StartAngle") { StartAngle = (double)value; return true; }
            if (name == "EndAngle") { EndAngle = (double)value; return true; }
            return false;
        }
    }

    public class vdText : vdFigure
    {
        public string TextString { get; set; } = "";
        public gPoint InsertionPoint { get; set; } = new gPoint();
        public double Height { get; set; } = 1;
        public double Rotation { get; set; }
        public double WidthFactor { get; set; } = 1;
        public vdTextstyle Style { get; set; }
        public VdConstHorJust HorJustify { get; set; }
        public VdConstVerJust VerJustify { get; set; }
        public int AlignToViewSize { get; set; }

        internal override IEnumerable<gPoint> ExtentPoints()
        {
            double w = (TextString ?? "").Length * Height * WidthFactor * 0.6, h = Height;
            double dx = HorJustify == VdConstHorJust.VdTextHorCenter ? -w / 2 : HorJustify == VdConstHorJust.VdTextHorRight ? -w : 0;
            double dy = VerJustify == VdConstVerJust.VdTextVerHalf ? -h / 2 : VerJustify == VdConstVerJust.VdTextVerTop ? -h : 0;
            Matrix m = new Matrix();
            m.RotateZMatrix(Rotation);
            m.TranslateMatrix(InsertionPoint.x, InsertionPoint.y, InsertionPoint.z);
            yield return m.Transform(new gPoint(dx, dy, 0));
            yield return m.Transform(new gPoint(dx + w, dy, 0));
            yield return m.Transform(new gPoint(dx + w, dy + h, 0));
            yield return m.Transform(new gPoint(dx, dy + h, 0));
        }

        public override void Transformby(Matrix m)
        {
            InsertionPoint = m.Transform(InsertionPoint);
            Height *= m.ScaleFactor;
            Rotation += m.RotationAngle;
        }

        internal override IEnumerable<gPoint> OsnapCandidates(OsnapMode mode) { if (mode == OsnapMode.INS) yield return InsertionPoint; }

        public override vdRender.DrawStatus Draw(vdRender render)
        {
            if (render != null && !Deleted && visibility == VisibilityEnum.Visible) render.DrawText(this);
            return vdRender.DrawStatus.Successed;
        }

        internal override void CopyGeometry(vdFigure from)
        {
            vdText t = from as vdText;
            if (t == null) return;
            TextString = t.TextString; InsertionPoint = new gPoint(t.InsertionPoint); Height = t.Height; Rotation = t.Rotation;
            WidthFactor = t.WidthFactor; HorJustify = t.HorJustify; VerJustify = t.VerJustify; AlignToViewSize = t.AlignToViewSize;
            Style = t.Style == null || Document == null ? t.Style : Document.TextStyles.Add(t.Style.Name);
        }

        public override void Serialize(Serializer s)
        {
            base.Serialize(s);
            s.Serialize(TextString, "TextString"); s.Serialize(InsertionPoint, "InsertionPoint"); s.Serialize(Height, "Height");
            s.Serialize(Rotation, "Rotation"); s.Serialize(WidthFactor, "WidthFactor"); s.Serialize(HorJustify, "HorJustify");
            s.Serialize(VerJustify, "VerJustify"); s.Serialize(AlignToViewSize, "AlignToViewSize");
            s.Serialize(Style == null ? null : Style.Handle, "Style");
        }

        public override bool DeSerialize(DeSerializer d, string name, object value)
        {
            if (base.DeSerialize(d, name, value)) return true;
            switch (name)
            {
                case "TextString": TextString = (string)value; return true;
                case "InsertionPoint": InsertionPoint = (gPoint)value; return true;
                case "Height": Height = (double)value; return true;
                case "Rotation": Rotation = (double)value; return true;
                case "WidthFactor": WidthFactor = (double)value; return true;
                case "HorJustify": HorJustify = (VdConstHorJust)value; return true;
                case "VerJustify": VerJustify = (VdConstVerJust)value; return true;
                case "AlignToViewSize": AlignToViewSize = (int)value; return true;
                case "Style": Style = Document.FindFromHandle((vdHandle)value, typeof(vdTextstyle)) as vdTextstyle; return true;
            }
            return false;
        }
    }

    /// <summary>
    /// vdMText draws exactly as vdText in this stub, as one line in the sans-serif font, with no
    /// wrapping to a box width and no inline formatting codes, both of which VectorDraw's multiline
    /// text handles.
    /// </summary>
    public class vdMText : vdText { }

    public class vdLeader : vdFigure
    {
        public enum DimLeaderType { ldtLine, ldtNoBone }

        public gPoints VertexList { get; set; } = new gPoints();
        public double ArrowSize { get; set; } = 1;
        public DimLeaderType LeaderType { get; set; }
        public vdColor LineColor { get { return PenColor; } }

        internal override IEnumerable<gPoint> ExtentPoints() { return VertexList; }

        internal override IEnumerable<gPoint[]> Segments()
        {
            for (int i = 1; i < VertexList.Count; i++) yield return new[] { VertexList[i - 1], VertexList[i] };
        }

        public override void Transformby(Matrix m) { m.Transform(VertexList); ArrowSize *= m.ScaleFactor; }

        internal override void CopyGeometry(vdFigure from)
        {
            vdLeader l = from as vdLeader;
            if (l == null) return;
            VertexList = new gPoints();
            foreach (gPoint p in l.VertexList) VertexList.Add(new gPoint(p));
            ArrowSize = l.ArrowSize; LeaderType = l.LeaderType;
        }
    }

    public class vdPoint : vdFigure
    {
        public gPoint InsertionPoint { get; set; } = new gPoint();

        internal override IEnumerable<gPoint> ExtentPoints() { yield return InsertionPoint; }
        internal override IEnumerable<gPoint[]> Segments() { yield return new[] { InsertionPoint, InsertionPoint }; }
        public override void Transformby(Matrix m) { InsertionPoint = m.Transform(InsertionPoint); }
        internal override IEnumerable<gPoint> OsnapCandidates(OsnapMode mode) { if (mode == OsnapMode.NODE) yield return InsertionPoint; }
        internal override void CopyGeometry(vdFigure from) { vdPoint p = from as vdPoint; if (p != null) InsertionPoint = new gPoint(p.InsertionPoint); }

        public override void Serialize(Serializer s) { base.Serialize(s); s.Serialize(InsertionPoint, "InsertionPoint"); }

        public override bool DeSerialize(DeSerializer d, string name, object value)
        {
            if (base.DeSerialize(d, name, value)) return true;
            if (name == "InsertionPoint") { InsertionPoint = (gPoint)value; return true; }
            return false;
        }
    }

    /// <summary>A block reference: block entities scaled, rotated, then moved to the insertion point.</summary>
    public class vdInsert : vdFigure
    {
        internal vdBlock Block { get; set; }
        public gPoint InsertionPoint { get; set; } = new gPoint();
        internal double Xscale { get; set; } = 1;
        internal double Yscale { get; set; } = 1;
        public double Rotation { get; set; }

        internal Matrix BlockMatrix
        {
            get
            {
                Matrix m = new Matrix();
                if (Block != null) m.TranslateMatrix(-Block.Origin.x, -Block.Origin.y, -Block.Origin.z);
                m.ScaleMatrix(Xscale, Yscale, Xscale);
                m.RotateZMatrix(Rotation);
                m.TranslateMatrix(InsertionPoint.x, InsertionPoint.y, InsertionPoint.z);
                return m;
            }
        }

        /// <summary>Copies of the block's entities placed as this insert shows them.</summary>
        public override vdEntities Explode()
        {
            vdEntities list = new vdEntities();
            list.SetUnRegisterDocument(Document);
            if (Block == null) return list;
            Matrix m = BlockMatrix;
            foreach (vdFigure f in Block.Entities)
            {
                vdFigure c = f.CloneInto(Document);
                c.Transformby(m);
                if (c.Layer != null && c.Layer.Name == "0" && Layer != null) c.Layer = Layer;
                if (c.PenColor.ByBlock) c.PenColor = new vdColor(PenColor);
                list.Add(c);
            }
            return list;
        }

        internal override IEnumerable<gPoint> ExtentPoints()
        {
            foreach (vdFigure f in Explode())
            {
                Box b = f.BoundingBox;
                if (!b.IsEmpty) { yield return b.Min; yield return b.Max; }
            }
        }

        internal override IEnumerable<gPoint[]> Segments()
        {
            foreach (vdFigure f in Explode())
                foreach (gPoint[] s in f.Segments()) yield return s;
        }

        public override void Transformby(Matrix m)
        {
            InsertionPoint = m.Transform(InsertionPoint);
            Xscale *= m.ScaleFactor; Yscale *= m.ScaleFactor;
            Rotation += m.RotationAngle;
        }

        internal override IEnumerable<gPoint> OsnapCandidates(OsnapMode mode) { if (mode == OsnapMode.INS) yield return InsertionPoint; }

        internal override void CopyGeometry(vdFigure from)
        {
            vdInsert i = from as vdInsert;
            if (i == null) return;
            Block = i.Block == null || Document == null || i.Block.Document == Document ? i.Block : Document.Blocks.FindName(i.Block.Name);
            InsertionPoint = new gPoint(i.InsertionPoint); Xscale = i.Xscale; Yscale = i.Yscale; Rotation = i.Rotation;
        }

        public override void Serialize(Serializer s)
        {
            base.Serialize(s);
            s.Serialize(Block == null ? null : Block.Handle, "Block"); s.Serialize(InsertionPoint, "InsertionPoint");
            s.Serialize(Xscale, "Xscale"); s.Serialize(Yscale, "Yscale"); s.Serialize(Rotation, "Rotation");
        }

        public override bool DeSerialize(DeSerializer d, string name, object value)
        {
            if (base.DeSerialize(d, name, value)) return true;
            switch (name)
            {
                case "Block": Block = Document.FindFromHandle((vdHandle)value, typeof(vdBlock)) as vdBlock; return true;
                case "InsertionPoint": InsertionPoint = (gPoint)value; return true;
                case "Xscale": Xscale = (double)value; return true;
                case "Yscale": Yscale = (double)value; return true;
                case "Rotation": Rotation = (double)value; return true;
            }
            return false;
        }
    }

    /// <summary>
    /// These four figures have no geometry in this stub: they keep the base figure's empty extents
    /// and draw nothing, while VectorDraw draws 3D faces, dimensions with their lines and text,
    /// ellipses and raster images.
    /// </summary>
    public class vd3DFace : vdFigure { }
    public class vdDimension : vdFigure { }
    public class vdEllipse : vdFigure { }
    public class vdImage : vdFigure { }
}

namespace VectorDraw.Render
{
    using VectorDraw.Professional.vdPrimaries;
    using VectorDraw.Professional.vdFigures;

    public class vdGdiPenStyle
    {
        public vdGdiPenStyle() { }
        public vdGdiPenStyle(vdGdiPenStyle src) { CopyFrom(src); }
        public Color color { get; set; } = Color.Black;
        internal double LineWidth { get; set; }
        public void CopyFrom(vdGdiPenStyle src) { color = src.color; LineWidth = src.LineWidth; }
    }

    public class vdRenderGlobalProperties
    {
        [Flags] public enum SelectionPreviewFlags { None = 0, preAll = 1 }
        public Color GridColor { get; set; } = Color.Gray;
        public int GripSize { get; set; } = 7;
        public int PickSize { get; set; } = 5;
        public SelectionPreviewFlags SelectionPreview { get; set; }
    }

    /// <summary>Draws figures as plain lines on a Graphics through the layout's world-to-pixel transform.</summary>
    public class vdRender
    {
        public enum DrawStatus { Successed = 0 }
        public enum GridDrawingStyle { GridDotted, GridLine, GridCross }
        public enum HighLightFilter { Default, NoHighLightGdi }

        private readonly vdLayout m_layout;
        private readonly Stack<Matrix> m_matrices = new Stack<Matrix>();
        private readonly Stack<vdGdiPenStyle> m_pens = new Stack<vdGdiPenStyle>();
        private readonly Stack<HighLightFilter> m_filters = new Stack<HighLightFilter>();
        private Matrix m_toPixel;
        private Size m_size;

        internal vdRender(vdLayout layout) { m_layout = layout; }

        public vdRenderGlobalProperties GlobalProperties { get; } = new vdRenderGlobalProperties();
        public vdGdiPenStyle PenStyle { get; private set; } = new vdGdiPenStyle();
        public Graphics graphics { get; private set; }
        public Matrix CurrentMatrix { get; private set; } = new Matrix();
        public Color BkColor { get { return m_layout.BkColorEx; } }
        public int Width { get { return graphics == null ? m_layout.PixelArea.Width : m_size.Width; } }
        public int Height { get { return graphics == null ? m_layout.PixelArea.Height : m_size.Height; } }
        public double PixelSize { get { return m_layout.PixelSize; } }
        /// <summary>UnLock/Lock bracket direct drawing on graphics, which the stand-in always allows.</summary>
        public void Lock() { }
        public void UnLock() { }
        public void PushToViewMatrix() { m_matrices.Push(CurrentMatrix); CurrentMatrix = new Matrix(); }
        public void PopMatrix() { if (m_matrices.Count > 0) CurrentMatrix = m_matrices.Pop(); }
        public void PushPenstyle(Color color, double width) { m_pens.Push(PenStyle); PenStyle = new vdGdiPenStyle { color = color, LineWidth = width }; }
        public void PopPenstyle() { if (m_pens.Count > 0) PenStyle = m_pens.Pop(); }
        /// <summary>
        /// The highlight filter is only pushed and popped in this stub, and nothing reads it while
        /// drawing, so it changes no output; in VectorDraw it controls how highlighted figures are
        /// drawn.
        /// </summary>
        public void PushHighLightFilter(HighLightFilter f) { m_filters.Push(f); }
        public void PopHighLightFilter() { if (m_filters.Count > 0) m_filters.Pop(); }

        public void DrawLine(object sender, gPoint p1, gPoint p2)
        {
            if (graphics == null || m_toPixel == null) return;
            gPoint a = m_toPixel.Transform(CurrentMatrix.Transform(p1)), b = m_toPixel.Transform(CurrentMatrix.Transform(p2));
            // A segment with either end more than a million pixels away is dropped whole rather
            // than clipped. A long line that crosses a deeply zoomed view therefore vanishes in
            // this stub, where VectorDraw would still draw its visible part.
            if (Math.Abs(a.x) > 1e6 || Math.Abs(a.y) > 1e6 || Math.Abs(b.x) > 1e6 || Math.Abs(b.y) > 1e6) return;
            using (Pen pen = new Pen(PenStyle.color, (float)Math.Max(1, PenStyle.LineWidth * m_toPixel.ScaleFactor)))
            {
                if (a.x == b.x && a.y == b.y) graphics.DrawRectangle(pen, (float)a.x - 1, (float)a.y - 1, 2, 2);
                else graphics.DrawLine(pen, (float)a.x, (float)a.y, (float)b.x, (float)b.y);
            }
        }

        /// <summary>The text in the pen colour, its height in world units (with AlignToViewSize: that percentage of the view's
        /// height), justified and rotated about its insertion point.</summary>
        internal void DrawText(vdText t)
        {
            if (graphics == null || m_toPixel == null || string.IsNullOrEmpty(t.TextString)) return;
            Matrix m = CurrentMatrix * m_toPixel;
            gPoint at = m.Transform(t.InsertionPoint);
            double h = t.AlignToViewSize > 0 ? Height * t.AlignToViewSize / 100.0 : t.Height * m.ScaleFactor;
            if (h < 1 || h > 1e4 || Math.Abs(at.x) > 1e6 || Math.Abs(at.y) > 1e6) return;
            // The font is always the generic sans-serif family, because the text style's FontFile
            // and the WidthFactor are ignored in this stub; VectorDraw renders text in the style's
            // font, stretched by the width factor.
            using (Font font = new Font(FontFamily.GenericSansSerif, (float)h, GraphicsUnit.Pixel))
            using (Brush brush = new SolidBrush(PenStyle.color))
            {
                SizeF size = graphics.MeasureString(t.TextString, font);
                float ascent = (float)h * font.FontFamily.GetCellAscent(font.Style) / font.FontFamily.GetEmHeight(font.Style);
                float dx = t.HorJustify == VdConstHorJust.VdTextHorCenter ? -size.Width / 2 : t.HorJustify == VdConstHorJust.VdTextHorRight ? -size.Width : 0;
                float dy = t.VerJustify == VdConstVerJust.VdTextVerTop ? 0 : t.VerJustify == VdConstVerJust.VdTextVerHalf ? -size.Height / 2 : -ascent;
                System.Drawing.Drawing2D.GraphicsState state = graphics.Save();
                graphics.TranslateTransform((float)at.x, (float)at.y);
                graphics.RotateTransform((float)((m.RotationAngle - t.Rotation) * 180 / Math.PI));
                graphics.DrawString(t.TextString, font, brush, dx, dy);
                graphics.Restore(state);
            }
        }

        /// <summary>The grid over the view at the document's spacing, in the grid colour: lines, or dots or small crosses at its nodes.</summary>
        private void DrawGrid(vdDocument doc)
        {
            Box b = new Box();
            foreach (Point p in new[] { new Point(0, 0), new Point(m_size.Width, 0), new Point(0, m_size.Height), new Point(m_size.Width, m_size.Height) })
                b.AddPoint(m_layout.PixelToWorld(p));
            double sx = doc.GridSpaceX, sy = doc.GridSpaceY, c = doc.GridStyle == GridDrawingStyle.GridCross ? 2 * PixelSize : 0;
            if (sx <= 0 || sy <= 0 || b.Width / sx > m_size.Width / 4.0 || b.Height / sy > m_size.Height / 4.0) return;
            PushPenstyle(GlobalProperties.GridColor, 0);
            for (double x = Math.Ceiling(b.Min.x / sx) * sx; x <= b.Max.x; x += sx)
            {
                if (doc.GridStyle == GridDrawingStyle.GridLine) { DrawLine(this, new gPoint(x, b.Min.y, 0), new gPoint(x, b.Max.y, 0)); continue; }
                for (double y = Math.Ceiling(b.Min.y / sy) * sy; y <= b.Max.y; y += sy)
                {
                    DrawLine(this, new gPoint(x - c, y, 0), new gPoint(x + c, y, 0));
                    if (c > 0) DrawLine(this, new gPoint(x, y - c, 0), new gPoint(x, y + c, 0));
                }
            }
            if (doc.GridStyle == GridDrawingStyle.GridLine)
                for (double y = Math.Ceiling(b.Min.y / sy) * sy; y <= b.Max.y; y += sy) DrawLine(this, new gPoint(b.Min.x, y, 0), new gPoint(b.Max.x, y, 0));
            PopPenstyle();
        }

        /// <summary>One pass: background, the grid when on, the layout's visible figures in one colour, the running action's preview.</summary>
        internal void Paint(Graphics g, Matrix toPixel, Size size, bool withEvents)
        {
            graphics = g; m_toPixel = toPixel; m_size = size;
            CurrentMatrix = new Matrix();
            try
            {
                g.Clear(m_layout.BkColorEx);
                var doc = m_layout.Document;
                if (withEvents && doc != null) doc.RaiseDrawBackground(this);
                if (withEvents && doc != null && doc.RaiseDraw(this)) return;
                if (withEvents && doc != null && doc.GridMode) DrawGrid(doc);
                // Every figure is drawn with this single pen, black on a light background and
                // white on a dark one. Each figure's own pen colour, its layer's colour, its line
                // type, line weight and line type scale are ignored, and polyline or rectangle
                // hatch fills are never painted. VectorDraw draws each figure with these
                // properties.
                PenStyle = new vdGdiPenStyle { color = m_layout.BkColorEx.GetBrightness() > 0.5f ? Color.Black : Color.White };
                foreach (vdFigure f in m_layout.Entities)
                {
                    if (f.Deleted || (f.Layer != null && f.Layer.Frozen)) continue;
                    if (f.ShowGrips && withEvents && doc != null && doc.RaiseDrawGrips(f, this)) continue;
                    f.Draw(this);
                }
                if (withEvents && doc != null)
                {
                    if (doc.ActionUtility.Current != null) doc.RaiseActionDraw(doc.ActionUtility.Current);
                    doc.RaiseDrawAfter(this);
                }
            }
            finally { graphics = null; m_toPixel = null; }
        }
    }

    public class vdRect : vdFigure
    {
        public gPoint InsertionPoint { get; set; } = new gPoint();
        public double Width { get; set; }
        public double Height { get; set; }
        public vdHatchProperties HatchProperties { get; set; }

        internal override IEnumerable<gPoint> ExtentPoints()
        {
            yield return InsertionPoint;
            yield return new gPoint(InsertionPoint.x + Width, InsertionPoint.y + Height, InsertionPoint.z);
        }

        internal override IEnumerable<gPoint[]> Segments()
        {
            gPoint a = InsertionPoint, b = new gPoint(a.x + Width, a.y, a.z), c = new gPoint(a.x + Width, a.y + Height, a.z), d = new gPoint(a.x, a.y + Height, a.z);
            yield return new[] { a, b }; yield return new[] { b, c }; yield return new[] { c, d }; yield return new[] { d, a };
        }

        public override void Transformby(Matrix m) { InsertionPoint = m.Transform(InsertionPoint); Width *= m.ScaleFactor; Height *= m.ScaleFactor; }
    }
}
