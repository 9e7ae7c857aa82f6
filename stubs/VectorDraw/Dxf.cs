// Stand-in for the VectorDraw CAD engine (ASCII DXF reading and writing), written from the program's callers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using VectorDraw.Geometry;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Professional.Utilities
{
    /// <summary>
    /// Reads and writes ASCII DXF files for a vdDocument. DxfReader first turns the file into a
    /// list of (group code, value) pairs, taken two lines at a time, then walks it with one shared
    /// cursor, m_pos, and dispatches each SECTION by name. TABLES adds layers, line types and text
    /// styles whose names are not already in the document. BLOCKS fills new or cleared blocks.
    /// ENTITIES maps known entity kinds into the target block and skips any other kind. INSERT
    /// entities are only queued while reading, and they are bound to blocks by name once the whole
    /// file has been read. vdDXFSAVE writes the header, tables, blocks and model entities through
    /// one shared writer, skipping deleted or invisible figures, breaking shapes into their parts
    /// and writing other unlisted figures as LINEs; it returns false on I/O or access errors.
    /// </summary>
    public static class DocumentFormatExtensions
    {
        public const string DXF = ".dxf";
        public const string XPAD_DATA_INTERCHANGE = ".xdi";
    }

    public static class DocumentFormatFilters
    {
        public const string DXF = "DXF files (*.dxf)|*.dxf";
    }
}

namespace vdDXF
{
    /// <summary>Reads the LAYER/LTYPE/STYLE tables, BLOCKS and ENTITIES of an ASCII DXF.</summary>
    internal class DxfReader
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private readonly vdDocument m_doc;
        private readonly vdBlocks m_blocks;
        private readonly List<KeyValuePair<vdInsert, string>> m_inserts = new List<KeyValuePair<vdInsert, string>>();
        private List<KeyValuePair<int, string>> m_pairs;
        private int m_pos;

        internal DxfReader(vdDocument doc, vdBlocks blocks) { m_doc = doc; m_blocks = blocks; }

        private int Code { get { return m_pairs[m_pos].Key; } }
        private string Value { get { return m_pairs[m_pos].Value; } }
        private bool At(int code, string value) { return m_pos < m_pairs.Count && Code == code && string.Equals(Value, value, StringComparison.OrdinalIgnoreCase); }
        private static double D(string s) { return double.Parse(s.Trim(), NumberStyles.Float, Inv); }
        private static int I(string s) { return (int)double.Parse(s.Trim(), NumberStyles.Float, Inv); }

        internal void ReadInto(string fileName, vdBlock target)
        {
            string[] lines = File.ReadAllLines(fileName, Encoding.Default);
            m_pairs = new List<KeyValuePair<int, string>>();
            for (int i = 0; i + 1 < lines.Length; i += 2)
                m_pairs.Add(new KeyValuePair<int, string>(int.Parse(lines[i].Trim(), Inv), lines[i + 1].TrimEnd()));
            for (m_pos = 0; m_pos < m_pairs.Count; m_pos++)
            {
                if (!At(0, "SECTION")) continue;
                m_pos++;
                string section = Value.ToUpperInvariant();
                m_pos++;
                if (section == "TABLES") ReadTables();
                else if (section == "BLOCKS") ReadBlocks();
                else if (section == "ENTITIES") ReadEntities(target.Entities, "ENDSEC");
                while (m_pos < m_pairs.Count && !At(0, "ENDSEC")) m_pos++;
            }
            foreach (KeyValuePair<vdInsert, string> p in m_inserts) p.Key.Block = m_doc.Blocks.FindName(p.Value);
        }

