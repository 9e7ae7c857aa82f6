// Stand-in for the VectorDraw CAD engine (document model), written from the program's callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;
using VectorDraw.Serialize;
using BaseControl = VectorDraw.Professional.Control.VectorDrawBaseControl;

namespace VectorDraw.Professional.vdObjects
{
    public class vdBaseObject
    {
        internal vdDocument m_doc;
        public vdDocument Document { get { return this as vdDocument ?? m_doc; } }
    }

    public class vdObject : vdBaseObject
    {
        public vdHandle Handle { get; internal set; }
    }

    public class vdPrimary : vdObject, IDisposable
    {
        private static int s_nextId;
        private readonly int m_id = System.Threading.Interlocked.Increment(ref s_nextId);
        private bool m_deleted;

        public int Id { get { return m_id; } }

        /// <summary>True while the object sits in one of its document's tables or entity lists.</summary>
        internal bool Registered;
        public string _TypeName { get { return GetType().Name; } }

        /// <summary>Soft delete: the object stays in its list. Setting it raises OnEraseObject, which can cancel.</summary>
        public bool Deleted
        {
            get { return m_deleted; }
            set
            {
                if (value == m_deleted) return;
                if (value && Registered && Document != null)
                {
                    bool cancel = false;
                    Document.RaiseErase(this, ref cancel);
                    if (cancel) return;
                }
                AddHistory("Deleted", value);
                m_deleted = value;
            }
        }

        public bool SetUnRegisterDocument(vdDocument doc)
        {
            m_doc = doc;
            if (doc != null && Handle == null) Handle = doc.NewHandle();
            return doc != null;
        }

        /// <summary>Takes the document's defaults, then lets the object add its own.</summary>
        public bool setDocumentDefaults()
        {
            if (Document == null) return false;
            OnDocumentDefaults();
            return true;
        }

        protected virtual void OnDocumentDefaults() { }
        public virtual void InitializeProperties() { }
        public virtual void MatchProperties(vdPrimary _from, vdDocument thisdocument) { }
        public virtual void Update() { }
        public virtual void Invalidate() { if (Document != null && !(this is vdDocument)) Document.Invalidate(); }
        public virtual void Dispose() { }

        /// <summary>Records a property change for undo, unless the document's OnUndoStoreValue vetoes it.</summary>
        public void AddHistory(string propName, object value)
        {
            if (Registered && Document != null) Document.UndoHistory.Store(this, propName, value);
        }

        public virtual bool IsTableObjectDependOn(vdPrimary table) { return false; }

        public virtual void GetTableDependecies(vdTableDependeciesArgs args)
        {
            vdPrimary table = args.BreakOnObject as vdPrimary;
            if (table != null && IsTableObjectDependOn(table)) args.IsObjectFound = true;
        }

        public virtual void Serialize(Serializer serializer)
        {
            serializer.Serialize(Handle, "Handle");
            serializer.Serialize(m_deleted, "Deleted");
        }

        public virtual bool DeSerialize(DeSerializer deserializer, string fieldname, object value)
        {
            switch (fieldname)
            {
                case "Handle": Handle = (vdHandle)value; if (Document != null) Document.SeenHandle(Handle); return true;
                case "Deleted": m_deleted = (bool)value; return true;
            }
            return false;
        }
    }

    public class vdHandle
    {
        public ulong Id { get; private set; }
        public vdHandle(ulong id) { Id = id; }
        public string ToStringValue() { return Id.ToString("X"); }
        public override string ToString() { return ToStringValue(); }
        public override bool Equals(object obj) { vdHandle h = obj as vdHandle; return (object)h != null && h.Id == Id; }
        public override int GetHashCode() { return Id.GetHashCode(); }
        public static bool operator ==(vdHandle a, vdHandle b) { return (object)a == null ? (object)b == null : a.Equals(b); }
        public static bool operator !=(vdHandle a, vdHandle b) { return !(a == b); }
    }

    public class vdColor
    {
        public enum ColorType { ctByLayer, ctByBlock, ctByColorIndex, ctByTrueColor }

        private ColorType m_type;
        private short m_index = 256;
        private byte m_r, m_g, m_b;

        public vdColor() { m_type = ColorType.ctByLayer; }
        public vdColor(ColorType type) { ColorFlag = type; }
        public vdColor(Color c) { FromSystemColor(c); }
        public vdColor(vdColor c) { CopyFrom(c); }

        public int AlphaBlending { get; set; } = 255;

        public ColorType ColorFlag
        {
            get { return m_type; }
            set
            {
                m_type = value;
                if (value == ColorType.ctByLayer) m_index = 256;
                else if (value == ColorType.ctByBlock) m_index = 0;
                else if (value == ColorType.ctByColorIndex && (m_index == 0 || m_index == 256)) m_index = 7;
            }
        }

        public bool ByLayer { get { return m_type == ColorType.ctByLayer; } set { if (value) ColorFlag = ColorType.ctByLayer; } }
        public bool ByBlock { get { return m_type == ColorType.ctByBlock; } set { if (value) ColorFlag = ColorType.ctByBlock; } }
        public bool ByColorIndex { get { return m_type == ColorType.ctByColorIndex; } set { if (value) ColorFlag = ColorType.ctByColorIndex; else if (m_type == ColorType.ctByColorIndex) m_type = ColorType.ctByTrueColor; } }

        /// <summary>ACI index (256 ByLayer, 0 for ByBlock); for a true colour the nearest index.</summary>
        public short ColorIndex
        {
            get { return m_type == ColorType.ctByTrueColor ? vdPalette.Nearest(m_r, m_g, m_b) : m_index; }
            set
            {
                m_index = value;
                m_type = value == 256 ? ColorType.ctByLayer : ColorType.ctByColorIndex;
            }
        }

        private Color Rgb
        {
            get
            {
                if (m_type == ColorType.ctByTrueColor) return Color.FromArgb(m_r, m_g, m_b);
                return vdPalette.AciColor(m_type == ColorType.ctByColorIndex ? m_index : (short)7);
            }
        }

