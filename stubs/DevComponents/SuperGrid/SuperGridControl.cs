// Stand-in for DevComponents DotNetBar SuperGrid, written from the program's callers: SuperGridControl (layout, painting, mouse/keyboard, in-place editing, events).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid.Style;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;

namespace DevComponents.DotNetBar.SuperGrid
{
    [ToolboxItem(true)]
    public class SuperGridControl : ScrollableControl
    {
        private const int Indent = 20;
        private const int TreeButtonWidth = 14;

        private sealed class Line
        {
            public GridPanel Panel;
            public GridContainer Row;
            public int Y;
            public int Height;
        }

        private enum HitArea { None, ColumnHeader, TopLeft, RowHeader, TreeButton, Cell }

        private readonly GridPanel _PrimaryGrid;
        private readonly List<Line> _Lines = new List<Line>();
        private bool _LayoutValid;
        private int _UpdateCount;
        private GridPanel _ActivePanel;
        private IGridCellEditControl _Editor;
        private GridCell _EditCell;
        private int _EditSession;
        private bool _Committing;
        private GridCell _AnchorCell;
        private GridContainer _AnchorRow;
        private bool _Dragging;
        private bool _InSelectionChanged;
        private GridColumn _ResizeCol;
        private int _ResizeX, _ResizeW;

        public SuperGridControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            AutoScroll = true;
            BackColor = SystemColors.Window;
            _PrimaryGrid = new GridPanel();
            _PrimaryGrid._SuperGrid = this;
            _ActivePanel = _PrimaryGrid;
        }

        public GridPanel PrimaryGrid { get { return _PrimaryGrid; } }
        public DefaultVisualStyles DefaultVisualStyles { get; set; } = new DefaultVisualStyles();
        public FilterExprColors FilterExprColors { get; set; } = new FilterExprColors();
        public string LicenseKey { get; set; }

        public GridRow ActiveRow { get { return _ActivePanel != null ? _ActivePanel.ActiveRow as GridRow : null; } }
        public GridCell ActiveCell { get { GridCell c = _ActivePanel != null ? _ActivePanel._ActiveCell : null; return c != null && c.SuperGrid == this ? c : null; } }
        internal GridPanel ActivePanel { get { return _ActivePanel; } }
        internal void SetActivePanel(GridPanel p) { _ActivePanel = p; }

        /// <summary>Closes the editor when its cell's row has been removed from the grid.</summary>
        internal void DropDetachedEditor()
        {
            if (_Editor != null && _EditCell.SuperGrid != this) { _Editor.CancelEdit(); CloseEditor(); }
        }

        #region Events

        public event EventHandler<GridBeforeExpandEventArgs> BeforeExpand;
        public event EventHandler<GridEditEventArgs> BeginEdit;
        public event EventHandler<GridCellClickEventArgs> CellClick;
        public event EventHandler<GridCellMouseEventArgs> CellMouseMove;
        public event EventHandler<GridCellValidatedEventArgs> CellValidated;
        public event EventHandler<GridCellValidatingEventArgs> CellValidating;
        public event EventHandler<GridCellValueChangedEventArgs> CellValueChanged;
        public event EventHandler<GridColumnHeaderClickEventArgs> ColumnHeaderClick;
        public event EventHandler<GridDataBindingCompleteEventArgs> DataBindingComplete;
        public event EventHandler<GridGetCellFormattedValueEventArgs> GetCellFormattedValue;
        public event EventHandler<GridGetCellValueEventArgs> GetCellValue;
        public event EventHandler<GridPostRenderColumnHeaderEventArgs> PostRenderColumnHeader;
        public event EventHandler<GridPostRenderRowEventArgs> PostRenderRow;
        public event EventHandler<GridPreRenderRowEventArgs> PreRenderRow;
        public event EventHandler<GridRowActivatedEventArgs> RowActivated;
        public event EventHandler<GridRowActivatingEventArgs> RowActivating;
        public event EventHandler<GridRowAddedEventArgs> RowAdded;
        public event EventHandler<GridRowClickEventArgs> RowClick;
        public event EventHandler<GridRowDeletedEventArgs> RowDeleted;
        public event EventHandler<GridRowDeletingEventArgs> RowDeleting;
        public event EventHandler<GridRowDoubleClickEventArgs> RowDoubleClick;
        public event EventHandler<GridEventArgs> SelectionChanged;

        internal object DoGetCellValue(GridCell cell, object value)
        {
            if (GetCellValue == null) return value;
            GridGetCellValueEventArgs a = new GridGetCellValueEventArgs(cell.GridPanel, cell, value);
            GetCellValue(this, a);
            return a.Value;
        }

        internal void DoCellValueChanged(GridCell cell, object oldValue, object newValue)
        {
            if (CellValueChanged != null) CellValueChanged(this, new GridCellValueChangedEventArgs(cell.GridPanel, cell, newValue));
        }

        internal void DoDataBindingComplete(GridPanel panel)
        {
            InvalidateGridLayout();
            if (DataBindingComplete != null) DataBindingComplete(this, new GridDataBindingCompleteEventArgs(panel));
        }

        internal void DoRowAdded(GridPanel panel)
        {
            if (RowAdded != null) RowAdded(this, new GridRowAddedEventArgs(panel));
        }

        internal bool DoBeforeExpand(GridPanel panel, GridContainer c)
        {
            if (BeforeExpand == null) return true;
            GridBeforeExpandEventArgs a = new GridBeforeExpandEventArgs(panel, c);
            BeforeExpand(this, a);
            return !a.Cancel;
        }

        internal void DoRowActivating(GridPanel panel, GridContainer newRow)
        {
            if (RowActivating != null) RowActivating(this, new GridRowActivatingEventArgs(panel, newRow));
        }

        internal void DoRowActivated(GridPanel panel, GridContainer newRow)
        {
            if (RowActivated != null) RowActivated(this, new GridRowActivatedEventArgs(panel, newRow));
        }

        internal void RaiseSelectionChanged(GridPanel panel)
        {
            Invalidate();
            if (_InSelectionChanged || SelectionChanged == null) return;
            _InSelectionChanged = true;
            try { SelectionChanged(this, new GridEventArgs(panel ?? _PrimaryGrid)); }
            finally { _InSelectionChanged = false; }
        }

        #endregion

        #region Update / layout

        public void BeginUpdate() { _UpdateCount++; }

        public void EndUpdate()
        {
            if (_UpdateCount > 0) _UpdateCount--;
            if (_UpdateCount == 0) InvalidateGridLayout();
        }

        public void ArrangeGrid()
        {
            _LayoutValid = false;
            EnsureLayout();
            Invalidate();
        }

        internal void InvalidateGridLayout()
        {
            _LayoutValid = false;
            if (_UpdateCount == 0) Invalidate();
        }

