// Stand-in for the VectorDraw CAD engine (serialization and the document stream), written from the program's callers.
using System;
using System.Collections.Generic;
using System.IO;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Serialize
{
    /// <summary>An object that writes itself as named values and takes them back one by one.</summary>
    public interface IvdProxySerializer
    {
        void Serialize(Serializer serializer);
        bool DeSerialize(DeSerializer deserializer, string fieldname, object value);
    }

    internal enum Tag : byte
    {
        Null, Bool, Byte, SByte, Short, UShort, Int, UInt, Long, ULong, Float, Double, String, Char, Enum,
        Point, Handle, Vertexes, Proxy, Color, Points, DateTime, End
    }

    /// <summary>Writes (name, value) pairs; each value keeps its exact CLR type.</summary>
    public class Serializer
    {
        private readonly BinaryWriter m_w;
        internal Serializer(BinaryWriter w) { m_w = w; }

        public void Serialize(object value, string name)
        {
            m_w.Write(name ?? "");
            WriteValue(value);
        }

        internal void End() { m_w.Write(""); m_w.Write((byte)Tag.End); }

        internal static string TypeName(Type t) { return t.FullName; }

        private void WriteValue(object v)
        {
            BinaryWriter w = m_w;
            if (v == null) { w.Write((byte)Tag.Null); return; }
            Type t = v.GetType();
            if (t.IsEnum)
            {
                w.Write((byte)Tag.Enum); w.Write(TypeName(t)); w.Write(Convert.ToInt64(v)); return;
            }
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Boolean: w.Write((byte)Tag.Bool); w.Write((bool)v); return;
                case TypeCode.Byte: w.Write((byte)Tag.Byte); w.Write((byte)v); return;
                case TypeCode.SByte: w.Write((byte)Tag.SByte); w.Write((sbyte)v); return;
                case TypeCode.Int16: w.Write((byte)Tag.Short); w.Write((short)v); return;
                case TypeCode.UInt16: w.Write((byte)Tag.UShort); w.Write((ushort)v); return;
                case TypeCode.Int32: w.Write((byte)Tag.Int); w.Write((int)v); return;
                case TypeCode.UInt32: w.Write((byte)Tag.UInt); w.Write((uint)v); return;
                case TypeCode.Int64: w.Write((byte)Tag.Long); w.Write((long)v); return;
                case TypeCode.UInt64: w.Write((byte)Tag.ULong); w.Write((ulong)v); return;
                case TypeCode.Single: w.Write((byte)Tag.Float); w.Write((float)v); return;
                case TypeCode.Double: w.Write((byte)Tag.Double); w.Write((double)v); return;
                case TypeCode.String: w.Write((byte)Tag.String); w.Write((string)v); return;
                case TypeCode.Char: w.Write((byte)Tag.Char); w.Write((char)v); return;
                case TypeCode.DateTime: w.Write((byte)Tag.DateTime); w.Write(((DateTime)v).ToBinary()); return;
            }
            if (v is Vertexes)
            {
                Vertexes vs = (Vertexes)v;
                w.Write((byte)Tag.Vertexes); w.Write(vs.Count);
                foreach (Vertex x in vs) { w.Write(x.x); w.Write(x.y); w.Write(x.z); w.Write(x.Bulge); }
                return;
            }
            if (v is gPoints)
            {
                gPoints ps = (gPoints)v;
                w.Write((byte)Tag.Points); w.Write(ps.Count);
                foreach (gPoint p in ps) { w.Write(p.x); w.Write(p.y); w.Write(p.z); }
                return;
            }
            if (v is gPoint)
            {
                gPoint p = (gPoint)v;
                w.Write((byte)Tag.Point); w.Write(p.x); w.Write(p.y); w.Write(p.z); return;
            }
            if (v is vdHandle) { w.Write((byte)Tag.Handle); w.Write(((vdHandle)v).Id); return; }
            if (v is vdColor)
            {
                vdColor c = (vdColor)v;
                w.Write((byte)Tag.Color); w.Write((int)c.ColorFlag); w.Write(c.RawIndex);
                w.Write(c.Red); w.Write(c.Green); w.Write(c.Blue); w.Write(c.AlphaBlending);
                return;
            }
            if (v is IvdProxySerializer)
            {
                w.Write((byte)Tag.Proxy); w.Write(TypeName(t));
                ((IvdProxySerializer)v).Serialize(this);
                End();
                return;
            }
            throw new NotSupportedException("Serializer: values of type " + t.FullName + " cannot be written");
        }
    }

    /// <summary>Reads back what Serializer wrote, handing each (name, value) to the object being rebuilt.</summary>
    public class DeSerializer
    {
        private readonly BinaryReader m_r;
        private readonly vdDocument m_doc;
        internal DeSerializer(BinaryReader r, vdDocument doc) { m_r = r; m_doc = doc; }

        /// <summary>Next pair; false at the end marker of the current object.</summary>
        internal bool Next(out string name, out object value)
        {
            name = m_r.ReadString();
            Tag tag = (Tag)m_r.ReadByte();
            if (tag == Tag.End) { value = null; return false; }
            value = ReadValue(tag);
            return true;
        }

        /// <summary>Feeds every pair of the current object to the target.</summary>
        internal void ReadFields(Func<string, object, bool> target)
        {
            string name; object value;
            while (Next(out name, out value)) target(name, value);
        }

        internal Type FindType(string name)
        {
            foreach (Type t in m_doc.ProxyClasses.m_types) if (t.FullName == name) return t;
            Type found = Type.GetType(name);
            if (found != null) return found;
            foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                found = a.GetType(name);
                if (found != null) return found;
            }
            throw new InvalidDataException("Unknown type in document stream: " + name);
        }

        private object ReadValue(Tag tag)
        {
            BinaryReader r = m_r;
            switch (tag)
            {
                case Tag.Null: return null;
                case Tag.Bool: return r.ReadBoolean();
                case Tag.Byte: return r.ReadByte();
                case Tag.SByte: return r.ReadSByte();
                case Tag.Short: return r.ReadInt16();
                case Tag.UShort: return r.ReadUInt16();
                case Tag.Int: return r.ReadInt32();
                case Tag.UInt: return r.ReadUInt32();
                case Tag.Long: return r.ReadInt64();
                case Tag.ULong: return r.ReadUInt64();
                case Tag.Float: return r.ReadSingle();
                case Tag.Double: return r.ReadDouble();
                case Tag.String: return r.ReadString();
                case Tag.Char: return r.ReadChar();
                case Tag.DateTime: return DateTime.FromBinary(r.ReadInt64());
                case Tag.Enum:
                    {
                        Type t = FindType(r.ReadString());
                        return Enum.ToObject(t, r.ReadInt64());
                    }
                case Tag.Point: return new gPoint(r.ReadDouble(), r.ReadDouble(), r.ReadDouble());
                case Tag.Handle: return new vdHandle(r.ReadUInt64());
                case Tag.Vertexes:
                    {
                        Vertexes vs = new Vertexes();
                        int n = r.ReadInt32();
                        for (int i = 0; i < n; i++)
                        {
                            gPoint p = new gPoint(r.ReadDouble(), r.ReadDouble(), r.ReadDouble());
                            vs.Add(new Vertex(p, r.ReadDouble()));
                        }
                        return vs;
                    }
                case Tag.Points:
                    {
                        gPoints ps = new gPoints();
                        int n = r.ReadInt32();
                        for (int i = 0; i < n; i++) ps.Add(new gPoint(r.ReadDouble(), r.ReadDouble(), r.ReadDouble()));
                        return ps;
                    }
                case Tag.Color:
                    {
                        vdColor c = new vdColor();
                        vdColor.ColorType ct = (vdColor.ColorType)r.ReadInt32();
                        short index = r.ReadInt16();
                        byte red = r.ReadByte(), green = r.ReadByte(), blue = r.ReadByte();
                        c.SetRaw(ct, index, red, green, blue, r.ReadInt32());
                        return c;
                    }
                case Tag.Proxy:
                    {
                        Type t = FindType(r.ReadString());
                        IvdProxySerializer o = (IvdProxySerializer)Activator.CreateInstance(t, true);
                        ReadFields((n, v) => o.DeSerialize(this, n, v));
                        return o;
                    }
            }
            throw new InvalidDataException("Bad value tag in document stream: " + tag);
        }
    }

    /// <summary>
    /// The stand-in's document stream: header, document properties, then the tables, blocks and
    /// layout entities in order, each object as its type name and its Serialize pairs.
    /// </summary>
    internal static class DocumentStream
    {
        private const string Magic = "VDSTANDIN-DOC";
        private const int FormatVersion = 1;

        /// <summary>Document settings kept with the drawing, written and read under their property names.</summary>
        private static readonly string[] Settings =
        {
            "Version", "ActiveLineWeight", "LineTypeScale", "osnapMode", "SnapMode", "SnapSpaceX", "SnapSpaceY", "SnapAngle",
            "GridMode", "GridSpaceX", "GridSpaceY", "GridStyle", "OrthoMode", "PolarTrack", "PolarTrackAngle", "PolarTrackLock",
            "LineWeightDisplay", "PointStyleMode",
        };

        public static MemoryStream Write(vdDocument doc)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            Serializer s = new Serializer(w);
            w.Write(Magic); w.Write(FormatVersion);

            s.Serialize(doc.NextHandleValue, "NextHandle");
            s.Serialize(doc.FileProperties.DoublePrecision, "DoublePrecision");
            s.Serialize(doc.FileProperties.TotalEditingTime.Ticks, "EditingTime");
            foreach (string p in Settings) s.Serialize(typeof(vdDocument).GetProperty(p).GetValue(doc, null), p);
            s.Serialize(doc.ActivePenColor, "ActivePenColor");
            s.Serialize(doc.Model.ViewCenter, "ViewCenter");
            s.Serialize(doc.Model.ViewSize, "ViewSize");
            s.End();

            WriteList(w, s, doc.LineTypes);
            WriteList(w, s, doc.TextStyles);
            WriteList(w, s, doc.Layers);
            WriteList(w, s, doc.Blocks);
            foreach (vdBlock b in doc.Blocks) WriteList(w, s, b.Entities);
            WriteList(w, s, doc.Model.Entities);

            s.Serialize(doc.ActiveLayer == null ? null : doc.ActiveLayer.Handle, "ActiveLayer");
            s.Serialize(doc.ActiveLineType == null ? null : doc.ActiveLineType.Handle, "ActiveLineType");
            s.End();
            w.Flush();
            ms.Position = 0;
            return ms;
        }

        private static void WriteList<T>(BinaryWriter w, Serializer s, List<T> list) where T : vdPrimary
        {
            w.Write(list.Count);
            foreach (T o in list)
            {
                w.Write(Serializer.TypeName(o.GetType()));
                o.Serialize(s);
                s.End();
            }
        }

        public static bool Read(vdDocument doc, MemoryStream ms)
        {
            BinaryReader r = new BinaryReader(ms);
            ms.Position = 0;
            if (r.ReadString() != Magic || r.ReadInt32() > FormatVersion) return false;
            DeSerializer d = new DeSerializer(r, doc);
            doc.Loading = true;
            try
            {
                doc.NewContents();
                doc.Layers.Clear(); doc.LineTypes.Clear(); doc.TextStyles.Clear(); doc.Blocks.Clear();
                d.ReadFields((n, v) =>
                {
                    switch (n)
                    {
                        case "NextHandle": doc.NextHandleValue = (ulong)v; break;
                        case "DoublePrecision": doc.FileProperties.DoublePrecision = (int)v; break;
                        case "EditingTime": doc.FileProperties.m_editing = new TimeSpan((long)v); doc.FileProperties.m_opened = DateTime.Now; break;
                        case "ActivePenColor": doc.ActivePenColor = (vdColor)v; break;
                        case "ViewCenter": doc.Model.ViewCenter = (gPoint)v; break;
                        case "ViewSize": doc.Model.ViewSize = (double)v; break;
                        default: if (Array.IndexOf(Settings, n) >= 0) typeof(vdDocument).GetProperty(n).SetValue(doc, v, null); break;
                    }
                    return true;
                });
                ReadList(r, d, doc, doc.LineTypes);
                ReadList(r, d, doc, doc.TextStyles);
                ReadList(r, d, doc, doc.Layers);
                ReadList(r, d, doc, doc.Blocks);
                foreach (vdBlock b in doc.Blocks) { b.Entities.SetUnRegisterDocument(doc); ReadList(r, d, doc, b.Entities); }
                ReadList(r, d, doc, doc.Model.Entities);
                d.ReadFields((n, v) =>
                {
                    if (n == "ActiveLayer") doc.ActiveLayer = doc.FindFromHandle((vdHandle)v, typeof(vdLayer)) as vdLayer ?? doc.Layers.Add("0");
                    if (n == "ActiveLineType") doc.ActiveLineType = doc.FindFromHandle((vdHandle)v, typeof(vdLineType)) as vdLineType;
                    return true;
                });
                if (doc.LineTypes.FindName("Continuous") == null) doc.LineTypes.Add("Continuous");
                return true;
            }
            finally { doc.Loading = false; }
        }

        private static void ReadList<T>(BinaryReader r, DeSerializer d, vdDocument doc, List<T> list) where T : vdPrimary
        {
            int n = r.ReadInt32();
            for (int i = 0; i < n; i++)
            {
                Type t = d.FindType(r.ReadString());
                T o = (T)Activator.CreateInstance(t, true);
                o.m_doc = doc;
                if (o is vdBlock) ((vdBlock)(object)o).Entities.SetUnRegisterDocument(doc);
                o.InitializeProperties();
                d.ReadFields((name, value) => o.DeSerialize(d, name, value));
                list.Add(o);
                o.Registered = true;
            }
        }
    }
}
