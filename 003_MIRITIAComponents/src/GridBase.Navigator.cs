/*
 * Extends GridBase, a SuperGrid control, with helpers that add image, image-list and audio-clip
 * columns. Each kind comes in an unbound form and a form bound to a data field. It also wires a
 * Navigator control to the primary grid: the navigator's buttons move the active row and keep the
 * current column, and the grid writes back a "Record n of m" label. Row selection and data-source
 * swaps run inside a counted suspension that detaches the Grid_SelectionChanged handler, so calls
 * may nest as long as each Disable is paired with an Enable. Two editor subclasses convert a
 * cell's stored value into the form shown during editing and convert it back when editing ends.
 */
using System;
using System.Windows.Forms;
using DevComponents.Editors;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using MIRITIA.Components.Grid;


namespace MIRITIA.Components
{
    public partial class GridBase : SuperGridControl
    {
        #region Public Methods - Add columns

        /// <summary>
        /// Adds an image column that cannot be edited, filtered or sorted. Both the edit control
        /// and the render control zoom the image, so pictures scale to the cell in display and in
        /// edit mode alike.
        /// </summary>
        public void AddImageColumn(string name, string caption, int width, bool fixedWidth)
        {
            GridColumn col = DoAddColumn(name, caption, width, fixedWidth);
            col.EditorType = typeof(GridImageEditControl);
            col.RenderType = typeof(GridImageEditControl);
            
            col.ReadOnly = true;

            col.EnableFiltering = DevComponents.DotNetBar.SuperGrid.Style.Tbool.False;
            col.ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None;

            // The as-casts are dereferenced without a null check, so this relies on EditorType and
            // RenderType having just been set to GridImageEditControl.
            GridImageEditControl img_edit_con = col.EditControl as GridImageEditControl;
            img_edit_con.ImageSizeMode = DevComponents.DotNetBar.SuperGrid.ImageSizeMode.Zoom;
            GridImageEditControl img_render_con = col.RenderControl as GridImageEditControl;
            img_render_con.ImageSizeMode = DevComponents.DotNetBar.SuperGrid.ImageSizeMode.Zoom;

        }

        /// <summary>
        /// Short form that passes CMD_CELL_COPY as the width and false for fixedWidth.
        /// </summary>
        public void AddDBImageColumn(string name, string caption, string fieldName)
        {
            AddDBImageColumn(name, caption, CMD_CELL_COPY, false, fieldName);
        }

        public void AddDBImageColumn(string name, string caption, int width, bool fixedWidth, string fieldName)
        {
            // Same setup as AddImageColumn, except the column is created through DoAddDBColumn
            // with the field name, so the image comes from the bound data.
            GridColumn col = DoAddDBColumn(name, caption, width, fixedWidth, fieldName);
            col.EditorType = typeof(GridImageEditControl);
            col.RenderType = typeof(GridImageEditControl);
            
            col.ReadOnly = true;
            
            col.EnableFiltering = DevComponents.DotNetBar.SuperGrid.Style.Tbool.False;
            col.ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None;
            
            GridImageEditControl img_edit_con = col.EditControl as GridImageEditControl;
            img_edit_con.ImageSizeMode = DevComponents.DotNetBar.SuperGrid.ImageSizeMode.Zoom;
            GridImageEditControl img_render_con = col.RenderControl as GridImageEditControl;
            img_render_con.ImageSizeMode = DevComponents.DotNetBar.SuperGrid.ImageSizeMode.Zoom;
        }
        
        public void AddImageListColumn(string name, string caption, ImageList imageList)
        {
            // Passes CMD_CELL_COPY as the width and false for fixedWidth, then sets up the
            // image-list column.
            AddImageListColumn(name, caption, CMD_CELL_COPY, false, imageList);
        }

        public void AddImageListColumn(string name, string caption, int width, bool fixedWidth, ImageList imageList)
        {
            GridColumn col = DoAddColumn(name, caption, width, fixedWidth);
            col.EditorType = typeof(GridImageListEditControl);
            // The two EditorParams, the image list and the Zoom mode, follow the parameter order
            // of the GridImageListEditControl constructor at the end of this file. No RenderType
            // is set here, unlike the image columns.
            col.EditorParams = new object[]{ imageList, DevComponents.DotNetBar.SuperGrid.ImageSizeMode.Zoom };
            
            col.ReadOnly = true;

            col.EnableFiltering = DevComponents.DotNetBar.SuperGrid.Style.Tbool.False;
            col.ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None;
        }

