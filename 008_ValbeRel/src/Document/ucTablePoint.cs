/*
 * Shows the points of the active survey in an editable grid, either topographic points or
 * reference points depending on the table type passed in, with a navigator bar above it. The
 * constructor builds the columns and adds two option buttons that switch the coordinate columns
 * between projected east/north/elevation and longitude/latitude/height. It then applies headers,
 * editors and units; SetDataSource must bind the grid before it shows data. Grid events route
 * edits, deletes, clipboard copy and paste, and point dialogs back into the document's active
 * survey and CAD drawing. For topographic points, activating or expanding a row loads that point's
 * measures from the survey into a nested read-only panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using LorleTor;
using DevComponents.DotNetBar;
using MultiLang;

namespace ValbeRel.Document
{
    public class ucTablePoint : UserControl
    {
        /// <summary>
        /// Designer container; Dispose releases it, and with it the image lists and style manager
        /// created against it in InitializeComponent.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Navigator bar tied to the grid through GridNavigator; SetDataSource gives it the same
        /// binding manager as the grid so both follow one current position.
        /// </summary>
        private MIRITIA.Components.Navigator navGrid;
        /// <summary>
        /// Images for the navigator and the main grid's info icon column; the NEZ and LLH buttons
        /// added to the navigator use image indexes that refer to the navigator's images.
        /// </summary>
        private ImageList imgList24;
        /// <summary>
        /// Columns of this grid are looked up everywhere by the names given in InitializeGrid
        /// ("F_EAST", "F_NORTH", "F_ELEV", "F_POINTCODE", "F_PHOTO", "F_AUDIO"), so renaming one
        /// breaks every lookup below.
        /// </summary>
        public MIRITIA.Components.GridBase grdPoint;
        private DevComponents.DotNetBar.StyleManagerAmbient styleManagerAmbient1;
        /// <summary>
        /// Status icons used only by the Icon column of the nested measure panels built in
        /// InitGridMeasure.
        /// </summary>
        private ImageList imgListMis24;

        /// <summary>
        /// Chooses between the topographic and reference tables: it selects the clipboard format,
        /// the point type created on paste and insert, which current-name property is updated,
        /// whether tree features and measure panels exist, and which points count when checking for
        /// duplicate names.
        /// </summary>
        private TablePointType m_TableType;
        /// <summary>
        /// Owning document; supplies coordinate names and order, units and precision, the active
        /// survey that holds points, codes and measures, and the CAD document that is redrawn.
        /// </summary>
        private OfficeDocument m_document;
        /// <summary>
        /// Created in code rather than by the designer, so it stays null until the constructor
        /// reaches it; SetColumnProperties and the paste handler read its Checked state.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem btnNEZ;
        private DevComponents.DotNetBar.ButtonItem btnLLH;

		#region "Costruttore_Distruttore"

        /// <summary>
        /// The steps must run in this order: both fields must be set before InitializeGrid reads
        /// them, and both option buttons must exist before SetColumnProperties reads
        /// btnNEZ.Checked. The grid still has no rows afterwards; callers bind it with
        /// SetDataSource.
        /// </summary>
        public ucTablePoint(OfficeDocument document, TablePointType tableType)
        {
            this.InitializeComponent();
            m_TableType = tableType;
            m_document = document;

            InitializeGrid();

            //Misure globali
            btnNEZ = new ButtonItem();
            // The shared OptionGroup makes NEZ and LLH act as a pair where checking one unchecks
            // the other; NEZ starts checked, so the columns open bound to projected coordinates.
            btnNEZ.BeginGroup = true;
            btnNEZ.AutoCheckOnClick = true;
            btnNEZ.OptionGroup = "GlobalMis";
            btnNEZ.Text = "NEZ";
            btnNEZ.Checked = true;
            btnNEZ.ImageIndex = 15;
            btnNEZ.ButtonStyle = eButtonStyle.ImageAndText;
            btnNEZ.Click += new EventHandler(btnNEZ_Click);

            btnLLH = new ButtonItem();
            btnLLH.AutoCheckOnClick = true;
            btnLLH.OptionGroup = "GlobalMis";
            btnLLH.Text = "LLH";
            btnLLH.ImageIndex = 16;
            btnLLH.ButtonStyle = eButtonStyle.ImageAndText;
            btnLLH.Click += new EventHandler(btnLLH_Click);

            int i;

            // Both buttons are appended after the navigator's own items; the returned index is not
            // used further.
            i = navGrid.Items.Add(btnNEZ);
            i = navGrid.Items.Add(btnLLH);

            navGrid.TextBox.TextBox.BackColor = Color.White;

            // Applies NEZ headers, display order, distance editors and units once at start-up,
            // because NEZ is the initial choice.
            SetColumnProperties();
        }

        /// <summary>
        /// Designer components are released only on explicit disposal; the base class then releases
        /// the control itself and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		#endregion

		#region "Inizializzazione_Grid"

        /// <summary>
        /// Designer setup that loads images and layout from this type's resources. GridNavigator
        /// ties the navigator to the grid. Columns are not generated from the bound data, so only
        /// those added in InitializeGrid appear. The grid lets rows be inserted through an insert
        /// row and deleted, and adds an offset of 1 to the shown row indexes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucTablePoint));
            this.imgList24 = new System.Windows.Forms.ImageList(this.components);
            this.styleManagerAmbient1 = new DevComponents.DotNetBar.StyleManagerAmbient(this.components);
            this.navGrid = new MIRITIA.Components.Navigator();
            this.grdPoint = new MIRITIA.Components.GridBase();
            this.imgListMis24 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imgList24
            // 
            this.imgList24.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList24.ImageStream")));
            this.imgList24.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList24.Images.SetKeyName(0, "");
            this.imgList24.Images.SetKeyName(1, "");
            this.imgList24.Images.SetKeyName(2, "");
            this.imgList24.Images.SetKeyName(3, "");
            this.imgList24.Images.SetKeyName(4, "");
            this.imgList24.Images.SetKeyName(5, "");
            this.imgList24.Images.SetKeyName(6, "");
            this.imgList24.Images.SetKeyName(7, "");
            this.imgList24.Images.SetKeyName(8, "");
            this.imgList24.Images.SetKeyName(9, "");
            this.imgList24.Images.SetKeyName(10, "");
            this.imgList24.Images.SetKeyName(11, "");
            this.imgList24.Images.SetKeyName(12, "");
            this.imgList24.Images.SetKeyName(13, "");
            this.imgList24.Images.SetKeyName(14, "");
            this.imgList24.Images.SetKeyName(15, "");
            this.imgList24.Images.SetKeyName(16, "");
            this.imgList24.Images.SetKeyName(17, "");
            // 
            // navGrid
            // 
            this.navGrid.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.navGrid.ContainerControlProcessDialogKey = true;			
			this.navGrid.DataSource = null;
			resources.ApplyResources(this.navGrid, "navGrid");
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.navGrid, DevComponents.DotNetBar.eAmbientSettings.Enabled | DevComponents.DotNetBar.eAmbientSettings.Font);
			this.navGrid.Images = this.imgList24;
			this.navGrid.LicenseKey = "YOUR-LICENSE-KEY";
			this.navGrid.Name = "navGrid";
            // 
            // grdPoint
            // 
            this.grdPoint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(217)))), ((int)(((byte)(214)))));
            resources.ApplyResources(this.grdPoint, "grdPoint");
            // 
            // 
            // 
            this.grdPoint.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.grdPoint.ForeColor = System.Drawing.Color.Black;
            this.grdPoint.GridNavigator = this.navGrid;
            this.grdPoint.InsertRowAsButton = true;
            this.grdPoint.LicenseKey = "YOUR-LICENSE-KEY";
            this.grdPoint.Name = "grdPoint";
            // 
            // 
            // 
            this.grdPoint.PrimaryGrid.ActiveRowIndicatorStyle = DevComponents.DotNetBar.SuperGrid.ActiveRowIndicatorStyle.Glyph;
            this.grdPoint.PrimaryGrid.AllowRowDelete = true;
            this.grdPoint.PrimaryGrid.AllowRowInsert = true;
            this.grdPoint.PrimaryGrid.AutoGenerateColumns = false;
            this.grdPoint.PrimaryGrid.AutoSelectNewBoundRows = false;
            this.grdPoint.PrimaryGrid.ColumnAutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.AllCells;
            this.grdPoint.PrimaryGrid.ColumnHeaderClickBehavior = DevComponents.DotNetBar.SuperGrid.ColumnHeaderClickBehavior.Select;
            this.grdPoint.PrimaryGrid.DefaultRowHeight = 25;
            this.grdPoint.PrimaryGrid.DefaultVisualStyles.CellStyles.Default.Background.Color1 = System.Drawing.Color.White;
            this.grdPoint.PrimaryGrid.DefaultVisualStyles.CellStyles.ReadOnlySelected.Background.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(122)))), ((int)(((byte)(122)))));
            this.grdPoint.PrimaryGrid.DefaultVisualStyles.CellStyles.ReadOnlySelected.TextColor = System.Drawing.Color.Black;
            this.grdPoint.PrimaryGrid.DefaultVisualStyles.CellStyles.ReadOnlySelectedMouseOver.Background.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(4)))), ((int)(((byte)(4)))));
            this.grdPoint.PrimaryGrid.DefaultVisualStyles.CellStyles.Selected.Background.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(122)))), ((int)(((byte)(122)))));
            this.grdPoint.PrimaryGrid.DefaultVisualStyles.CellStyles.Selected.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdPoint.PrimaryGrid.DefaultVisualStyles.CellStyles.Selected.TextColor = System.Drawing.Color.Black;
            this.grdPoint.PrimaryGrid.DefaultVisualStyles.CellStyles.SelectedMouseOver.Background.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(4)))), ((int)(((byte)(4)))));
            this.grdPoint.PrimaryGrid.DefaultVisualStyles.CellStyles.SelectedMouseOver.TextColor = System.Drawing.Color.White;
            this.grdPoint.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.Default.IndicatorBackground.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(4)))), ((int)(((byte)(4)))));
            this.grdPoint.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.Default.IndicatorBorderColor = System.Drawing.Color.Gray;
            this.grdPoint.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.Empty.IndicatorBackground.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(4)))), ((int)(((byte)(4)))));
            this.grdPoint.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.Empty.IndicatorBorderColor = System.Drawing.Color.Gray;
            this.grdPoint.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.MouseOver.IndicatorBackground.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(4)))), ((int)(((byte)(4)))));
            this.grdPoint.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.MouseOver.IndicatorBorderColor = System.Drawing.Color.Gray;
            this.grdPoint.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.Selected.IndicatorBackground.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(4)))), ((int)(((byte)(4)))));
            this.grdPoint.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.Selected.IndicatorBorderColor = System.Drawing.Color.Gray;
            this.grdPoint.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.SelectedMouseOver.IndicatorBackground.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(4)))), ((int)(((byte)(4)))));
            this.grdPoint.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.SelectedMouseOver.IndicatorBorderColor = System.Drawing.Color.Gray;
            this.grdPoint.PrimaryGrid.DefaultVisualStyles.GridPanelStyle.Background.Color1 = System.Drawing.Color.White;
            this.grdPoint.PrimaryGrid.DefaultVisualStyles.GridPanelStyle.SquareTreeButtonStyle.CollapseButton.Background.Color1 = System.Drawing.Color.White;
            this.grdPoint.PrimaryGrid.DefaultVisualStyles.GridPanelStyle.SquareTreeButtonStyle.CollapseButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.grdPoint.PrimaryGrid.DefaultVisualStyles.GridPanelStyle.SquareTreeButtonStyle.CollapseButton.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.grdPoint.PrimaryGrid.DefaultVisualStyles.GridPanelStyle.SquareTreeButtonStyle.ExpandButton.Background.Color1 = System.Drawing.Color.White;
            this.grdPoint.PrimaryGrid.DefaultVisualStyles.GridPanelStyle.SquareTreeButtonStyle.ExpandButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.grdPoint.PrimaryGrid.DefaultVisualStyles.GridPanelStyle.SquareTreeButtonStyle.ExpandButton.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.grdPoint.PrimaryGrid.DefaultVisualStyles.GridPanelStyle.TreeLineColor = System.Drawing.Color.Silver;
            this.grdPoint.PrimaryGrid.DefaultVisualStyles.GridPanelStyle.VerticalLineColor = System.Drawing.Color.LightGray;
            this.grdPoint.PrimaryGrid.DefaultVisualStyles.RowStyles.Default.RowHeaderStyle.ActiveRowBackground.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(4)))), ((int)(((byte)(4)))));
            this.grdPoint.PrimaryGrid.EnterKeySelectsNextRow = false;
			this.grdPoint.PrimaryGrid.InsertRowImage = ((System.Drawing.Image)(resources.GetObject("grdPoint.PrimaryGrid.InsertRowImage")));
			this.grdPoint.PrimaryGrid.RowHeaderIndexOffset = 1;
            this.grdPoint.PrimaryGrid.ShowRowDirtyMarker = false;
            this.grdPoint.PrimaryGrid.ShowRowGridIndex = true;
            this.grdPoint.PrimaryGrid.TopLeftHeaderSelectBehavior = DevComponents.DotNetBar.SuperGrid.TopLeftHeaderSelectBehavior.SelectAll;
            this.grdPoint.PrimaryGrid.UseAlternateRowStyle = true;
            // 
            // imgListMis24
            // 
            this.imgListMis24.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListMis24.ImageStream")));
            this.imgListMis24.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListMis24.Images.SetKeyName(0, "M01-READY.png");
            this.imgListMis24.Images.SetKeyName(1, "M02-REJECT.png");
            this.imgListMis24.Images.SetKeyName(2, "M08-HELPERHOLD.png");
            this.imgListMis24.Images.SetKeyName(3, "M14-CAMERA.png");
            this.imgListMis24.Images.SetKeyName(4, "M23-TILTUP.png");
            this.imgListMis24.Images.SetKeyName(5, "M24-TILTDOWN.png");
            this.imgListMis24.Images.SetKeyName(6, "M27-TILTERROR.png");
            this.imgListMis24.Images.SetKeyName(7, "M29-TAPEDOWN.png");
            this.imgListMis24.Images.SetKeyName(8, "M30-TAPEUP.png");
            // 
            // ucTablePoint
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdPoint);
            this.Controls.Add(this.navGrid);
            this.Name = "ucTablePoint";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Builds the main grid's columns and hooks every grid and navigator event. It reads
        /// m_document and m_TableType, so it must run after both are set, and the column names it
        /// gives are the keys used by every later lookup.
        /// </summary>
        private void InitializeGrid()
        {
            

            grdPoint.AddDBImageListColumn("F_ICONADD", ml.ml_string(1134, "Info"), 50, true, "Icon", imgList24);
            grdPoint.AddDBColumn("F_POINTNAME", ml.ml_string(167, "Nome"), 100, true, "PointName");
            // The code column gets a combo editor here; SetDataSource later points that editor at
            // the active survey's codes.
            grdPoint.AddDBComboMultiColumn("F_POINTCODE", ml.ml_string(565, "Codice"), 100, true, "PointCode", null, "Codice", ml.ml_string(565, "Codice") + "|" + ml.ml_string(530, "Descrizione"), "Codice", System.Windows.Forms.ComboBoxStyle.DropDown);

            // East and north are added in the order the settings ask for, so the column index
            // already reflects it: with CoordOrderXY false, F_NORTH is added before F_EAST and
            // gets the lower index, and the display index is then copied from the column index so
            // the shown order matches.
            if (m_document.DocumentSettings.Coordinates.CoordOrderXY)
            {
                grdPoint.AddDBDistanceColumn("F_EAST", m_document.DocumentSettings.Coordinates.EastName, 110, true, "XEast");
                grdPoint.AddDBDistanceColumn("F_NORTH", m_document.DocumentSettings.Coordinates.NorthName, 110, true, "YNorth");
            }
            else
            {
                grdPoint.AddDBDistanceColumn("F_NORTH", m_document.DocumentSettings.Coordinates.NorthName, 110, true, "YNorth");
                grdPoint.AddDBDistanceColumn("F_EAST", m_document.DocumentSettings.Coordinates.EastName, 110, true, "XEast");
            }

            // change display order now
            grdPoint.PrimaryGrid.Columns["F_EAST"].DisplayIndex = grdPoint.PrimaryGrid.Columns["F_EAST"].ColumnIndex;
            grdPoint.PrimaryGrid.Columns["F_NORTH"].DisplayIndex = grdPoint.PrimaryGrid.Columns["F_NORTH"].ColumnIndex;

            grdPoint.AddDBDistanceColumn("F_ELEV", m_document.DocumentSettings.Coordinates.ElevName, 100, true, "ZElevation");
            grdPoint.AddDBColumn("F_POINTDESC", ml.ml_string(530, "Descrizione"), "PointDesc");
            // Photo and audio columns have an empty data property, so their pictures come only
            // from grdPoint_GetCellValue.
            grdPoint.AddDBImageColumn("F_PHOTO", ml.ml_string(1139, "Immagine"), 60, true, "");
            grdPoint.AddDBImageColumn("F_AUDIO", ml.ml_string(1140, "Traccia audio"), 60, true, "");

            
            

            // Tree lines and expand buttons are enabled only for the topographic table, because
            // only its rows receive nested measure panels.
            grdPoint.PrimaryGrid.ShowInsertRow = true;
            grdPoint.PrimaryGrid.ColumnHeader.RowHeight = 40;
            grdPoint.PrimaryGrid.ShowTreeLines = m_TableType == TablePointType.tableTopoPoints;
            grdPoint.PrimaryGrid.ShowTreeButton = m_TableType == TablePointType.tableTopoPoints;
            grdPoint.PrimaryGrid.ShowTreeButtons = m_TableType == TablePointType.tableTopoPoints;
            grdPoint.PrimaryGrid.AutoSelectNewBoundRows = false;
            grdPoint.PrimaryGrid.AutoSelectDeleteBoundRows = false;

            grdPoint.PasteFromClipboard += new MIRITIA.Components.EventHandler_OnPasteFromClipboard(grdPoint_PasteFromClipboard);
            grdPoint.CopyToClipboard += new MIRITIA.Components.EventHandler_OnCopyToClipboard(grdPoint_CopyToClipboard);
            grdPoint.RowDeleting += new EventHandler<DevComponents.DotNetBar.SuperGrid.GridRowDeletingEventArgs>(grdPoint_RowDeleting);
            grdPoint.RowDeleted += new EventHandler<DevComponents.DotNetBar.SuperGrid.GridRowDeletedEventArgs>(grdPoint_RowDeleted);
            grdPoint.InsertRowButtonClick += new MIRITIA.Components.EventHandler_OnInsertRowButtonClick(grdPoint_InsertRowButtonClick);
            grdPoint.RowDoubleClick += new EventHandler<DevComponents.DotNetBar.SuperGrid.GridRowDoubleClickEventArgs>(grdPoint_RowDoubleClick);
            grdPoint.RowActivating += new EventHandler<DevComponents.DotNetBar.SuperGrid.GridRowActivatingEventArgs>(grdPoint_RowActivating);
            grdPoint.CellValidating += new EventHandler<DevComponents.DotNetBar.SuperGrid.GridCellValidatingEventArgs>(grdPoint_CellValidating);
            grdPoint.GetCellFormattedValue += new EventHandler<DevComponents.DotNetBar.SuperGrid.GridGetCellFormattedValueEventArgs>(grdPoint_GetCellFormattedValue);
            grdPoint.BeginEditFromPopupCommand += new MIRITIA.Components.EventHandler_OnBeginEditFromPopupCommand(grdPoint_BeginEditFromPopupCommand);
            grdPoint.EndEditFromPopupCommand += new MIRITIA.Components.EventHandler_OnEndEditFromPopupCommand(grdPoint_EndEditFromPopupCommand);
            grdPoint.ClickImageColumn += new MIRITIA.Components.EventHandler_OnClickImageColumn(grdPoint_ClickImageColumn);
            grdPoint.GetCellValue += new EventHandler<DevComponents.DotNetBar.SuperGrid.GridGetCellValueEventArgs>(grdPoint_GetCellValue);

            // Expand and collapse buttons are shown only for the topographic table; the expand
            // click itself only shows a prompt.
            navGrid.ButtonExpand.Visible = (m_TableType == TablePointType.tableTopoPoints);
            navGrid.ButtonCollapse.Visible = (m_TableType == TablePointType.tableTopoPoints);
            navGrid.OnExpandButtonClick += new EventHandler<EventArgs>(navGrid_OnExpandButtonClick);
            navGrid.OnEditButtonClick += new EventHandler<EventArgs>(navGrid_OnEditButtonClick);
            navGrid.OnSearchButtonClick += new EventHandler<EventArgs>(navGrid_OnSearchButtonClick);					

			// BeforeExpand is hooked only for topographic tables, so reference point rows never
			// fill measure panels.
			if (m_TableType == TablePointType.tableTopoPoints)
				grdPoint.BeforeExpand += new EventHandler<DevComponents.DotNetBar.SuperGrid.GridBeforeExpandEventArgs>(grdPoint_BeforeExpand);

			// Styling is applied last, after every column exists.
			grdPoint.InitializeStyle();
        }

		#endregion

		#region "SetDataSource"

        /// <summary>
        /// Binds the main grid to the given list. It must run after InitializeGrid, because it
        /// casts the F_POINTCODE column's edit control to a combo box.
        /// </summary>
        public void SetDataSource(object datasource)
        {
            grdPoint.PrimaryGrid.DataSource = datasource;
            // The navigator receives the binding manager for the very same source object, so
            // moving in either one moves the other.
            navGrid.DataSource = grdPoint.BindingContext[grdPoint.PrimaryGrid.DataSource];

            DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl gridCbEdit;
            gridCbEdit = (DevComponents.DotNetBar.SuperGrid.GridComboBoxExEditControl)grdPoint.PrimaryGrid.Columns["F_POINTCODE"].EditControl;
            // The code combo lists the active survey's codes; a different active survey needs this
            // call again to refresh them.
            gridCbEdit.DataSource = m_document.ActiveSurvey.SurveyCodes;
        }
        #endregion

        #region "Gestione clipboard"


        /// <summary>
        /// Supplies the picture for the photo and audio columns, which have no bound property. A
        /// point with a photo gets the image resource, and a point with audio gets the audio
        /// resource. Rows whose item is not a TopoPoint, points without the file, and every other
        /// column keep the value the grid already had.
        /// </summary>
        private void grdPoint_GetCellValue(object sender, DevComponents.DotNetBar.SuperGrid.GridGetCellValueEventArgs e)
        {
            if (e.GridCell.GridColumn == grdPoint.PrimaryGrid.Columns["F_PHOTO"])
            {
                if (e.GridCell.GridRow != null)
                {
                    ValbeRel.Document.Survey.TopoPoint point = e.GridCell.GridRow.DataItem as ValbeRel.Document.Survey.TopoPoint;
                    if (point != null)
                    {
                        if (point.PhotoExists)
                        {
                            e.Value = ValbeRel.Properties.Resources.Images24;
                            return;
                        }
                    }
                }
            }
            else if (e.GridCell.GridColumn == grdPoint.PrimaryGrid.Columns["F_AUDIO"])
            {
                if (e.GridCell.GridRow != null)
                {
                    ValbeRel.Document.Survey.TopoPoint point = e.GridCell.GridRow.DataItem as ValbeRel.Document.Survey.TopoPoint;
                    if (point != null)
                    {
                        if (point.AudioExists)
                        {
                            e.Value = ValbeRel.Properties.Resources.Audio24;
                        }
                    }
                }
            }
           
        }
        #endregion
        #region "RowActivating, RowDeleting, RowDeleted"

      

        /// <summary>
        /// Topographic tables only. When a plain GridRow becomes active, has no child rows and
        /// holds a TopoPoint, its measures are loaded and a nested measure panel is added. Rows
        /// that already have children are skipped, which keeps at most one panel per row. The exact
        /// type comparison excludes panels and other row kinds.
        /// </summary>
        private void grdPoint_RowActivating(object sender, DevComponents.DotNetBar.SuperGrid.GridRowActivatingEventArgs e)
        {


			if (m_TableType == TablePointType.tableTopoPoints)
			{					
				if (e.NewActiveRow != null)
				{
					if (e.NewActiveRow.GetType() == typeof(DevComponents.DotNetBar.SuperGrid.GridRow))
					{
						ValbeRel.Document.Survey.TopoPoint tpoint = ((DevComponents.DotNetBar.SuperGrid.GridRow)e.NewActiveRow).DataItem as ValbeRel.Document.Survey.TopoPoint;

						if (((DevComponents.DotNetBar.SuperGrid.GridRow)e.NewActiveRow).Rows.Count == 0)
						{
							if (tpoint != null)
							{
                                // Same object as tpoint, cast a second time from the same row.
                                ValbeRel.Document.Survey.TopoPoint point = ((DevComponents.DotNetBar.SuperGrid.GridRow)e.NewActiveRow).DataItem as ValbeRel.Document.Survey.TopoPoint;
                                LoadMeasureFromPoint(point);
                                CreateGridMeasure((DevComponents.DotNetBar.SuperGrid.GridRow)e.NewActiveRow);								
							}
						}
					}
				}
			}
		}



        /// <summary>
        /// Asks for confirmation with a Yes/No box; only No cancels, and the grid then keeps the
        /// row.
        /// </summary>
        void grdPoint_RowDeleting(object sender, DevComponents.DotNetBar.SuperGrid.GridRowDeletingEventArgs e)
        {
            if (DevComponents.DotNetBar.MessageBoxEx.Show(
                "" + ml.ml_string(1149, "punto") + "",
                ml.ml_string(1150, "Elimina punto"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                e.Cancel = true;
        }

        /// <summary>
        /// After the grid marks rows deleted, the purge is bracketed by the survey's BeginDelete
        /// and EndDelete calls, and then the CAD drawing is redrawn.
        /// </summary>
        private void grdPoint_RowDeleted(object sender, DevComponents.DotNetBar.SuperGrid.GridRowDeletedEventArgs e)
        {
            m_document.ActiveSurvey.BeginDelete();
            grdPoint.PrimaryGrid.PurgeDeletedRows();
            m_document.ActiveSurvey.EndDelete();
            m_document.ActiveCAD.ActiveDocument.Redraw(false);
        }
        #endregion

		#region "DialogClipboard"

        /// <summary>
        /// Pastes points at rowIndex, or adds them through the survey's append overload when
        /// rowIndex is negative. It first requests the internal format matching the table type; a
        /// returned list is read as a source drawing id followed by point entity ids. Only when no
        /// list comes back does it fall back to tab-separated clipboard text. Each new point gets
        /// its name through GetNextPointName and becomes the survey's current point or current
        /// reference point.
        /// </summary>
        private void grdPoint_PasteFromClipboard(int rowIndex)
        {
            List<int> iDoc = null;
            VectorDraw.Professional.vdObjects.vdDocument document;
            ValbeRel.Document.Survey.TopoPoint pointOrigin, point;

			if (m_TableType == TablePointType.tableTopoPoints)
				iDoc = ValbeRelClipboard.PasteFromClipboard(ValbeRelClipboard.TOPOPOINT_FORMAT);
			else if (m_TableType == TablePointType.tableRefPoints)
				iDoc = ValbeRelClipboard.PasteFromClipboard(ValbeRelClipboard.DATUMPOINT_FORMAT);

			// A non-null list with one element or fewer, or one whose drawing cannot be found,
			// pastes nothing and does not fall back to text.
			if (iDoc != null)
			{
				if (iDoc.Count > 1)
				{
					// Index 0 is treated as the drawing id, which matches the ActiveDocument.Id
					// that grdPoint_CopyToClipboard passes when copying.
					document = MainForm.AppMainForm.FindActiveDocumentFromId(iDoc[0]);
					if (document != null)
					{
						// Starting at 1 skips the drawing id. Insert positions use i - 1, so with
						// rowIndex 3 and a list of a drawing id plus three points, the points go
						// to rows 3, 4 and 5.
						for (int i = 1; i < iDoc.Count; i++)
						{
							// An id not found in the source drawing's layout is skipped, and later
							// points still use their own i - 1 offset.
							pointOrigin = (ValbeRel.Document.Survey.TopoPoint)document.ActionLayout.Entities.FindFromId(iDoc[i]);

							if (pointOrigin != null)
							{
								// The new point's type follows this table's type.
								if (m_TableType == TablePointType.tableRefPoints)
								{
									point = new ValbeRel.Document.Survey.TopoPoint(m_document.ActiveSurvey, LorleTor.PointType.RefPoint);
								}
								else
								{
									point = new ValbeRel.Document.Survey.TopoPoint(m_document.ActiveSurvey, LorleTor.PointType.TopoPoint);
								}

								// Properties are copied from the source point between BeginUpdate
								// and EndUpdate(false), with the current CAD document passed to
								// MatchProperties.
								point.BeginUpdate();
								point.MatchProperties(pointOrigin, m_document.ActiveCAD.ActiveDocument);

								// An empty source name asks GetNextPointName for a fresh name;
								// otherwise the source name is passed to it as the base.
								point.PointName = pointOrigin.PointName;
								if (point.PointName.Length == 0)
									point.PointName = m_document.ActiveSurvey.GetNextPointName();
								else
									point.PointName = m_document.ActiveSurvey.GetNextPointName(point.PointName);

								point.EndUpdate(false);

								// Each point is added before it is made current, which is the
								// opposite order from the text path below.
								if (rowIndex > -1)
									m_document.ActiveSurvey.AddTopoPoint(rowIndex + (i - 1), point, true, true, false);
								else
									m_document.ActiveSurvey.AddTopoPoint(point, true, true, false);

								if (m_TableType == TablePointType.tableTopoPoints)
									m_document.ActiveSurvey.CurrentPointName = point.PointName;
								else
									m_document.ActiveSurvey.CurrentRefPointName = point.PointName;

							}
						}

						return;
					}
				}
			}
			else
			{
				// Text fallback: each CRLF-separated line describes one point with tab-separated
				// fields in the order noted below, and field 0 is ignored. Text using only LF line
				// ends splits into a single piece and pastes nothing.
				string s = Clipboard.GetText();
				if (s != "")
				{
					// The loop below stops before the last piece. That piece is empty when the
					// text ends in CRLF, and a final line without a closing CRLF is not read.
					string[] record = s.Split(new string[] { "\r\n" }, StringSplitOptions.None);

					bool isDesign = false;

					// Example: "a\tP1\tC\t10\t20\t5\r\nb\tP2\r\n" splits into three pieces, the
					// last one empty, so i runs over 0 and 1 and two points are pasted; the second
					// has only a name.
					for (int i = 0; i < record.Length - 1; i++)
					{
						string[] field = record[i].Split('\t');

						if (m_TableType == TablePointType.tableRefPoints)
						{
							point = new ValbeRel.Document.Survey.TopoPoint(m_document.ActiveSurvey, LorleTor.PointType.RefPoint);
						}
						else
						{
							point = new ValbeRel.Document.Survey.TopoPoint(m_document.ActiveSurvey, LorleTor.PointType.TopoPoint);
						}



						point.BeginUpdate();


						// Fields past index 6 fall to default and are ignored; missing trailing
						// fields leave the point's values as the constructor set them.
						for (int j = 0; j < field.Length; j++)
						{
							switch (j)
							{
								//es:F_FID	F_POINTNAME	F_POINTCODE	F_EAST	F_NORTH	F_ELEV	F_POINTDESC
								case 1: //F_POINTNAME 
									point.PointName = field[j];
									if (point.PointName.Length == 0)
										point.PointName = m_document.ActiveSurvey.GetNextPointName();
									else
										point.PointName = m_document.ActiveSurvey.GetNextPointName(point.PointName);
									break;
								case 2: //F_POINTCODE 
									// Setting the code also fills the description from the
									// survey's code table; a non-blank description field later on
									// the same line overrides it.
									point.PointCode = field[j];
									string strD = "";
									if (m_document.ActiveSurvey.GetSurveyDescription(point.PointCode, out strD))
									{
										point.PointDesc = strD;
									}
									break;
								case 3: //F_EAST/LON	
									// The checked option button decides how fields 3 to 5 are
									// read. Under NEZ they are projected coordinates in the
									// document's distance unit. Otherwise they are longitude and
									// latitude as plain numbers and height as a distance.
									if (btnNEZ.Checked)
										point.X = LorleTor.Maths.StringToDistance(field[j], m_document.DocumentSettings.Units.DistanceUnit, out isDesign);
									else
										point.Longitude = LorleTor.Common.StringToDouble(field[j]);
									break;
								case 4: //F_NORTH/LAT
									if (btnNEZ.Checked)
										point.Y = LorleTor.Maths.StringToDistance(field[j], m_document.DocumentSettings.Units.DistanceUnit, out isDesign);
									else
										point.Latitude = LorleTor.Common.StringToDouble(field[j]);
									break;
								case 5: //F_ELEV/HEIGHT
									if (btnNEZ.Checked)
										point.Z = LorleTor.Maths.StringToDistance(field[j], m_document.DocumentSettings.Units.DistanceUnit, out isDesign);
									else
										point.Height = LorleTor.Maths.StringToDistance(field[j], m_document.DocumentSettings.Units.DistanceUnit, out isDesign);
									break;
								case 6: //F_POINTDESC
									// A blank or whitespace-only description keeps the one taken
									// from the code.
									if (field[j].Trim().Length != 0)
									{
										point.PointDesc = field[j];
									}
									break;
								default:
									break;
							}
						}


						point.EndUpdate(false);

						// Here the current name is set before the point is added, while the
						// internal-format path sets it after adding.
						if (m_TableType == TablePointType.tableTopoPoints)
							m_document.ActiveSurvey.CurrentPointName = point.PointName;
						else
							m_document.ActiveSurvey.CurrentRefPointName = point.PointName;

						// Insert positions use i directly: with rowIndex 2, the lines go to rows
						// 2, 3, 4 and so on.
						if (rowIndex > -1)
							m_document.ActiveSurvey.AddTopoPoint(rowIndex + i, point, true, true, false);
						else
							m_document.ActiveSurvey.AddTopoPoint(point, true, true, false);
					}
				}
			}
		}
		#endregion

		#region "grdPoint_CopyToClipboard"

		/// <summary>
		/// Copies the selected rows in this table type's format together with the current CAD
		/// document id. grdPoint_PasteFromClipboard treats the first id it gets back as the source
		/// drawing.
		/// </summary>
		private void grdPoint_CopyToClipboard(IDataObject ido)
        {
            if (m_TableType == TablePointType.tableTopoPoints)
                ValbeRelClipboard.CopyTopPointToClipboard(ido, ValbeRelClipboard.TOPOPOINT_FORMAT, m_document.ActiveCAD.ActiveDocument.Id, grdPoint.GetSelectedRows());
            else if (m_TableType == TablePointType.tableRefPoints)
                ValbeRelClipboard.CopyTopPointToClipboard(ido, ValbeRelClipboard.DATUMPOINT_FORMAT, m_document.ActiveCAD.ActiveDocument.Id, grdPoint.GetSelectedRows());
        }
        #endregion

		#region "grid misure"

        /// <summary>
        /// Hooked only for topographic tables. When the expanding row's first child is a panel
        /// whose name contains "DetailMis", as built by CreateGridMeasure, the measure columns are
        /// added if missing. The point's measures are then reloaded from the survey and bound to
        /// the panel, so every expand shows the survey's current measures.
        /// </summary>
        private void grdPoint_BeforeExpand(object sender, DevComponents.DotNetBar.SuperGrid.GridBeforeExpandEventArgs e)
        {
            if (e.GridContainer.Rows.Count > 0)
            {
                if (e.GridContainer.Rows[0] is DevComponents.DotNetBar.SuperGrid.GridPanel)
                {
                    if ((e.GridContainer.Rows[0] as DevComponents.DotNetBar.SuperGrid.GridPanel).Name.IndexOf("DetailMis") > -1)
                    {
                        InitGridMeasure(e.GridContainer.Rows[0] as DevComponents.DotNetBar.SuperGrid.GridPanel);

                        // The container being expanded is the point's own row, so its data item is
                        // the TopoPoint that owns the panel.
                        ValbeRel.Document.Survey.TopoPoint point = ((DevComponents.DotNetBar.SuperGrid.GridRow)e.GridContainer).DataItem as ValbeRel.Document.Survey.TopoPoint;
                        LoadMeasureFromPoint(point);
                       

                        (e.GridContainer.Rows[0] as DevComponents.DotNetBar.SuperGrid.GridPanel).DataSource = point.Measures;
                    }
                }
            }
        }
        #endregion

        #region "InsertRow"

        /// <summary>
        /// Opens the point entry dialog repeatedly. Each OK creates a point of this table's type,
        /// fills it from the dialog and inserts it at rowIndex. The loop ends on Cancel or when the
        /// dialog's ContinueAdd is false. The grid's popup menu stays disabled until the dialog is
        /// disposed.
        /// </summary>
        private void grdPoint_InsertRowButtonClick(int rowIndex)
        {
            int ind;
            LorleTor.PointType ptype = LorleTor.PointType.TopoPoint;

            if (m_TableType == TablePointType.tableRefPoints)
                ptype = LorleTor.PointType.RefPoint;

            this.grdPoint.DisablePopupMenu();

            ValbeRel.Document.Survey.FormEditTopoPoint dial = new ValbeRel.Document.Survey.FormEditTopoPoint(m_document, m_TableType == TablePointType.tableRefPoints);
            using (dial)
            {
                while (dial.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    ValbeRel.Document.Survey.TopoPoint point = new ValbeRel.Document.Survey.TopoPoint(m_document.ActiveSurvey, ptype);

                    dial.SetDataPoint(point);

                    m_document.ActiveSurvey.AddTopoPoint(rowIndex, point, true, true, false);

                    // When ContinueAdd is false, the loop ends right after the insert, without
                    // scrolling or selecting.
                    if (!dial.ContinueAdd)
                        break;

                    // A negative rowIndex is passed unchanged on every pass, and the last grid row
                    // is used for scrolling. A non-negative one moves down by one after each
                    // insert, for example 4, then 5, then 6, so consecutive points keep their
                    // entry order.
                    ind = rowIndex;
                    if (ind < 0)
                        ind = grdPoint.PrimaryGrid.Rows.Count - 1;

                    grdPoint.PrimaryGrid.Rows[ind].EnsureVisible();
                    grdPoint.SelectRow(ind - 1);

                    if (rowIndex >= 0)
                        rowIndex++;
                }
            }
            this.grdPoint.EnablePopupMenu();
        }

		#endregion

		#region "handler mouse per editing punto"
		/// <summary>
		/// Only left-button double clicks open the edit dialog, on page 0.
		/// </summary>
		private void grdPoint_RowDoubleClick(object sender, DevComponents.DotNetBar.SuperGrid.GridRowDoubleClickEventArgs e)
        {
            if (e.MouseEventArgs.Button == System.Windows.Forms.MouseButtons.Left)
				EditPoint(0);
        }
        #endregion

		#region "cell editing"

		/// <summary>
		/// Each branch is chosen by the edited column's bound property name. In LLH mode the
		/// coordinate columns are bound to "Longitude", "Latitude" and "Height", so the elevation
		/// branch does not run then. Name edits are checked for valid characters and duplicates,
		/// and a code edit fills in the point's description.
		/// </summary>
		private void grdPoint_CellValidating(object sender, DevComponents.DotNetBar.SuperGrid.GridCellValidatingEventArgs e)
        {
            if (grdPoint.PrimaryGrid.Columns[e.GridCell.ColumnIndex].DataPropertyName == "ZElevation")
            {
                if (e.GridCell.GridRow == null) return;
                ValbeRel.Document.Survey.TopoPoint tpoint = e.GridCell.GridRow.DataItem as ValbeRel.Document.Survey.TopoPoint;
                if (tpoint != null)
                {
                    // Only an empty string marks the elevation as undefined and resets Z to 0; a
                    // null formatted value does not match.
                    if (e.FormattedValue as string == "") //imposto come non definito
                    {
                        tpoint.HasPointElevation = false;
                        tpoint.Z = 0;
                    }
                }
            }
            else if (grdPoint.PrimaryGrid.Columns[e.GridCell.ColumnIndex].DataPropertyName == "PointName")
            {
				ValbeRel.Document.Survey.TopoPoint tpoint;

                // Two checks run in order: allowed characters through ValidNameExt, then
                // uniqueness among points of this table's type. The first one that fails stops the
                // other.
                if (LorleTor.Common.ValidNameExt(e.Value.ToString())==false){
                    // CancelEdit restores the cell, e.Cancel blocks the commit, and BeginEdit
                    // reopens the cell after the warning so the user can type again.
                    bool cancel = e.GridCell.CancelEdit();
                    e.Cancel = true;
					ElsaRix.Messages.Messages.MessageWarningOK(this, ml.ml_string(829, "I nomi dei punti possono contenere solo caratteri e numeri") );
					e.GridCell.BeginEdit(false);

				}else if (m_document.ActiveSurvey.FindPointByName(e.Value.ToString(), m_TableType == TablePointType.tableTopoPoints, m_TableType == TablePointType.tableRefPoints, out tpoint) == true)
				{
					bool cancel = e.GridCell.CancelEdit();
					e.Cancel = true;
					ElsaRix.Messages.Messages.MessageWarningOK(this, ml.ml_string(830, "Nome del punto già utilizzato"));
					e.GridCell.BeginEdit(false);
				}
			}
            else if (grdPoint.PrimaryGrid.Columns[e.GridCell.ColumnIndex].DataPropertyName == "PointCode")
            { //autocompilo la descrizione del punto
                // The matched code's Descrizione replaces the point's description; an unknown code
                // leaves it unchanged.
                ValbeRel.Document.Survey.TopoPoint tpoint = e.GridCell.GridRow.DataItem as ValbeRel.Document.Survey.TopoPoint;
                if (tpoint != null)
                {
                    ValbeRel.Document.Survey.SurveyCode s;
                    if (m_document.ActiveSurvey.FindSurveyCode(e.Value.ToString(), null, out s))
                    {
                        tpoint.PointDesc = s.Descrizione;
                    }
                }
            }
        }

        /// <summary>
        /// Blanks coordinates that hold no data, only in the main grid. Elevation shows empty when
        /// the point has no XYZ data or no elevation, and east and north show empty without XYZ
        /// data. Because the checks use bound property names, they apply only while the columns are
        /// bound to the NEZ properties.
        /// </summary>
        private void grdPoint_GetCellFormattedValue(object sender, DevComponents.DotNetBar.SuperGrid.GridGetCellFormattedValueEventArgs e)
        {
            if (e.GridPanel == grdPoint.PrimaryGrid)
            {
                if (grdPoint.PrimaryGrid.Columns[e.GridCell.ColumnIndex].DataPropertyName == "ZElevation")
                {
                    if (e.GridCell.GridRow == null) return;
                    ValbeRel.Document.Survey.TopoPoint tpoint = e.GridCell.GridRow.DataItem as ValbeRel.Document.Survey.TopoPoint;
                    if (tpoint != null)
                    {
                        if (tpoint.XYZData == false || tpoint.HasPointElevation == false)
                        {
                            e.FormattedValue = "";
                        }
                    }
                }
                else if (grdPoint.PrimaryGrid.Columns[e.GridCell.ColumnIndex].DataPropertyName == "XEast" ||
                    grdPoint.PrimaryGrid.Columns[e.GridCell.ColumnIndex].DataPropertyName == "YNorth")
                {
                    if (e.GridCell.GridRow == null) return;
                    ValbeRel.Document.Survey.TopoPoint tpoint = e.GridCell.GridRow.DataItem as ValbeRel.Document.Survey.TopoPoint;
                    if (tpoint != null)
                    {
                        if (tpoint.XYZData == false)
                        {
                            e.FormattedValue = "";
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Gestisce la fine di un comando di disegno avviato dalla tabella
		/// </summary>
		private void grdPoint_EndEditFromPopupCommand()
        {
            // Nothing happens without an active CAD document; otherwise the CAD command action's
            // Undo is called with a label.
            if (m_document.ActiveCAD.ActiveDocument == null)
                return;
            bool cmi = m_document.ActiveCAD.ActiveDocument.CommandAction.Undo("Inserimento punti topografici");

        }
        #endregion

        #region "EditCopyPaste on grid"

        /// <summary>
        /// Gestisce l'inizio di un comando di copy paste avviato dalla tabella
        /// </summary>
        private void grdPoint_BeginEditFromPopupCommand()
        {
            // Same guard and Undo call as the end handler, with a different label.
            if (m_document.ActiveCAD.ActiveDocument == null)
                return;
            bool cmi = m_document.ActiveCAD.ActiveDocument.CommandAction.Undo("Edit copy paste entities");
        }
        #endregion

        #region "Gestione immagini nella griglia"

		/// <summary>
		/// Clicking an image cell opens the point dialog on page 1 instead of page 0.
		/// </summary>
		private void grdPoint_ClickImageColumn()
		{
			EditPoint(1);
		}
		#endregion

		#region "navigator"

		/// <summary>
		/// The expand button only shows a toast for 3000 ms, centred on the grid and tinted with
		/// the current metro base colour, asking the user to pick a point.
		/// </summary>
		private void navGrid_OnExpandButtonClick(object sender, EventArgs e)
        {
			DevComponents.DotNetBar.ToastNotification.CustomGlowColor = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor;
			DevComponents.DotNetBar.ToastNotification.Show(this.grdPoint, ml.ml_string(1151, "Selezionare un punto      "),
				null, 3000, eToastGlowColor.Custom, eToastPosition.MiddleCenter);

        }
        private void navGrid_OnEditButtonClick(object sender, EventArgs e)
        {		        
			EditPoint(0);
        }

        /// <summary>
        /// Looks up the active row's point by name in the active form document; nothing happens
        /// without an active document, an active row or a TopoPoint item.
        /// </summary>
        private void navGrid_OnSearchButtonClick(object sender, EventArgs e)
        {
            FormDocument document = MainForm.ActiveFormDocument;
            if (document != null)
            {
                if (grdPoint.ActiveRow != null)
                {
                    ValbeRel.Document.Survey.TopoPoint point = ((DevComponents.DotNetBar.SuperGrid.GridRow)grdPoint.ActiveRow).DataItem as ValbeRel.Document.Survey.TopoPoint;
                    if (point != null)
                    {
                        document.FindTopoPoint(point.PointName, false);
                    }
                }
            }
        }
        #endregion

        #region "GridMisure"
        /// <summary>
        /// Adds the nested measure panel to a point row only when the point has at least one
        /// measure and the row has no child rows yet, so repeated calls add at most one panel. The
        /// panel name starts with "DetailMis", which grdPoint_BeforeExpand looks for; columns and
        /// data are filled at expand time, not here. BeginUpdate and EndUpdate bracket the work
        /// even when nothing is added.
        /// </summary>
        public void CreateGridMeasure(DevComponents.DotNetBar.SuperGrid.GridRow row)
        {
            this.grdPoint.BeginUpdate();
            ValbeRel.Document.Survey.TopoPoint point = row.DataItem as ValbeRel.Document.Survey.TopoPoint;
            if (point != null)
            {
                if (point.Measures.Count > 0)
                {
                    if (row.Rows.Count == 0)
                    {
                        DevComponents.DotNetBar.SuperGrid.GridPanel GridMis = new DevComponents.DotNetBar.SuperGrid.GridPanel();

                        GridMis.Name = "DetailMis" + point.PointName;
                        GridMis.ShowRowGridIndex = true;
                        GridMis.AllowRowDelete = false;
                        GridMis.AllowRowInsert = false;
                        GridMis.AutoGenerateColumns = false;
                        GridMis.EnableFiltering = false;
                        GridMis.AutoSelectNewBoundRows = false;
                        GridMis.AutoSelectDeleteBoundRows = false;
                        GridMis.AllowSelection = false;
                        GridMis.ColumnAutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.AllCells;
                        GridMis.DefaultRowHeight = 50;
                        GridMis.DefaultVisualStyles.CellStyles.ReadOnly.TextColor = System.Drawing.SystemColors.WindowText;
                        GridMis.DefaultVisualStyles.GridPanelStyle.VerticalLineColor = System.Drawing.Color.LightGray;
                        // These casts require the global renderer to be an Office2007Renderer; any
                        // other renderer type makes them throw.
                        GridMis.DefaultVisualStyles.CellStyles.Selected.Background.Color1 = ((DevComponents.DotNetBar.Rendering.Office2007Renderer)DevComponents.DotNetBar.Rendering.GlobalManager.Renderer).ColorTable.ButtonItemColors[0].Checked.Background.Start;
                        GridMis.DefaultVisualStyles.CellStyles.Selected.TextColor = ((DevComponents.DotNetBar.Rendering.Office2007Renderer)DevComponents.DotNetBar.Rendering.GlobalManager.Renderer).ColorTable.ButtonItemColors[0].Checked.Text;
                        GridMis.DefaultVisualStyles.CellStyles.ReadOnlySelected.Background.Color1 = ((DevComponents.DotNetBar.Rendering.Office2007Renderer)DevComponents.DotNetBar.Rendering.GlobalManager.Renderer).ColorTable.ButtonItemColors[0].Checked.Background.Start;
                        GridMis.DefaultVisualStyles.CellStyles.ReadOnlySelected.TextColor = ((DevComponents.DotNetBar.Rendering.Office2007Renderer)DevComponents.DotNetBar.Rendering.GlobalManager.Renderer).ColorTable.ButtonItemColors[0].Checked.Text;
                        GridMis.DefaultVisualStyles.CellStyles.Default.Background.Color1 = System.Drawing.Color.White;
                        GridMis.DefaultVisualStyles.CellStyles.SelectedMouseOver.Background.Color1 = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor;
                        GridMis.DefaultVisualStyles.CellStyles.SelectedMouseOver.TextColor = System.Drawing.Color.White;
                        GridMis.DefaultVisualStyles.CellStyles.ReadOnlySelectedMouseOver.Background.Color1 = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor;
                        GridMis.DefaultVisualStyles.RowStyles.Default.RowHeaderStyle.ActiveRowBackground.Color1 = ((DevComponents.DotNetBar.Rendering.Office2007Renderer)DevComponents.DotNetBar.Rendering.GlobalManager.Renderer).ColorTable.ButtonItemColors[0].Checked.Background.Start;
                        GridMis.DefaultVisualStyles.ColumnHeaderStyles.Default.Background.Color1 = System.Drawing.Color.FromArgb(195, 195, 195);
                        GridMis.DefaultVisualStyles.ColumnHeaderRowStyles.Default.RowHeader.Background.Color1 = System.Drawing.Color.FromArgb(195, 195, 195);
                        GridMis.DefaultVisualStyles.ColumnHeaderRowStyles.Selected.RowHeader.Background.Color1 = System.Drawing.Color.FromArgb(195, 195, 195);
                        GridMis.DefaultVisualStyles.ColumnHeaderRowStyles.ReadOnly.RowHeader.Background.Color1 = System.Drawing.Color.FromArgb(195, 195, 195);
                        GridMis.DefaultVisualStyles.ColumnHeaderStyles.ReadOnly.Background.Color1 = System.Drawing.Color.FromArgb(195, 195, 195);
                        GridMis.DefaultVisualStyles.RowStyles.Default.RowHeaderStyle.Background.Color1 = System.Drawing.Color.FromArgb(195, 195, 195);
                        GridMis.DefaultVisualStyles.ColumnHeaderRowStyles.Default.IndicatorBackground.Color1 = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor;
                        GridMis.DefaultVisualStyles.ColumnHeaderRowStyles.Default.IndicatorBorderColor = System.Drawing.Color.Gray;
                        GridMis.DefaultVisualStyles.ColumnHeaderRowStyles.Empty.IndicatorBackground.Color1 = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor;
                        GridMis.DefaultVisualStyles.ColumnHeaderRowStyles.Empty.IndicatorBorderColor = System.Drawing.Color.Gray;
                        GridMis.DefaultVisualStyles.ColumnHeaderRowStyles.MouseOver.IndicatorBackground.Color1 = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor;
                        GridMis.DefaultVisualStyles.ColumnHeaderRowStyles.MouseOver.IndicatorBorderColor = System.Drawing.Color.Gray;
                        GridMis.DefaultVisualStyles.ColumnHeaderRowStyles.Selected.IndicatorBorderColor = System.Drawing.Color.Gray;
                        GridMis.DefaultVisualStyles.ColumnHeaderRowStyles.Selected.IndicatorBackground.Color1 = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor;
                        GridMis.DefaultVisualStyles.ColumnHeaderRowStyles.SelectedMouseOver.IndicatorBackground.Color1 = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor;
                        GridMis.DefaultVisualStyles.ColumnHeaderRowStyles.SelectedMouseOver.IndicatorBorderColor = System.Drawing.Color.Gray;
                        GridMis.RowHeaderIndexOffset = 1;

                        row.Rows.Add(GridMis);

                    }
                }

            }
            this.grdPoint.EndUpdate();

		}


        /// <summary>
        /// Adds the measure columns to a nested panel only when it has none, so repeated expands do
        /// not duplicate them. All columns are read-only; every column except the description has a
        /// fixed width with no auto-size and no fill weight. They bind to the measure objects'
        /// properties by name.
        /// </summary>
        private void InitGridMeasure(DevComponents.DotNetBar.SuperGrid.GridPanel grid)
        {
            if (grid.Columns.Count == 0)
            {
                DevComponents.DotNetBar.SuperGrid.GridColumn gcol;
                gcol = new DevComponents.DotNetBar.SuperGrid.GridColumn("F_ICONADD");
                gcol.HeaderText = ml.ml_string(1134, "Info"); ;
                gcol.Width = 40;
                gcol.FillWeight = 0;
                gcol.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.None;

                // The icon column draws the measure's Icon value as a centred image from
                // imgListMis24.
                gcol.EditorType = typeof(MIRITIA.Components.GridImageListEditControl);
                gcol.EditorParams = new object[] { imgListMis24, DevComponents.DotNetBar.SuperGrid.ImageSizeMode.Centered };

                gcol.CellStyles.Default.Margin.Left = 2;
                gcol.EnableHeaderMarkup = true;
                gcol.DataPropertyName = "Icon";
                gcol.ReadOnly = true;

                int iCol = grid.Columns.Add(gcol);

                gcol = new DevComponents.DotNetBar.SuperGrid.GridColumn("F_SEND_MIS");
                gcol.HeaderText = ml.ml_string(1135, "Stazione/GPS REF");;
                gcol.Width = 120;
                gcol.FillWeight = 0;
                gcol.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.None;

                gcol.CellStyles.Default.Margin.Left = 2;
                gcol.EnableHeaderMarkup = true;
                gcol.DataPropertyName = "PointNameDerived";
                gcol.ReadOnly = true;

                grid.Columns.Add(gcol);

                gcol = new DevComponents.DotNetBar.SuperGrid.GridColumn("F_REC_MIS");
                gcol.HeaderText = ml.ml_string(1136, "Ricevitore/GPS LS");;
                gcol.Width = 120;
                gcol.FillWeight = 0;
                gcol.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.None;

                gcol.CellStyles.Default.Margin.Left = 2;
                gcol.EnableHeaderMarkup = true;
                gcol.DataPropertyName = "PointNameBack";
                gcol.ReadOnly = true;

                grid.Columns.Add(gcol);

                gcol = new DevComponents.DotNetBar.SuperGrid.GridColumn("F_DIST");
                // The header spans two lines through the embedded newline, joining two localized
                // strings.
                gcol.HeaderText = "" + ml.ml_string(988, "Quota") + "\n" + "(" + ml.ml_string(1152, "") + ")";
                gcol.Width = 120;
                gcol.FillWeight = 0;
                gcol.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.None;
                gcol.RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
                gcol.CellStyles.Default.Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleRight;
                gcol.CellStyles.Default.Margin.Left = 2;
                gcol.EnableHeaderMarkup = true;
                gcol.DataPropertyName = "VectorDistance";
                gcol.ReadOnly = true;

                int iCol1 = grid.Columns.Add(gcol);

                gcol = new DevComponents.DotNetBar.SuperGrid.GridColumn("F_POINTNAME");
                gcol.HeaderText = ml.ml_string(167, "Nome");
                gcol.Width = 120;
                gcol.FillWeight = 0;
                gcol.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.None;

                gcol.CellStyles.Default.Margin.Left = 2;
                gcol.EnableHeaderMarkup = true;
                gcol.DataPropertyName = "PointName";
                gcol.ReadOnly = true;

                grid.Columns.Add(gcol);

                gcol = new DevComponents.DotNetBar.SuperGrid.GridColumn("F_POINTCODE");
                gcol.HeaderText = ml.ml_string(565, "Codice");
                gcol.Width = 120;
                gcol.FillWeight = 0;
                gcol.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.None;

                gcol.CellStyles.Default.Margin.Left = 2;
                gcol.EnableHeaderMarkup = true;
                gcol.DataPropertyName = "PointCode";
                gcol.ReadOnly = true;

                int iCol2 = grid.Columns.Add(gcol);

                // This column has an empty name and an empty bound property, and uses a label edit
                // control.
                gcol = new DevComponents.DotNetBar.SuperGrid.GridColumn("");
                gcol.HeaderText = ml.ml_string(304, "");
                gcol.Width = 300;
                gcol.FillWeight = 0;
                gcol.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.None;
                gcol.CellStyles.Default.Margin.Left = 2;
                gcol.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridLabelXEditControl);
                gcol.EnableHeaderMarkup = true;
                gcol.DataPropertyName = "";

                grid.Columns.Add(gcol);

                gcol = new DevComponents.DotNetBar.SuperGrid.GridColumn("F_ANGLE");
                gcol.HeaderText = "" + ml.ml_string(988, "Quota") + "\n" + "(" + ml.ml_string(1138, "Geo.") + ")";
                gcol.Width = 120;
                gcol.FillWeight = 0;
                gcol.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.None;
                gcol.RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
                gcol.CellStyles.Default.Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleRight;
                gcol.CellStyles.Default.Margin.Left = 2;
                gcol.EnableHeaderMarkup = true;
                gcol.DataPropertyName = "Angle";

                gcol.ReadOnly = true;

                int iCol3 = grid.Columns.Add(gcol);

                // Description is the only measure column that auto-sizes to its cells and carries
                // a fill weight.
                gcol = new DevComponents.DotNetBar.SuperGrid.GridColumn("F_POINTDESC");
                gcol.HeaderText = ml.ml_string(530, "Descrizione");
                gcol.Width = 180;
                gcol.FillWeight = 180;

                gcol.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.AllCells;
                gcol.CellStyles.Default.Margin.Left = 2;
                gcol.EnableHeaderMarkup = true;
                gcol.DataPropertyName = "PointDesc";
                gcol.ReadOnly = true;

                int iCol4 = grid.Columns.Add(gcol);
            }
        }

        

        /// <summary>
        /// Rebuilds the point's Measures list. It clears the list, then adds each survey measure
        /// whose PointName equals the point's name with exact, case-sensitive string comparison; a
        /// null point is ignored. Each call scans every survey measure, and both row activation and
        /// expand call it.
        /// </summary>
        public void LoadMeasureFromPoint(ValbeRel.Document.Survey.TopoPoint point)
        {
            if (point != null)
            {
                point.Measures.Clear();
                for (int i = 0; i < m_document.ActiveSurvey.Measures.Count; i++)
                {
                    if (m_document.ActiveSurvey.Measures[i].PointName == point.PointName)
                        point.Measures.Add(m_document.ActiveSurvey.Measures[i]);
                }
            }
        }
        #endregion 

		#region "units"
        /// <summary>
        /// NEZ setup. While NEZ is checked, it writes the coordinate names into the button text,
        /// sets the three headers and orders the east and north display positions. Whatever button
        /// is checked, it then switches east and north to distance editors and refreshes them, and
        /// finally calls SetUnits, which needs those distance editors in place.
        /// </summary>
        public void SetColumnProperties()
        {
            this.grdPoint.BeginUpdate();
            if (btnNEZ.Checked == true)
            {
                int iCol1, iCol2;

                //imposto i nomi di colonna
                if (m_document.DocumentSettings.Coordinates.CoordOrderXY)
                {
                    // With names E, N and H, for example, the text becomes "NEZ [ENH]" in XY order
                    // and "NEZ [NEH]" otherwise.
                    btnNEZ.Text = "NEZ [" + m_document.DocumentSettings.Coordinates.EastName + m_document.DocumentSettings.Coordinates.NorthName + m_document.DocumentSettings.Coordinates.ElevName + "]";
                }
                else
                {
                    btnNEZ.Text = "NEZ [" + m_document.DocumentSettings.Coordinates.NorthName + m_document.DocumentSettings.Coordinates.EastName + m_document.DocumentSettings.Coordinates.ElevName + "]";
                }

                btnNEZ.Refresh();

                grdPoint.PrimaryGrid.Columns["F_EAST"].HeaderText = m_document.DocumentSettings.Coordinates.EastName;
                grdPoint.PrimaryGrid.Columns["F_NORTH"].HeaderText = m_document.DocumentSettings.Coordinates.NorthName;
                grdPoint.PrimaryGrid.Columns["F_ELEV"].HeaderText = m_document.DocumentSettings.Coordinates.ElevName;

                // The two current display slots are kept and reassigned, with the lower slot going
                // to the column that should come first. For XY order with F_EAST at 4 and F_NORTH
                // at 3, F_EAST gets 3 and F_NORTH gets 4; elevation is untouched.
                iCol1 = grdPoint.PrimaryGrid.Columns["F_EAST"].DisplayIndex;
                iCol2 = grdPoint.PrimaryGrid.Columns["F_NORTH"].DisplayIndex;

                //imposto ordine di visualizzazione
                if (m_document.DocumentSettings.Coordinates.CoordOrderXY)
                {
                    if (iCol2 < iCol1)
                    {
                        grdPoint.PrimaryGrid.Columns["F_EAST"].DisplayIndex = iCol2;
                        grdPoint.PrimaryGrid.Columns["F_NORTH"].DisplayIndex = iCol1;
                    }
                    else
                    {
                        grdPoint.PrimaryGrid.Columns["F_EAST"].DisplayIndex = iCol1;
                        grdPoint.PrimaryGrid.Columns["F_NORTH"].DisplayIndex = iCol2;
                    }
                }
                else
                {
                    if (iCol2 < iCol1)
                    {
                        grdPoint.PrimaryGrid.Columns["F_NORTH"].DisplayIndex = iCol2;
                        grdPoint.PrimaryGrid.Columns["F_EAST"].DisplayIndex = iCol1;
                    }
                    else
                    {
                        grdPoint.PrimaryGrid.Columns["F_NORTH"].DisplayIndex = iCol1;
                        grdPoint.PrimaryGrid.Columns["F_EAST"].DisplayIndex = iCol2;
                    }
                }

            }

            // The editor types are replaced because the LLH path may have set lat/lon editors;
            // RefreshEditor then updates the new controls.
            grdPoint.PrimaryGrid.Columns["F_EAST"].EditorType = typeof(MIRITIA.Components.GridDistanceEditControl);
            grdPoint.PrimaryGrid.Columns["F_NORTH"].EditorType = typeof(MIRITIA.Components.GridDistanceEditControl);

            ((MIRITIA.Components.GridDistanceEditControl)(grdPoint.PrimaryGrid.Columns["F_EAST"].EditControl)).RefreshEditor();
            ((MIRITIA.Components.GridDistanceEditControl)(grdPoint.PrimaryGrid.Columns["F_NORTH"].EditControl)).RefreshEditor();

            this.grdPoint.EndUpdate();
            // The layout is invalidated after EndUpdate so the changed headers and editors are
            // laid out again.
            grdPoint.PrimaryGrid.InvalidateLayout();

            // SetUnits comes last, since it casts the edit and render controls to the distance
            // editor set just above.
            SetUnits();
        }

        /// <summary>
        /// LLH setup, run only while btnLLH reports checked. It sets localized headers and lat/lon
        /// editors on east and north, flagging east as longitude and north as latitude. Elevation
        /// keeps its distance editor, which matches the paste path reading height as a distance;
        /// units are not reapplied here.
        /// </summary>
        public void SetColumnLLH()
        {
            if (btnLLH.Checked == true)
            {
                this.grdPoint.BeginUpdate();

                this.grdPoint.PrimaryGrid.Columns["F_EAST"].HeaderText = ml.ml_string(986, "Longitudine");
                this.grdPoint.PrimaryGrid.Columns["F_NORTH"].HeaderText = ml.ml_string(987, "Latitudine");
                this.grdPoint.PrimaryGrid.Columns["F_ELEV"].HeaderText = ml.ml_string(988, "Quota");

                grdPoint.PrimaryGrid.Columns["F_EAST"].EditorType = typeof(MIRITIA.Components.GridLatLonEditControl);
                grdPoint.PrimaryGrid.Columns["F_NORTH"].EditorType = typeof(MIRITIA.Components.GridLatLonEditControl);

                ((MIRITIA.Components.GridLatLonEditControl)(grdPoint.PrimaryGrid.Columns["F_EAST"].EditControl)).IsLatitude = false;
                ((MIRITIA.Components.GridLatLonEditControl)(grdPoint.PrimaryGrid.Columns["F_NORTH"].EditControl)).IsLatitude = true;

                ((MIRITIA.Components.GridLatLonEditControl)(grdPoint.PrimaryGrid.Columns["F_EAST"].EditControl)).RefreshEditor();
                ((MIRITIA.Components.GridLatLonEditControl)(grdPoint.PrimaryGrid.Columns["F_NORTH"].EditControl)).RefreshEditor();

                this.grdPoint.EndUpdate();
                grdPoint.PrimaryGrid.InvalidateLayout();
            }
        }
        /// <summary>
        /// East and north use the coordinate decimal count from settings, elevation its own; the
        /// edit and render controls are both set so shown and edited values match.
        /// </summary>
        public void SetUnits()
        {

            ((MIRITIA.Components.GridDistanceEditControl)(grdPoint.PrimaryGrid.Columns["F_EAST"].EditControl)).DistanceUnits = m_document.DocumentSettings.Units.DistanceUnit;
            ((MIRITIA.Components.GridDistanceEditControl)(grdPoint.PrimaryGrid.Columns["F_EAST"].EditControl)).DecDigits = (int)m_document.DocumentSettings.Precision.CoordsDecs;
            ((MIRITIA.Components.GridDistanceEditControl)(grdPoint.PrimaryGrid.Columns["F_EAST"].RenderControl)).DistanceUnits = m_document.DocumentSettings.Units.DistanceUnit;
            ((MIRITIA.Components.GridDistanceEditControl)(grdPoint.PrimaryGrid.Columns["F_EAST"].RenderControl)).DecDigits = (int)m_document.DocumentSettings.Precision.CoordsDecs;

            ((MIRITIA.Components.GridDistanceEditControl)(grdPoint.PrimaryGrid.Columns["F_NORTH"].EditControl)).DistanceUnits = m_document.DocumentSettings.Units.DistanceUnit;
            ((MIRITIA.Components.GridDistanceEditControl)(grdPoint.PrimaryGrid.Columns["F_NORTH"].EditControl)).DecDigits = (int)m_document.DocumentSettings.Precision.CoordsDecs;
            ((MIRITIA.Components.GridDistanceEditControl)(grdPoint.PrimaryGrid.Columns["F_NORTH"].RenderControl)).DistanceUnits = m_document.DocumentSettings.Units.DistanceUnit;
            ((MIRITIA.Components.GridDistanceEditControl)(grdPoint.PrimaryGrid.Columns["F_NORTH"].RenderControl)).DecDigits = (int)m_document.DocumentSettings.Precision.CoordsDecs;

            ((MIRITIA.Components.GridDistanceEditControl)(grdPoint.PrimaryGrid.Columns["F_ELEV"].EditControl)).DistanceUnits = m_document.DocumentSettings.Units.DistanceUnit;
            ((MIRITIA.Components.GridDistanceEditControl)(grdPoint.PrimaryGrid.Columns["F_ELEV"].EditControl)).DecDigits = (int)m_document.DocumentSettings.Precision.ElevationDecs;
            ((MIRITIA.Components.GridDistanceEditControl)(grdPoint.PrimaryGrid.Columns["F_ELEV"].RenderControl)).DistanceUnits = m_document.DocumentSettings.Units.DistanceUnit;
            ((MIRITIA.Components.GridDistanceEditControl)(grdPoint.PrimaryGrid.Columns["F_ELEV"].RenderControl)).DecDigits = (int)m_document.DocumentSettings.Precision.ElevationDecs;

        }
        #endregion

		#region "bottoniSopra"

		/// <summary>
		/// Rebinds the three coordinate columns to projected properties, then rebuilds headers,
		/// editors and units. Only bindings and column setup change; the points themselves are not
		/// modified.
		/// </summary>
		private void btnNEZ_Click(object sender, EventArgs e)
        {
            grdPoint.PrimaryGrid.Columns["F_EAST"].DataPropertyName = "XEast";
            grdPoint.PrimaryGrid.Columns["F_NORTH"].DataPropertyName = "YNorth";
            grdPoint.PrimaryGrid.Columns["F_ELEV"].DataPropertyName = "ZElevation";
            SetColumnProperties();
        }

        /// <summary>
        /// Rebinds the columns to geographic properties. From then on, the property-name checks in
        /// the validation and formatting handlers no longer match these columns.
        /// </summary>
        private void btnLLH_Click(object sender, EventArgs e)
        {
            grdPoint.PrimaryGrid.Columns["F_EAST"].DataPropertyName = "Longitude";
            grdPoint.PrimaryGrid.Columns["F_NORTH"].DataPropertyName = "Latitude";
            grdPoint.PrimaryGrid.Columns["F_ELEV"].DataPropertyName = "Height";
            SetColumnLLH();
        }
        #endregion	

		#region "Edit point"

		/// <summary>
		/// Opens the point dialog for the active row on the given page: 0 from a double click or
		/// the edit button, 1 from the image column. The row is first scrolled into view and
		/// selected; with no active row nothing happens.
		/// </summary>
		private void EditPoint(int page)
        {
            if (grdPoint.ActiveRow != null)
            {
                this.grdPoint.DisablePopupMenu();

                ((DevComponents.DotNetBar.SuperGrid.GridRow)grdPoint.ActiveRow).EnsureVisible();
                // Selection follows the active row's index so the edited point stays highlighted
                // while the modal dialog is open.
                grdPoint.SelectRow(grdPoint.ActiveRow.Index);

                ValbeRel.Document.Survey.TopoPoint point = ((DevComponents.DotNetBar.SuperGrid.GridRow)grdPoint.ActiveRow).DataItem as ValbeRel.Document.Survey.TopoPoint;
                if (point != null)
                {
                    ValbeRel.Document.Survey.FormEditTopoPoint dial = new ValbeRel.Document.Survey.FormEditTopoPoint(m_document, point, page);
                    using (dial)
                    {
                        dial.ShowDialog();
                    }

                }
                // The popup menu is re-enabled whether or not the row held a TopoPoint.
                this.grdPoint.EnablePopupMenu();
            }
        }

		#endregion

		
	}
}
