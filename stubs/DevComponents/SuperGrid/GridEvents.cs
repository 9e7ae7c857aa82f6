// Stand-in for DevComponents DotNetBar SuperGrid, written from the program's callers: event argument classes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.SuperGrid
{
    public class GridEventArgs : EventArgs
    {
        public GridEventArgs(GridPanel gridPanel) { GridPanel = gridPanel; }
        public GridPanel GridPanel { get; private set; }
    }

    public class GridCancelEventArgs : GridEventArgs
    {
        public GridCancelEventArgs(GridPanel gridPanel) : base(gridPanel) { }
        public bool Cancel { get; set; }
    }

    public class GridBeforeExpandEventArgs : GridCancelEventArgs
    {
        public GridBeforeExpandEventArgs(GridPanel panel, GridContainer container) : base(panel) { GridContainer = container; }
        public GridContainer GridContainer { get; private set; }
    }

    public class GridCellEventArgs : GridEventArgs
    {
        public GridCellEventArgs(GridPanel panel, GridCell cell) : base(panel) { GridCell = cell; }
        public GridCell GridCell { get; private set; }
    }

    public class GridCellClickEventArgs : GridCellEventArgs
    {
        public GridCellClickEventArgs(GridPanel panel, GridCell cell, MouseEventArgs e) : base(panel, cell) { MouseEventArgs = e; }
        public MouseEventArgs MouseEventArgs { get; private set; }
        public bool Cancel { get; set; }
    }

    public class GridCellDoubleClickEventArgs : GridCellClickEventArgs
    {
        public GridCellDoubleClickEventArgs(GridPanel panel, GridCell cell, MouseEventArgs e) : base(panel, cell, e) { }
    }

    public class GridCellMouseEventArgs : GridCellEventArgs
    {
        public GridCellMouseEventArgs(GridPanel panel, GridCell cell, MouseEventArgs e) : base(panel, cell) { MouseEventArgs = e; }
        public MouseEventArgs MouseEventArgs { get; private set; }
        public int X { get { return MouseEventArgs.X; } }
        public int Y { get { return MouseEventArgs.Y; } }
        public MouseButtons Button { get { return MouseEventArgs.Button; } }
    }

    public class GridCellValidatedEventArgs : GridCellEventArgs
    {
        public GridCellValidatedEventArgs(GridPanel panel, GridCell cell) : base(panel, cell) { }
    }

    public class GridCellValidatingEventArgs : GridCellEventArgs
    {
        public GridCellValidatingEventArgs(GridPanel panel, GridCell cell, object value, string formattedValue) : base(panel, cell)
        {
            Value = value;
            FormattedValue = formattedValue;
        }
        public object Value { get; set; }
        public string FormattedValue { get; set; }
        public bool Cancel { get; set; }
    }

    public class GridCellValueChangedEventArgs : GridCellEventArgs
    {
        public GridCellValueChangedEventArgs(GridPanel panel, GridCell cell, object oldValue, object newValue) : base(panel, cell)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }
        public object OldValue { get; private set; }
        public object NewValue { get; private set; }
    }

    public class GridColumnHeaderClickEventArgs : GridCancelEventArgs
    {
        public GridColumnHeaderClickEventArgs(GridPanel panel, GridColumn column, MouseEventArgs e) : base(panel)
        {
            GridColumn = column;
            MouseEventArgs = e;
        }
        public GridColumn GridColumn { get; private set; }
        public MouseEventArgs MouseEventArgs { get; private set; }
    }

    public class GridDataBindingCompleteEventArgs : GridEventArgs
    {
        public GridDataBindingCompleteEventArgs(GridPanel panel) : base(panel) { }
    }

    public class GridEditEventArgs : GridCellEventArgs
    {
        public GridEditEventArgs(GridPanel panel, GridCell cell, IGridCellEditControl editor) : base(panel, cell) { EditControl = editor; }
        public IGridCellEditControl EditControl { get; private set; }
        public bool Cancel { get; set; }
    }

    public class GridGetCellFormattedValueEventArgs : GridCellEventArgs
    {
        public GridGetCellFormattedValueEventArgs(GridPanel panel, GridCell cell, string formattedValue) : base(panel, cell) { FormattedValue = formattedValue; }
        public string FormattedValue { get; set; }
    }

    public class GridGetCellValueEventArgs : GridCellEventArgs
    {
        public GridGetCellValueEventArgs(GridPanel panel, GridCell cell, object value) : base(panel, cell) { Value = value; }
        public object Value { get; set; }
    }

    public class GridPostRenderColumnHeaderEventArgs : GridEventArgs
    {
        public GridPostRenderColumnHeaderEventArgs(Graphics g, GridPanel panel, GridColumn column, Rectangle bounds) : base(panel)
        {
            Graphics = g;
            GridColumn = column;
            Bounds = bounds;
        }
        public Graphics Graphics { get; private set; }
        public GridColumn GridColumn { get; private set; }
        public Rectangle Bounds { get; private set; }
    }

    public class GridPostRenderRowEventArgs : GridEventArgs
    {
        public GridPostRenderRowEventArgs(Graphics g, GridPanel panel, GridContainer row, Rectangle bounds) : base(panel)
        {
            Graphics = g;
            GridRow = row;
            Bounds = bounds;
        }
        public Graphics Graphics { get; private set; }
        public GridContainer GridRow { get; private set; }
        public Rectangle Bounds { get; private set; }
    }

    public class GridPreRenderRowEventArgs : GridPostRenderRowEventArgs
    {
        public GridPreRenderRowEventArgs(Graphics g, GridPanel panel, GridContainer row, Rectangle bounds) : base(g, panel, row, bounds) { }
        public bool Cancel { get; set; }
    }

    public class GridRowActivatedEventArgs : GridEventArgs
    {
        public GridRowActivatedEventArgs(GridPanel panel, GridContainer oldRow, GridContainer newRow) : base(panel)
        {
            OldActiveRow = oldRow;
            NewActiveRow = newRow;
        }
        public GridContainer OldActiveRow { get; private set; }
        public GridContainer NewActiveRow { get; private set; }
    }

    public class GridRowActivatingEventArgs : GridRowActivatedEventArgs
    {
        public GridRowActivatingEventArgs(GridPanel panel, GridContainer oldRow, GridContainer newRow) : base(panel, oldRow, newRow) { }
        public bool Cancel { get; set; }
    }

    public class GridRowAddedEventArgs : GridEventArgs
    {
        public GridRowAddedEventArgs(GridPanel panel, int index) : base(panel) { Index = index; }
        public int Index { get; private set; }
    }

    public class GridRowClickEventArgs : GridEventArgs
    {
        public GridRowClickEventArgs(GridPanel panel, GridContainer row, MouseEventArgs e) : base(panel)
        {
            GridRow = row;
            MouseEventArgs = e;
        }
        public GridContainer GridRow { get; private set; }
        public MouseEventArgs MouseEventArgs { get; private set; }
        public bool Cancel { get; set; }
    }

    public class GridRowDoubleClickEventArgs : GridRowClickEventArgs
    {
        public GridRowDoubleClickEventArgs(GridPanel panel, GridContainer row, MouseEventArgs e) : base(panel, row, e) { }
    }

    public class GridRowDeletedEventArgs : GridEventArgs
    {
        public GridRowDeletedEventArgs(GridPanel panel, IList<GridContainer> rows) : base(panel) { GridRows = rows; }
        public IList<GridContainer> GridRows { get; private set; }
    }

    public class GridRowDeletingEventArgs : GridRowDeletedEventArgs
    {
        public GridRowDeletingEventArgs(GridPanel panel, IList<GridContainer> rows) : base(panel, rows) { }
        public bool Cancel { get; set; }
    }
}