        public void AddDBImageListColumn(string name, string caption, string fieldName, ImageList imageList)
        {
            AddDBImageListColumn(name, caption, CMD_CELL_COPY, false, fieldName, imageList);
        }

        public void AddDBImageListColumn(string name, string caption, int width, bool fixedWidth, string fieldName, ImageList imageList)
        {
            // Builds the column with DoAddColumn and binds it afterwards through DataPropertyName,
            // rather than going through DoAddDBColumn.
            GridColumn col = DoAddColumn(name, caption, width, fixedWidth);
            col.EditorType = typeof(GridImageListEditControl);
            col.EditorParams = new object[] { imageList, DevComponents.DotNetBar.SuperGrid.ImageSizeMode.Zoom }; 
            col.DataPropertyName = fieldName;

            col.ReadOnly = true;

            col.EnableFiltering = DevComponents.DotNetBar.SuperGrid.Style.Tbool.False;
            col.ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None;
        }

        public void AddClipAudioColumn(string name, string caption)
        {
            // Passes CMD_CELL_COPY as the width and false for fixedWidth.
            AddClipAudioColumn(name, caption, CMD_CELL_COPY, false);
        }

        /// <summary>
        /// Unlike the image columns, audio columns are not set read-only. The Play and Stop buttons
        /// of the editor raise ClipEditPlayButtonClick and ClipEditStopButtonClick, and nothing
        /// happens when those have no handlers.
        /// </summary>
        public void AddClipAudioColumn(string name, string caption, int width, bool fixedWidth)
        {
            GridColumn col = DoAddColumn(name, caption, width, fixedWidth);
            col.EditorType = typeof(GridClipEditControl);
            
            col.EnableFiltering = DevComponents.DotNetBar.SuperGrid.Style.Tbool.False;
            col.ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None;

            // Handlers are attached to the column's edit control instance. Every clip column
            // created this way routes its buttons into the same two grid-level events.
            GridClipEditControl clip_con = col.EditControl as GridClipEditControl;
            clip_con.btnPlay.Click += new EventHandler(btnPlay_Click);
            clip_con.btnStop.Click += new EventHandler(btnStop_Click);
        }