        public SelectedElementCollection GetSelectedRows()
        {
            return new SelectedElementCollection(GridPanel.AllRows(_PrimaryGrid).Where(r => r.IsSelected && r.GridPanel.IsRowShown(r)).Cast<GridElement>());
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            _LayoutValid = false;
        }

        private void EnsureLayout()
        {
            if (_LayoutValid) return;
            _LayoutValid = true;
            _Lines.Clear();
            int y = 0, width = 0;
            LayoutPanel(_PrimaryGrid, 0, ref y, ref width);
            Size min = new Size(width, y);
            if (AutoScrollMinSize != min) AutoScrollMinSize = min;
            if (_Editor != null && _EditCell != null) ((Control)_Editor).Bounds = _EditCell.Bounds;
        }

        private void LayoutPanel(GridPanel panel, int level, ref int y, ref int width)
        {
            panel._X0 = level * Indent;
            panel._RowHeaderW = panel.ShowRowHeaders ? panel.RowHeaderWidth + (HasTree(panel) ? TreeButtonWidth : 0) : (HasTree(panel) ? TreeButtonWidth : 0);
            panel._Displayed = panel.Columns.Displayed();
            ComputeWidths(panel);
            int x = panel._Displayed.Count > 0 ? panel._Displayed[panel._Displayed.Count - 1]._LayoutX + panel._Displayed[panel._Displayed.Count - 1]._LayoutWidth : 0;
            int right = panel._X0 + panel._RowHeaderW + x;
            width = Math.Max(width, right);
            int top = y;
            if (panel.ShowColumnHeader && panel.ColumnHeader.Visible)
            {
                _Lines.Add(new Line { Panel = panel, Y = y, Height = panel.ColumnHeader.RowHeight });
                y += panel.ColumnHeader.RowHeight;
            }
            foreach (GridElement e in panel.Rows.ToList()) LayoutRow(panel, e, level, ref y, ref width);
            panel._VBounds = new Rectangle(panel._X0, top, Math.Max(right, ClientSize.Width) - panel._X0, Math.Max(y - top, level == 0 ? ClientSize.Height : 0));
        }

        private static bool HasTree(GridPanel p) { return p.ShowTreeButtons || p.ShowTreeButton || p.Rows.OfType<GridContainer>().Any(r => r.HasRows); }

        private void LayoutRow(GridPanel panel, GridElement e, int level, ref int y, ref int width)
        {
            GridPanel child = e as GridPanel;
            if (child != null) { if (child.Visible) LayoutPanel(child, level, ref y, ref width); return; }
            GridContainer row = e as GridContainer;
            if (row == null || !panel.IsRowShown(row)) return;
            int h = panel.DefaultRowHeight;
            _Lines.Add(new Line { Panel = panel, Row = row, Y = y, Height = h });
            int w = panel._Displayed.Count > 0 ? panel._Displayed.Last()._LayoutX + panel._Displayed.Last()._LayoutWidth : 0;
            row._VBounds = new Rectangle(panel._X0, y, panel._RowHeaderW + w, h);
            y += h;
            if (row.Expanded && row.HasRows)
                foreach (GridElement c in row.Rows.ToList()) LayoutRow(panel, c, level + 1, ref y, ref width);
        }

        private void ComputeWidths(GridPanel panel)
        {
            List<GridColumn> fill = new List<GridColumn>();
            int used = 0;
            foreach (GridColumn c in panel._Displayed)
            {
                ColumnAutoSizeMode mode = c.EffectiveAutoSizeMode;
                if (mode == ColumnAutoSizeMode.Fill || mode == ColumnAutoSizeMode.FillWidth) { fill.Add(c); c._LayoutWidth = c.MinimumWidth; continue; }
                if (mode == ColumnAutoSizeMode.AllCells || mode == ColumnAutoSizeMode.DisplayedCells || mode == ColumnAutoSizeMode.ColumnHeader)
                    c._LayoutWidth = Math.Max(c.MinimumWidth, MeasureColumn(panel, c, mode == ColumnAutoSizeMode.ColumnHeader));
                else
                    c._LayoutWidth = Math.Max(c.MinimumWidth, c.Width);
                used += c._LayoutWidth;
            }
            if (fill.Count > 0)
            {
                int avail = ClientSize.Width - panel._X0 - panel._RowHeaderW - used - SystemInformation.VerticalScrollBarWidth;
                int weight = fill.Sum(c => Math.Max(1, c.FillWeight));
                foreach (GridColumn c in fill) c._LayoutWidth = Math.Max(c.MinimumWidth, avail * Math.Max(1, c.FillWeight) / weight);
            }
            int x = 0;
            foreach (GridColumn c in panel._Displayed) { c._LayoutX = x; x += c._LayoutWidth; }
        }

        private int MeasureColumn(GridPanel panel, GridColumn c, bool headerOnly)
        {
            int w = TextRenderer.MeasureText(StripMarkup(c.HeaderText ?? c.Name ?? ""), HeaderFont).Width + 16;
            if (headerOnly) return w;
            Font f = c.CellStyles.Default.Font ?? Font;
            int n = 0;
            foreach (GridRow r in panel.Rows.OfType<GridRow>())
            {
                if (n++ > 200) break;
                if (r.IsInsertRow || c.ColumnIndex >= r.Cells.Count) continue;
                if (c.RenderControl is GridImageEditControl || c.RenderControl is GridCheckBoxXEditControl) { w = Math.Max(w, 30); continue; }
                string s = GetFormattedValue(r.Cells[c.ColumnIndex]);
                if (!string.IsNullOrEmpty(s)) w = Math.Max(w, TextRenderer.MeasureText(s, f).Width + 10);
            }
            return Math.Min(w, 600);
        }

        private Font HeaderFont { get { return Font; } }