        private void ReadTables()
        {
            while (m_pos < m_pairs.Count && !At(0, "ENDSEC"))
            {
                if (Code == 0 && (At(0, "LAYER") || At(0, "LTYPE") || At(0, "STYLE")))
                {
                    string kind = Value.ToUpperInvariant();
                    Dictionary<int, List<string>> g = Group();
                    string name = First(g, 2);
                    if (string.IsNullOrEmpty(name)) continue;
                    if (kind == "LAYER" && m_doc.Layers.FindName(name) == null)
                    {
                        vdLayer l = m_doc.Layers.Add(name);
                        int color = g.ContainsKey(62) ? I(First(g, 62)) : 7;
                        l.PenColor.ColorIndex = (short)Math.Abs(color == 0 ? 7 : color);
                        int flags = g.ContainsKey(70) ? I(First(g, 70)) : 0;
                        l.Frozen = (flags & 1) != 0;
                        l.Lock = (flags & 4) != 0;
                        if (g.ContainsKey(6)) l.LineType = m_doc.LineTypes.FindName(First(g, 6)) ?? l.LineType;
                        if (g.ContainsKey(370)) l.LineWeight = (VdConstLineWeight)I(First(g, 370));
                    }
                    else if (kind == "LTYPE" && m_doc.LineTypes.FindName(name) == null)
                    {
                        vdLineType lt = m_doc.LineTypes.Add(name);
                        lt.Comment = First(g, 3) ?? "";
                        if (g.ContainsKey(49)) foreach (string s in g[49]) lt.Segments.Add(new vdLinetypeSegment { DashLen = D(s) });
                    }
                    else if (kind == "STYLE" && m_doc.TextStyles.FindName(name) == null)
                    {
                        vdTextstyle ts = m_doc.TextStyles.Add(name);
                        if (g.ContainsKey(3)) ts.FontFile = First(g, 3);
                    }
                }
                else m_pos++;
            }
        }

        private void ReadBlocks()
        {
            while (m_pos < m_pairs.Count && !At(0, "ENDSEC"))
            {
                if (!At(0, "BLOCK")) { m_pos++; continue; }
                Dictionary<int, List<string>> g = Group();
                string name = First(g, 2) ?? "";
                vdBlock b = m_doc.Blocks.FindName(name);
                if (b == null) { b = new vdBlock(); b.Name = name; m_blocks.AddItem(b); }
                else b.Entities.Clear();
                b.Origin = P(g, 10);
                ReadEntities(b.Entities, "ENDBLK");
                if (At(0, "ENDBLK")) Group();
            }
        }

        /// <summary>Reads entities up to the end marker; the position is left on the marker.</summary>
        private void ReadEntities(vdEntities into, string end)
        {
            while (m_pos < m_pairs.Count && !At(0, end) && !At(0, "ENDSEC"))
            {
                if (Code != 0) { m_pos++; continue; }
                string kind = Value.ToUpperInvariant();
                Dictionary<int, List<string>> g = Group();
                vdFigure f = null;
                switch (kind)
                {
                    case "POINT": f = new vdPoint { InsertionPoint = P(g, 10) }; break;
                    case "LINE": f = new vdLine(P(g, 10), P(g, 11)); break;
                    case "CIRCLE": f = new vdCircle { Center = P(g, 10), Radius = N(g, 40, 0) }; break;
                    case "ARC":
                        f = new vdArc { Center = P(g, 10), Radius = N(g, 40, 0), StartAngle = N(g, 50, 0) * Math.PI / 180, EndAngle = N(g, 51, 0) * Math.PI / 180 };
                        break;
                    case "LWPOLYLINE": f = LwPolyline(); break;
                    case "POLYLINE": f = Polyline(g); break;
                    case "TEXT":
                    case "MTEXT":
                        {
                            vdText t = kind == "TEXT" ? new vdText() : new vdMText();
                            t.InsertionPoint = P(g, 10);
                            t.Height = N(g, 40, 1);
                            t.Rotation = N(g, 50, 0) * Math.PI / 180;
                            t.WidthFactor = kind == "TEXT" ? N(g, 41, 1) : 1;
                            StringBuilder sb = new StringBuilder();
                            if (g.ContainsKey(3)) foreach (string s in g[3]) sb.Append(s);
                            sb.Append(First(g, 1) ?? "");
                            t.TextString = sb.ToString();
                            if (kind == "TEXT")
                            {
                                int h = (int)N(g, 72, 0), v = (int)N(g, 73, 0);
                                t.HorJustify = h == 1 || h == 4 ? VdConstHorJust.VdTextHorCenter : h == 2 ? VdConstHorJust.VdTextHorRight : VdConstHorJust.VdTextHorLeft;
                                t.VerJustify = v == 2 ? VdConstVerJust.VdTextVerHalf : v == 3 ? VdConstVerJust.VdTextVerTop : v == 1 ? VdConstVerJust.VdTextVerBottom : VdConstVerJust.VdTextVerBaseLine;
                                if ((h != 0 || v != 0) && g.ContainsKey(11)) t.InsertionPoint = P(g, 11);
                            }
                            if (g.ContainsKey(7)) t.Style = m_doc.TextStyles.FindName(First(g, 7));
                            f = t;
                            break;
                        }
                    case "INSERT":
                        {
                            vdInsert ins = new vdInsert { InsertionPoint = P(g, 10), Xscale = N(g, 41, 1), Yscale = N(g, 42, 1), Rotation = N(g, 50, 0) * Math.PI / 180 };
                            m_inserts.Add(new KeyValuePair<vdInsert, string>(ins, First(g, 2) ?? ""));
                            f = ins;
                            break;
                        }
                }
                if (f == null) continue;
                f.SetUnRegisterDocument(m_doc);
                f.setDocumentDefaults();
                string layer = First(g, 8) ?? "0";
                f.Layer = m_doc.Layers.FindName(layer) ?? m_doc.Layers.Add(layer);
                f.PenColor = new vdColor();
                int aci = g.ContainsKey(62) ? I(First(g, 62)) : 256;
                if (aci == 0) f.PenColor.ByBlock = true;
                else if (aci != 256) f.PenColor.ColorIndex = (short)aci;
                if (g.ContainsKey(6)) f.LineType = m_doc.LineTypes.FindName(First(g, 6));
                f.LineWeight = g.ContainsKey(370) ? (VdConstLineWeight)I(First(g, 370)) : VdConstLineWeight.VdLnW_BYLAYER;
                into.Add(f);
            }
        }