        /// <summary>
        /// Drops the sender and event args before raising ClipEditPlayButtonClick, so a subscriber
        /// cannot tell from the call which cell or column was involved.
        /// </summary>
        private void btnPlay_Click(object sender, EventArgs e)
        {
            if (ClipEditPlayButtonClick != null)
            {
                ClipEditPlayButtonClick();
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            if (ClipEditStopButtonClick != null)
            {
                ClipEditStopButtonClick();
            }
        }

        public void AddDBClipAudioColumn(string name, string caption, string fieldName)
        {
            AddDBClipAudioColumn(name, caption, CMD_CELL_COPY, false, fieldName);
        }

        /// <summary>
        /// Unlike the image columns, audio columns are not set read-only. The Play and Stop buttons
        /// of the editor raise ClipEditPlayButtonClick and ClipEditStopButtonClick, and nothing
        /// happens when those have no handlers.
        /// </summary>
        public void AddDBClipAudioColumn(string name, string caption, int width, bool fixedWidth, string fieldName)
        {
            GridColumn col = DoAddColumn(name, caption, width, fixedWidth);
            col.EditorType = typeof(GridClipEditControl);
            // Bound through DataPropertyName after a plain DoAddColumn, in the same way as
            // AddDBImageListColumn.
            col.DataPropertyName = fieldName;

            col.EnableFiltering = DevComponents.DotNetBar.SuperGrid.Style.Tbool.False;
            col.ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None;

            GridClipEditControl clip_con = col.EditControl as GridClipEditControl;
            clip_con.btnPlay.Click += new EventHandler(btnPlay_Click);
            clip_con.btnStop.Click += new EventHandler(btnStop_Click);
        }

        #endregion

        #region Public Methods - Custom Edit/Render Grids Controls

        /// <summary>
        /// Does nothing when no column has that name. Otherwise it right-aligns the column and uses
        /// double-input controls for both editing and rendering, with the spinner hidden and free
        /// text entry allowed for typing.
        /// </summary>
        public void SetDoubleInputColumnEditor(string columnName, Int16 decs)
        {
            GridColumn col = PrimaryGrid.Columns[columnName];
            if (col != null)
            {
                col.EditorType = typeof(GridDoubleInputEditControl);
                col.CellStyles.Default.Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleRight;
                col.RenderType = typeof(GridDoubleInputEditControl);

                GridDoubleInputEditControl edit = (GridDoubleInputEditControl)col.EditControl;
                edit.FreeTextEntryMode = true;
                edit.ShowUpDown = false;
                // The format is "f" plus the digit count, so decs = 2 gives "f2" and 3.14159
                // displays as "3.14". The render control gets the same format, so edit mode and
                // display mode agree.
                edit.DisplayFormat = "f" + decs.ToString();

                GridDoubleInputEditControl ren = (GridDoubleInputEditControl)col.RenderControl;
                ren.ShowUpDown = false;
                ren.DisplayFormat = "f" + decs.ToString();
            }
        }

        #endregion

        #region Public Methods/Properties - Grid Navigator

        /// <summary>
        /// Setting the property moves every navigator event subscription from the old control to
        /// the new one. Assigning null just detaches the old navigator.
        /// </summary>
        public Navigator GridNavigator
        {
            get { return m_Navigator; }
            set
            {
                // Unreference old navigator control:
                if (m_Navigator != null)
                {
                    // Detaching before replacing stops the old navigator from still moving this
                    // grid. Removal with a new delegate works because delegates compare by target
                    // and method.
                    m_Navigator.OnFirstButtonClick -= new EventHandler<EventArgs>(NavigatorFirst);
                    m_Navigator.OnPriorButtonClick -= new EventHandler<EventArgs>(NavigatorPrior);
                    m_Navigator.OnNextButtonClick -= new EventHandler<EventArgs>(NavigatorNext);
                    m_Navigator.OnLastButtonClick -= new EventHandler<EventArgs>(NavigatorLast);
                    m_Navigator.OnFilterButtonClick -= new EventHandler_OnFilterButtonClick(FilterClick);
                    m_Navigator.OnPositionChanged -= new EventHandler<EventArgs>(PositionChanged);
                    m_Navigator.OnExpandButtonClick -= new EventHandler<EventArgs>(ExpandClick);
                    m_Navigator.OnCollapseButtonClick -= new EventHandler<EventArgs>(CollapseClick);
                    m_Navigator.OnInsertButtonClick -= new EventHandler<EventArgs>(InsertClick);
                    m_Navigator.OnDeleteButtonClick -= new EventHandler<EventArgs>(DeleteClick);
                    m_Navigator.OnGoTo -=new EventHandler_OnGoTo(GoTo);
                }

                m_Navigator = value;

                // Hook-up new navigator
                if (m_Navigator != null)
                {
                    m_Navigator.OnFirstButtonClick += new EventHandler<EventArgs>(NavigatorFirst);
                    m_Navigator.OnPriorButtonClick += new EventHandler<EventArgs>(NavigatorPrior);
                    m_Navigator.OnNextButtonClick += new EventHandler<EventArgs>(NavigatorNext);
                    m_Navigator.OnLastButtonClick += new EventHandler<EventArgs>(NavigatorLast);
                    m_Navigator.OnFilterButtonClick += new EventHandler_OnFilterButtonClick(FilterClick);
                    m_Navigator.OnPositionChanged += new EventHandler<EventArgs>(PositionChanged);
                    m_Navigator.OnExpandButtonClick += new EventHandler<EventArgs>(ExpandClick);
                    m_Navigator.OnCollapseButtonClick += new EventHandler<EventArgs>(CollapseClick);
                    m_Navigator.OnInsertButtonClick += new EventHandler<EventArgs>(InsertClick);
                    m_Navigator.OnDeleteButtonClick += new EventHandler<EventArgs>(DeleteClick);
                    m_Navigator.OnGoTo += new EventHandler_OnGoTo(GoTo);

                    // Refreshes the label at once, so a newly attached navigator shows the current
                    // position without waiting for the first move.
                    UpdateNavigator();
                }
            }
        }

        /// <summary>
        /// Used when the active row cannot give a position, for example when it is the insert row.
        /// It reports the data source's zero-based Position plus one against the count of data
        /// rows, and does nothing when the navigator has no DataSource.
        /// </summary>
        private void UpdateNavigatorFromDataSource()
        {
            if (m_Navigator.DataSource != null)
            {
                // VisibleRowCount includes the insert row when one is shown. Subtracting it makes
                // a grid showing only the insert row count as 0 rows, which gives the "<No Data>"
                // text.
                int rows = PrimaryGrid.VisibleRowCount;
                if (PrimaryGrid.ShowInsertRow)
                    rows--;

                if (rows <= 0)
                {
                    m_Navigator.UpdateNavigator(MultiLang.ml.ml_string(22, "<No Data>"));
                }
                else
                {
                    m_Navigator.UpdateNavigator(
                        MultiLang.ml.ml_string(23, "Record ") +
                        (m_Navigator.DataSource.Position + 1) +
                        MultiLang.ml.ml_string(24, " of ") +
                        rows);
                }
            }
        }

        /// <summary>
        /// Expects GridNavigator to be set, since m_Navigator is dereferenced without a check.
        /// Example: 5 visible rows with the insert row shown gives rows = 4. An active row at index
        /// 2 shows "Record 3 of 4", while the insert row at index 4 fails 5 &lt;= 4 and falls
        /// through to the data-source position.
        /// </summary>
        public void UpdateNavigator()
        {
            int rows = PrimaryGrid.VisibleRowCount;
            if (PrimaryGrid.ShowInsertRow)
                rows--;

            if (ActiveRow != null)
            {
                if (ActiveRow.Index + 1 <= rows)
                {
                    m_Navigator.UpdateNavigator(
                        MultiLang.ml.ml_string(23, "Record ") +
                        (ActiveRow.Index + 1) +
                        MultiLang.ml.ml_string(24, " of ") +
                        rows);
                }
                else
                {
                    UpdateNavigatorFromDataSource();
                }
            }
            else
            {
                // With no active row, the data source is the only place a position can come from.
                // Without a data source the label shows the ml_string 22 text, "<No Data>" by
                // default.
                if (m_Navigator.DataSource != null)
                {
                    UpdateNavigatorFromDataSource();
                }
                else
                {
                    m_Navigator.UpdateNavigator(MultiLang.ml.ml_string(22, "<No Data>"));
                }
            }
        }

        /// <summary>
        /// row is one-based, as typed by the user into the navigator. For any value of 0 or below,
        /// or past the bound, the grid does not move, but the label is still refreshed and focus
        /// returns to the grid.
        /// </summary>
        public void GoTo(int row)
        {
            int rowAMandar;
            // Keeps the current column, so jumping between rows leaves the user in the same field.
            // Column 0 is used when no cell is active.
            int column = 0;

            if (ActiveCell != null)
            {
                column = ActiveCell.ColumnIndex;
            }

            if (row > 0)
            {
                rowAMandar = row - 1;

                // The last row is excluded from the bound only when the insert row is shown, so
                // the insert row is never reached by number while the last data row always is.
                if (rowAMandar < PrimaryGrid.Rows.Count - (PrimaryGrid.ShowInsertRow ? 1 : 0))
                {
                    // The row is made active before any cell is selected, and old cell selections
                    // are cleared first so that only the target cell remains selected.
                    PrimaryGrid.SetActiveRow(PrimaryGrid.GetRowFromIndex(rowAMandar));
                    PrimaryGrid.ClearSelectedCells();
                    PrimaryGrid.SetSelectedCells(rowAMandar, column, 1, 1, true);
                    bool bRes = PrimaryGrid.SetActiveCell(PrimaryGrid.GetCell(rowAMandar, column));
                }
            }

            UpdateNavigator();
            bool bFoc = Focus();
        }

        private void PositionChanged(object sender, EventArgs e)
        {
            UpdateNavigator();
        }

        /// <summary>
        /// Turns grid filtering, column filtering and the filter row on or off together, so the
        /// three settings always match the navigator's filter button.
        /// </summary>
        private void FilterClick(bool active)
        {
            PrimaryGrid.EnableFiltering = active;
            PrimaryGrid.EnableColumnFiltering = active;
            PrimaryGrid.Filter.Visible = active;
        }

        private void ExpandClick(object sender, EventArgs e)
        {
            PrimaryGrid.ExpandAll();
        }

        private void CollapseClick(object sender, EventArgs e)
        {
            PrimaryGrid.CollapseAll();
        }

        private void InsertClick(object sender, EventArgs e)
        {
            // Insert and delete go through Execute_Command with the grid command codes, the same
            // path used by the grid's other commands.
            Execute_Command((int)GridCommand.GridCommandInsertRow);
        }

        private void DeleteClick(object sender, EventArgs e)
        {
            Execute_Command((int)GridCommand.GridCommandDeleteRow);
        }

        /// <summary>
        /// Moves to row index 0 only when some row is already active, which means an empty grid or
        /// one with no active row is left as it is. The label is refreshed and focus returned in
        /// every case.
        /// </summary>
        private void NavigatorFirst(object sender, EventArgs e)
        {
            int column = 0;
            if (ActiveCell != null)
            {
                column = ActiveCell.ColumnIndex;
            }

            bool bRes;
            if (ActiveRow != null)
            {
                GridRow r = (GridRow)(PrimaryGrid.GetRowFromIndex(0));

                if (r != null)
                {
                    // Deselects every cell across the full row and column counts, then selects the
                    // whole target row and the one target cell, so no selection from the previous
                    // row survives.
                    PrimaryGrid.SetSelectedCells(0, 0, PrimaryGrid.Rows.Count, PrimaryGrid.Columns.Count, false);
                    PrimaryGrid.SetSelectedRows(r.Index, 1, false);
                    PrimaryGrid.SetSelectedCells(r.Index, column, 1, 1, true);
                    bRes = PrimaryGrid.SetActiveCell(PrimaryGrid.GetCell(r.Index, column));
                }
            }

            UpdateNavigator();
            Focus();
        }

        /// <summary>
        /// Moves one row down from the active row. When no row comes back for the next index, the
        /// selection stays where it is.
        /// </summary>
        private void NavigatorNext(object sender, EventArgs e)
        {
            int column = 0;
            if (ActiveCell != null)
            {
                column = ActiveCell.ColumnIndex;
            }

            bool bRes;
            if (ActiveRow != null)
            {
                GridRow r = (GridRow)(PrimaryGrid.GetRowFromIndex(ActiveRow.Index + 1));

                if (r != null)
                {
                    PrimaryGrid.SetSelectedCells(0, 0, PrimaryGrid.Rows.Count, PrimaryGrid.Columns.Count, false);
                    PrimaryGrid.SetSelectedRows(r.Index, 1, false);
                    PrimaryGrid.SetSelectedCells(r.Index, column, 1, 1, true);
                    bRes = PrimaryGrid.SetActiveCell(PrimaryGrid.GetCell(r.Index, column));
                }

                // Reads ActiveRow after the move. When the step reached the insert row, the label
                // shows the ml_string 25 text, "New" by default, instead of a record count,
                // because UpdateNavigator would otherwise report a data-source position.
                if (((GridRow)ActiveRow).IsInsertRow)
                {
                    m_Navigator.UpdateNavigator(MultiLang.ml.ml_string(25, "New"));
                }
                else
                {
                    UpdateNavigator();
                }
            }

            bool bFoc = Focus();
        }

        /// <summary>
        /// Mirror of NavigatorNext with index minus one. Unlike the other moves it calls neither
        /// Focus nor the insert-row label branch.
        /// </summary>
        private void NavigatorPrior(object sender, EventArgs e)
        {
            int column = 0;

            if (ActiveCell != null)
            {
                column = ActiveCell.ColumnIndex;
            }

            bool bRes;
            if (ActiveRow != null)
            {
                GridRow r = (GridRow)(PrimaryGrid.GetRowFromIndex(ActiveRow.Index - 1));
                if (r != null)
                {
                    PrimaryGrid.SetSelectedCells(0, 0, PrimaryGrid.Rows.Count, PrimaryGrid.Columns.Count, false);
                    PrimaryGrid.SetSelectedRows(r.Index, 1, false);
                    PrimaryGrid.SetSelectedCells(r.Index, column, 1, 1, true);
                    bRes = PrimaryGrid.SetActiveCell(PrimaryGrid.GetCell(r.Index, column));
                }

                UpdateNavigator();
            }
        }

        private void NavigatorLast(object sender, EventArgs e)
        {
            int column = 0;

            if (ActiveCell != null)
            {
                column = ActiveCell.ColumnIndex;
            }

            bool bRes;
            if (ActiveRow != null)
            {
                GridRow r = null;

                // When the insert row is shown it is taken to be the last row, so the last data
                // row is at Count - 2. For example, 10 rows including the insert row gives index
                // 8.
                if (PrimaryGrid.ShowInsertRow)
                {
                    r = (GridRow)(PrimaryGrid.GetRowFromIndex(PrimaryGrid.Rows.Count - 2));
                }
                else
                {
                    r = (GridRow)(PrimaryGrid.GetRowFromIndex(PrimaryGrid.Rows.Count - 1));
                }

                if (r != null)
                {
                    PrimaryGrid.SetSelectedCells(0, 0, PrimaryGrid.Rows.Count, PrimaryGrid.Columns.Count, false);
                    PrimaryGrid.SetSelectedRows(r.Index, 1, false);
                    PrimaryGrid.SetSelectedCells(r.Index, column, 1, 1, true);
                    bRes = PrimaryGrid.SetActiveCell(PrimaryGrid.GetCell(r.Index, column));
                }
                UpdateNavigator();
            }

            bool bFoc = Focus();
        }

        #endregion

        #region Public Methods - Select Rows

        /// <summary>
        /// Indices below zero or at or past Rows.Count are ignored. The whole selection runs inside
        /// a popup suspension, so Grid_SelectionChanged does not fire for this programmatic change.
        /// </summary>
        public void SelectRow(int rowIndex)
        {
            if (rowIndex >= 0)
            {
                if (rowIndex < PrimaryGrid.Rows.Count)
                {
                    try
                    {
                        GridRow r = PrimaryGrid.Rows[rowIndex] as GridRow;

                        // to avoid interferences with right-click-popup menu
                        DisablePopupMenu();

                        // Remove last current selections.
                        PrimaryGrid.ClearAll();

                        // Select the row and fix it as active
                        PrimaryGrid.Select(r);
                        bool bRes = PrimaryGrid.SetActiveRow(r);

                        EnablePopupMenu();
                    }
                    catch
                    {
                        // Re-enables on failure too, so that an exception cannot leave the
                        // suspension count raised and the SelectionChanged handler detached for
                        // good.
                        EnablePopupMenu();
                    }
                }
            }
        }
        #endregion

        #region Public Methods - DataSource

        public void DisablePopupMenu()
        {
            DisablePopupMenu(false);
        }

        /// <summary>
        /// Calls nest through m_PopupSuspended. Only the first call, when the count is 0, removes
        /// the SelectionChanged handler, and each later call just raises the count. Each call also
        /// overwrites bRemoveSelection with its argument.
        /// </summary>
        public void DisablePopupMenu(bool removeSelection)
        {
            if (m_PopupSuspended == 0)
            {
                SelectionChanged -= new EventHandler<GridEventArgs>(Grid_SelectionChanged);
            }
            m_PopupSuspended++;

            bRemoveSelection = removeSelection;
            m_ShowPopup = false;
        }

        public void EnablePopupMenu()
        {
            // The count never drops below zero. The handler is attached again and the popup
            // re-allowed whenever the count is zero after this step, so every DisablePopupMenu
            // call must be balanced by one EnablePopupMenu call.
            if (m_PopupSuspended > 0) m_PopupSuspended--;

            if (m_PopupSuspended == 0)
            {
                m_ShowPopup = true;

                SelectionChanged += new EventHandler<GridEventArgs>(Grid_SelectionChanged);
            }
        }

        /// <summary>
        /// Must be paired with EndUpdateDatasource. It saves the current data source and active row
        /// in fields and then detaches the source, so the caller can change the data without the
        /// grid reacting to it. Popups stay suspended until the matching End.
        /// </summary>
        public void BeginUpdateDatasource()
        {
            DisablePopupMenu();

            m_DataSource = PrimaryGrid.DataSource;
            m_ActiveRow = PrimaryGrid.ActiveRow as GridRow;
            PrimaryGrid.DetachDataSource(true);
        }

        public void EndUpdateDatasource()
        {
            // Reattaches the data source that was saved, not a new one, and restores the
            // remembered active row when there was one.
            PrimaryGrid.DataSource = m_DataSource;
            
            if (m_ActiveRow != null)
            {
                bool bRes = PrimaryGrid.SetActiveRow(m_ActiveRow);
            }

            EnablePopupMenu();

            // To set  the first cell selected.
            bRemoveSelection = true;
        }

        /// <summary>
        /// Write-only. It lets callers set the same flag that DisablePopupMenu and
        /// EndUpdateDatasource set.
        /// </summary>
        public bool RemoveSelection
        {
            set { bRemoveSelection = value; }
        }

        public bool InsertRowAsButton
        {
            get { return m_InsertRowAsButton;  }
            set { m_InsertRowAsButton = value; }
        }

        #endregion
    }

