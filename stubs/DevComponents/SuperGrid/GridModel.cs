// Stand-in for DevComponents DotNetBar SuperGrid, written from the program's callers: the grid data model (panels, rows, cells, columns).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace DevComponents.DotNetBar.SuperGrid
{
    public abstract class GridElement
    {
        internal GridElement _Parent;
        internal Rectangle _VBounds;
        private bool _AllowSelection = true;
        private bool _Visible = true;

        public GridElement Parent { get { return _Parent; } }

        internal virtual SuperGridControl SuperGrid
        {
            get
            {
                GridElement e = this;
                while (e._Parent != null) e = e._Parent;
                GridPanel p = e as GridPanel;
                return p != null ? p._SuperGrid : null;
            }
        }

        public virtual GridPanel GridPanel
        {
            get
            {
                for (GridElement e = _Parent; e != null; e = e._Parent)
                    if (e is GridPanel) return (GridPanel)e;
                return null;
            }
        }

        public virtual bool AllowSelection { get { return _AllowSelection; } set { _AllowSelection = value; } }

        public virtual bool Visible { get { return _Visible; } set { if (_Visible != value) { _Visible = value; InvalidateLayout(); } } }

        /// <summary>Bounds in client coordinates of the grid control (as laid out at the last arrange).</summary>
        public Rectangle Bounds
        {
            get
            {
                SuperGridControl g = SuperGrid;
                Rectangle r = VBounds;
                if (g != null) r.Offset(g.AutoScrollPosition);
                return r;
            }
        }

        internal virtual Rectangle VBounds { get { return _VBounds; } }

        public void EnsureVisible()
        {
            SuperGridControl g = SuperGrid;
            if (g != null) g.EnsureElementVisible(this);
        }

        internal void InvalidateRender()
        {
            SuperGridControl g = SuperGrid;
            if (g != null) g.Invalidate();
        }

        public void InvalidateLayout()
        {
            SuperGridControl g = SuperGrid;
            if (g != null) g.InvalidateGridLayout();
        }
    }

    public class GridItemsCollection : Collection<GridElement>
    {
        private readonly GridContainer _Owner;

        internal GridItemsCollection(GridContainer owner) { _Owner = owner; }

        protected override void InsertItem(int index, GridElement item)
        {
            item._Parent = _Owner;
            base.InsertItem(index, item);
            Renumber(index);
        }

        protected override void RemoveItem(int index)
        {
            SuperGridControl g = _Owner.SuperGrid;
            this[index]._Parent = null;
            base.RemoveItem(index);
            Renumber(index);
            if (g != null) g.DropDetachedEditor();
        }

        protected override void SetItem(int index, GridElement item)
        {
            this[index]._Parent = null;
            item._Parent = _Owner;
            base.SetItem(index, item);
            Renumber(index);
        }

        protected override void ClearItems()
        {
            SuperGridControl g = _Owner.SuperGrid;
            foreach (GridElement e in this) e._Parent = null;
            base.ClearItems();
            _Owner.InvalidateLayout();
            if (g != null) g.DropDetachedEditor();
        }

        internal void Renumber(int from)
        {
            for (int i = from; i < Count; i++)
            {
                GridContainer c = this[i] as GridContainer;
                if (c != null) c._Index = i;
            }
            _Owner.InvalidateLayout();
        }

        internal void ReplaceAll(IEnumerable<GridElement> items)
        {
            List<GridElement> list = (List<GridElement>)Items;
            foreach (GridElement e in list) e._Parent = null;
            list.Clear();
            foreach (GridElement e in items) { e._Parent = _Owner; list.Add(e); }
            Renumber(0);
            SuperGridControl g = _Owner.SuperGrid;
            if (g != null) g.DropDetachedEditor();
        }
    }

    public class GridContainer : GridElement
    {
        private GridItemsCollection _Rows;
        private bool _Expanded;
        internal int _Index = -1;
        internal bool _IsSelected;

        public GridItemsCollection Rows { get { if (_Rows == null) _Rows = new GridItemsCollection(this); return _Rows; } }

        internal bool HasRows { get { return _Rows != null && _Rows.Count > 0; } }

        internal bool Expanded { get { return _Expanded; } set { if (_Expanded != value) { _Expanded = value; InvalidateLayout(); } } }

        public int Index { get { return _Index; } }

        public int RowIndex { get { return _Index; } }

        public int FullIndex
        {
            get
            {
                SuperGridControl g = SuperGrid;
                if (g == null) return _Index;
                int n = 0;
                foreach (GridContainer c in GridPanel.AllRows(g.PrimaryGrid))
                {
                    if (c == this) return n;
                    n++;
                }
                return -1;
            }
        }

        public virtual bool IsSelected
        {
            get { return _IsSelected; }
            set
            {
                if (_IsSelected != value && (!value || AllowSelection))
                {
                    _IsSelected = value;
                    SuperGridControl g = SuperGrid;
                    if (g != null) g.RaiseSelectionChanged(GridPanel ?? this as GridPanel);
                }
            }
        }

        internal bool IsDeleted;

        public GridRow LastSelectableRow
        {
            get
            {
                if (_Rows == null) return null;
                for (int i = _Rows.Count - 1; i >= 0; i--)
                {
                    GridContainer c = _Rows[i] as GridContainer;
                    if (c == null || !c.Visible || c.IsDeleted) continue;
                    GridRow inner = c.LastSelectableRow;
                    if (inner != null) return inner;
                    GridRow r = c as GridRow;
                    if (r != null && r.AllowSelection) return r;
                }
                return null;
            }
        }

    }

    public class GridColumnHeader
    {
        public int RowHeight { get; set; } = 25;
        public bool Visible { get; set; } = true;
    }

    public class GridHeader
    {
        public int RowHeight { get; set; }
    }

    public class GridFilter
    {
        public bool Visible { get; set; }
    }

    public class SelectedElementCollection : List<GridElement>
    {
        internal SelectedElementCollection(IEnumerable<GridElement> items) : base(items) { }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridPanel _Owner;

        internal GridColumnCollection(GridPanel owner) { _Owner = owner; }

        public new int Add(GridColumn column)
        {
            base.Add(column);
            return Count - 1;
        }

        public GridColumn this[string name]
        {
            get
            {
                foreach (GridColumn c in this)
                    if (string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase)) return c;
                return null;
            }
        }

        public new GridColumn this[int index] { get { return base[index]; } set { base[index] = value; } }

        public GridColumn this[object key]
        {
            get { return key is string ? this[(string)key] : base[Convert.ToInt32(key)]; }
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            item._Parent = _Owner;
            base.InsertItem(index, item);
            Renumber();
        }

        protected override void RemoveItem(int index)
        {
            this[index]._Parent = null;
            base.RemoveItem(index);
            Renumber();
        }

        protected override void ClearItems()
        {
            foreach (GridColumn c in this) c._Parent = null;
            base.ClearItems();
            Renumber();
        }

        private void Renumber()
        {
            for (int i = 0; i < Count; i++) this[i]._ColumnIndex = i;
            _Owner.InvalidateLayout();
        }

        /// <summary>Visible columns in display order.</summary>
        internal List<GridColumn> Displayed()
        {
            List<GridColumn> list = new List<GridColumn>();
            foreach (GridColumn c in this) if (c.Visible) list.Add(c);
            return list.OrderBy(c => c.DisplayIndex >= 0 ? c.DisplayIndex : c.ColumnIndex).ThenBy(c => c.ColumnIndex).ToList();
        }
    }

    public class GridColumn : GridElement
    {
        internal int _ColumnIndex = -1;
        internal int _LayoutWidth;
        internal int _LayoutX;
        private Type _EditorType;
        private Type _RenderType;
        private object[] _EditorParams;
        private IGridCellEditControl _EditControl;
        private IGridCellEditControl _RenderControl;
        private bool _ReadOnly;
        private int _Width = 100;
        private string _HeaderText;
        private string _FilterExpr;

        public GridColumn() { }
        public GridColumn(string name) { Name = name; }

        public string Name { get; set; }
        public string HeaderText { get { return _HeaderText; } set { _HeaderText = value; InvalidateLayout(); } }
        public string DataPropertyName { get; set; }
        public int ColumnIndex { get { return _ColumnIndex; } }
        public int DisplayIndex { get; set; } = -1;
        public int Width { get { return _Width; } set { _Width = value; InvalidateLayout(); } }
        internal int MinimumWidth = 5;
        public int FillWeight { get; set; } = 100;
        public ColumnAutoSizeMode AutoSizeMode { get; set; }
        public bool ReadOnly { get { return _ReadOnly; } set { _ReadOnly = value; } }
        public ColumnSortMode ColumnSortMode { get; set; }
        public SortDirection SortDirection { get; internal set; }
        public CellVisualStyles CellStyles { get; set; } = new CellVisualStyles();
        public ColumnHeaderVisualStyles HeaderStyles { get; set; } = new ColumnHeaderVisualStyles();
        public Tbool EnableFiltering { get; set; }
        public bool EnableHeaderMarkup { get; set; }
        public string FilterExpr { get { return _FilterExpr; } set { _FilterExpr = value; InvalidateLayout(); } }

        internal bool _IsSelected;

        public override GridPanel GridPanel { get { return _Parent as GridPanel; } }

        public Type EditorType
        {
            get { return _EditorType ?? typeof(GridTextBoxXEditControl); }
            set { _EditorType = value; _EditControl = null; _RenderControl = null; }
        }

        public Type RenderType
        {
            get { return _RenderType; }
            set { _RenderType = value; _RenderControl = null; }
        }

        public object[] EditorParams
        {
            get { return _EditorParams; }
            set { _EditorParams = value; _EditControl = null; _RenderControl = null; }
        }

        public IGridCellEditControl EditControl
        {
            get
            {
                if (_EditControl == null) _EditControl = CreateControl(EditorType);
                return _EditControl;
            }
        }

        public IGridCellEditControl RenderControl
        {
            get
            {
                if (_RenderControl == null) _RenderControl = CreateControl(_RenderType ?? EditorType);
                return _RenderControl;
            }
        }

        private IGridCellEditControl CreateControl(Type type)
        {
            object o = (_EditorParams != null && _EditorParams.Length > 0)
                ? Activator.CreateInstance(type, _EditorParams)
                : Activator.CreateInstance(type);
            Control c = o as Control;
            if (c != null) { c.Visible = false; c.BindingContext = new BindingContext(); }
            return (IGridCellEditControl)o;
        }

        internal ColumnAutoSizeMode EffectiveAutoSizeMode
        {
            get
            {
                if (AutoSizeMode != ColumnAutoSizeMode.NotSet) return AutoSizeMode;
                GridPanel p = GridPanel;
                return p != null ? p.ColumnAutoSizeMode : ColumnAutoSizeMode.None;
            }
        }
    }

    public class GridCellCollection : Collection<GridCell>
    {
        private readonly GridRow _Owner;

        internal GridCellCollection(GridRow owner) { _Owner = owner; }

        public GridCell this[string columnName]
        {
            get
            {
                GridPanel p = _Owner.GridPanel;
                GridColumn c = p != null ? p.Columns[columnName] : null;
                return c != null && c.ColumnIndex < Count ? this[c.ColumnIndex] : null;
            }
        }

        protected override void InsertItem(int index, GridCell item)
        {
            item._Parent = _Owner;
            base.InsertItem(index, item);
            for (int i = index; i < Count; i++) this[i]._ColumnIndex = i;
        }

        protected override void RemoveItem(int index)
        {
            this[index]._Parent = null;
            base.RemoveItem(index);
            for (int i = index; i < Count; i++) this[i]._ColumnIndex = i;
        }
    }

    public class GridRow : GridContainer
    {
        private GridCellCollection _Cells;

        public GridRow() { }

        public GridRow(params object[] values)
        {
            if (values != null)
                foreach (object v in values) Cells.Add(new GridCell(v));
        }

        public GridCellCollection Cells
        {
            get
            {
                if (_Cells == null) _Cells = new GridCellCollection(this);
                GridPanel p = GridPanel;
                if (p != null)
                    while (_Cells.Count < p.Columns.Count) _Cells.Add(new GridCell());
                return _Cells;
            }
        }

        public GridCell this[int columnIndex] { get { return columnIndex >= 0 && columnIndex < Cells.Count ? Cells[columnIndex] : null; } }

        public GridCell this[string columnName] { get { return Cells[columnName]; } }

        public object DataItem { get; internal set; }
        public bool IsInsertRow { get; internal set; }
        public bool EditorDirty { get; internal set; }
        public bool ReadOnly { get; set; }

        public bool SetActive()
        {
            GridPanel p = GridPanel;
            return p != null && p.SetActiveRow(this);
        }
    }

    public class GridCell : GridElement
    {
        internal int _ColumnIndex = -1;
        internal object _Value;
        private bool _IsSelected;
        private bool _ReadOnly;
        private bool _InGetValue;

        public GridCell() { }
        public GridCell(object value) { _Value = value; }

        public GridRow GridRow { get { return _Parent as GridRow; } }

        public override GridPanel GridPanel { get { GridRow r = GridRow; return r != null ? r.GridPanel : null; } }

        public int ColumnIndex { get { return _ColumnIndex; } }

        public int RowIndex { get { GridRow r = GridRow; return r != null ? r.RowIndex : -1; } }

        public GridColumn GridColumn
        {
            get
            {
                GridPanel p = GridPanel;
                return p != null && _ColumnIndex >= 0 && _ColumnIndex < p.Columns.Count ? p.Columns[_ColumnIndex] : null;
            }
        }

        public bool IsSelected
        {
            get { return _IsSelected; }
            set
            {
                if (_IsSelected != value && (!value || AllowSelection))
                {
                    _IsSelected = value;
                    SuperGridControl g = SuperGrid;
                    if (g != null) g.RaiseSelectionChanged(GridPanel);
                }
            }
        }

        internal void SetSelected(bool value) { _IsSelected = value && AllowSelection; }

        public override bool AllowSelection
        {
            get
            {
                GridRow r = GridRow;
                GridPanel p = GridPanel;
                return base.AllowSelection && (r == null || r.AllowSelection) && (p == null || p.AllowSelection);
            }
            set { base.AllowSelection = value; }
        }

        public bool ReadOnly
        {
            get
            {
                if (_ReadOnly) return true;
                GridRow r = GridRow;
                GridColumn c = GridColumn;
                GridPanel p = GridPanel;
                return (r != null && r.ReadOnly) || (c != null && c.ReadOnly) || (p != null && (p.ReadOnly || !p.AllowEdit));
            }
            set { _ReadOnly = value; }
        }

        internal override Rectangle VBounds
        {
            get
            {
                GridRow r = GridRow;
                GridColumn c = GridColumn;
                GridPanel p = GridPanel;
                if (r == null || c == null || p == null) return Rectangle.Empty;
                return new Rectangle(p._X0 + p._RowHeaderW + c._LayoutX, r._VBounds.Y, c._LayoutWidth, r._VBounds.Height);
            }
        }

        /// <summary>
        /// Always false in this stub, so no cell value is ever treated as an expression; SuperGrid
        /// itself can evaluate cell values written as expressions.
        /// </summary>
        public bool IsValueExpression { get { return false; } }

        /// <summary>
        /// Returns the expression text unchanged instead of evaluating it, unlike SuperGrid, which
        /// computes the expression's result.
        /// </summary>
        public object GetExpValue(string exp) { return exp; }

        internal PropertyDescriptor BoundProperty
        {
            get
            {
                GridRow r = GridRow;
                GridColumn c = GridColumn;
                if (r == null || r.DataItem == null || c == null) return null;
                string name = string.IsNullOrEmpty(c.DataPropertyName) ? c.Name : c.DataPropertyName;
                if (string.IsNullOrEmpty(name)) return null;
                return TypeDescriptor.GetProperties(r.DataItem).Find(name, true);
            }
        }

        /// <summary>The stored (or bound) value, before the GetCellValue event.</summary>
        internal object RawValue
        {
            get
            {
                PropertyDescriptor pd = BoundProperty;
                return pd != null ? pd.GetValue(GridRow.DataItem) : _Value;
            }
        }

        public object Value
        {
            get
            {
                object v = RawValue;
                SuperGridControl g = SuperGrid;
                if (g != null && !_InGetValue)
                {
                    _InGetValue = true;
                    try { v = g.DoGetCellValue(this, v); }
                    finally { _InGetValue = false; }
                }
                return v;
            }
            set
            {
                object old = RawValue;
                PropertyDescriptor pd = BoundProperty;
                if (pd != null)
                {
                    if (pd.IsReadOnly) return;
                    pd.SetValue(GridRow.DataItem, ConvertTo(value, pd.PropertyType));
                }
                else
                    _Value = value;
                SuperGridControl g = SuperGrid;
                if (g != null)
                {
                    g.DoCellValueChanged(this, old, value);
                    g.Invalidate();
                }
            }
        }

        internal static object ConvertTo(object value, Type type)
        {
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value == DBNull.Value || (value is string && ((string)value).Length == 0 && t != typeof(string)))
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (t.IsInstanceOfType(value)) return value;
            if (t.IsEnum)
                return value is string ? Enum.Parse(t, (string)value, true) : Enum.ToObject(t, value);
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(t))
                return Convert.ChangeType(value, t, CultureInfo.CurrentCulture);
            TypeConverter tc = TypeDescriptor.GetConverter(t);
            if (tc.CanConvertFrom(value.GetType())) return tc.ConvertFrom(value);
            return value;
        }

        public bool BeginEdit(bool selectAll)
        {
            SuperGridControl g = SuperGrid;
            return g != null && g.BeginCellEdit(this, selectAll);
        }

        public bool CancelEdit()
        {
            SuperGridControl g = SuperGrid;
            return g == null || g.EndCellEdit(false);
        }

        /// <summary>Draws the given editor control into the cell area.</summary>
        public void CellRender(IGridCellEditControl editor, Graphics g)
        {
            Control c = editor as Control;
            Rectangle r = Bounds;
            if (c == null || r.Width <= 0 || r.Height <= 0) return;
            c.Bounds = new Rectangle(0, 0, r.Width, r.Height);
            using (Bitmap bmp = new Bitmap(r.Width, r.Height))
            {
                c.DrawToBitmap(bmp, new Rectangle(0, 0, r.Width, r.Height));
                g.DrawImage(bmp, r.Location);
            }
        }

        public void PaintEditorBackground(PaintEventArgs e, IGridCellEditControl editor)
        {
            SuperGridControl g = SuperGrid;
            Color back = g != null ? g.GetCellBackColor(this) : SystemColors.Window;
            using (SolidBrush b = new SolidBrush(back)) e.Graphics.FillRectangle(b, e.ClipRectangle);
        }

        public void SetEditorDirty(IGridCellEditControl editor)
        {
            GridRow r = GridRow;
            if (r != null) r.EditorDirty = true;
        }
    }
}