        public byte Red { get { return Rgb.R; } set { FromRGB(value, Green, Blue); } }
        public byte Green { get { return Rgb.G; } set { FromRGB(Red, value, Blue); } }
        public byte Blue { get { return Rgb.B; } set { FromRGB(Red, Green, value); } }

        public void FromRGB(byte r, byte g, byte b) { m_r = r; m_g = g; m_b = b; m_type = ColorType.ctByTrueColor; }
        public void FromSystemColor(Color c) { FromRGB(c.R, c.G, c.B); if (c.A != 255) AlphaBlending = c.A; }
        public Color SystemColor { get { return Color.FromArgb(AlphaBlending, Rgb); } set { FromSystemColor(value); } }

        public void CopyFrom(vdColor c)
        {
            m_type = c.m_type; m_index = c.m_index; m_r = c.m_r; m_g = c.m_g; m_b = c.m_b; AlphaBlending = c.AlphaBlending;
        }

        internal short RawIndex { get { return m_index; } }
        internal void SetRaw(ColorType t, short index, byte r, byte g, byte b, int alpha) { m_type = t; m_index = index; m_r = r; m_g = g; m_b = b; AlphaBlending = alpha; }
    }

    /// <summary>The 256-entry ACI palette.</summary>
    public class vdPalette
    {
        private static readonly Color[] s_aci = BuildAci();

        private static Color[] BuildAci()
        {
            Color[] c = new Color[256];
            int[][] basic = { new[] { 0, 0, 0 }, new[] { 255, 0, 0 }, new[] { 255, 255, 0 }, new[] { 0, 255, 0 }, new[] { 0, 255, 255 },
                              new[] { 0, 0, 255 }, new[] { 255, 0, 255 }, new[] { 255, 255, 255 }, new[] { 128, 128, 128 }, new[] { 192, 192, 192 } };
            for (int i = 0; i < 10; i++) c[i] = Color.FromArgb(basic[i][0], basic[i][1], basic[i][2]);
            int[] value = { 255, 204, 153, 127, 76 };
            for (int i = 10; i < 250; i++)
            {
                double hue = ((i - 10) / 10) * 15.0;
                int s = (i - 10) % 10;
                double v = value[s / 2], lo = (s % 2 == 1) ? v / 2 : 0;
                double h = hue / 60.0, f = h - Math.Floor(h);
                double rising = lo + (v - lo) * f, falling = v - (v - lo) * f;
                double r, g, b;
                switch ((int)Math.Floor(h) % 6)
                {
                    case 0: r = v; g = rising; b = lo; break;
                    case 1: r = falling; g = v; b = lo; break;
                    case 2: r = lo; g = v; b = rising; break;
                    case 3: r = lo; g = falling; b = v; break;
                    case 4: r = rising; g = lo; b = v; break;
                    default: r = v; g = lo; b = falling; break;
                }
                c[i] = Color.FromArgb((int)Math.Round(r), (int)Math.Round(g), (int)Math.Round(b));
            }
            int[] grey = { 51, 91, 132, 173, 214, 255 };
            for (int i = 250; i < 256; i++) c[i] = Color.FromArgb(grey[i - 250], grey[i - 250], grey[i - 250]);
            return c;
        }

        internal static Color AciColor(short index) { return s_aci[Math.Max(0, Math.Min(255, (int)index))]; }

        internal static short Nearest(byte r, byte g, byte b)
        {
            short best = 1; int bestD = int.MaxValue;
            for (short i = 1; i < 256; i++)
            {
                Color c = s_aci[i];
                int d = (c.R - r) * (c.R - r) + (c.G - g) * (c.G - g) + (c.B - b) * (c.B - b);
                if (d < bestD) { bestD = d; best = i; }
            }
            return best;
        }

        public vdColor this[int index] { get { vdColor c = new vdColor(); c.ColorIndex = (short)index; return c; } }
    }

    public class vdHatchProperties
    {
        public vdHatchProperties() { FillMode = VdConstFill.VdFillModeEmpty; }
        public vdHatchProperties(VdConstFill mode) { FillMode = mode; }
        internal VdConstFill FillMode { get; set; }
        public vdColor FillColor { get; set; } = new vdColor();
        public void Update() { }
    }

    public class vdFileProperties
    {
        internal DateTime m_opened = DateTime.Now;
        internal TimeSpan m_editing;
        public int DoublePrecision { get; set; } = 8;
        public TimeSpan TotalEditingTime { get { return m_editing + (DateTime.Now - m_opened); } }
    }

    /// <summary>Types the document can re-create by name when it loads (IvdProxySerializer objects).</summary>
    public class vdProxyClasses
    {
        internal readonly List<Type> m_types = new List<Type>();
        public void Add(Type t) { if (!m_types.Contains(t)) m_types.Add(t); }
    }

    public class vdBoolStack
    {
        private readonly Stack<bool> m_stack = new Stack<bool>();
        public void Push(bool b) { m_stack.Push(b); }
    }

    public class vdDispProps
    {
        public Color BkColor { get; set; }
        public Color TextColor { get; set; }
        public Color FrameColor { get; set; }
        public Font FontStyle { get; set; }
        /// <summary>The stand-in draws no tooltip box, so the offset is not kept.</summary>
        public void SetOffsetXY(int x, int y) { }
    }

    public class AUnits
    {
        public enum AUnitType { DecimalDegrees, Gradians = 2 }
        public enum AngleDirection { CounterClockWise, ClockWise }
        public AUnitType UType { get; set; }
        public AngleDirection Direction { get; set; }
        public double AngleBase { get; set; }
    }

    public class GridMeasured
    {
        [Flags] public enum GridMeasuredValuesPlacementFlag { None = 0, OuterLeft = 1, OuterTop = 2 }
        public bool Visible { get; set; }
        public double LockGridLineDistance { get; set; }
        public GridMeasuredValuesPlacementFlag Placement { get; set; }
        public double TextSize { get; set; }
    }

    public enum PickEntityMode { Default, AllExceptFreezedOrLocked }
    public enum PointModeType { TDPTVIS_Dot = 0, TDPTVIS_None = 1 }