    /// <summary>
    /// Angle cell editor. During editing it shows the stored angle in the form produced by the
    /// LorleTor DMS formatting, and on commit it parses the edited number back as DDMMSS into the
    /// cell value.
    /// </summary>
    public class GridLatLonEditControl : GridDoubleInputEditControl
    {
        /// <summary>
        /// Defaults to true in the constructor. In this class it is read and written only through
        /// IsLatitude.
        /// </summary>
        private bool m_Latitude;

        public GridLatLonEditControl()
            : base()
        {
            m_Latitude = true;
        }

        /// <summary>
        /// Converts the stored angle to a DMS string and reads that string back as a double, so the
        /// editor holds a plain number in the degree-minute-second layout.
        /// </summary>
        private double CalcValueBase(double value)
        {
            String tmp_val = LorleTor.Maths.AngleToString(value, LorleTor.TAngleType.DMS, LorleTor.TAngleDirection.DD, 0, true, false);
            double sal = LorleTor.Common.StringToDouble(tmp_val);

            return sal;
        }

        private double CalcValue(double value)
        {
            bool rc;
            // Formats the value with the LorleTor number format and normalises it with
            // FormatInputAngle before parsing, so separators match what StringToAngle expects. The
            // rc success flag is not checked.
            String tmp_val = value.ToString(LorleTor.Common.nfs.nfi);
            tmp_val = LorleTor.Maths.FormatInputAngle(tmp_val);
            double sal = LorleTor.Maths.StringToAngle(tmp_val, LorleTor.TAngleType.DDMMSS, LorleTor.TAngleDirection.DD, true, out rc);

            return sal;
        }

