// Stand-in for DevComponents DotNetBar SuperGrid, written from the program's callers: GridPanel (binding, selection, sort, filter, insert/delete).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace DevComponents.DotNetBar.SuperGrid
{
    public class GridPanel : GridContainer
    {
        internal SuperGridControl _SuperGrid;
        private GridColumnCollection _Columns;
        private object _DataSource;
        private IList _List;
        private IBindingList _BindingList;
        private bool _SuspendListChanged;
        private bool _ShowInsertRow;
        internal GridContainer _ActiveRow;
        internal GridCell _ActiveCell;
        private int _DefaultRowHeight = 22;
        internal int _X0;
        internal int _RowHeaderW;
        internal List<GridColumn> _Displayed = new List<GridColumn>();

        public GridPanel()
        {
            Expanded = true;
        }

        public string Name { get; set; }
        public GridColumnCollection Columns { get { if (_Columns == null) _Columns = new GridColumnCollection(this); return _Columns; } }
        public GridColumnHeader ColumnHeader { get; } = new GridColumnHeader();
        public GridHeader Header { get; } = new GridHeader();
        public GridFilter Filter { get; } = new GridFilter();
        public DefaultVisualStyles DefaultVisualStyles { get; set; } = new DefaultVisualStyles();

        public ActiveRowIndicatorStyle ActiveRowIndicatorStyle { get; set; } = ActiveRowIndicatorStyle.Glyph;
        public bool AllowEdit { get; set; } = true;
        public bool AllowRowDelete { get; set; }
        public bool AllowRowInsert { get; set; }
        public bool AutoGenerateColumns { get; set; } = true;
        public bool AutoHideDeletedRows { get; set; } = true;
        public bool AutoSelectDeleteBoundRows { get; set; } = true;
        public bool AutoSelectNewBoundRows { get; set; } = true;
        public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; } = ColumnAutoSizeMode.None;
        public ColumnHeaderClickBehavior ColumnHeaderClickBehavior { get; set; } = ColumnHeaderClickBehavior.SortAndReorder;
        public int DefaultRowHeight { get { return _DefaultRowHeight; } set { _DefaultRowHeight = value; InvalidateLayout(); } }
        public bool EnableColumnFiltering { get; set; }
        public bool EnableFiltering { get; set; }
        public bool EnterKeySelectsNextRow { get; set; } = true;
        public GridLines GridLines { get; set; } = GridLines.Both;
        public RelativeRow InitialActiveRow { get; set; }
        public Image InsertRowImage { get; set; }
        public MouseEditMode MouseEditMode { get; set; } = MouseEditMode.DoubleClick;
        public bool MultiSelect { get; set; } = true;
        public NullValue NullValue { get; set; }
        public bool ReadOnly { get; set; }
        public int RowHeaderIndexOffset { get; set; }
        internal int RowHeaderWidth = 40;
        public SelectionGranularity SelectionGranularity { get; set; }
        public bool ShowColumnHeader { get; set; } = true;
        public bool ShowRowDirtyMarker { get; set; } = true;
        public bool ShowRowGridIndex { get; set; }
        public bool ShowRowHeaders { get; set; } = true;
        public bool ShowTreeButton { get; set; }
        public bool ShowTreeButtons { get; set; }
        public bool ShowTreeLines { get; set; }
        public TopLeftHeaderSelectBehavior TopLeftHeaderSelectBehavior { get; set; } = TopLeftHeaderSelectBehavior.SelectAll;
        public bool UseAlternateRowStyle { get; set; }

        internal override SuperGridControl SuperGrid { get { return _SuperGrid ?? base.SuperGrid; } }

        public GridContainer ActiveRow { get { return _ActiveRow != null && _ActiveRow.GridPanel == this ? _ActiveRow : null; } }

        public bool ShowInsertRow
        {
            get { return _ShowInsertRow; }
            set
            {
                if (_ShowInsertRow == value) return;
                _ShowInsertRow = value;
                EnsureInsertRow();
            }
        }

        #region Binding

        public object DataSource
        {
            get { return _DataSource; }
            set { _DataSource = value; Bind(); }
        }

        public void DetachDataSource(bool clearRows)
        {
            Unhook();
            _DataSource = null;
            _List = null;
            if (clearRows)
            {
                _ActiveRow = null;
                _ActiveCell = null;
                Rows.Clear();
                EnsureInsertRow();
            }
        }

        private void Unhook()
        {
            if (_BindingList != null) _BindingList.ListChanged -= List_ListChanged;
            _BindingList = null;
        }

        private void Bind()
        {
            SuperGridControl g = SuperGrid;
            if (g != null) g.EndCellEdit(false);
            Unhook();
            _List = null;
            if (_DataSource != null)
            {
                object list = ListBindingHelper.GetList(_DataSource);
                _List = list as IList;
                if (_List == null && list is IEnumerable)
                    _List = ((IEnumerable)list).Cast<object>().ToList();
            }
            foreach (GridColumn c in Columns) c.SortDirection = SortDirection.None;
            if (_List != null && AutoGenerateColumns && Columns.Count == 0)
            {
                foreach (PropertyDescriptor pd in ListBindingHelper.GetListItemProperties(_List))
                {
                    GridColumn c = new GridColumn(pd.Name);
                    c.HeaderText = pd.DisplayName;
                    c.DataPropertyName = pd.Name;
                    c.ReadOnly = pd.IsReadOnly;
                    Columns.Add(c);
                }
            }
            RebuildRows();
            _BindingList = _List as IBindingList;
            if (_BindingList != null) _BindingList.ListChanged += List_ListChanged;
            if (InitialActiveRow == RelativeRow.FirstRow && g != null && Rows.Count > 0 && (_ActiveRow == null || _ActiveRow.Parent == null))
                SetActiveRow(Rows[0] as GridContainer);
            if (g != null) g.DoDataBindingComplete(this);
        }

        /// <summary>Rebuilds the data rows from the bound list, keeping the row object of each item that is still there.</summary>
        private void RebuildRows()
        {
            Dictionary<object, GridRow> old = new Dictionary<object, GridRow>(ReferenceEqualityComparer.Instance);
            foreach (GridElement e in Rows)
            {
                GridRow r = e as GridRow;
                if (r != null && r.DataItem != null && !old.ContainsKey(r.DataItem)) old[r.DataItem] = r;
            }
            List<GridElement> rows = new List<GridElement>();
            if (_List != null)
            {
                foreach (object item in _List)
                {
                    GridRow r;
                    if (item == null || !old.TryGetValue(item, out r))
                        r = new GridRow() { DataItem = item };
                    else
                        old.Remove(item);
                    rows.Add(r);
                }
            }
            else
            {
                foreach (GridElement e in Rows)
                {
                    GridRow r = e as GridRow;
                    if (e is GridPanel || (r != null && r.DataItem == null && !r.IsInsertRow)) rows.Add(e);
                }
            }
            ApplySort(rows);
            Rows.ReplaceAll(rows);
            if (_ActiveRow != null && _ActiveRow.Parent == null) { _ActiveRow = null; _ActiveCell = null; }
            EnsureInsertRow();
        }

        private void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (_SuspendListChanged) return;
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemChanged:
                    InvalidateRender();
                    return;
                case ListChangedType.ItemAdded:
                    if (!IsSorted && e.NewIndex >= 0 && e.NewIndex <= DataRowCount)
                    {
                        Rows.Insert(e.NewIndex, new GridRow() { DataItem = _List[e.NewIndex] });
                        return;
                    }
                    break;
                case ListChangedType.ItemDeleted:
                    if (!IsSorted && e.NewIndex >= 0 && e.NewIndex < DataRowCount && DataRowCount == _List.Count + 1)
                    {
                        GridRow r = Rows[e.NewIndex] as GridRow;
                        if (r != null && (r.DataItem == null || !_List.Contains(r.DataItem)))
                        {
                            RemoveRow(r);
                            return;
                        }
                    }
                    break;
                case ListChangedType.PropertyDescriptorAdded:
                case ListChangedType.PropertyDescriptorChanged:
                case ListChangedType.PropertyDescriptorDeleted:
                    InvalidateLayout();
                    return;
            }
            RebuildRows();
        }

        private int DataRowCount { get { return Rows.Count - (_ShowInsertRow && Rows.Count > 0 && IsInsert(Rows[Rows.Count - 1]) ? 1 : 0); } }

        private static bool IsInsert(GridElement e) { GridRow r = e as GridRow; return r != null && r.IsInsertRow; }

        private void RemoveRow(GridContainer r)
        {
            SuperGridControl g = SuperGrid;
            if (g != null && g.ActiveCell != null && g.ActiveCell.GridRow == r) g.EndCellEdit(false);
            if (_ActiveRow == r) { _ActiveRow = null; _ActiveCell = null; }
            Rows.Remove(r);
        }

        private void EnsureInsertRow()
        {
            GridRow last = Rows.Count > 0 ? Rows[Rows.Count - 1] as GridRow : null;
            bool has = last != null && last.IsInsertRow;
            if (_ShowInsertRow && !has)
                Rows.Add(new GridRow() { IsInsertRow = true });
            else if (!_ShowInsertRow && has)
                RemoveRow(last);
        }

        internal Type ItemType
        {
            get
            {
                if (_List == null) return null;
                Type t = ListBindingHelper.GetListItemType(_List);
                return t == typeof(object) ? null : t;
            }
        }

        /// <summary>Turns the insert row into a real row (adding a new item to the bound list). False if no item can be made.</summary>
        internal bool CommitInsertRow(GridRow row)
        {
            if (_List != null)
            {
                object item = NewItem(-1);
                if (item == null) return false;
                row.DataItem = item;
            }
            row.IsInsertRow = false;
            EnsureInsertRow();
            SuperGridControl g = SuperGrid;
            if (g != null) g.DoRowAdded(this);
            return true;
        }

        /// <summary>Makes a new item in the bound list at position index (-1 = end).</summary>
        private object NewItem(int index)
        {
            object item = null;
            _SuspendListChanged = true;
            try
            {
                if (_BindingList != null && _BindingList.AllowNew)
                {
                    item = _BindingList.AddNew();
                    ICancelAddNew can = _BindingList as ICancelAddNew;
                    if (can != null) can.EndNew(_List.Count - 1);
                    if (index >= 0 && index < _List.Count - 1)
                    {
                        _List.RemoveAt(_List.Count - 1);
                        _List.Insert(index, item);
                    }
                }
                else if (!_List.IsFixedSize && !_List.IsReadOnly && ItemType != null)
                {
                    item = Activator.CreateInstance(ItemType);
                    if (index >= 0 && index < _List.Count) _List.Insert(index, item); else _List.Add(item);
                }
            }
            catch (Exception)
            {
                item = null;
            }
            finally
            {
                _SuspendListChanged = false;
            }
            return item;
        }

        /// <summary>Inserts a new row before the row at index (the Insert key).</summary>
        internal GridRow InsertRowAt(int index)
        {
            if (index < 0 || index > DataRowCount) index = DataRowCount;
            GridRow row = new GridRow();
            if (_List != null)
            {
                int listIndex = index < DataRowCount ? _List.IndexOf(((GridRow)Rows[index]).DataItem) : -1;
                object item = NewItem(listIndex);
                if (item == null) return null;
                row.DataItem = item;
            }
            Rows.Insert(index, row);
            SuperGridControl g = SuperGrid;
            if (g != null) g.DoRowAdded(this);
            return row;
        }

        public void PurgeDeletedRows()
        {
            List<GridContainer> deleted = Rows.OfType<GridContainer>().Where(r => r.IsDeleted).ToList();
            if (deleted.Count == 0) return;
            _SuspendListChanged = true;
            try
            {
                foreach (GridContainer c in deleted)
                {
                    GridRow r = c as GridRow;
                    if (_List != null && r != null && r.DataItem != null && !_List.IsFixedSize && !_List.IsReadOnly) _List.Remove(r.DataItem);
                    RemoveRow(c);
                }
            }
            finally { _SuspendListChanged = false; }
        }

        #endregion

        #region Rows and cells

        internal static IEnumerable<GridContainer> AllRows(GridContainer c)
        {
            if (!c.HasRows) yield break;
            foreach (GridElement e in c.Rows)
            {
                GridContainer gc = e as GridContainer;
                if (gc == null) continue;
                if (gc is GridRow) yield return gc;
                foreach (GridContainer inner in AllRows(gc)) yield return inner;
            }
        }

        internal IEnumerable<GridRow> DataRows { get { return Rows.OfType<GridRow>(); } }

        internal bool IsRowShown(GridContainer c)
        {
            if (!c.Visible) return false;
            if (c.IsDeleted && AutoHideDeletedRows) return false;
            GridRow r = c as GridRow;
            return r == null || r.IsInsertRow || PassesFilter(r);
        }

        public GridContainer GetRowFromIndex(int index)
        {
            return index >= 0 && index < Rows.Count ? Rows[index] as GridContainer : null;
        }

        public GridCell GetCell(int rowIndex, int columnIndex)
        {
            GridRow r = GetRowFromIndex(rowIndex) as GridRow;
            return r != null ? r[columnIndex] : null;
        }

        public int VisibleRowCount { get { return Rows.OfType<GridContainer>().Count(IsRowShown); } }

        public int VisibleColumnCount { get { return Columns.Count(c => c.Visible); } }

        public void ExpandAll() { foreach (GridContainer c in AllRows(this)) if (c.HasRows) SetExpanded(c, true); }

        public void CollapseAll() { foreach (GridContainer c in AllRows(this)) if (c.HasRows) c.Expanded = false; }

        internal void SetExpanded(GridContainer c, bool expand)
        {
            if (expand && !c.Expanded)
            {
                SuperGridControl g = SuperGrid;
                if (g != null && !g.DoBeforeExpand(this, c)) return;
            }
            c.Expanded = expand;
        }

        #endregion

        #region Active row / cell

        public bool SetActiveRow(GridContainer row)
        {
            SuperGridControl g = SuperGrid;
            if (row != null && row.GridPanel != this) return false;
            if (row == _ActiveRow && (g == null || g.ActivePanel == this)) return true;
            if (g != null)
            {
                if (!g.EndCellEdit(true)) return false;
                g.DoRowActivating(this, row);
            }
            _ActiveRow = row;
            if (_ActiveCell != null && _ActiveCell.GridRow != row) _ActiveCell = null;
            if (g != null)
            {
                g.SetActivePanel(this);
                SyncPosition(g, row as GridRow);
                g.DoRowActivated(this, row);
                g.Invalidate();
            }
            return true;
        }

        /// <summary>Keeps the binding context position of the bound list on the active row's item.</summary>
        private void SyncPosition(SuperGridControl g, GridRow row)
        {
            if (row == null || row.DataItem == null || _List == null || !(_DataSource is IList || _DataSource is IListSource)) return;
            CurrencyManager cm = g.BindingContext[_DataSource] as CurrencyManager;
            int i = _List.IndexOf(row.DataItem);
            if (cm != null && i >= 0 && i < cm.Count && cm.Position != i) cm.Position = i;
        }

        public bool SetActiveCell(GridCell cell)
        {
            if (cell == null) return false;
            GridRow row = cell.GridRow;
            if (row != _ActiveRow && !SetActiveRow(row)) return false;
            SuperGridControl g = SuperGrid;
            if (g != null && _ActiveCell != cell && !g.EndCellEdit(true)) return false;
            _ActiveCell = cell;
            if (g != null) { g.SetActivePanel(this); g.Invalidate(); }
            return true;
        }

        #endregion

        #region Selection

        public SelectedElementCollection GetSelectedRows()
        {
            return new SelectedElementCollection(Rows.OfType<GridContainer>().Where(r => r.IsSelected && IsRowShown(r)).Cast<GridElement>());
        }

        public SelectedElementCollection GetSelectedCells()
        {
            return new SelectedElementCollection(SelectedCells().Cast<GridElement>());
        }

        private IEnumerable<GridCell> SelectedCells()
        {
            foreach (GridRow r in DataRows)
            {
                if (!IsRowShown(r)) continue;
                foreach (GridCell c in r.Cells) if (c.IsSelected) yield return c;
            }
        }

        public SelectedElementCollection GetSelectedColumns()
        {
            return new SelectedElementCollection(Columns.Where(c => c._IsSelected).Cast<GridElement>());
        }

        public int SelectedRowCount { get { return Rows.OfType<GridContainer>().Count(r => r.IsSelected && IsRowShown(r)); } }
        public int SelectedCellCount { get { return SelectedCells().Count(); } }
        public int SelectedColumnCount { get { return Columns.Count(c => c._IsSelected); } }

        public void SetSelectedRows(int startRowIndex, int count, bool selected)
        {
            for (int i = Math.Max(0, startRowIndex); i < startRowIndex + count && i < Rows.Count; i++)
            {
                GridContainer c = Rows[i] as GridContainer;
                if (c != null) c._IsSelected = selected && c.AllowSelection;
            }
            Changed();
        }

        public void SetSelectedCells(int startRowIndex, int startColumnIndex, int rowCount, int columnCount, bool selected)
        {
            for (int i = Math.Max(0, startRowIndex); i < startRowIndex + rowCount && i < Rows.Count; i++)
            {
                GridRow r = Rows[i] as GridRow;
                if (r == null) continue;
                for (int j = Math.Max(0, startColumnIndex); j < startColumnIndex + columnCount && j < Columns.Count; j++)
                    r.Cells[j].SetSelected(selected);
            }
            Changed();
        }

        public void Select(GridRow row)
        {
            if (row != null) { row._IsSelected = row.AllowSelection; Changed(); }
        }

        public void ClearSelectedCells()
        {
            foreach (GridRow r in DataRows) foreach (GridCell c in r.Cells) c.SetSelected(false);
            Changed();
        }

        public void ClearSelectedColumns()
        {
            foreach (GridColumn c in Columns) c._IsSelected = false;
            Changed();
        }

        public void ClearAll()
        {
            foreach (GridColumn c in Columns) c._IsSelected = false;
            foreach (GridContainer c in Rows.OfType<GridContainer>())
            {
                c._IsSelected = false;
                GridRow r = c as GridRow;
                if (r != null) foreach (GridCell cell in r.Cells) cell.SetSelected(false);
            }
            Changed();
        }

        private void Changed()
        {
            SuperGridControl g = SuperGrid;
            if (g != null) g.RaiseSelectionChanged(this);
        }

        #endregion

        #region Sort

        private bool IsSorted { get { return Columns.Any(c => c.SortDirection != SortDirection.None); } }

        public void SetSort(GridColumn column, SortDirection direction)
        {
            foreach (GridColumn c in Columns) c.SortDirection = SortDirection.None;
            if (column != null) column.SortDirection = direction;
            List<GridElement> rows = Rows.Where(e => !IsInsert(e)).ToList();
            ApplySort(rows);
            if (_ShowInsertRow) EnsureInsertRowLast(rows);
            Rows.ReplaceAll(rows);
        }

        private void EnsureInsertRowLast(List<GridElement> rows)
        {
            GridElement ins = Rows.FirstOrDefault(IsInsert);
            if (ins != null) rows.Add(ins);
        }

        public void ClearSort()
        {
            foreach (GridColumn c in Columns) c.SortDirection = SortDirection.None;
            InvalidateLayout();
        }

        private void ApplySort(List<GridElement> rows)
        {
            GridColumn col = Columns.FirstOrDefault(c => c.SortDirection != SortDirection.None);
            if (col == null) return;
            int sign = col.SortDirection == SortDirection.Descending ? -1 : 1;
            List<GridElement> sorted = rows.Select((e, i) => new { e, i })
                .OrderBy(x => x.e, Comparer<GridElement>.Create((a, b) => sign * CompareValues(CellValue(a, col), CellValue(b, col))))
                .ThenBy(x => x.i).Select(x => x.e).ToList();
            rows.Clear();
            rows.AddRange(sorted);
        }

        private static object CellValue(GridElement e, GridColumn col)
        {
            GridRow r = e as GridRow;
            return r != null && col.ColumnIndex < r.Cells.Count ? r.Cells[col.ColumnIndex].Value : null;
        }

        private static int CompareValues(object a, object b)
        {
            if (a == null || a == DBNull.Value) return b == null || b == DBNull.Value ? 0 : -1;
            if (b == null || b == DBNull.Value) return 1;
            if (a.GetType() == b.GetType() && a is IComparable) return ((IComparable)a).CompareTo(b);
            double da, db;
            if (double.TryParse(Convert.ToString(a, CultureInfo.CurrentCulture), out da) && double.TryParse(Convert.ToString(b, CultureInfo.CurrentCulture), out db))
                return da.CompareTo(db);
            return string.Compare(Convert.ToString(a, CultureInfo.CurrentCulture), Convert.ToString(b, CultureInfo.CurrentCulture), StringComparison.CurrentCultureIgnoreCase);
        }

        #endregion

        #region Filter

        /// <summary>Column filter expressions of the form: Name op "literal" (op one of = == &lt;&gt; != &gt; &lt; &gt;= &lt;=), joined by and/or; otherwise the text is searched in the column's value.</summary>
        private bool PassesFilter(GridRow r)
        {
            if (!EnableFiltering || !EnableColumnFiltering) return true;
            foreach (GridColumn c in Columns)
            {
                if (string.IsNullOrEmpty(c.FilterExpr)) continue;
                if (!EvalFilter(r, c, c.FilterExpr)) return false;
            }
            return true;
        }

        private bool EvalFilter(GridRow r, GridColumn col, string expr)
        {
            string[] ors = SplitWord(expr, "or");
            foreach (string or in ors)
            {
                bool all = true;
                foreach (string and in SplitWord(or, "and"))
                    if (!EvalTerm(r, col, and.Trim())) { all = false; break; }
                if (all) return true;
            }
            return false;
        }

        private static string[] SplitWord(string s, string word)
        {
            return System.Text.RegularExpressions.Regex.Split(s, @"\s+" + word + @"\s+(?=(?:[^""]*""[^""]*"")*[^""]*$)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Each term is matched as a single "name op literal" comparison. Anything else, such as
        /// function calls or parentheses, falls back to a case-insensitive text search in the
        /// filtered column's value. SuperGrid's own filter evaluator parses a fuller expression
        /// language.
        /// </summary>
        private bool EvalTerm(GridRow r, GridColumn col, string term)
        {
            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(term,
                @"^\[?(?<name>[\w ]+?)\]?\s*(?<op>==|=|<>|!=|>=|<=|>|<)\s*(?:""(?<lit>[^""]*)""|'(?<lit>[^']*)'|(?<lit>\S+))$");
            if (!m.Success)
            {
                object v = CellValue(r, col);
                return Convert.ToString(v, CultureInfo.CurrentCulture).IndexOf(term, StringComparison.CurrentCultureIgnoreCase) >= 0;
            }
            string name = m.Groups["name"].Value.Trim();
            GridColumn c = Columns[name] ?? Columns.FirstOrDefault(x => string.Equals(x.DataPropertyName, name, StringComparison.OrdinalIgnoreCase));
            object value;
            if (c != null) value = CellValue(r, c);
            else
            {
                PropertyDescriptor pd = r.DataItem != null ? TypeDescriptor.GetProperties(r.DataItem).Find(name, true) : null;
                value = pd != null ? pd.GetValue(r.DataItem) : null;
            }
            string lit = m.Groups["lit"].Value;
            int cmp;
            double dv, dl;
            if (value != null && !(value is Enum) && double.TryParse(Convert.ToString(value, CultureInfo.CurrentCulture), out dv) && double.TryParse(lit, out dl))
                cmp = dv.CompareTo(dl);
            else
                cmp = string.Compare(Convert.ToString(value, CultureInfo.CurrentCulture), lit, StringComparison.CurrentCultureIgnoreCase);
            switch (m.Groups["op"].Value)
            {
                case "=": case "==": return cmp == 0;
                case "<>": case "!=": return cmp != 0;
                case ">": return cmp > 0;
                case "<": return cmp < 0;
                case ">=": return cmp >= 0;
                default: return cmp <= 0;
            }
        }

        #endregion

        private sealed class ReferenceEqualityComparer : IEqualityComparer<object>
        {
            public static readonly ReferenceEqualityComparer Instance = new ReferenceEqualityComparer();
            public new bool Equals(object x, object y) { return ReferenceEquals(x, y); }
            public int GetHashCode(object o) { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o); }
        }
    }
}