    public class FilterOsnapEventArgs : System.EventArgs
    {
        public FilterOsnapEventArgs(OsnapPoint p) { ObjectSnap = p; }
        public OsnapPoint ObjectSnap { get; private set; }
    }

    /// <summary>Named only by the program's type aliases.</summary>
    public class vdView { }

    /// <summary>Undo bookkeeping: changes are offered to OnUndoStoreValue and kept with their old values, one step per group;
    /// undo puts the old values back, redo the new ones.</summary>
    public class vdUndoHistory
    {
        private class Change { internal object Obj; internal string Prop; internal object Old, New; }

        private readonly vdDocument m_doc;
        private readonly Stack<bool> m_enable = new Stack<bool>();
        private readonly List<List<Change>> m_undo = new List<List<Change>>(), m_redo = new List<List<Change>>();
        private bool m_enabled = true;
        private bool m_restoring;
        private string m_group;
        private bool m_groupStored;

        internal vdUndoHistory(vdDocument doc) { m_doc = doc; }

        public int UndoStackLength { get { return m_undo.Count; } }
        public int RedoStackLength { get { return m_redo.Count; } }

        public void PushEnable(bool enable) { m_enable.Push(m_enabled); m_enabled = enable; }
        public void PopEnable() { if (m_enable.Count > 0) m_enabled = m_enable.Pop(); }

        /// <summary>Called before the property takes the value: its current value is kept as the old one ("AddItem" has none).</summary>
        internal void Store(object obj, string propName, object value)
        {
            if (!m_enabled || m_restoring || m_doc.Loading) return;
            bool cancel = false;
            m_doc.RaiseUndoStore(false, obj, propName, value, ref cancel);
            if (cancel) return;
            m_redo.Clear();
            System.Reflection.PropertyInfo p = propName == "AddItem" ? null : Property(obj, propName);
            object old = p == null || !p.CanRead ? null : p.GetValue(obj, null);
            if (old is gPoint) old = new gPoint((gPoint)old);
            if (m_group == null || !m_groupStored) m_undo.Add(new List<Change>());
            if (m_group != null) m_groupStored = true;
            m_undo[m_undo.Count - 1].Add(new Change { Obj = obj, Prop = propName, Old = old, New = value });
        }

        internal void Clear() { m_undo.Clear(); m_redo.Clear(); }

        internal bool Grouping { get { return m_group != null; } }

        internal bool Group(string name)
        {
            if (m_group == null) { m_group = name; m_groupStored = false; }
            else m_group = null;
            return true;
        }

        /// <summary>Takes back the last step: its changes in reverse order get their old values. False when there is none.</summary>
        internal bool Undo() { return Restore(m_undo, m_redo, false); }

        internal bool Redo() { return Restore(m_redo, m_undo, true); }

        private bool Restore(List<List<Change>> from, List<List<Change>> to, bool redo)
        {
            if (from.Count == 0) return false;
            List<Change> step = from[from.Count - 1];
            from.RemoveAt(from.Count - 1);
            to.Add(step);
            m_restoring = true;
            try
            {
                for (int i = 0; i < step.Count; i++)
                {
                    Change c = step[redo ? i : step.Count - 1 - i];
                    object value = redo ? c.New : c.Old;
                    bool cancel = false;
                    m_doc.RaiseUndoStore(redo, c.Obj, c.Prop, value, ref cancel);
                    vdPrimary f = c.Obj as vdPrimary;
                    // An added figure is erased on undo and comes back on redo.
                    if (c.Prop == "AddItem" || c.Prop == "Deleted") Erase(f, c.Prop == "AddItem" ? !redo : (bool)value);
                    else
                    {
                        System.Reflection.PropertyInfo p = Property(c.Obj, c.Prop);
                        if (p != null && p.CanWrite) p.SetValue(c.Obj, value, null);
                    }
                }
            }
            finally { m_restoring = false; }
            m_doc.Invalidate();
            return true;
        }

        /// <summary>Erasing raises OnEraseObject as the erase command does; a figure coming back is announced as
        /// OnBeforeModifyObject("visibility", false), no longer hidden.</summary>
        private void Erase(vdPrimary f, bool erase)
        {
            if (!erase && f.Deleted && !m_doc.RaiseBeforeModify(f, "visibility", false)) return;
            f.Deleted = erase;
        }

        /// <summary>The named property as the most derived type declares it.</summary>
        private static System.Reflection.PropertyInfo Property(object obj, string name)
        {
            for (Type t = obj.GetType(); t != null; t = t.BaseType)
            {
                System.Reflection.PropertyInfo p = t.GetProperty(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly);
                if (p != null) return p;
            }
            return null;
        }
    }

    public class vdDocument : vdPrimary
    {
        public delegate void ObjEventHandler(object sender);
        public delegate void DrawEventHandler(object sender, vdRender render, ref bool cancel);
        public delegate void DrawAfterEventHandler(object sender, vdRender render);
        public delegate void DrawBackgroundEventHandler(object sender, vdRender render, ref bool cancel);
        public delegate void EraseObjectEventHandler(object sender, ref bool cancel);
        public delegate void BeforeModifyObjectEventHandler(object sender, string propertyname, object newvalue, ref bool cancel);
        public delegate void AfterModifyObjectEventHandler(object sender, string propertyname);
        public delegate void ActionJobLoopEventHandler(object sender, object action, ref bool cancel);
        public delegate void FilterFigureEventHandler(object sender, VdConstFilterFig JobId, vdFigure fig, ref bool cancel);
        public delegate void FilterOsnapEventHandler(object sender, FilterOsnapEventArgs args);
        public delegate void PromptEventHandler(object sender, ref string promptstr);
        public delegate void ActionDrawEventHandler(object sender, object action, bool isHideMode, ref bool cancel);
        public delegate void ActionParseEventHandler(object sender, string actionName, string parseString, ref bool cancel);
        public delegate void UndoStoreValueEventHandler(object sender, bool isRedo, object propObject, string propName, object value, ref bool Cancel);