        public override bool BeginEdit(bool selectAll)
        {
            // Assumes EditorValue holds a double, because the cast would throw on any other type,
            // including null.
            EditorValue = (object)CalcValueBase((double)EditorValue);
            return base.BeginEdit(selectAll);
        }

        public override bool EndEdit()
        {
            // The converted value is written into the cell before base.EndEdit runs.
            EditorCell.Value = CalcValue((double)EditorValue);
            return (base.EndEdit());
        }

        /// <summary>
        /// Sets eight decimals, free text entry and no spinner. These settings are not applied by
        /// the constructor, so callers invoke this after creating the control.
        /// </summary>
        public void RefreshEditor()
        {
            base.DisplayFormat = "f8";
            base.FreeTextEntryMode = true;
            base.ShowUpDown = false;
        }

        #region Properties
        public bool IsLatitude
        {
            get { return m_Latitude; }
            set { m_Latitude = value; }
        }

        #endregion
    }

    /// <summary>
    /// Distance cell editor. The cell keeps metres, and the editor shows and accepts the value in
    /// the unit chosen by DistanceUnits, converting in BeginEdit and back in EndEdit.
    /// </summary>
    public class GridDistanceEditControl : GridDoubleInputEditControl
    {
        /// <summary>
        /// Raw cell value in metres, captured when editing begins and before any unit conversion.
        /// </summary>
        private double m_Value;
        /// <summary>
        /// Number of decimals used for DisplayFormat, 3 by default.
        /// </summary>
        private int m_DecDigits;
        /// <summary>
        /// Selects the display unit. Meters is the default, and any unit without its own case
        /// passes the value through unchanged.
        /// </summary>
        private LorleTor.TDistanceUnits m_DistanceUnits;