        internal void EnsureElementVisible(GridElement e)
        {
            for (GridElement p = e.Parent; p != null; p = p.Parent)
            {
                GridContainer c = p as GridContainer;
                if (c != null && !(c is GridPanel) && !c.Expanded) c.GridPanel.SetExpanded(c, true);
            }
            EnsureLayout();
            Rectangle r = e.VBounds;
            if (r.IsEmpty) return;
            int top = -AutoScrollPosition.Y, left = -AutoScrollPosition.X;
            int headerH = _PrimaryGrid.ShowColumnHeader && _PrimaryGrid.ColumnHeader.Visible ? _PrimaryGrid.ColumnHeader.RowHeight : 0;
            int y = top, x = left;
            if (r.Top - headerH < top) y = Math.Max(0, r.Top - headerH);
            else if (r.Bottom > top + ClientSize.Height) y = r.Bottom - ClientSize.Height;
            if (e is GridCell)
            {
                if (r.Left < left) x = r.Left;
                else if (r.Right > left + ClientSize.Width) x = Math.Max(0, r.Right - ClientSize.Width);
            }
            if (y != top || x != left) AutoScrollPosition = new Point(x, y);
            Invalidate();
        }

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_UpdateCount > 0) return;
            EnsureLayout();
            Graphics g = e.Graphics;
            // In this stub each background is reduced to its Color1 and painted as a flat fill,
            // and this holds for the panel background, headers, row headers and cells alike; the
            // SuperGrid library's Background style also carries a second colour and a gradient
            // angle and paints gradient fills from them.
            Color back = _PrimaryGrid.DefaultVisualStyles.GridPanelStyle.Background.Color1;
            g.Clear(back.IsEmpty ? BackColor : back);
            Point off = AutoScrollPosition;
            int first = FirstLineAt(-off.Y);
            for (int i = first; i < _Lines.Count; i++)
            {
                Line l = _Lines[i];
                if (l.Y + off.Y > ClientSize.Height) break;
                if (l.Row != null) PaintRow(g, l, off);
                else if (i > 0) PaintHeader(g, l, off, l.Y + off.Y);
            }
            if (_Lines.Count > 0 && _Lines[0].Row == null) PaintHeader(g, _Lines[0], off, 0);
            base.OnPaint(e);
        }

        protected override void OnScroll(ScrollEventArgs se) { base.OnScroll(se); Invalidate(); }

        protected override void OnMouseWheel(MouseEventArgs e) { base.OnMouseWheel(e); Invalidate(); }

        private int FirstLineAt(int y)
        {
            int lo = 0, hi = _Lines.Count - 1, res = 0;
            while (lo <= hi)
            {
                int mid = (lo + hi) / 2;
                if (_Lines[mid].Y + _Lines[mid].Height <= y) lo = mid + 1;
                else { res = mid; hi = mid - 1; }
            }
            return res;
        }

        private void PaintHeader(Graphics g, Line l, Point off, int top)
        {
            GridPanel p = l.Panel;
            int x0 = p._X0 + off.X;
            Rectangle corner = new Rectangle(x0, top, p._RowHeaderW, l.Height);
            Color rh = p.DefaultVisualStyles.ColumnHeaderRowStyles.Default.RowHeader.Background.Color1;
            using (SolidBrush b = new SolidBrush(rh.IsEmpty ? SystemColors.Control : rh)) g.FillRectangle(b, corner);
            g.DrawRectangle(SystemPens.ControlDark, corner.X, corner.Y, corner.Width - 1, corner.Height - 1);
            foreach (GridColumn c in p._Displayed)
            {
                Rectangle r = new Rectangle(x0 + p._RowHeaderW + c._LayoutX, top, c._LayoutWidth, l.Height);
                c._VBounds = new Rectangle(r.X - off.X, top - off.Y, r.Width, r.Height);
                Color bc = c.HeaderStyles.Default.Background.Color1;
                if (bc.IsEmpty) bc = p.DefaultVisualStyles.ColumnHeaderStyles.Default.Background.Color1;
                if (c._IsSelected) bc = SystemColors.ControlDark;
                using (SolidBrush b = new SolidBrush(bc.IsEmpty ? SystemColors.Control : bc)) g.FillRectangle(b, r);
                g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                if (ActiveCell != null && ActiveCell.GridPanel == p && ActiveCell.ColumnIndex == c.ColumnIndex)
                {
                    Color ic = p.DefaultVisualStyles.ColumnHeaderRowStyles.Default.IndicatorBackground.Color1;
                    using (SolidBrush b = new SolidBrush(ic.IsEmpty ? SystemColors.Highlight : ic)) g.FillRectangle(b, r.X, r.Bottom - 3, r.Width, 3);
                }
                // Header text markup is stripped here and the remaining text is drawn as plain
                // centred text; the SuperGrid library can render DotNetBar text markup such as
                // bold or font tags in headers instead of removing it.
                string text = StripMarkup(c.HeaderText ?? c.Name ?? "");
                if (c.SortDirection != SortDirection.None) text += c.SortDirection == SortDirection.Ascending ? " \u25B2" : " \u25BC";
                TextRenderer.DrawText(g, text, HeaderFont, Rectangle.Inflate(r, -3, 0), SystemColors.ControlText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
                if (PostRenderColumnHeader != null) PostRenderColumnHeader(this, new GridPostRenderColumnHeaderEventArgs(p, c));
            }
        }

        private void PaintRow(Graphics g, Line l, Point off)
        {
            GridPanel p = l.Panel;
            GridContainer row = l.Row;
            GridRow gr = row as GridRow;
            Rectangle bounds = row.Bounds;
            if (PreRenderRow != null)
            {
                PreRenderRow(this, new GridPreRenderRowEventArgs(g, p, row));
            }
            int level = RowLevel(row, p);
            Rectangle head = new Rectangle(p._X0 + off.X, bounds.Y, p._RowHeaderW, bounds.Height);
            bool active = p._ActiveRow == row && _ActivePanel == p;
            Color hb = p.DefaultVisualStyles.RowStyles.Default.RowHeaderStyle.Background.Color1;
            if (active && (p.ActiveRowIndicatorStyle == ActiveRowIndicatorStyle.Highlight || p.ActiveRowIndicatorStyle == ActiveRowIndicatorStyle.Both))
            {
                Color ab = p.DefaultVisualStyles.RowStyles.Default.RowHeaderStyle.ActiveRowBackground.Color1;
                hb = ab.IsEmpty ? SystemColors.ControlLight : ab;
            }
            if (row.IsSelected) hb = SystemColors.ControlDark;
            using (SolidBrush b = new SolidBrush(hb.IsEmpty ? SystemColors.Control : hb)) g.FillRectangle(b, head);
            g.DrawRectangle(SystemPens.ControlDark, head.X, head.Y, head.Width - 1, head.Height - 1);
            int tx = head.X + 2 + level * Indent / 2;
            if (row.HasRows || (gr != null && !gr.IsInsertRow && (p.ShowTreeButtons || p.ShowTreeButton) && row.HasRows))
            {
                Rectangle tb = new Rectangle(head.X + 2, head.Y + (head.Height - 9) / 2, 9, 9);
                g.FillRectangle(Brushes.White, tb);
                g.DrawRectangle(Pens.DimGray, tb);
                g.DrawLine(Pens.Black, tb.X + 2, tb.Y + 4, tb.X + 6, tb.Y + 4);
                if (!row.Expanded) g.DrawLine(Pens.Black, tb.X + 4, tb.Y + 2, tb.X + 4, tb.Y + 6);
                tx = head.X + TreeButtonWidth;
            }
            else if (HasTree(p)) tx = head.X + TreeButtonWidth;
            if (active && p.ActiveRowIndicatorStyle != ActiveRowIndicatorStyle.None && p.ActiveRowIndicatorStyle != ActiveRowIndicatorStyle.Highlight)
            {
                int cy = head.Y + head.Height / 2;
                g.FillPolygon(Brushes.Black, new[] { new Point(tx, cy - 4), new Point(tx + 4, cy), new Point(tx, cy + 4) });
            }
            if (gr != null && gr.IsInsertRow)
            {
                if (p.InsertRowImage != null) g.DrawImage(p.InsertRowImage, new Rectangle(tx + 6, head.Y + (head.Height - 16) / 2, 16, 16));
                else TextRenderer.DrawText(g, "*", Font, new Rectangle(tx + 6, head.Y, head.Right - tx - 6, head.Height), SystemColors.ControlText, TextFormatFlags.VerticalCenter);
            }
            else if (p.ShowRowGridIndex && p.ShowRowHeaders)
                TextRenderer.DrawText(g, (row.Index + p.RowHeaderIndexOffset).ToString(CultureInfo.CurrentCulture), Font,
                    new Rectangle(tx + 6, head.Y, Math.Max(0, head.Right - tx - 8), head.Height), SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
            if (gr != null)
            {
                int alt = p.UseAlternateRowStyle && row.Index % 2 == 1 ? 1 : 0;
                foreach (GridColumn c in p._Displayed)
                {
                    Rectangle r = new Rectangle(head.Right + c._LayoutX, bounds.Y, c._LayoutWidth, bounds.Height);
                    if (r.Right < 0 || r.Left > ClientSize.Width) continue;
                    PaintCell(g, p, gr, c, r, alt == 1);
                }
            }
            if (PostRenderRow != null) PostRenderRow(this, new GridPostRenderRowEventArgs(g, p, row));
        }

        private static int RowLevel(GridContainer row, GridPanel p)
        {
            int n = 0;
            for (GridElement e = row.Parent; e != null && e != p; e = e.Parent) n++;
            return n;
        }

        private void PaintCell(Graphics g, GridPanel p, GridRow row, GridColumn c, Rectangle r, bool alternate)
        {
            if (c.ColumnIndex >= row.Cells.Count) return;
            GridCell cell = row.Cells[c.ColumnIndex];
            bool selected = cell.IsSelected || row.IsSelected || c._IsSelected;
            CellVisualStyle style = EffectiveStyle(p, c, selected, cell.ReadOnly);
            Color back = style.Background.Color1;
            if (back.IsEmpty || (!selected && back == Color.White && alternate)) back = alternate && !selected ? Color.FromArgb(245, 245, 245) : (selected ? SystemColors.Highlight : SystemColors.Window);
            using (SolidBrush b = new SolidBrush(back)) g.FillRectangle(b, r);
            Color lines = p.DefaultVisualStyles.GridPanelStyle.VerticalLineColor;
            using (Pen pen = new Pen(lines.IsEmpty ? Color.LightGray : lines))
            {
                g.DrawLine(pen, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
                g.DrawLine(pen, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
            }
            if (_EditCell == cell && _Editor is Control && ((Control)_Editor).Visible) return;
            if (!row.IsInsertRow)
            {
                Style.Padding m = style.Margin;
                Rectangle inner = new Rectangle(r.X + m.Left + 1, r.Y + m.Top + 1, Math.Max(0, r.Width - m.Left - m.Right - 3), Math.Max(0, r.Height - m.Top - m.Bottom - 3));
                IGridCellEditControl rc = c.RenderControl;
                if (rc is GridImageEditControl) PaintImageValue(g, (GridImageEditControl)rc, cell.Value, inner);
                else if (rc is GridCheckBoxXEditControl) PaintCheck(g, cell.Value, inner);
                else if (IsOwnEditor(rc))
                {
                    Color fore = style.TextColor.IsEmpty ? (selected ? SystemColors.HighlightText : ForeColor) : style.TextColor;
                    TextRenderer.DrawText(g, GetFormattedValue(cell), style.Font ?? Font, inner, fore, AlignFlags(style.Alignment, rc is GridLabelXEditControl));
                }
                else
                {
                    rc.InitializeContext(cell, style);
                    Region clip = g.Clip;
                    g.SetClip(r);
                    rc.CellRender(g);
                    g.Clip = clip;
                }
            }
            if (cell == ActiveCell && _ActivePanel == p)
                ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(r, -1, -1));
        }

        private static bool IsOwnEditor(IGridCellEditControl rc)
        {
            return rc is GridTextBoxXEditControl || rc is GridDoubleInputEditControl || rc is GridIntegerInputEditControl || rc is GridLabelXEditControl
                || rc is GridComboBoxExEditControl || rc is GridDateTimeInputEditControl || rc is GridDateTimePickerEditControl
                || rc is GridNumericUpDownEditControl || rc is GridSwitchButtonEditControl;
        }

        internal CellVisualStyle EffectiveStyle(GridPanel p, GridColumn c, bool selected, bool readOnly)
        {
            CellVisualStyles cs = c.CellStyles, ps = p.DefaultVisualStyles.CellStyles, gs = DefaultVisualStyles.CellStyles;
            CellVisualStyle[] chain = selected
                ? (readOnly ? new[] { cs.ReadOnlySelected, cs.Selected, ps.ReadOnlySelected, ps.Selected, gs.Selected, cs.Default, ps.Default }
                            : new[] { cs.Selected, ps.Selected, gs.Selected, cs.Default, ps.Default })
                : (readOnly ? new[] { cs.ReadOnly, cs.Default, ps.ReadOnly, ps.Default, gs.Default } : new[] { cs.Default, ps.Default, gs.Default });
            CellVisualStyle s = new CellVisualStyle();
            s.Background.Color1 = chain.Select(x => x.Background.Color1).FirstOrDefault(x => !x.IsEmpty);
            s.TextColor = chain.Select(x => x.TextColor).FirstOrDefault(x => !x.IsEmpty);
            s.Font = chain.Select(x => x.Font).FirstOrDefault(x => x != null);
            s.Alignment = chain.Select(x => x.Alignment).FirstOrDefault(x => x != Alignment.NotSet);
            s.Margin = cs.Default.Margin;
            s.Padding = cs.Default.Padding;
            return s;
        }

        internal Color GetCellBackColor(GridCell cell)
        {
            GridPanel p = cell.GridPanel;
            GridColumn c = cell.GridColumn;
            if (p == null || c == null) return SystemColors.Window;
            bool selected = cell.IsSelected || (cell.GridRow != null && cell.GridRow.IsSelected);
            Color back = EffectiveStyle(p, c, selected, cell.ReadOnly).Background.Color1;
            return back.IsEmpty ? (selected ? SystemColors.Highlight : SystemColors.Window) : back;
        }

        private static TextFormatFlags AlignFlags(Alignment a, bool multiLine)
        {
            TextFormatFlags f = TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis | (multiLine ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine);
            switch (a)
            {
                case Alignment.TopLeft: case Alignment.TopCenter: case Alignment.TopRight: f |= TextFormatFlags.Top; break;
                case Alignment.BottomLeft: case Alignment.BottomCenter: case Alignment.BottomRight: f |= TextFormatFlags.Bottom; break;
                default: f |= multiLine ? TextFormatFlags.Top : TextFormatFlags.VerticalCenter; break;
            }
            switch (a)
            {
                case Alignment.TopCenter: case Alignment.MiddleCenter: case Alignment.BottomCenter: f |= TextFormatFlags.HorizontalCenter; break;
                case Alignment.TopRight: case Alignment.MiddleRight: case Alignment.BottomRight: f |= TextFormatFlags.Right; break;
            }
            return f;
        }

        internal static void PaintImageValue(Graphics g, GridImageEditControl rc, object value, Rectangle r)
        {
            Image img = value as Image;
            if (img == null && value != null && !(value is string) && rc.ImageList != null)
            {
                int i;
                try { i = Convert.ToInt32(value, CultureInfo.InvariantCulture); } catch (Exception) { return; }
                if (i >= 0 && i < rc.ImageList.Images.Count) img = rc.ImageList.Images[i];
            }
            if (img == null || r.Width <= 0 || r.Height <= 0) return;
            Rectangle dst;
            switch (rc.ImageSizeMode)
            {
                case ImageSizeMode.Stretch: dst = r; break;
                case ImageSizeMode.Zoom:
                    float k = Math.Min((float)r.Width / img.Width, (float)r.Height / img.Height);
                    int w = (int)(img.Width * k), h = (int)(img.Height * k);
                    dst = new Rectangle(r.X + (r.Width - w) / 2, r.Y + (r.Height - h) / 2, w, h);
                    break;
                case ImageSizeMode.Centered:
                    dst = new Rectangle(r.X + (r.Width - img.Width) / 2, r.Y + (r.Height - img.Height) / 2, img.Width, img.Height);
                    break;
                default: dst = new Rectangle(r.Location, img.Size); break;
            }
            Region clip = g.Clip;
            g.SetClip(r);
            g.DrawImage(img, dst);
            g.Clip = clip;
        }

        private static void PaintCheck(Graphics g, object value, Rectangle r)
        {
            bool on = value is bool ? (bool)value : value != null && value != DBNull.Value && string.Equals(Convert.ToString(value, CultureInfo.InvariantCulture), "true", StringComparison.OrdinalIgnoreCase);
            Rectangle box = new Rectangle(r.X + (r.Width - 13) / 2, r.Y + (r.Height - 13) / 2, 13, 13);
            ControlPaint.DrawCheckBox(g, box, on ? ButtonState.Checked | ButtonState.Flat : ButtonState.Normal | ButtonState.Flat);
        }

        internal static string StripMarkup(string s)
        {
            if (string.IsNullOrEmpty(s) || s.IndexOf('<') < 0) return s;
            s = Regex.Replace(s, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"</?(b|i|u|font|div|span|a|p|expand|symbol|strike|sub|sup)(\s[^>]*)?/?>", "", RegexOptions.IgnoreCase);
            return s.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;", "&").Replace("&nbsp;", " ");
        }

        internal string GetFormattedValue(GridCell cell)
        {
            GridColumn c = cell.GridColumn;
            string s = FormatValue(c != null ? c.RenderControl : null, cell.Value);
            if (c != null && c.RenderControl is GridLabelXEditControl) s = StripMarkup(s);
            if (GetCellFormattedValue == null) return s;
            GridGetCellFormattedValueEventArgs a = new GridGetCellFormattedValueEventArgs(cell.GridPanel, cell, s);
            GetCellFormattedValue(this, a);
            return a.FormattedValue;
        }

        internal static string FormatValue(IGridCellEditControl rc, object v)
        {
            if (v == null || v == DBNull.Value) return "";
            IFormattable f = v as IFormattable;
            if (f != null && !(v is Enum))
            {
                NumericInputBase n = rc as NumericInputBase;
                if (n != null && !string.IsNullOrEmpty(n.DisplayFormat)) return f.ToString(n.DisplayFormat, CultureInfo.CurrentCulture);
                if (v is DateTime)
                {
                    DateTimePicker dp = rc as DateTimePicker;
                    if (dp != null && dp.Format == DateTimePickerFormat.Custom && !string.IsNullOrEmpty(dp.CustomFormat)) return f.ToString(dp.CustomFormat, CultureInfo.CurrentCulture);
                    GridDateTimeInputEditControl di = rc as GridDateTimeInputEditControl;
                    if (di != null && !string.IsNullOrEmpty(di.CustomFormat)) return f.ToString(di.CustomFormat, CultureInfo.CurrentCulture);
                }
            }
            return Convert.ToString(v, CultureInfo.CurrentCulture);
        }

        #endregion

        #region Hit testing and mouse

        private Line HitTest(Point pt, out GridColumn column, out HitArea area)
        {
            column = null;
            area = HitArea.None;
            EnsureLayout();
            Point off = AutoScrollPosition;
            Line line = null;
            if (_Lines.Count > 0 && _Lines[0].Row == null && pt.Y < _Lines[0].Height)
                line = _Lines[0];
            else
            {
                int vy = pt.Y - off.Y;
                int i = FirstLineAt(vy);
                if (i < _Lines.Count && _Lines[i].Y <= vy && vy < _Lines[i].Y + _Lines[i].Height) line = _Lines[i];
            }
            if (line == null) return null;
            GridPanel p = line.Panel;
            int vx = pt.X - off.X - p._X0;
            if (vx < 0) return null;
            if (vx < p._RowHeaderW)
            {
                if (line.Row == null) area = HitArea.TopLeft;
                else area = line.Row.HasRows && vx < TreeButtonWidth ? HitArea.TreeButton : HitArea.RowHeader;
                return line;
            }
            vx -= p._RowHeaderW;
            column = p._Displayed.FirstOrDefault(c => vx >= c._LayoutX && vx < c._LayoutX + c._LayoutWidth);
            if (column == null) return line.Row == null ? null : line;
            area = line.Row == null ? HitArea.ColumnHeader : HitArea.Cell;
            return line;
        }

        private GridCell CellAt(Point pt)
        {
            GridColumn c;
            HitArea a;
            Line l = HitTest(pt, out c, out a);
            GridRow r = l != null ? l.Row as GridRow : null;
            return a == HitArea.Cell && r != null ? r[c.ColumnIndex] : null;
        }

        /// <summary>The column whose right header edge is under the point (for resizing by drag), or null.</summary>
        private GridColumn ResizeColumnAt(Point pt)
        {
            GridColumn col;
            HitArea area;
            Line l = HitTest(pt, out col, out area);
            if (l == null || l.Row != null) return null;
            GridPanel p = l.Panel;
            int vx = pt.X - AutoScrollPosition.X - p._X0 - p._RowHeaderW;
            return p._Displayed.FirstOrDefault(c => Math.Abs(vx - (c._LayoutX + c._LayoutWidth)) <= 3);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!ContainsFocus) Focus();
            GridColumn rc = e.Button == MouseButtons.Left ? ResizeColumnAt(e.Location) : null;
            if (rc != null)
            {
                _ResizeCol = rc;
                _ResizeX = e.X;
                _ResizeW = rc._LayoutWidth;
                base.OnMouseDown(e);
                return;
            }
            GridColumn col;
            HitArea area;
            Line l = HitTest(e.Location, out col, out area);
            GridRow row = l != null ? l.Row as GridRow : null;
            GridCell cell = area == HitArea.Cell && row != null ? row[col.ColumnIndex] : null;
            if (_Editor != null && cell != _EditCell && !EndCellEdit(true)) { base.OnMouseDown(e); return; }
            bool wasActive = cell != null && cell == ActiveCell;
            if (l != null && (e.Button == MouseButtons.Left || (e.Button == MouseButtons.Right && !IsInSelection(l, cell))))
            {
                GridPanel p = l.Panel;
                bool ctrl = (ModifierKeys & Keys.Control) != 0 && p.MultiSelect, shift = (ModifierKeys & Keys.Shift) != 0 && p.MultiSelect;
                switch (area)
                {
                    case HitArea.ColumnHeader:
                        HeaderClick(p, col, e, ctrl);
                        break;
                    case HitArea.TopLeft:
                        if (p.TopLeftHeaderSelectBehavior != TopLeftHeaderSelectBehavior.NoSelection)
                        {
                            ClearSelection(_PrimaryGrid);
                            foreach (GridContainer c in p.Rows.OfType<GridContainer>()) c._IsSelected = c.AllowSelection && p.IsRowShown(c);
                            RaiseSelectionChanged(p);
                        }
                        break;
                    case HitArea.TreeButton:
                        p.SetExpanded(l.Row, !l.Row.Expanded);
                        break;
                    case HitArea.RowHeader:
                        if (p.SetActiveRow(l.Row)) SelectRows(p, l.Row, ctrl, shift);
                        break;
                    case HitArea.Cell:
                        if (cell != null && p.SetActiveCell(cell))
                        {
                            if (p.SelectionGranularity == SelectionGranularity.Row) SelectRows(p, row, ctrl, shift);
                            else SelectCells(p, cell, ctrl, shift);
                            _Dragging = e.Button == MouseButtons.Left;
                        }
                        break;
                }
            }
            base.OnMouseDown(e);
            if (wasActive && e.Button == MouseButtons.Left && e.Clicks == 1 && l.Panel.MouseEditMode == MouseEditMode.SingleClick)
                BeginCellEdit(cell, true);
        }

        private static bool IsInSelection(Line l, GridCell cell)
        {
            return l.Row != null && (l.Row.IsSelected || (cell != null && cell.IsSelected));
        }

        private void HeaderClick(GridPanel p, GridColumn col, MouseEventArgs e, bool ctrl)
        {
            GridColumnHeaderClickEventArgs a = new GridColumnHeaderClickEventArgs(p, col);
            if (ColumnHeaderClick != null) ColumnHeaderClick(this, a);
            if (a.Cancel || e.Button != MouseButtons.Left) return;
            switch (p.ColumnHeaderClickBehavior)
            {
                case ColumnHeaderClickBehavior.Select:
                case ColumnHeaderClickBehavior.SelectColumn:
                    if (!ctrl) ClearSelection(_PrimaryGrid);
                    col._IsSelected = !ctrl || !col._IsSelected;
                    RaiseSelectionChanged(p);
                    break;
                // With SortAndReorder, a header click in this stub only toggles the sort
                // direction, and headers cannot be dragged to reorder columns; in the SuperGrid
                // library this behaviour also lets the user drag column headers to new positions.
                case ColumnHeaderClickBehavior.SortAndReorder:
                    if (col.ColumnSortMode == ColumnSortMode.None) break;
                    p.SetSort(col, col.SortDirection == SortDirection.Ascending ? SortDirection.Descending : SortDirection.Ascending);
                    break;
            }
        }

        private static void ClearSelection(GridPanel p)
        {
            foreach (GridColumn c in p.Columns) c._IsSelected = false;
            foreach (GridContainer c in p.Rows.OfType<GridContainer>())
            {
                c._IsSelected = false;
                GridRow r = c as GridRow;
                if (r != null) foreach (GridCell cell in r.Cells) cell.SetSelected(false);
                if (c.HasRows) foreach (GridPanel child in c.Rows.OfType<GridPanel>()) ClearSelection(child);
            }
        }

        private void SelectRows(GridPanel p, GridContainer row, bool ctrl, bool shift)
        {
            if (shift && _AnchorRow != null && _AnchorRow.Parent == row.Parent)
            {
                ClearSelection(_PrimaryGrid);
                int a = Math.Min(_AnchorRow.Index, row.Index), b = Math.Max(_AnchorRow.Index, row.Index);
                for (int i = a; i <= b; i++)
                {
                    GridContainer c = ((GridContainer)row.Parent).Rows[i] as GridContainer;
                    if (c != null && p.IsRowShown(c)) c._IsSelected = c.AllowSelection;
                }
            }
            else
            {
                if (!ctrl) ClearSelection(_PrimaryGrid);
                row._IsSelected = row.AllowSelection && (!ctrl || !row._IsSelected);
                _AnchorRow = row;
            }
            RaiseSelectionChanged(p);
        }

        private void SelectCells(GridPanel p, GridCell cell, bool ctrl, bool shift)
        {
            if (shift && _AnchorCell != null && _AnchorCell.GridPanel == p)
                SelectRange(p, _AnchorCell, cell);
            else
            {
                if (!ctrl) ClearSelection(_PrimaryGrid);
                cell.SetSelected(!ctrl || !cell.IsSelected);
                _AnchorCell = cell;
                RaiseSelectionChanged(p);
            }
        }

        private void SelectRange(GridPanel p, GridCell from, GridCell to)
        {
            ClearSelection(_PrimaryGrid);
            int r0 = Math.Min(from.RowIndex, to.RowIndex), r1 = Math.Max(from.RowIndex, to.RowIndex);
            int d0 = p._Displayed.IndexOf(from.GridColumn), d1 = p._Displayed.IndexOf(to.GridColumn);
            int c0 = Math.Min(d0, d1), c1 = Math.Max(d0, d1);
            GridContainer parent = from.GridRow.Parent as GridContainer;
            if (parent == null || parent != to.GridRow.Parent) return;
            for (int i = r0; i <= r1; i++)
            {
                GridRow r = parent.Rows[i] as GridRow;
                if (r == null || !p.IsRowShown(r)) continue;
                for (int j = c0; j <= c1 && j >= 0; j++) r.Cells[p._Displayed[j].ColumnIndex].SetSelected(true);
            }
            RaiseSelectionChanged(p);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_ResizeCol != null)
            {
                _ResizeCol.AutoSizeMode = ColumnAutoSizeMode.None;
                _ResizeCol.Width = Math.Max(_ResizeCol.MinimumWidth, _ResizeW + e.X - _ResizeX);
                return;
            }
            if (e.Button == MouseButtons.None) Cursor = ResizeColumnAt(e.Location) != null ? Cursors.VSplit : Cursors.Default;
            GridCell cell = CellAt(e.Location);
            if (cell == null) return;
            if (_Dragging && e.Button == MouseButtons.Left && _AnchorCell != null && _AnchorCell.GridPanel == cell.GridPanel
                && cell.GridPanel.SelectionGranularity != SelectionGranularity.Row && _Editor == null)
            {
                GridCell last = ActiveCell;
                if (last != cell && cell.GridPanel.MultiSelect)
                {
                    cell.GridPanel._ActiveCell = cell;
                    SelectRange(cell.GridPanel, _AnchorCell, cell);
                }
            }
            if (CellMouseMove != null) CellMouseMove(this, new GridCellMouseEventArgs(cell.GridPanel, cell));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _Dragging = false;
            base.OnMouseUp(e);
            if (_ResizeCol != null) { _ResizeCol = null; return; }
            GridColumn col;
            HitArea area;
            Line l = HitTest(e.Location, out col, out area);
            if (l == null || l.Row == null || (area != HitArea.Cell && area != HitArea.RowHeader)) return;
            if (RowClick != null) RowClick(this, new GridRowClickEventArgs(l.Panel, l.Row, e));
            GridRow row = l.Row as GridRow;
            if (area == HitArea.Cell && row != null && CellClick != null) CellClick(this, new GridCellClickEventArgs(l.Panel, row[col.ColumnIndex]));
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            GridColumn col;
            HitArea area;
            Line l = HitTest(e.Location, out col, out area);
            if (l == null || l.Row == null || (area != HitArea.Cell && area != HitArea.RowHeader)) return;
            GridRow row = l.Row as GridRow;
            GridCell cell = area == HitArea.Cell && row != null ? row[col.ColumnIndex] : null;
            if (RowDoubleClick != null)
            {
                RowDoubleClick(this, new GridRowDoubleClickEventArgs(l.Panel, l.Row, e));
            }
            if (cell != null && e.Button == MouseButtons.Left && l.Panel.MouseEditMode == MouseEditMode.DoubleClick && cell.GridPanel != null && cell == ActiveCell)
                BeginCellEdit(cell, true);
        }

        #endregion

        #region Keyboard

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.Tab: case Keys.Enter:
                case Keys.Home: case Keys.End: case Keys.PageUp: case Keys.PageDown: case Keys.Escape:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (_Editor != null)
            {
                GridPanel p = _EditCell.GridPanel;
                switch (keyData)
                {
                    case Keys.Escape:
                        EndCellEdit(false);
                        Focus();
                        return true;
                    case Keys.Enter:
                        if (EndCellEdit(true))
                        {
                            Focus();
                            if (p.EnterKeySelectsNextRow) MoveActive(p, 1, 0, false);
                        }
                        return true;
                    case Keys.Tab:
                    case Keys.Tab | Keys.Shift:
                        if (EndCellEdit(true))
                        {
                            Focus();
                            MoveActive(p, 0, keyData == Keys.Tab ? 1 : -1, true);
                        }
                        return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || _Editor != null) return;
            GridPanel p = _ActivePanel ?? _PrimaryGrid;
            switch (e.KeyCode)
            {
                case Keys.Up: MoveActive(p, -1, 0, false); break;
                case Keys.Down: MoveActive(p, 1, 0, false); break;
                case Keys.Left: MoveActive(p, 0, -1, false); break;
                case Keys.Right: MoveActive(p, 0, 1, false); break;
                case Keys.PageUp: MoveActive(p, -Math.Max(1, ClientSize.Height / Math.Max(1, p.DefaultRowHeight) - 1), 0, false); break;
                case Keys.PageDown: MoveActive(p, Math.Max(1, ClientSize.Height / Math.Max(1, p.DefaultRowHeight) - 1), 0, false); break;
                case Keys.Home: MoveActive(p, e.Control ? -int.MaxValue / 2 : 0, e.Control ? 0 : -int.MaxValue / 2, false); break;
                case Keys.End: MoveActive(p, e.Control ? int.MaxValue / 2 : 0, e.Control ? 0 : int.MaxValue / 2, false); break;
                case Keys.Tab: MoveActive(p, 0, e.Shift ? -1 : 1, true); break;
                case Keys.Enter: if (p.EnterKeySelectsNextRow) MoveActive(p, 1, 0, false); break;
                case Keys.F2: if (ActiveCell != null) BeginCellEdit(ActiveCell, false); break;
                case Keys.Delete: if (p.AllowRowDelete && !p.ReadOnly && p.SelectedRowCount > 0) DeleteSelectedRows(p); break;
                case Keys.Insert:
                    if (p.AllowRowInsert && !p.ReadOnly)
                    {
                        GridRow ar = p._ActiveRow as GridRow;
                        GridRow nr = p.InsertRowAt(ar != null ? ar.Index : -1);
                        if (nr != null) { p.SetActiveRow(nr); nr.EnsureVisible(); }
                    }
                    break;
                case Keys.A:
                    if (e.Control && p.MultiSelect)
                    {
                        ClearSelection(_PrimaryGrid);
                        foreach (GridRow r in p.DataRows)
                            if (p.IsRowShown(r) && !r.IsInsertRow)
                                if (p.SelectionGranularity == SelectionGranularity.Row) r._IsSelected = r.AllowSelection;
                                else foreach (GridColumn c in p._Displayed) r.Cells[c.ColumnIndex].SetSelected(true);
                        RaiseSelectionChanged(p);
                    }
                    break;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || _Editor != null || char.IsControl(e.KeyChar)) return;
            GridCell cell = ActiveCell;
            if (cell == null || !BeginCellEdit(cell, false)) return;
            TextBoxBase tb = _Editor as TextBoxBase;
            ComboBox cb = _Editor as ComboBox;
            if (tb != null) { tb.Text = e.KeyChar.ToString(); tb.SelectionStart = tb.Text.Length; }
            else if (cb != null && cb.DropDownStyle != ComboBoxStyle.DropDownList) { cb.Text = e.KeyChar.ToString(); cb.SelectionStart = 1; }
            e.Handled = true;
        }

        private void MoveActive(GridPanel p, int dRow, int dCol, bool wrap)
        {
            List<GridRow> rows = p.Rows.OfType<GridRow>().Where(p.IsRowShown).ToList();
            if (rows.Count == 0 || p._Displayed.Count == 0) return;
            GridRow cur = p._ActiveRow as GridRow;
            int ri = cur != null ? rows.IndexOf(cur) : -1;
            if (ri < 0) { ri = 0; dRow = 0; }
            GridCell cc = p._ActiveCell;
            int ci = cc != null ? p._Displayed.IndexOf(cc.GridColumn) : 0;
            if (ci < 0) ci = 0;
            ci += dCol;
            if (wrap)
            {
                if (ci >= p._Displayed.Count) { ci = 0; ri++; }
                else if (ci < 0) { ci = p._Displayed.Count - 1; ri--; }
            }
            ri = Math.Max(0, Math.Min(rows.Count - 1, (int)Math.Min(int.MaxValue / 2, (long)ri + dRow)));
            ci = Math.Max(0, Math.Min(p._Displayed.Count - 1, ci));
            GridCell cell = rows[ri][p._Displayed[ci].ColumnIndex];
            if (cell == null || !p.SetActiveCell(cell)) return;
            bool shift = (ModifierKeys & Keys.Shift) != 0 && p.MultiSelect && !wrap;
            if (p.SelectionGranularity == SelectionGranularity.Row) SelectRows(p, rows[ri], false, shift);
            else SelectCells(p, cell, false, shift);
            cell.EnsureVisible();
        }

        #endregion

        #region Delete / edit

        private void DeleteSelectedRows(GridPanel p)
        {
            List<GridContainer> rows = p.Rows.OfType<GridContainer>().Where(r => r.IsSelected && !r.IsDeleted && p.IsRowShown(r) && !(r is GridRow && ((GridRow)r).IsInsertRow)).ToList();
            if (rows.Count == 0) return;
            EndCellEdit(false);
            GridRowDeletingEventArgs a = new GridRowDeletingEventArgs(p, rows);
            if (RowDeleting != null) RowDeleting(this, a);
            if (a.Cancel) return;
            foreach (GridContainer r in rows) { r.IsDeleted = true; r._IsSelected = false; }
            if (p._ActiveRow != null && p._ActiveRow.IsDeleted)
            {
                GridContainer next = p.Rows.OfType<GridContainer>().Skip(p._ActiveRow.Index + 1).FirstOrDefault(p.IsRowShown)
                    ?? p.Rows.OfType<GridContainer>().Take(p._ActiveRow.Index).LastOrDefault(p.IsRowShown);
                p._ActiveRow = null;
                p._ActiveCell = null;
                if (next != null) p.SetActiveRow(next);
            }
            InvalidateGridLayout();
            if (RowDeleted != null) RowDeleted(this, new GridRowDeletedEventArgs(p, rows));
        }

        internal bool BeginCellEdit(GridCell cell, bool selectAll)
        {
            if (cell == null || cell.ReadOnly || (_Committing && _Editor != null)) return false;
            if (_EditCell == cell) return true;
            if (!EndCellEdit(true)) return false;
            GridPanel p = cell.GridPanel;
            GridColumn col = cell.GridColumn;
            if (p == null || col == null) return false;
            GridEditEventArgs a = new GridEditEventArgs(p, cell);
            if (BeginEdit != null) BeginEdit(this, a);
            if (a.Cancel) return false;
            if (!p.SetActiveCell(cell)) return false;
            IGridCellEditControl ed = col.EditControl;
            Control c = ed as Control;
            if (c == null || cell.GridRow == null || ed is GridLabelXEditControl || ed is GridImageEditControl) return false;
            EnsureElementVisible(cell);
            _EditSession++;
            _EditCell = cell;
            _Editor = ed;
            ed.InitializeContext(cell, EffectiveStyle(p, col, false, false));
            if (c.Parent != this) Controls.Add(c);
            c.Bounds = cell.Bounds;
            c.Visible = true;
            c.BringToFront();
            c.Focus();
            ed.EditorValueChanged = false;
            ed.BeginEdit(selectAll);
            Invalidate();
            return true;
        }

        /// <summary>Ends the current in-place edit, committing the editor value (with validation) or dropping it.</summary>
        internal bool EndCellEdit(bool commit)
        {
            if (_Editor == null) return true;
            if (commit && _Committing) return false;
            IGridCellEditControl ed = _Editor;
            GridCell cell = _EditCell;
            GridPanel p = cell.GridPanel;
            int session = _EditSession;
            if (commit)
            {
                _Committing = true;
                try
                {
                    if (ed.EditorValueChanged)
                    {
                        GridCellValidatingEventArgs va = new GridCellValidatingEventArgs(p, cell, ed.EditorValue, ed.EditorFormattedValue);
                        if (CellValidating != null) CellValidating(this, va);
                        if (session != _EditSession) return false;
                        if (va.Cancel) { ed.CancelEdit(); CloseEditor(); return false; }
                        GridRow row = cell.GridRow;
                        if (row != null && row.IsInsertRow && !p.CommitInsertRow(row)) { ed.CancelEdit(); CloseEditor(); return false; }
                        try { cell.Value = va.Value; }
                        catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException)
                        {
                            ed.CancelEdit();
                            CloseEditor();
                            return false;
                        }
                        if (CellValidated != null) CellValidated(this, new GridCellValidatedEventArgs(p, cell));
                        if (session != _EditSession) return true;
                    }
                    ed.EndEdit();
                }
                finally { _Committing = false; }
                if (session == _EditSession) CloseEditor();
                return true;
            }
            ed.CancelEdit();
            CloseEditor();
            return true;
        }

        private void CloseEditor()
        {
            IGridCellEditControl ed = _Editor;
            GridCell cell = _EditCell;
            if (ed == null) return;
            Control c = (Control)ed;
            bool focused = c.ContainsFocus;
            _Editor = null;
            _EditCell = null;
            _EditSession++;
            c.Visible = false;
            if (cell.GridRow != null) cell.GridRow.EditorDirty = false;
            if (focused) Focus();
            Invalidate();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (_Editor != null && !_Committing) EndCellEdit(true);
        }

        #endregion
    }
}