        public event ObjEventHandler OnAfterNewDocument, OnAfterOpenDocument, OnAfterAddItem;
        public event DrawEventHandler OnDraw, OnFigureDrawGrips;
        public event DrawAfterEventHandler OnDrawAfter;
        public event DrawBackgroundEventHandler OnDrawBackground;
        public event EraseObjectEventHandler OnEraseObject;
        public event BeforeModifyObjectEventHandler OnBeforeModifyObject;
        public event AfterModifyObjectEventHandler OnAfterModifyObject;
        public event ActionJobLoopEventHandler OnActionJobLoop;
        public event FilterFigureEventHandler OnFilterFigure;
        public event FilterOsnapEventHandler OnFilterOsnap;
        public event PromptEventHandler OnPrompt;
        public event ActionDrawEventHandler OnActionDraw;
        public event ActionParseEventHandler ActionParse;
        public event UndoStoreValueEventHandler OnUndoStoreValue;

        private ulong m_nextHandle = 1;
        internal BaseControl m_control;
        internal bool Loading;
        internal Action<string> PromptSink;

        public vdDocument()
        {
            UndoHistory = new vdUndoHistory(this);
            CommandAction = new vdCommandAction(this);
            ActionUtility = new ActionUtility(this);
            ProxyClasses = new vdProxyClasses();
            FileProperties = new vdFileProperties();
            Selections = new vdSelections(this);
            Handle = NewHandle();
            NewContents();
        }

        /// <summary>Empty tables with the standard entries, an empty model layout and no undo history.</summary>
        internal void NewContents()
        {
            m_nextHandle = Handle == null ? 1 : Handle.Id + 1;
            Layers = new vdLayers(this);
            LineTypes = new vdLineTypes(this);
            TextStyles = new vdTextstyles(this);
            Blocks = new vdBlocks(this);
            LineTypes.Add("Continuous").Comment = "Solid line";
            // The dashed types the parcel sides are drawn with: a dash, then a gap (negative).
            vdLineType dash = LineTypes.Add("DASH");
            dash.Comment = "Dashed __ __ __";
            dash.Segments.AddRange(new[] { new vdLinetypeSegment { DashLen = 0.5 }, new vdLinetypeSegment { DashLen = -0.25 } });
            vdLineType dashed2 = LineTypes.Add("DASHED2");
            dashed2.Comment = "Dashed (.5x) _ _ _";
            dashed2.Segments.AddRange(new[] { new vdLinetypeSegment { DashLen = 0.25 }, new vdLinetypeSegment { DashLen = -0.125 } });
            TextStyles.Add("Standard");
            ActiveLayer = Layers.Add("0");
            ActiveLayer.PenColor.ColorIndex = 7;
            Model = new vdLayout();
            Model.Name = "Model";
            Model.SetUnRegisterDocument(this);
            Model.Entities.SetUnRegisterDocument(this);
            ActivePenColor = new vdColor(vdColor.ColorType.ctByLayer);
            ActiveLineWeight = VdConstLineWeight.VdLnW_BYLAYER;
            ActiveLineType = LineTypes.FindName("Continuous");
            Selections.Clear();
            UndoHistory.Clear();
        }

        internal vdHandle NewHandle() { return new vdHandle(m_nextHandle++); }
        internal void SeenHandle(vdHandle h) { if (h != null && h.Id >= m_nextHandle) m_nextHandle = h.Id + 1; }
        internal ulong NextHandleValue { get { return m_nextHandle; } set { m_nextHandle = value; } }

        public vdLayers Layers { get; private set; }
        public vdLineTypes LineTypes { get; private set; }
        public vdTextstyles TextStyles { get; private set; }
        public vdBlocks Blocks { get; private set; }
        public vdSelections Selections { get; private set; }
        public vdLayout Model { get; private set; }
        /// <summary>
        /// ActiveLayOut always gives the model layout in this stub, because it holds no other
        /// layouts; in VectorDraw the active layout can also be a paper-space layout.
        /// </summary>
        public vdLayout ActiveLayOut { get { return Model; } }
        public vdLayout ActionLayout { get { return Model; } }

        public vdLayer ActiveLayer { get; set; }
        public vdColor ActivePenColor { get; set; }
        public VdConstLineWeight ActiveLineWeight { get; set; }
        internal vdLineType ActiveLineType { get; set; }

        public vdUndoHistory UndoHistory { get; private set; }
        public vdCommandAction CommandAction { get; private set; }
        public ActionUtility ActionUtility { get; private set; }
        public vdProxyClasses ProxyClasses { get; private set; }
        public vdFileProperties FileProperties { get; private set; }
        public vdPalette Palette { get; } = new vdPalette();
        public AUnits aunits { get; } = new AUnits();
        public GridMeasured GridMeasure { get; } = new GridMeasured();
        public vdRenderGlobalProperties GlobalRenderProperties { get { return Model.Render.GlobalProperties; } }
        public vdBoolStack FreezeEntityDrawEvents { get; } = new vdBoolStack();
        public vdDispProps ToolTipDispProps { get; } = new vdDispProps();
        public vdDispProps PolarTrackDispProps { get; } = new vdDispProps();

        public string Version { get; set; } = "";
        public string SupportPath { get; set; }
        public string ToolTipText { get; set; }
        public bool EnableAutoFocus { get; set; }
        public bool EnableAutoGripOn { get; set; }
        public PickEntityMode EntitySelectMode { get; set; }
        public bool GridMode { get; set; }
        public double GridSpaceX { get; set; } = 10;
        public double GridSpaceY { get; set; } = 10;
        public vdRender.GridDrawingStyle GridStyle { get; set; }
        public bool SnapMode { get; set; }
        public double SnapSpaceX { get; set; } = 10;
        public double SnapSpaceY { get; set; } = 10;
        public double SnapAngle { get; set; }
        public bool OrthoMode { get; set; }
        public bool PolarTrack { get; set; }
        public double PolarTrackAngle { get; set; } = Math.PI / 2;
        public bool PolarTrackLock { get; set; }
        public OsnapMode osnapMode { get; set; } = OsnapMode.END;
        public bool OsnapModePreserve { get; set; }
        public Keys OsnapDialogKey { get; set; }
        public double LineTypeScale { get; set; } = 1;
        public bool LineWeightDisplay { get; set; }
        public PointModeType PointStyleMode { get; set; }