        public GridDistanceEditControl() : base()
        {
            m_Value = 0;
            m_DecDigits = 3;
            m_DistanceUnits = LorleTor.TDistanceUnits.unMeters;
        }

        /// <summary>
        /// Converts metres into the display unit: international feet or US survey feet. Every other
        /// unit returns the value as it is.
        /// </summary>
        private double CalcValueBase(double value)
        {
            switch (m_DistanceUnits)
            {
                case LorleTor.TDistanceUnits.unInternational:
                    {
                            return LorleTor.Maths.MeterToFeet(value);
                    }
                case LorleTor.TDistanceUnits.unUS:
                    {
                            return LorleTor.Maths.MeterToUSFeet(value);
                    }
                default:
                    {
                        return value;
                    }
            }
        }

        /// <summary>
        /// Exact inverse of CalcValueBase for the same unit, so a value that is not edited converts
        /// back to the same metres, up to floating-point rounding.
        /// </summary>
        private double CalcValue(double value)
        {
            switch (m_DistanceUnits)
            {
                case LorleTor.TDistanceUnits.unInternational:
                    {
                        return LorleTor.Maths.FeetToMeter(value);
                    }
                case LorleTor.TDistanceUnits.unUS:
                    {
                        return LorleTor.Maths.USFeetToMeter(value);
                    }
                default:
                    {
                        return value;
                    }
            }
        }

