// Stand-in for DevComponents DotNetBar SuperGrid, written from the program's callers: event argument classes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.SuperGrid
{
    public class GridEventArgs : EventArgs
    {
        internal GridEventArgs(GridPanel gridPanel) { GridPanel = gridPanel; }
        public GridPanel GridPanel { get; private set; }
    }

    public class GridCancelEventArgs : GridEventArgs
    {
        internal GridCancelEventArgs(GridPanel gridPanel) : base(gridPanel) { }
        public bool Cancel { get; set; }
    }

    public class GridBeforeExpandEventArgs : GridCancelEventArgs
    {
        internal GridBeforeExpandEventArgs(GridPanel panel, GridContainer container) : base(panel) { GridContainer = container; }
        public GridContainer GridContainer { get; private set; }
    }

    public class GridCellEventArgs : GridEventArgs
    {
        internal GridCellEventArgs(GridPanel panel, GridCell cell) : base(panel) { GridCell = cell; }
        public GridCell GridCell { get; private set; }
    }

    public class GridCellClickEventArgs : GridCellEventArgs
    {
        internal GridCellClickEventArgs(GridPanel panel, GridCell cell) : base(panel, cell) { }
    }

    public class GridCellMouseEventArgs : GridCellEventArgs
    {
        internal GridCellMouseEventArgs(GridPanel panel, GridCell cell) : base(panel, cell) { }
    }

    public class GridCellValidatedEventArgs : GridCellEventArgs
    {
        internal GridCellValidatedEventArgs(GridPanel panel, GridCell cell) : base(panel, cell) { }
    }

    public class GridCellValidatingEventArgs : GridCellEventArgs
    {
        internal GridCellValidatingEventArgs(GridPanel panel, GridCell cell, object value, string formattedValue) : base(panel, cell)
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
        internal GridCellValueChangedEventArgs(GridPanel panel, GridCell cell, object newValue) : base(panel, cell)
        {
            NewValue = newValue;
        }
        public object NewValue { get; private set; }
    }

    public class GridColumnHeaderClickEventArgs : GridCancelEventArgs
    {
        internal GridColumnHeaderClickEventArgs(GridPanel panel, GridColumn column) : base(panel)
        {
            GridColumn = column;
        }
        public GridColumn GridColumn { get; private set; }
    }

    public class GridDataBindingCompleteEventArgs : GridEventArgs
    {
        internal GridDataBindingCompleteEventArgs(GridPanel panel) : base(panel) { }
    }

    public class GridEditEventArgs : GridCellEventArgs
    {
        internal GridEditEventArgs(GridPanel panel, GridCell cell) : base(panel, cell) { }
        public bool Cancel { get; set; }
    }

    public class GridGetCellFormattedValueEventArgs : GridCellEventArgs
    {
        internal GridGetCellFormattedValueEventArgs(GridPanel panel, GridCell cell, string formattedValue) : base(panel, cell) { FormattedValue = formattedValue; }
        public string FormattedValue { get; set; }
    }

    public class GridGetCellValueEventArgs : GridCellEventArgs
    {
        internal GridGetCellValueEventArgs(GridPanel panel, GridCell cell, object value) : base(panel, cell) { Value = value; }
        public object Value { get; set; }
    }

    public class GridPostRenderColumnHeaderEventArgs : GridEventArgs
    {
        internal GridPostRenderColumnHeaderEventArgs(GridPanel panel, GridColumn column) : base(panel)
        {
            GridColumn = column;
        }
        public GridColumn GridColumn { get; private set; }
    }

    public class GridPostRenderRowEventArgs : GridEventArgs
    {
        internal GridPostRenderRowEventArgs(Graphics g, GridPanel panel, GridContainer row) : base(panel)
        {
            Graphics = g;
            GridRow = row;
        }
        public Graphics Graphics { get; private set; }
        public GridContainer GridRow { get; private set; }
    }

    public class GridPreRenderRowEventArgs : GridPostRenderRowEventArgs
    {
        internal GridPreRenderRowEventArgs(Graphics g, GridPanel panel, GridContainer row) : base(g, panel, row) { }
    }

    public class GridRowActivatedEventArgs : GridEventArgs
    {
        internal GridRowActivatedEventArgs(GridPanel panel, GridContainer newRow) : base(panel)
        {
            NewActiveRow = newRow;
        }
        public GridContainer NewActiveRow { get; private set; }
    }

    public class GridRowActivatingEventArgs : GridRowActivatedEventArgs
    {
        internal GridRowActivatingEventArgs(GridPanel panel, GridContainer newRow) : base(panel, newRow) { }
    }

    public class GridRowAddedEventArgs : GridEventArgs
    {
        internal GridRowAddedEventArgs(GridPanel panel) : base(panel) { }
    }

    public class GridRowClickEventArgs : GridEventArgs
    {
        internal GridRowClickEventArgs(GridPanel panel, GridContainer row, MouseEventArgs e) : base(panel)
        {
            GridRow = row;
            MouseEventArgs = e;
        }
        public GridContainer GridRow { get; private set; }
        public MouseEventArgs MouseEventArgs { get; private set; }
    }

    public class GridRowDoubleClickEventArgs : GridRowClickEventArgs
    {
        internal GridRowDoubleClickEventArgs(GridPanel panel, GridContainer row, MouseEventArgs e) : base(panel, row, e) { }
    }

    public class GridRowDeletedEventArgs : GridEventArgs
    {
        /// <summary>
        /// The rows list passed in is dropped and no property exposes it, so handlers here cannot
        /// see which rows were deleted; SuperGrid's deleted-row arguments do report the affected
        /// rows.
        /// </summary>
        internal GridRowDeletedEventArgs(GridPanel panel, IList<GridContainer> rows) : base(panel) { }
    }

    public class GridRowDeletingEventArgs : GridRowDeletedEventArgs
    {
        internal GridRowDeletingEventArgs(GridPanel panel, IList<GridContainer> rows) : base(panel, rows) { }
        public bool Cancel { get; set; }
    }
}