        public Matrix World2PixelMatrix { get { return Model.World2Pixel; } }
        public Matrix World2UserMatrix { get { return new Matrix(); } }

        /// <summary>Searches the tables, blocks and the layout for the object with that handle.</summary>
        public vdPrimary FindFromHandle(vdHandle handle, Type type)
        {
            if ((object)handle == null) return null;
            foreach (vdPrimary p in AllObjects())
                if (p.Handle == handle && (type == null || type.IsInstanceOfType(p))) return p;
            return null;
        }

        internal IEnumerable<vdPrimary> AllObjects()
        {
            yield return this;
            foreach (vdLayer l in Layers) yield return l;
            foreach (vdLineType l in LineTypes) yield return l;
            foreach (vdTextstyle t in TextStyles) yield return t;
            foreach (vdBlock b in Blocks)
            {
                yield return b;
                foreach (vdFigure f in b.Entities) yield return f;
            }
            yield return Model;
            foreach (vdFigure f in Model.Entities) yield return f;
        }

        public void Prompt(string text)
        {
            string s = text ?? "Command:";
            if (OnPrompt != null) OnPrompt(this, ref s);
            if (PromptSink != null) PromptSink(s);
        }

        public override void Invalidate() { if (m_control != null) m_control.Invalidate(); }
        /// <summary>
        /// This stub ignores the regen argument and only repaints the control; in VectorDraw,
        /// passing true also regenerates the figures before drawing.
        /// </summary>
        public void Redraw(bool regen) { if (m_control != null) m_control.Refresh(); }
        public void ZoomExtents() { Model.ZoomExtents(); Invalidate(); }
        public void ZoomWindow(gPoint p1, gPoint p2) { Model.ZoomWindow(p1, p2); Invalidate(); }

        /// <summary>Cursor position in world coordinates.</summary>
        public gPoint CCS_CursorPos()
        {
            if (m_control == null) return new gPoint();
            return Model.PixelToWorld(m_control.PointToClient(Cursor.Position));
        }

        /// <summary>Entities whose extents lie within pickSize pixels of the pixel point, topmost last.</summary>
        public vdEntities Select3d(Point pixel, int pickSize)
        {
            vdEntities found = new vdEntities();
            gPoint w = Model.PixelToWorld(pixel);
            double tol = Math.Max(1, pickSize) * Model.PixelSize;
            foreach (vdFigure f in Model.Entities)
            {
                if (f.Deleted || f.visibility == vdFigure.VisibilityEnum.Invisible) continue;
                if (f.Layer != null && (f.Layer.Frozen || (EntitySelectMode == PickEntityMode.AllExceptFreezedOrLocked && f.Layer.Lock))) continue;
                Box b = f.BoundingBox;
                if (b.IsEmpty) continue;
                if (w.x >= b.Min.x - tol && w.x <= b.Max.x + tol && w.y >= b.Min.y - tol && w.y <= b.Max.y + tol) found.Add(f);
            }
            return found;
        }

        public bool SendCommandActionString(string text) { return ActionUtility.TakeString(text); }

        /// <summary>Copies the selected entities into this document's layout (matching tables by name).</summary>
        public void MergeSelection(vdSelection selection)
        {
            foreach (vdFigure f in selection)
            {
                vdFigure copy = f.CloneInto(this);
                Model.Entities.AddItem(copy);
            }
        }

        public MemoryStream ToStream() { return DocumentStream.Write(this); }

        public bool LoadFromMemory(MemoryStream stream)
        {
            bool ok = DocumentStream.Read(this, stream);
            if (ok && m_control != null) m_control.RaiseInitialize();
            if (ok && OnAfterOpenDocument != null) OnAfterOpenDocument(this);
            Invalidate();
            return ok;
        }

        /// <summary>Writes the document; only the DXF format is known to the stand-in.</summary>
        public bool SaveAs(string fileName)
        {
            if (!string.Equals(Path.GetExtension(fileName), ".dxf", StringComparison.OrdinalIgnoreCase)) return false;
            return new vdDXF.vdDXFSAVE().SaveDXF(this, fileName);
        }

        internal void RaiseErase(vdPrimary obj, ref bool cancel) { if (OnEraseObject != null) OnEraseObject(obj, ref cancel); }
        internal bool RaiseBeforeModify(object obj, string prop, object value)
        {
            bool cancel = false;
            if (OnBeforeModifyObject != null) OnBeforeModifyObject(obj, prop, value, ref cancel);
            return !cancel;
        }
        internal void RaiseAfterAdd(object obj) { if (OnAfterAddItem != null) OnAfterAddItem(obj); }
        internal void RaiseUndoStore(bool redo, object obj, string prop, object value, ref bool cancel) { if (OnUndoStoreValue != null) OnUndoStoreValue(this, redo, obj, prop, value, ref cancel); }
        internal void RaiseFilterOsnap(OsnapPoint p) { if (OnFilterOsnap != null) OnFilterOsnap(this, new FilterOsnapEventArgs(p)); }
        internal void RaiseFilterFigure(vdFigure f) { bool c = false; if (OnFilterFigure != null) OnFilterFigure(this, VdConstFilterFig.Highlight, f, ref c); }
        internal bool RaiseActionParse(string action, string text)
        {
            bool cancel = false;
            if (ActionParse != null) ActionParse(this, action, text, ref cancel);
            return cancel;
        }
        internal void RaiseActionJobLoop(BaseAction a) { bool c = false; if (OnActionJobLoop != null) OnActionJobLoop(this, a, ref c); }
        internal void RaiseActionDraw(BaseAction a) { bool c = false; if (OnActionDraw != null) OnActionDraw(this, a, false, ref c); }
        internal bool RaiseDrawBackground(vdRender r) { bool c = false; if (OnDrawBackground != null) OnDrawBackground(this, r, ref c); return c; }
        internal bool RaiseDraw(vdRender r) { bool c = false; if (OnDraw != null) OnDraw(this, r, ref c); return c; }
        internal void RaiseDrawAfter(vdRender r) { if (OnDrawAfter != null) OnDrawAfter(this, r); }
        internal bool RaiseDrawGrips(vdFigure f, vdRender r) { bool c = false; if (OnFigureDrawGrips != null) OnFigureDrawGrips(f, r, ref c); return c; }