        /// <summary>LWPOLYLINE: the pairs are re-read in order, since each vertex's bulge follows it.</summary>
        private vdPolyline LwPolyline()
        {
            int start = m_pos - 1;
            while (start > 0 && m_pairs[start].Key != 0) start--;
            vdPolyline p = new vdPolyline();
            double elevation = 0;
            Vertex last = null;
            for (int i = start + 1; i < m_pos; i++)
            {
                int c = m_pairs[i].Key; string v = m_pairs[i].Value;
                if (c == 70) p.Flag = (I(v) & 1) != 0 ? VdConstPlineFlag.PlFlagCLOSE : VdConstPlineFlag.PlFlagOPEN;
                else if (c == 38) elevation = D(v);
                else if (c == 10) { last = new Vertex(new gPoint(D(v), 0, elevation)); p.VertexList.Add(last); }
                else if (c == 20 && last != null) p.VertexList[p.VertexList.Count - 1].y = D(v);
                else if (c == 42 && p.VertexList.Count > 0) p.VertexList[p.VertexList.Count - 1].Bulge = D(v);
            }
            return p;
        }

        private vdPolyline Polyline(Dictionary<int, List<string>> g)
        {
            vdPolyline p = new vdPolyline();
            p.Flag = ((int)N(g, 70, 0) & 1) != 0 ? VdConstPlineFlag.PlFlagCLOSE : VdConstPlineFlag.PlFlagOPEN;
            while (At(0, "VERTEX"))
            {
                Dictionary<int, List<string>> v = Group();
                if (((int)N(v, 70, 0) & 16) != 0) continue;
                p.VertexList.Add(new Vertex(P(v, 10), N(v, 42, 0)));
            }
            if (At(0, "SEQEND")) Group();
            return p;
        }

        /// <summary>The pairs of the object starting at the current 0-code, keyed by group code; the position moves past them.</summary>
        private Dictionary<int, List<string>> Group()
        {
            Dictionary<int, List<string>> g = new Dictionary<int, List<string>>();
            m_pos++;
            while (m_pos < m_pairs.Count && Code != 0)
            {
                List<string> l;
                if (!g.TryGetValue(Code, out l)) g[Code] = l = new List<string>();
                l.Add(Value);
                m_pos++;
            }
            return g;
        }