        public override bool BeginEdit(bool selectAll)
        {
            // Reads Value from the control, not from EditorValue, and converts that value for
            // display.
            m_Value = this.Value;
            EditorValue = (object)CalcValueBase(m_Value);
            return base.BeginEdit(selectAll);
        }

        public override bool EndEdit()
        {
            // The cast assumes the edited EditorValue is a double, and the result is stored back
            // in metres.
            EditorCell.Value = CalcValue((double)EditorValue);
            return (base.EndEdit());
        }

        public void RefreshEditor()
        {
            // For example, DecDigits = 3 gives "f3", so a value of 12.5 shows as "12.500".
            DisplayFormat = "f"+ m_DecDigits.ToString();
            FreeTextEntryMode = true;
            ShowUpDown = false;
        }

        #region Properties

        public LorleTor.TDistanceUnits DistanceUnits
        {
            get { return m_DistanceUnits; }
            set { m_DistanceUnits = value; }
        }

        public int DecDigits
        {
            get { return m_DecDigits; }
            // Updates DisplayFormat immediately, so a change of precision shows without calling
            // RefreshEditor.
            set { m_DecDigits = value; DisplayFormat = "f" + m_DecDigits.ToString(); }
        }

        #endregion
    }

    // ----------------
    // Class to render readonly cells - ImageListEdit
    // ----------------
    public class GridImageListEditControl : GridImageEditControl
    {
        /// <summary>
        /// Takes the image list and the size mode in the same order as the EditorParams array built
        /// in AddImageListColumn and AddDBImageListColumn.
        /// </summary>
        public GridImageListEditControl(ImageList imageList, DevComponents.DotNetBar.SuperGrid.ImageSizeMode sizeMode) : base()
        {
            ImageList = imageList;
            ImageSizeMode = sizeMode;
        }
    }

}