        /// <summary>Runs the stand-in's own commands; false for a name it does not know.</summary>
        internal bool RunBuiltInCommand(string name)
        {
            string key = name.Trim().TrimStart('_', '-').ToUpperInvariant();
            switch (key)
            {
                case "FITEXTENTS":
                case "ZOOMEXTENTS":
                case "ZE":
                    ZoomExtents(); return true;
                case "REGEN":
                case "REGENALL":
                case "REDRAW":
                    CommandAction.RegenAll(); return true;
                case "ZW":
                case "ZOOMWINDOW":
                    gPoint p1, p2;
                    Prompt("First corner:");
                    if (ActionUtility.getUserPoint(out p1) == StatusCode.Success)
                    {
                        Prompt("Other corner:");
                        if (ActionUtility.getUserPoint(out p2) == StatusCode.Success) ZoomWindow(p1, p2);
                    }
                    Prompt(null);
                    return true;
                case "ZP":
                case "ZOOMPREVIOUS":
                    Model.ZoomPrevious(); Invalidate(); return true;
                case "VIEWTOP":
                case "VIEWSW":
                    Model.SetView(key == "VIEWSW"); Invalidate(); return true;
                case "UNDO":
                case "U":
                    UndoHistory.Undo(); return true;
                case "REDO":
                    UndoHistory.Redo(); return true;
                case "ERASE":
                    // One undo step for the whole selection.
                    bool group = !UndoHistory.Grouping;
                    if (group) UndoHistory.Group("ERASE");
                    foreach (vdSelection sel in Selections)
                    {
                        foreach (vdFigure f in sel) f.Deleted = true;
                        sel.RemoveAll();
                    }
                    if (group) UndoHistory.Group("ERASE");
                    if (m_control != null) BaseControl.ShowInPropertyGrids(m_control.FindForm(), new object[0]);
                    Invalidate();
                    return true;
            }
            return false;
        }
    }

    /// <summary>The document's model commands.</summary>
    public class vdCommandAction
    {
        private static vdEntities s_clipboard;
        private readonly vdDocument m_doc;
        internal vdCommandAction(vdDocument doc) { m_doc = doc; }

        public int OpenLoops { get { return m_doc.ActionUtility.Busy ? 1 : 0; } }
        public void Cancel() { m_doc.ActionUtility.CancelPending(); }

        public void RegenAll()
        {
            foreach (vdFigure f in m_doc.Model.Entities) f.Update();
            m_doc.Invalidate();
        }

        /// <summary>A call opens an undo group under that name, the next call closes it: UNDO takes the group back as one step.</summary>
        public bool Undo(string name) { return m_doc.UndoHistory.Group(name); }

        /// <summary>Appends an insert of the named block to the layout.</summary>
        public bool CmdInsert(string blockName, object insertionPoint, object xScale, object yScale, object rotation)
        {
            vdBlock block = m_doc.Blocks.FindName(blockName);
            if (block == null) return false;
            vdInsert ins = new vdInsert();
            ins.SetUnRegisterDocument(m_doc);
            ins.setDocumentDefaults();
            ins.Block = block;
            ins.InsertionPoint = new gPoint((gPoint)insertionPoint);
            ins.Xscale = Convert.ToDouble(xScale);
            ins.Yscale = Convert.ToDouble(yScale);
            ins.Rotation = Convert.ToDouble(rotation);
            return m_doc.Model.Entities.AddItem(ins);
        }

        /// <summary>Appends the figure's Explode() entities (an insert's block entities, transformed) after it; the figure stays in place, soft-deleted.</summary>
        public bool CmdExplode(object entity)
        {
            vdFigure ins = entity as vdFigure;
            if (ins == null || ins.Deleted) return false;
            vdEntities exploded = ins.Explode();
            if (exploded == null || (ins is vdInsert && ((vdInsert)ins).Block == null)) return false;
            m_doc.UndoHistory.PushEnable(false);
            ins.Deleted = true;
            m_doc.UndoHistory.PopEnable();
            if (!ins.Deleted) return false;
            foreach (vdFigure f in exploded) m_doc.Model.Entities.AddItem(f);
            m_doc.Invalidate();
            return true;
        }

        public bool CmdScale(object entities, object basePoint, object scale)
        {
            double s = Convert.ToDouble(scale);
            gPoint b = (gPoint)basePoint;
            Matrix m = new Matrix();
            m.TranslateMatrix(-b.x, -b.y, -b.z);
            m.ScaleMatrix(s, s, s);
            m.TranslateMatrix(b.x, b.y, b.z);
            foreach (vdFigure f in Figures(entities)) { f.Transformby(m); f.Update(); }
            m_doc.Invalidate();
            return true;
        }

        public bool CmdClipCopy(object entities)
        {
            s_clipboard = new vdEntities();
            foreach (vdFigure f in Figures(entities)) s_clipboard.Add(f.CloneInto(f.Document ?? m_doc));
            return s_clipboard.Count > 0;
        }

        /// <summary>Pastes copies of the clipboard entities centred on the point.</summary>
        public bool CmdClipPaste(object point)
        {
            if (s_clipboard == null || s_clipboard.Count == 0) return false;
            Box box = new Box();
            foreach (vdFigure f in s_clipboard) box.AddBox(f.BoundingBox);
            gPoint to = (gPoint)point, mid = box.MidPoint;
            Matrix m = new Matrix();
            m.TranslateMatrix(to.x - mid.x, to.y - mid.y, to.z - mid.z);
            foreach (vdFigure f in s_clipboard)
            {
                vdFigure copy = f.CloneInto(m_doc);
                copy.Transformby(m);
                m_doc.Model.Entities.AddItem(copy);
            }
            m_doc.Invalidate();
            return true;
        }