        private static string First(Dictionary<int, List<string>> g, int code) { List<string> l; return g.TryGetValue(code, out l) ? l[0] : null; }
        private static double N(Dictionary<int, List<string>> g, int code, double def) { string s = First(g, code); return s == null ? def : D(s); }
        private static gPoint P(Dictionary<int, List<string>> g, int code) { return new gPoint(N(g, code, 0), N(g, code + 10, 0), N(g, code + 20, 0)); }
    }

    /// <summary>Writes a document as an ASCII DXF (AC1009 groups): tables, blocks and the layout's entities.</summary>
    public class vdDXFSAVE
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private TextWriter m_w;

        public bool SaveDXF(vdDocument doc, string fileName)
        {
            try
            {
                using (m_w = new StreamWriter(fileName, false, new UTF8Encoding(false)))
                {
                    Pair(0, "SECTION"); Pair(2, "HEADER"); Pair(9, "$ACADVER"); Pair(1, "AC1009");
                    Pair(9, "$PDMODE"); Pair(70, doc.PointStyleMode == PointModeType.TDPTVIS_None ? 1 : 0); Pair(0, "ENDSEC");
                    Pair(0, "SECTION"); Pair(2, "TABLES");
                    Pair(0, "TABLE"); Pair(2, "LTYPE"); Pair(70, doc.LineTypes.Count);
                    foreach (vdLineType lt in doc.LineTypes)
                    {
                        double total = 0;
                        foreach (vdLinetypeSegment s in lt.Segments) total += Math.Abs(s.DashLen);
                        Pair(0, "LTYPE"); Pair(2, lt.Name); Pair(70, 0); Pair(3, lt.Comment ?? ""); Pair(72, 65);
                        Pair(73, lt.Segments.Count); Pair(40, total);
                        foreach (vdLinetypeSegment s in lt.Segments) Pair(49, s.DashLen);
                    }
                    Pair(0, "ENDTAB");
                    Pair(0, "TABLE"); Pair(2, "LAYER"); Pair(70, doc.Layers.Count);
                    foreach (vdLayer l in doc.Layers)
                    {
                        Pair(0, "LAYER"); Pair(2, l.Name); Pair(70, (l.Frozen ? 1 : 0) | (l.Lock ? 4 : 0));
                        Pair(62, Math.Max((short)1, Math.Min((short)255, l.PenColor.ColorIndex)));
                        Pair(6, l.LineType == null ? "CONTINUOUS" : l.LineType.Name);
                    }
                    Pair(0, "ENDTAB");
                    Pair(0, "TABLE"); Pair(2, "STYLE"); Pair(70, doc.TextStyles.Count);
                    foreach (vdTextstyle t in doc.TextStyles)
                    {
                        Pair(0, "STYLE"); Pair(2, t.Name); Pair(70, 0); Pair(40, t.Height); Pair(41, 1.0); Pair(50, 0.0); Pair(71, 0); Pair(42, 1.0); Pair(3, t.FontFile ?? ""); Pair(4, "");
                    }
                    Pair(0, "ENDTAB");
                    Pair(0, "ENDSEC");
                    Pair(0, "SECTION"); Pair(2, "BLOCKS");
                    foreach (vdBlock b in doc.Blocks)
                    {
                        Pair(0, "BLOCK"); Pair(8, "0"); Pair(2, b.Name); Pair(70, 0); Point(10, b.Origin); Pair(3, b.Name);
                        foreach (vdFigure f in b.Entities) Entity(f);
                        Pair(0, "ENDBLK"); Pair(8, "0");
                    }
                    Pair(0, "ENDSEC");
                    Pair(0, "SECTION"); Pair(2, "ENTITIES");
                    foreach (vdFigure f in doc.Model.Entities) Entity(f);
                    Pair(0, "ENDSEC");
                    Pair(0, "EOF");
                }
                return true;
            }
            catch (IOException) { return false; }
            catch (UnauthorizedAccessException) { return false; }
        }

        private void Pair(int code, string value) { m_w.WriteLine(code.ToString(Inv).PadLeft(3)); m_w.WriteLine(value); }
        private void Pair(int code, int value) { Pair(code, value.ToString(Inv)); }
        private void Pair(int code, double value) { Pair(code, value.ToString("0.0###########", Inv)); }
        private void Point(int code, gPoint p) { Pair(code, p.x); Pair(code + 10, p.y); Pair(code + 20, p.z); }
        private static double Deg(double rad) { return rad * 180 / Math.PI; }

        private void Common(string kind, vdFigure f)
        {
            Pair(0, kind);
            Pair(8, f.Layer == null ? "0" : f.Layer.Name);
            if (f.LineType != null && !f.LineType.IsByLayer()) Pair(6, f.LineType.Name);
            if (f.PenColor.ByBlock) Pair(62, 0);
            else if (!f.PenColor.ByLayer) Pair(62, f.PenColor.ColorIndex == 0 ? 7 : f.PenColor.ColorIndex);
        }

        /// <summary>One entity; a shape goes out as the entities it draws with.</summary>
        private void Entity(vdFigure f)
        {
            if (f.Deleted || f.visibility == vdFigure.VisibilityEnum.Invisible) return;
            vdShape shape = f as vdShape;
            if (shape != null)
            {
                vdEntities parts = shape.Explode();
                if (parts != null) foreach (vdFigure p in parts) Entity(p);
                return;
            }
            if (f is vdLine) { vdLine l = (vdLine)f; Common("LINE", f); Point(10, l.StartPoint); Point(11, l.EndPoint); }
            else if (f is vdPoint) { Common("POINT", f); Point(10, ((vdPoint)f).InsertionPoint); }
            else if (f is vdArc)
            {
                vdArc a = (vdArc)f;
                Common("ARC", f); Point(10, a.Center); Pair(40, a.Radius); Pair(50, Deg(a.StartAngle)); Pair(51, Deg(a.EndAngle));
            }
            else if (f is vdCircle) { vdCircle c = (vdCircle)f; Common("CIRCLE", f); Point(10, c.Center); Pair(40, c.Radius); }
            else if (f is vdPolyline)
            {
                vdPolyline p = (vdPolyline)f;
                Common("POLYLINE", f); Pair(66, 1); Point(10, new gPoint()); Pair(70, (p.Flag & VdConstPlineFlag.PlFlagCLOSE) != 0 ? 1 : 0);
                foreach (Vertex v in p.VertexList)
                {
                    Common("VERTEX", f); Point(10, v);
                    if (v.Bulge != 0) Pair(42, v.Bulge);
                }
                Common("SEQEND", f);
            }
            else if (f is vdText)
            {
                vdText t = (vdText)f;
                Common("TEXT", f); Point(10, t.InsertionPoint); Pair(40, t.Height); Pair(1, t.TextString ?? "");
                if (t.Rotation != 0) Pair(50, Deg(t.Rotation));
                if (t.WidthFactor != 1) Pair(41, t.WidthFactor);
                if (t.Style != null) Pair(7, t.Style.Name);
                int h = t.HorJustify == VdConstHorJust.VdTextHorCenter ? 1 : t.HorJustify == VdConstHorJust.VdTextHorRight ? 2 : 0;
                int v = t.VerJustify == VdConstVerJust.VdTextVerHalf ? 2 : t.VerJustify == VdConstVerJust.VdTextVerTop ? 3 : t.VerJustify == VdConstVerJust.VdTextVerBottom ? 1 : 0;
                if (h != 0 || v != 0) { Pair(72, h); Point(11, t.InsertionPoint); Pair(73, v); }
            }
            else if (f is vdInsert)
            {
                vdInsert i = (vdInsert)f;
                if (i.Block == null) return;
                Common("INSERT", f); Pair(2, i.Block.Name); Point(10, i.InsertionPoint);
                Pair(41, i.Xscale); Pair(42, i.Yscale); Pair(43, i.Xscale); Pair(50, Deg(i.Rotation));
            }
            else
            {
                foreach (gPoint[] s in f.Segments()) { Common("LINE", f); Point(10, s[0]); Point(11, s[1]); }
            }
        }
    }
}
