// Stand-in for DevComponents DotNetBar AdvTree, written from the program's callers: a multi-column tree of nodes and cells.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    public enum eExpandButtonType { Rectangle, Ellipse, Image, Triangle }

    public delegate void TreeNodeMouseEventHandler(object sender, TreeNodeMouseEventArgs e);

    public class TreeNodeMouseEventArgs : EventArgs
    {
        internal TreeNodeMouseEventArgs(Node node, int x, int y)
        {
            Node = node;
            X = x;
            Y = y;
        }
        public Node Node { get; private set; }
        public int X { get; private set; }
        public int Y { get; private set; }
    }

    public class ColumnWidth
    {
        internal ColumnHeader Owner;
        private int _Absolute;
        public int Absolute { get { return _Absolute; } set { _Absolute = value; if (Owner != null) Owner.Changed(); } }
    }

    public class ColumnHeader : Component
    {
        private bool _Visible = true;
        internal AdvTree Tree;
        internal int LayoutX, LayoutWidth;

        public ColumnHeader() { Width = new ColumnWidth { Owner = this }; }

        public string Name { get; set; }
        public ColumnWidth Width { get; private set; }
        public int MinimumWidth { get; set; }
        public bool StretchToFill { get; set; }
        public bool Visible { get { return _Visible; } set { _Visible = value; Changed(); } }

        internal void Changed() { if (Tree != null) Tree.InvalidateNodesSize(); }
    }

    public class ColumnHeaderCollection : Collection<ColumnHeader>
    {
        private readonly AdvTree _Owner;
        internal ColumnHeaderCollection(AdvTree owner) { _Owner = owner; }
        public ColumnHeader this[string name] { get { return this.FirstOrDefault(c => c.Name == name); } }
        protected override void InsertItem(int index, ColumnHeader item) { item.Tree = _Owner; base.InsertItem(index, item); _Owner.InvalidateNodesSize(); }
        protected override void RemoveItem(int index) { this[index].Tree = null; base.RemoveItem(index); _Owner.InvalidateNodesSize(); }
        protected override void ClearItems() { foreach (ColumnHeader c in this) c.Tree = null; base.ClearItems(); _Owner.InvalidateNodesSize(); }
    }

    public class ElementStyleCollection : Collection<ElementStyle>
    {
        public ElementStyle this[string name] { get { return this.FirstOrDefault(s => s.Name == name); } }
    }

    public class NodeConnector : Component
    {
        public Color LineColor { get; set; } = SystemColors.ControlDark;
    }

    public class CellImages
    {
        internal Cell Owner;
        private int _ImageIndex = -1;
        private Image _Image;
        public int ImageIndex { get { return _ImageIndex; } set { _ImageIndex = value; Owner?.Changed(); } }
        internal Image Image { get { return _Image; } set { _Image = value; Owner?.Changed(); } }
    }

    public class Cell : Component
    {
        private string _Text;
        private BaseItem _HostedItem;
        internal Node _Parent;
        internal Rectangle _Bounds;

        public Cell() { Images = new CellImages { Owner = this }; }
        public Cell(string text) : this() { _Text = text; }

        public string Text { get { return _Text; } set { _Text = value; Changed(); } }
        public CellImages Images { get; private set; }
        public BaseItem HostedItem { get { return _HostedItem; } set { _HostedItem = value; Changed(); } }

        internal void Changed() { AdvTree t = _Parent != null ? _Parent.TreeControl : null; if (t != null) t.OnModelChanged(); }
    }

    public class CellCollection : Collection<Cell>
    {
        private readonly Node _Owner;
        internal CellCollection(Node owner) { _Owner = owner; }
        public new int Add(Cell cell) { base.Add(cell); return Count - 1; }
        protected override void InsertItem(int index, Cell item) { item._Parent = _Owner; base.InsertItem(index, item); item.Changed(); }
        protected override void RemoveItem(int index) { Cell c = this[index]; base.RemoveItem(index); c._Parent = null; _Owner.Changed(); }
    }

    public class NodeCollection : Collection<Node>
    {
        private readonly Node _OwnerNode;
        private readonly AdvTree _OwnerTree;
        private readonly bool _Selection;

        internal NodeCollection(Node owner) { _OwnerNode = owner; }
        internal NodeCollection(AdvTree owner, bool selection) { _OwnerTree = owner; _Selection = selection; }

        public new int Add(Node node) { base.Add(node); return Count - 1; }
        public void AddRange(Node[] nodes) { foreach (Node n in nodes) Add(n); }

        private AdvTree Tree { get { return _OwnerTree ?? (_OwnerNode != null ? _OwnerNode.TreeControl : null); } }

        protected override void InsertItem(int index, Node item)
        {
            if (_Selection)
            {
                if (Contains(item)) return;
                base.InsertItem(index, item);
                _OwnerTree.Invalidate();
                return;
            }
            if (item._Collection != null && item._Collection != this) item._Collection.Remove(item);
            item._Collection = this;
            item._ParentNode = _OwnerNode;
            item._Tree = _OwnerTree;
            base.InsertItem(index, item);
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            Node n = this[index];
            base.RemoveItem(index);
            if (_Selection) { _OwnerTree.Invalidate(); return; }
            Detach(n);
            Changed();
        }

        protected override void ClearItems()
        {
            if (!_Selection) foreach (Node n in this) Detach(n);
            base.ClearItems();
            if (_Selection) _OwnerTree.Invalidate(); else Changed();
        }

        private void Detach(Node n)
        {
            AdvTree t = Tree;
            if (t != null) t.NodeRemoved(n);
            n._Collection = null;
            n._ParentNode = null;
            n._Tree = null;
        }

        private void Changed() { AdvTree t = Tree; if (t != null) t.OnModelChanged(); }
    }

    public class Node : Component
    {
        internal NodeCollection _Collection;
        internal Node _ParentNode;
        internal AdvTree _Tree;
        internal Rectangle _Bounds;
        private bool _Expanded;
        private ElementStyle _Style;
        private int _ImageIndex = -1;
        private Image _Image;

        public Node()
        {
            Cells = new CellCollection(this);
            Nodes = new NodeCollection(this);
            Cells.Add(new Cell());
        }

        public Node(string text) : this() { Text = text; }

        public Node(string text, ElementStyle style) : this(text) { _Style = style; }

        public string Name { get; set; }
        public object Tag { get; set; }
        public CellCollection Cells { get; private set; }
        public NodeCollection Nodes { get; private set; }
        public string Text { get { return Cells[0].Text; } set { Cells[0].Text = value; } }
        public ElementStyle Style { get { return _Style; } set { _Style = value; Changed(); } }
        public int ImageIndex { get { return _ImageIndex; } set { _ImageIndex = value; Changed(); } }
        public Image Image { get { return _Image; } set { _Image = value; Changed(); } }

        public bool Expanded
        {
            get { return _Expanded; }
            set { if (_Expanded != value) { _Expanded = value; Changed(); } }
        }

        internal AdvTree TreeControl
        {
            get
            {
                Node n = this;
                while (n._ParentNode != null) n = n._ParentNode;
                return n._Tree;
            }
        }

        public int Level { get { int l = 0; for (Node p = _ParentNode; p != null; p = p._ParentNode) l++; return l; } }

        public int Index { get { return _Collection != null ? _Collection.IndexOf(this) : -1; } }

        public void Expand() { Expanded = true; }

        public void EnsureVisible()
        {
            for (Node p = _ParentNode; p != null; p = p._ParentNode) p.Expanded = true;
            AdvTree t = TreeControl;
            if (t != null) t.EnsureNodeVisible(this);
        }

        /// <summary>The cell of this node under the point (control coordinates), or null.</summary>
        public Cell GetCellAt(int x, int y)
        {
            AdvTree t = TreeControl;
            if (t == null) return null;
            Point v = new Point(x - t.AutoScrollPosition.X, y - t.AutoScrollPosition.Y);
            if (!_Bounds.Contains(v)) return null;
            Cell best = null;
            foreach (Cell c in Cells) if (c._Bounds.Width > 0 && v.X >= c._Bounds.Left && v.X < c._Bounds.Right) best = c;
            return best;
        }

        public Cell GetCellAt(Point p) { return GetCellAt(p.X, p.Y); }

        internal void Changed() { AdvTree t = TreeControl; if (t != null) t.OnModelChanged(); }

        public override string ToString() { return Text ?? base.ToString(); }
    }

    /// <summary>The tree control: nodes as rows, cells under the columns, selection, expand/collapse and node mouse events.</summary>
    [ToolboxItem(true)]
    public class AdvTree : ScrollableControl, ISupportInitialize
    {
        private readonly List<Node> _Rows = new List<Node>();
        private readonly HashSet<BaseItem> _HookedItems = new HashSet<BaseItem>();
        private int _UpdateCount;
        private bool _LayoutValid;
        private Node _Anchor;

        public AdvTree()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            AutoScroll = true;
            BackColor = SystemColors.Window;
            Nodes = new NodeCollection(this, false);
            SelectedNodes = new NodeCollection(this, true);
            Columns = new ColumnHeaderCollection(this);
        }

        public NodeCollection Nodes { get; private set; }
        public NodeCollection SelectedNodes { get; private set; }
        public ColumnHeaderCollection Columns { get; private set; }
        public ElementStyleCollection Styles { get; } = new ElementStyleCollection();
        /// <summary>
        /// This stub stores BackgroundStyle but never paints it, because OnPaint only clears the
        /// control with BackColor. The DotNetBar AdvTree draws its background from this style.
        /// </summary>
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle NodeStyle { get; set; }
        public ElementStyle NodeStyleSelected { get; set; }
        /// <summary>
        /// The connector is only stored here, and no lines are drawn between parent and child
        /// nodes. The DotNetBar AdvTree draws node connector lines in LineColor when a connector is
        /// set.
        /// </summary>
        public NodeConnector NodesConnector { get; set; }
        public ImageList ImageList { get; set; }
        public string LicenseKey { get; set; }
        public string PathSeparator { get; set; } = "\\";
        /// <summary>
        /// This stub draws no column header row, so the user cannot resize columns whatever this
        /// holds. The DotNetBar AdvTree shows column headers that can be dragged to resize while
        /// this is true.
        /// </summary>
        public bool AllowUserToResizeColumns { get; set; } = true;
        public bool DoubleClickTogglesNode { get; set; } = true;
        /// <summary>
        /// Both drag-and-drop flags are only stored, and the stub handles no node dragging. The
        /// DotNetBar AdvTree lets the user drag nodes to move them, or copy them when copying is
        /// enabled.
        /// </summary>
        public bool DragDropEnabled { get; set; }
        public bool DragDropNodeCopyEnabled { get; set; }
        public bool MultiSelect { get; set; }
        public Color ExpandBackColor { get; set; }
        public Color ExpandBorderColor { get; set; }
        public Size ExpandButtonSize { get; set; } = new Size(9, 9);
        public eExpandButtonType ExpandButtonType { get; set; }
        public int ExpandWidth { get; set; } = 14;
        public int Indent { get; set; } = 16;

        public event TreeNodeMouseEventHandler NodeClick;
        public event TreeNodeMouseEventHandler NodeDoubleClick;

        public Node SelectedNode { get { return SelectedNodes.Count > 0 ? SelectedNodes[0] : null; } }

        public void BeginInit() { }
        public void EndInit() { InvalidateNodesSize(); }

        public void BeginUpdate() { _UpdateCount++; }

        public void EndUpdate()
        {
            if (_UpdateCount > 0) _UpdateCount--;
            if (_UpdateCount == 0) InvalidateNodesSize();
        }

        public void InvalidateNodesSize()
        {
            _LayoutValid = false;
            if (_UpdateCount == 0) Invalidate();
        }

        internal void OnModelChanged() { InvalidateNodesSize(); }

        internal void NodeRemoved(Node n)
        {
            SelectedNodes.Remove(n);
            foreach (Node c in n.Nodes) NodeRemoved(c);
            if (_Anchor == n) _Anchor = null;
        }

        public Cell GetCellAt(int x, int y)
        {
            Node n = GetNodeAt(y);
            return n != null ? n.GetCellAt(x, y) : null;
        }

        public Cell GetCellAt(Point p) { return GetCellAt(p.X, p.Y); }

        internal Node GetNodeAt(int y)
        {
            EnsureLayout();
            int vy = y - AutoScrollPosition.Y;
            foreach (Node n in _Rows) if (vy >= n._Bounds.Top && vy < n._Bounds.Bottom) return n;
            return null;
        }

        #region Layout and painting

        protected override void OnResize(EventArgs e) { base.OnResize(e); _LayoutValid = false; }

        private int RowHeight
        {
            get
            {
                int h = Math.Max(Font.Height + 6, 20);
                if (ImageList != null) h = Math.Max(h, ImageList.ImageSize.Height + 4);
                return h;
            }
        }

        private List<ColumnHeader> VisibleColumns { get { return Columns.Where(c => c.Visible).ToList(); } }

        private void EnsureLayout()
        {
            if (_LayoutValid) return;
            _LayoutValid = true;
            _Rows.Clear();
            List<ColumnHeader> cols = VisibleColumns;
            int x = 0, fixedW = cols.Where(c => !c.StretchToFill).Sum(c => Math.Max(c.MinimumWidth, c.Width.Absolute));
            int stretch = cols.Count(c => c.StretchToFill);
            foreach (ColumnHeader c in cols)
            {
                int w = Math.Max(c.MinimumWidth, c.Width.Absolute);
                if (c.StretchToFill) w = Math.Max(w, (ClientSize.Width - fixedW) / Math.Max(1, stretch));
                c.LayoutX = x;
                c.LayoutWidth = w;
                x += w;
            }
            int y = 0;
            int h = RowHeight;
            int width = Math.Max(x, 0);
            foreach (Node n in Nodes) LayoutNode(n, cols, ref y, h, ref width);
            Size min = new Size(cols.Count > 0 ? x : 0, y);
            if (AutoScrollMinSize != min) AutoScrollMinSize = min;
        }

        private void LayoutNode(Node n, List<ColumnHeader> cols, ref int y, int h, ref int width)
        {
            foreach (Cell c in n.Cells) if (c.HostedItem != null) h = Math.Max(h, c.HostedItem.Size.Height + 2);
            int total = cols.Count > 0 ? cols.Last().LayoutX + cols.Last().LayoutWidth : ClientSize.Width;
            n._Bounds = new Rectangle(0, y, Math.Max(total, ClientSize.Width), h);
            if (cols.Count > 0)
            {
                int ci = 0;
                for (int i = 0; i < Columns.Count && ci < n.Cells.Count; i++)
                {
                    ColumnHeader col = Columns[i];
                    Cell cell = n.Cells[ci++];
                    cell._Bounds = col.Visible ? new Rectangle(col.LayoutX, y, col.LayoutWidth, h) : Rectangle.Empty;
                }
                for (; ci < n.Cells.Count; ci++) n.Cells[ci]._Bounds = Rectangle.Empty;
            }
            else
            {
                int x = ContentLeft(n) + TextRenderer.MeasureText(n.Text ?? "", Font).Width + 8;
                n.Cells[0]._Bounds = new Rectangle(0, y, x, h);
                for (int i = 1; i < n.Cells.Count; i++)
                {
                    Cell c = n.Cells[i];
                    int w = c.HostedItem != null ? Math.Max(24, c.HostedItem.Size.Width + 4) : (string.IsNullOrEmpty(c.Text) ? 24 : TextRenderer.MeasureText(c.Text, Font).Width + 28);
                    c._Bounds = new Rectangle(x, y, w, h);
                    x += w;
                }
            }
            _Rows.Add(n);
            y += h;
            if (n.Expanded) foreach (Node c in n.Nodes) LayoutNode(c, cols, ref y, h, ref width);
        }

        private int ContentLeft(Node n) { return 2 + n.Level * Indent + ExpandWidth; }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_UpdateCount > 0) return;
            EnsureLayout();
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            Point off = AutoScrollPosition;
            foreach (Node n in _Rows)
            {
                Rectangle r = n._Bounds;
                r.Offset(off);
                if (r.Bottom < 0 || r.Top > ClientSize.Height) continue;
                PaintNode(g, n, off);
            }
            base.OnPaint(e);
        }

        protected override void OnScroll(ScrollEventArgs se) { base.OnScroll(se); Invalidate(); }

        protected override void OnMouseWheel(MouseEventArgs e) { base.OnMouseWheel(e); Invalidate(); }

        private void PaintNode(Graphics g, Node n, Point off)
        {
            bool selected = SelectedNodes.Contains(n);
            ElementStyle style = n.Style ?? NodeStyle;
            ElementStyle sel = NodeStyleSelected;
            Color back = selected ? (sel != null && !sel.BackColor.IsEmpty ? sel.BackColor : SystemColors.Highlight) : (style != null && !style.BackColor.IsEmpty ? style.BackColor : Color.Empty);
            Color fore = selected ? (sel != null && !sel.TextColor.IsEmpty ? sel.TextColor : SystemColors.HighlightText) : (style != null && !style.TextColor.IsEmpty ? style.TextColor : ForeColor);
            Font font = (style != null ? style.Font : null) ?? Font;
            Rectangle row = n._Bounds;
            row.Offset(off);
            Rectangle main = n.Cells[0]._Bounds;
            main.Offset(off);
            int left = main.X + ContentLeft(n);
            if (!back.IsEmpty)
                using (SolidBrush b = new SolidBrush(back)) g.FillRectangle(b, new Rectangle(left - 2, row.Y, row.Right - left + 2, row.Height));
            // Whatever ExpandButtonType holds, this stub always draws a filled triangle, pointing
            // down when expanded and right when collapsed. The DotNetBar AdvTree draws the button
            // in the chosen shape (rectangle, ellipse, image or triangle).
            if (n.Nodes.Count > 0 && ExpandWidth > 0)
            {
                Size bs = ExpandButtonSize;
                Rectangle eb = new Rectangle(main.X + 2 + n.Level * Indent + (ExpandWidth - bs.Width) / 2, row.Y + (row.Height - bs.Height) / 2, bs.Width, bs.Height);
                Color ec = ExpandBackColor.IsEmpty ? SystemColors.ControlDarkDark : ExpandBackColor;
                using (SolidBrush b = new SolidBrush(ec))
                    if (n.Expanded) g.FillPolygon(b, new[] { new Point(eb.Left, eb.Top + 2), new Point(eb.Right, eb.Top + 2), new Point(eb.Left + eb.Width / 2, eb.Bottom - 1) });
                    else g.FillPolygon(b, new[] { new Point(eb.Left + 2, eb.Top), new Point(eb.Right - 1, eb.Top + eb.Height / 2), new Point(eb.Left + 2, eb.Bottom) });
            }
            Image img = n.Image ?? ImageAt(n.ImageIndex) ?? n.Cells[0].Images.Image ?? ImageAt(n.Cells[0].Images.ImageIndex);
            int tx = left;
            if (img != null)
            {
                int ih = Math.Min(img.Height, row.Height - 2), iw = img.Width * ih / Math.Max(1, img.Height);
                g.DrawImage(img, new Rectangle(tx, row.Y + (row.Height - ih) / 2, iw, ih));
                tx += iw + 3;
            }
            TextRenderer.DrawText(g, n.Text ?? "", font, new Rectangle(tx, row.Y, Math.Max(0, main.Right - tx), row.Height), fore, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            for (int i = 1; i < n.Cells.Count; i++)
            {
                Cell c = n.Cells[i];
                if (c._Bounds.Width <= 0) continue;
                Rectangle r = c._Bounds;
                r.Offset(off);
                PaintCell(g, c, r, fore, font);
            }
        }

        private void PaintCell(Graphics g, Cell c, Rectangle r, Color fore, Font font)
        {
            Region clip = g.Clip;
            g.SetClip(r);
            BaseItem item = c.HostedItem;
            if (item != null)
            {
                HookItem(item);
                Size s = item.Size;
                Rectangle ir = new Rectangle(r.X + (r.Width - s.Width) / 2, r.Y + (r.Height - s.Height) / 2, s.Width, s.Height);
                ButtonItem b = item as ButtonItem;
                if (b != null && b.Image != null)
                    g.DrawImage(b.Image, new Rectangle(ir.X + (ir.Width - b.Image.Width) / 2, ir.Y + (ir.Height - b.Image.Height) / 2, b.Image.Width, b.Image.Height));
                g.SetClip(Rectangle.Intersect(ir, r));
                item.Paint(new ItemPaintArgs(g));
            }
            else
            {
                Image img = c.Images.Image ?? ImageAt(c.Images.ImageIndex);
                int tx = r.X + 2;
                if (img != null)
                {
                    int ih = Math.Min(img.Height, r.Height - 2), iw = img.Width * ih / Math.Max(1, img.Height);
                    int ix = string.IsNullOrEmpty(c.Text) ? r.X + (r.Width - iw) / 2 : tx;
                    g.DrawImage(img, new Rectangle(ix, r.Y + (r.Height - ih) / 2, iw, ih));
                    tx = ix + iw + 3;
                }
                if (!string.IsNullOrEmpty(c.Text))
                    TextRenderer.DrawText(g, c.Text, font, new Rectangle(tx, r.Y, Math.Max(0, r.Right - tx), r.Height), fore, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
            g.Clip = clip;
        }

        private void HookItem(BaseItem item)
        {
            if (!_HookedItems.Add(item)) return;
            item.Changed += (s, e) => Invalidate();
        }

        private Image ImageAt(int index)
        {
            return ImageList != null && index >= 0 && index < ImageList.Images.Count ? ImageList.Images[index] : null;
        }

        internal void EnsureNodeVisible(Node n)
        {
            EnsureLayout();
            if (!_Rows.Contains(n)) return;
            int top = -AutoScrollPosition.Y;
            int y = top;
            if (n._Bounds.Top < top) y = Math.Max(0, n._Bounds.Top);
            else if (n._Bounds.Bottom > top + ClientSize.Height) y = n._Bounds.Bottom - ClientSize.Height;
            if (y != top) AutoScrollPosition = new Point(-AutoScrollPosition.X, y);
            Invalidate();
        }

        #endregion

        #region Mouse and keyboard

        private bool OnExpandButton(Node n, Point p)
        {
            if (n.Nodes.Count == 0 || ExpandWidth <= 0) return false;
            int x = p.X - AutoScrollPosition.X - n.Cells[0]._Bounds.X - 2 - n.Level * Indent;
            return x >= 0 && x < ExpandWidth;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!Focused) Focus();
            Node n = GetNodeAt(e.Y);
            if (n != null && e.Button == MouseButtons.Left)
            {
                Cell cell = n.GetCellAt(e.X, e.Y);
                if (OnExpandButton(n, e.Location)) n.Expanded = !n.Expanded;
                else if (cell == null || cell.HostedItem == null) Select(n, (ModifierKeys & Keys.Control) != 0, (ModifierKeys & Keys.Shift) != 0);
            }
            else if (n != null && e.Button == MouseButtons.Right && !SelectedNodes.Contains(n))
                Select(n, false, false);
            base.OnMouseDown(e);
        }

        private void Select(Node n, bool ctrl, bool shift)
        {
            if (MultiSelect && shift && _Anchor != null && _Rows.Contains(_Anchor))
            {
                int a = _Rows.IndexOf(_Anchor), b = _Rows.IndexOf(n);
                SelectedNodes.Clear();
                for (int i = Math.Min(a, b); i <= Math.Max(a, b); i++) SelectedNodes.Add(_Rows[i]);
            }
            else if (MultiSelect && ctrl)
            {
                if (SelectedNodes.Contains(n)) SelectedNodes.Remove(n); else SelectedNodes.Add(n);
                _Anchor = n;
            }
            else
            {
                SelectedNodes.Clear();
                SelectedNodes.Add(n);
                _Anchor = n;
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Node n = GetNodeAt(e.Y);
            if (n == null) return;
            Cell cell = n.GetCellAt(e.X, e.Y);
            if (cell != null && cell.HostedItem != null && e.Button == MouseButtons.Left && cell.HostedItem.Enabled) cell.HostedItem.RaiseClick();
            if (NodeClick != null) NodeClick(this, new TreeNodeMouseEventArgs(n, e.X, e.Y));
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            Node n = GetNodeAt(e.Y);
            if (n == null) return;
            if (DoubleClickTogglesNode && n.Nodes.Count > 0 && !OnExpandButton(n, e.Location)) n.Expanded = !n.Expanded;
            if (NodeDoubleClick != null) NodeDoubleClick(this, new TreeNodeMouseEventArgs(n, e.X, e.Y));
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            EnsureLayout();
            Node n = SelectedNode;
            int i = n != null ? _Rows.IndexOf(n) : -1;
            switch (e.KeyCode)
            {
                case Keys.Up: if (i > 0) { Select(_Rows[i - 1], false, e.Shift); _Rows[i - 1].EnsureVisible(); } break;
                case Keys.Down: if (i + 1 < _Rows.Count) { Select(_Rows[i + 1], false, e.Shift); _Rows[i + 1].EnsureVisible(); } break;
                case Keys.Left: if (n != null) { if (n.Expanded) n.Expanded = false; else if (n._ParentNode != null) Select(n._ParentNode, false, false); } break;
                case Keys.Right: if (n != null && n.Nodes.Count > 0) n.Expanded = true; break;
            }
        }

        #endregion
    }
}