        private static IEnumerable<vdFigure> Figures(object o)
        {
            vdFigure f = o as vdFigure;
            if (f != null) return new[] { f };
            vdEntities list = o as vdEntities;
            return list ?? (IEnumerable<vdFigure>)new vdFigure[0];
        }
    }

    /// <summary>User input: picks wait for a click on the control, text typed on the command line, or Escape.</summary>
    public class ActionUtility
    {
        private readonly vdDocument m_doc;
        private string[] m_accepted;
        private object m_result;
        private bool m_done;
        internal BaseAction Current;

        internal ActionUtility(vdDocument doc) { m_doc = doc; }
        internal bool Busy { get { return Current != null; } }

        public void SetAcceptedStringValues(string[] values, string defaultValue) { m_accepted = values; }

        public StatusCode getUserPoint(out gPoint point)
        {
            object o = getUserPoint();
            point = o as gPoint;
            return point != null ? StatusCode.Success : StatusCode.Cancel;
        }

        /// <summary>A gPoint, an accepted keyword string, or null on Escape.</summary>
        public object getUserPoint() { return Wait(null, ActionValueFlag.point); }

        public StatusCode getUserRefPoint(gPoint reference, out gPoint point)
        {
            object o = getUserRefPoint(reference);
            point = o as gPoint;
            return point != null ? StatusCode.Success : StatusCode.Cancel;
        }

        public object getUserRefPoint(gPoint reference) { return Wait(reference, ActionValueFlag.point); }

        public StatusCode getUserDouble(out double value)
        {
            object o = Wait(null, ActionValueFlag.distance);
            value = o is double ? (double)o : 0;
            return o is double ? StatusCode.Success : StatusCode.Cancel;
        }

        /// <summary>Figures clicked one by one, ended by Enter (an empty line) or a right click; null on Escape.</summary>
        public vdSelection getUserSelection()
        {
            vdSelection sel = new vdSelection();
            sel.SetUnRegisterDocument(m_doc);
            while (true)
            {
                object o = Wait(null, ActionValueFlag.entity);
                vdFigure f = o as vdFigure;
                if (f != null) { if (!sel.Contains(f)) sel.Add(f); continue; }
                if (o == null) return null;
                return sel;
            }
        }

        private object Wait(gPoint reference, ActionValueFlag kind)
        {
            string[] accepted = m_accepted;
            m_accepted = null;
            if (m_doc.m_control == null || !m_doc.m_control.IsHandleCreated || Current != null) return null;
            Current = new BaseAction(m_doc, reference, kind);
            m_result = null; m_done = false;
            m_doc.RaiseActionJobLoop(Current);
            try
            {
                while (!m_done && !m_doc.m_control.IsDisposed)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
            }
            finally { Current = null; m_doc.Invalidate(); }
            if (m_result is string && accepted != null)
            {
                foreach (string a in accepted)
                    if (string.Equals(a, (string)m_result, StringComparison.OrdinalIgnoreCase)) return a;
            }
            return m_result;
        }

        internal void CancelPending() { if (Current != null) { m_result = null; m_done = true; } }

        /// <summary>A click at a world point: a figure for a selection, otherwise the point, taken by object snap when
        /// one is near, else rounded to the snap spacing, then squared (ortho) or held on a polar angle to the last point.</summary>
        internal void TakeClick(gPoint world, Point pixel)
        {
            if (Current == null) return;
            if (Current.ValueTypeProp == ActionValueFlag.entity)
            {
                vdEntities hit = m_doc.Select3d(pixel, m_doc.GlobalRenderProperties.PickSize);
                if (hit.Count == 0) return;
                m_result = hit[hit.Count - 1];
            }
            else m_result = Snap(world, pixel) ?? Aids(world);
            m_done = true;
        }

        private gPoint Aids(gPoint p)
        {
            if (m_doc.SnapMode)
                p = new gPoint(Math.Round(p.x / m_doc.SnapSpaceX) * m_doc.SnapSpaceX, Math.Round(p.y / m_doc.SnapSpaceY) * m_doc.SnapSpaceY, p.z);
            gPoint r = Current.ReferencePoint;
            if (r == null) return p;
            if (m_doc.OrthoMode) return Math.Abs(p.x - r.x) >= Math.Abs(p.y - r.y) ? new gPoint(p.x, r.y, r.z) : new gPoint(r.x, p.y, r.z);
            if (m_doc.PolarTrack && m_doc.PolarTrackAngle > 0)
            {
                // The foot on the nearest ray at a multiple of the angle step, when the pick is within the pick size of it.
                double a = Math.Round(r.GetAngle(p) / m_doc.PolarTrackAngle) * m_doc.PolarTrackAngle;
                gPoint foot = r.Polar(a, (p.x - r.x) * Math.Cos(a) + (p.y - r.y) * Math.Sin(a));
                if (foot.Distance2D(p) <= m_doc.GlobalRenderProperties.PickSize * m_doc.Model.PixelSize) return foot;
            }
            return p;
        }

        internal void TakeEnd() { if (Current != null) { m_result = Current.ValueTypeProp == ActionValueFlag.entity ? "" : null; m_done = true; } }

        /// <summary>Typed text: a handler may take it; else a point "x,y[,z]", a number, or a keyword.</summary>
        internal bool TakeString(string text)
        {
            if (Current == null) return false;
            if (m_doc.RaiseActionParse(Current.ValueTypeProp.ToString(), text)) return true;
            if (text.Length == 0) { TakeEnd(); return true; }
            double d;
            gPoint p = gPoint.Parse(text);
            if (Current.ValueTypeProp == ActionValueFlag.point && p != null) m_result = p;
            else if (Current.ValueTypeProp == ActionValueFlag.distance && double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d)) m_result = d;
            else m_result = text;
            m_done = true;
            return true;
        }

        /// <summary>The object snap point nearest the pick within the pick size (a perpendicular one at any distance), or null.</summary>
        private gPoint Snap(gPoint world, Point pixel)
        {
            if ((m_doc.osnapMode & OsnapMode.DISABLE) == OsnapMode.DISABLE || m_doc.osnapMode == OsnapMode.NONE) return null;
            double tol = m_doc.GlobalRenderProperties.PickSize * m_doc.Model.PixelSize;
            OsnapPoint best = null;
            double bestD = double.MaxValue;
            foreach (vdFigure f in m_doc.Select3d(pixel, m_doc.GlobalRenderProperties.PickSize))
            {
                foreach (OsnapMode mode in Enum.GetValues(typeof(OsnapMode)))
                {
                    if (mode == OsnapMode.NONE || mode == OsnapMode.DISABLE || (m_doc.osnapMode & mode) != mode) continue;
                    OsnapPoints pts = new OsnapPoints();
                    if (!f.getOsnapPoints(new Matrix(), mode, world, Current.ReferencePoint, 32, pts)) continue;
                    foreach (OsnapPoint op in pts)
                    {
                        double d = op.Distance2D(world);
                        if ((d <= tol || mode == OsnapMode.PER) && d < bestD) { bestD = d; best = op; if (op.ObjectSnap == null) op.ObjectSnap = f; }
                    }
                }
            }
            if (best == null) return null;
            m_doc.RaiseFilterOsnap(best);
            return new gPoint(best);
        }
    }
}

namespace VectorDraw.Professional.vdCollections
{
    using VectorDraw.Professional.vdObjects;

    public class vdEntities : List<vdFigure>
    {
        private vdDocument m_doc;
        internal vdPrimary Owner;

        public bool SetUnRegisterDocument(vdDocument doc) { m_doc = doc; return doc != null; }

        /// <summary>Appends the figure, attaching it to the list's document.</summary>
        public bool AddItem(vdFigure fig)
        {
            if (fig == null) return false;
            if (m_doc != null) fig.SetUnRegisterDocument(m_doc);
            Add(fig);
            if (m_doc != null && Owner != null) { fig.Registered = true; fig.AddHistory("AddItem", fig); m_doc.RaiseAfterAdd(fig); }
            return true;
        }

        public void InsertAt(int index, vdFigure fig)
        {
            if (m_doc != null) fig.SetUnRegisterDocument(m_doc);
            Insert(index, fig);
            fig.Registered = Owner != null;
        }

        public bool RemoveItem(vdFigure fig)
        {
            if (!Remove(fig)) return false;
            if (Owner != null) fig.Registered = false;
            return true;
        }

        public void RemoveAll()
        {
            if (Owner != null) foreach (vdFigure f in this) f.Registered = false;
            Clear();
        }
        public int GetObjectRealPosition(vdFigure fig) { return IndexOf(fig); }

        public vdFigure FindFromId(int id)
        {
            foreach (vdFigure f in this) if (f.Id == id) return f;
            return null;
        }
    }

    public class vdSelection : vdEntities
    {
        public string Name { get; set; }
    }

    public class vdSelections : List<vdSelection>
    {
        private readonly vdDocument m_doc;
        internal vdSelections(vdDocument doc) { m_doc = doc; }

        public vdSelection Add(string name)
        {
            vdSelection s = new vdSelection { Name = name };
            s.SetUnRegisterDocument(m_doc);
            Add(s);
            return s;
        }

        public vdSelection FindName(string name)
        {
            foreach (vdSelection s in this) if (string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase)) return s;
            return null;
        }
    }

    /// <summary>A table of named document objects.</summary>
    public class vdTable<T> : List<T> where T : vdPrimary, INamed, new()
    {
        internal readonly vdDocument m_doc;
        internal vdTable(vdDocument doc) { m_doc = doc; }

        public T FindName(string name)
        {
            foreach (T t in this) if (string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase)) return t;
            return null;
        }

        /// <summary>The entry of that name, created with default properties when missing.</summary>
        public T Add(string name)
        {
            T t = FindName(name);
            if (t != null) return t;
            t = new T();
            t.Name = name;
            AddItem(t);
            return t;
        }

        public bool AddItem(T item)
        {
            item.SetUnRegisterDocument(m_doc);
            item.setDocumentDefaults();
            Add(item);
            item.Registered = true;
            return true;
        }

        /// <summary>Removes the entry unless a figure of the layout or of a block still depends on it.</summary>
        public bool RemoveItem(T item)
        {
            vdTableDependeciesArgs args = new vdTableDependeciesArgs(item);
            foreach (vdFigure f in m_doc.Model.Entities) { f.GetTableDependecies(args); if (args.IsObjectFound) return false; }
            foreach (vdBlock b in m_doc.Blocks)
                foreach (vdFigure f in b.Entities) { f.GetTableDependecies(args); if (args.IsObjectFound) return false; }
            return Remove(item);
        }
    }

    public interface INamed { string Name { get; set; } }

    public class vdLayers : vdTable<vdLayer> { internal vdLayers(vdDocument d) : base(d) { } }
    public class vdLineTypes : vdTable<vdLineType> { internal vdLineTypes(vdDocument d) : base(d) { } }
    public class vdTextstyles : vdTable<vdTextstyle> { internal vdTextstyles(vdDocument d) : base(d) { } }

    public class vdBlocks : vdTable<vdBlock>
    {
        internal vdBlocks(vdDocument d) : base(d) { }

        /// <summary>Reads an ASCII DXF into a new block named after the file; its layers join the document.</summary>
        public vdBlock AddFromFile(string fileName, bool overwrite)
        {
            if (!File.Exists(fileName)) return null;
            string name = Path.GetFileNameWithoutExtension(fileName);
            vdBlock old = FindName(name);
            if (old != null)
            {
                if (!overwrite) return old;
                Remove(old);
            }
            vdBlock block = new vdBlock();
            block.Name = name;
            AddItem(block);
            try { new vdDXF.DxfReader(m_doc, this).ReadInto(fileName, block); }
            catch (Exception) { Remove(block); return null; }
            return block;
        }
    }
}
