/*
 * Shows the active survey's measures in a grid with a navigator bar, and lets the user add, edit,
 * copy, paste, delete and filter them. The constructor builds two toggle buttons, then
 * InitializeGridMeasure defines the columns, subscribes the grid and navigator events and adds
 * those buttons to the navigator. SetDataSource must be called afterwards to bind the measure list
 * and the point-code combo, and SetColumnProperties applies distance units and decimals from the
 * document settings. Note-type measures are handled apart throughout: most of their cells are
 * blanked, they cannot be edited in place, and a filter on the hidden Data column hides them
 * unless the note toggle is checked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using PhotoControl = DevComponents.DotNetBar.Controls.ReflectionImage;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.Control;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Serialize;
using VectorDraw.Professional.Dialogs;
using VectorDraw.Professional.ComponentModel;
using VectorDraw.Render;
using VectorDraw.Professional.Primitives;
using VectorDraw.Actions.vdPrompt;
using VectorDraw.Professional.Actions;
using VectorDraw.Professional.Constants;
using VectorDraw.Actions.vdCommand;
using VectorDraw.Geometry;
using VectorDraw.Professional.ArgsList;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using MIRITIA;
using MIRITIA.Components;
using ValbeRel.Document.Survey;

namespace ValbeRel.Document
{
    /// <summary>
    /// Hosts grdMeasures with navGrid as its navigator; nearly every handler reaches the survey and
    /// CAD document through m_document, so it must be set and have an ActiveSurvey before data is
    /// bound.
    /// </summary>
    public class ucTableMeasures : UserControl
    {
        private System.ComponentModel.IContainer components;
        private MIRITIA.Components.Navigator navGrid;
        private System.Windows.Forms.ImageList imgList24;
        private DevComponents.DotNetBar.StyleManagerAmbient styleManagerAmbient1;
        public MIRITIA.Components.GridBase grdMeasures;
        /// <summary>
        /// Gives access to the active survey (measures, codes, add and delete), the active CAD
        /// document (redraw, undo, copy id) and the unit and precision settings.
        /// </summary>
        private OfficeDocument m_document;        
        /// <summary>
        /// Toggle that swaps the Layer, Photo and Audio columns for the four Channel columns.
        /// </summary>
        private ButtonItem btnGPSData;
        /// <summary>
        /// When checked, Note measures are listed; when unchecked, the filter on the Data column
        /// hides them.
        /// </summary>
        private ButtonItem btnFilterNote;

        public ucTableMeasures(OfficeDocument document)
        {
            // Must run first so navGrid and grdMeasures exist before InitializeGridMeasure adds
            // columns and puts the two buttons into navGrid.Items.
            InitializeComponent();

            m_document = document;

            // Both buttons have to be created before InitializeGridMeasure runs, because it adds
            // them to the navigator.
            btnGPSData = new ButtonItem();
            btnGPSData.BeginGroup = true;
            btnGPSData.AutoCheckOnClick = true;
            btnGPSData.Image = Properties.Resources.PositionPress24;            
            btnGPSData.Click += new EventHandler(btnGPSData_Click);

            btnFilterNote = new ButtonItem();
            btnFilterNote.BeginGroup = true;
            btnFilterNote.AutoCheckOnClick = true;            
            // The caption is built around the localized "Note" string, so it follows the active
            // language.
            btnFilterNote.Text = "Show point " + MultiLang.ml.ml_string(1286, "Note") + " (not in filter)";
            // Starting unchecked means the first SetDataSource call applies the filter that hides
            // notes.
            btnFilterNote.Checked = false;
            // Index 5 is the entry keyed "Note" in imgList24, which InitializeComponent assigns to
            // navGrid.Images.
            btnFilterNote.ImageIndex = 5; //non serve ad altro                         
            btnFilterNote.ButtonStyle = eButtonStyle.ImageAndText;
            btnFilterNote.Click += new EventHandler(btnFilterNote_Click);

            // Defines the columns and wires the events; it depends on both buttons above existing
            // already.
            InitializeGridMeasure();           

            navGrid.TextBox.TextBox.BackColor = Color.White;
        }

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucTableMeasures));
            DevComponents.DotNetBar.SuperGrid.Style.Background background1 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.Background background2 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.Background background3 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.Background background4 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.Background background5 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.Background background6 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.Background background7 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.Background background8 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.Background background9 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.Background background10 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.BaseTreeButtonVisualStyle baseTreeButtonVisualStyle1 = new DevComponents.DotNetBar.SuperGrid.Style.BaseTreeButtonVisualStyle();
            DevComponents.DotNetBar.SuperGrid.Style.Background background11 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.BaseTreeButtonVisualStyle baseTreeButtonVisualStyle2 = new DevComponents.DotNetBar.SuperGrid.Style.BaseTreeButtonVisualStyle();
            DevComponents.DotNetBar.SuperGrid.Style.Background background12 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.Background background13 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.Background background14 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            this.imgList24 = new System.Windows.Forms.ImageList(this.components);
            this.styleManagerAmbient1 = new DevComponents.DotNetBar.StyleManagerAmbient(this.components);
            this.navGrid = new MIRITIA.Components.Navigator();
            this.grdMeasures = new MIRITIA.Components.GridBase();
            this.SuspendLayout();
            // 
            // imgList24
            // 
            this.imgList24.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList24.ImageStream")));
            this.imgList24.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList24.Images.SetKeyName(0, "MeasureGPSRover");
            this.imgList24.Images.SetKeyName(1, "MeasureGPSDistDist");
            this.imgList24.Images.SetKeyName(2, "MeasureGPSAlignOffset");
            this.imgList24.Images.SetKeyName(3, "MeasureTPSStd");
            this.imgList24.Images.SetKeyName(4, "MeasureTPSOffsetHA");
            this.imgList24.Images.SetKeyName(5, "Note");
            this.imgList24.Images.SetKeyName(6, "MeasureTPSF1F2");
            this.imgList24.Images.SetKeyName(7, "MeasureTPSOffsetDist");
            this.imgList24.Images.SetKeyName(8, "MeasureTPSOffsetVA");
            // 
            // navGrid
            // 
            this.navGrid.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.navGrid.ContainerControlProcessDialogKey = true;
            this.navGrid.DataSource = null;
            resources.ApplyResources(this.navGrid, "navGrid");
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.navGrid, DevComponents.DotNetBar.eAmbientSettings.Custom);
            this.navGrid.Images = this.imgList24;
            this.navGrid.LicenseKey = "DOTNETBAR-LICENSE-KEY-PLACEHOLDER";
            this.navGrid.Name = "navGrid";  
            //
            // grdMeasures
            // 
            this.grdMeasures.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            resources.ApplyResources(this.grdMeasures, "grdMeasures");
            this.grdMeasures.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.grdMeasures.ForeColor = System.Drawing.Color.Black;
            this.grdMeasures.GridNavigator = this.navGrid;
            this.grdMeasures.InsertRowAsButton = false;
            this.grdMeasures.LicenseKey = "DOTNETBAR-LICENSE-KEY-PLACEHOLDER";
            this.grdMeasures.Name = "grdMeasures";
            this.grdMeasures.PrimaryGrid.ActiveRowIndicatorStyle = DevComponents.DotNetBar.SuperGrid.ActiveRowIndicatorStyle.Both;
            this.grdMeasures.PrimaryGrid.AllowRowDelete = true;
            this.grdMeasures.PrimaryGrid.AllowRowInsert = true;
            this.grdMeasures.PrimaryGrid.AutoGenerateColumns = false;
            this.grdMeasures.PrimaryGrid.AutoSelectNewBoundRows = false;
            this.grdMeasures.PrimaryGrid.ColumnAutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.grdMeasures.PrimaryGrid.ColumnHeaderClickBehavior = DevComponents.DotNetBar.SuperGrid.ColumnHeaderClickBehavior.Select;
            this.grdMeasures.PrimaryGrid.DefaultRowHeight = 25;
            background1.Color1 = System.Drawing.Color.White;
            this.grdMeasures.PrimaryGrid.DefaultVisualStyles.CellStyles.Default.Background = background1;            
            background2.Color1 = System.Drawing.Color.FromArgb(255, 176, 181);
            this.grdMeasures.PrimaryGrid.DefaultVisualStyles.CellStyles.ReadOnlySelected.Background = background2;
            this.grdMeasures.PrimaryGrid.DefaultVisualStyles.CellStyles.ReadOnlySelected.TextColor = System.Drawing.Color.Black;     
            background3.Color1 = System.Drawing.Color.FromArgb(230, 53, 66);
            this.grdMeasures.PrimaryGrid.DefaultVisualStyles.CellStyles.ReadOnlySelectedMouseOver.Background = background3;
            background4.Color1 = System.Drawing.Color.FromArgb(255, 176, 181);
            this.grdMeasures.PrimaryGrid.DefaultVisualStyles.CellStyles.Selected.Background = background4;
            this.grdMeasures.PrimaryGrid.DefaultVisualStyles.CellStyles.Selected.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdMeasures.PrimaryGrid.DefaultVisualStyles.CellStyles.Selected.TextColor = System.Drawing.Color.Black;
            background5.Color1 = System.Drawing.Color.FromArgb(230, 53, 66);
            this.grdMeasures.PrimaryGrid.DefaultVisualStyles.CellStyles.SelectedMouseOver.Background = background5;
            this.grdMeasures.PrimaryGrid.DefaultVisualStyles.CellStyles.SelectedMouseOver.TextColor = System.Drawing.Color.White;
            background6.Color1 = System.Drawing.Color.FromArgb(230, 53, 66);
            this.grdMeasures.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.Default.IndicatorBackground = background6;
            this.grdMeasures.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.Default.IndicatorBorderColor = System.Drawing.Color.Gray;
            background7.Color1 = System.Drawing.Color.FromArgb(230, 53, 66);
            this.grdMeasures.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.Empty.IndicatorBackground = background7;
            this.grdMeasures.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.Empty.IndicatorBorderColor = System.Drawing.Color.Gray;
            background8.Color1 = System.Drawing.Color.FromArgb(230, 53, 66);
            this.grdMeasures.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.MouseOver.IndicatorBackground = background8;
            this.grdMeasures.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.MouseOver.IndicatorBorderColor = System.Drawing.Color.Gray;
            background9.Color1 = System.Drawing.Color.FromArgb(230, 53, 66);
            this.grdMeasures.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.Selected.IndicatorBackground = background9;
            this.grdMeasures.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.Selected.IndicatorBorderColor = System.Drawing.Color.Gray;
            background10.Color1 = System.Drawing.Color.FromArgb(230, 53, 66);
            this.grdMeasures.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.SelectedMouseOver.IndicatorBackground = background10;
            this.grdMeasures.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.SelectedMouseOver.IndicatorBorderColor = System.Drawing.Color.Gray;
            background11.Color1 = System.Drawing.Color.White;
            this.grdMeasures.PrimaryGrid.DefaultVisualStyles.GridPanelStyle.Background = background11;            
            background12.Color1 = System.Drawing.Color.White;
            baseTreeButtonVisualStyle1.Background = background12;
            baseTreeButtonVisualStyle1.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            baseTreeButtonVisualStyle1.LineColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.grdMeasures.PrimaryGrid.DefaultVisualStyles.GridPanelStyle.SquareTreeButtonStyle.CollapseButton = baseTreeButtonVisualStyle1;
            background13.Color1 = System.Drawing.Color.White;
            baseTreeButtonVisualStyle2.Background = background13;
            baseTreeButtonVisualStyle2.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            baseTreeButtonVisualStyle2.LineColor = System.Drawing.Color.FromArgb(64, 64, 64);            
            this.grdMeasures.PrimaryGrid.DefaultVisualStyles.GridPanelStyle.SquareTreeButtonStyle.ExpandButton = baseTreeButtonVisualStyle2;
            this.grdMeasures.PrimaryGrid.DefaultVisualStyles.GridPanelStyle.TreeLineColor = System.Drawing.Color.Silver;
            this.grdMeasures.PrimaryGrid.DefaultVisualStyles.GridPanelStyle.VerticalLineColor = System.Drawing.Color.LightGray;
            background14.Color1 = System.Drawing.Color.FromArgb(230, 53, 66);
            this.grdMeasures.PrimaryGrid.DefaultVisualStyles.RowStyles.Default.RowHeaderStyle.ActiveRowBackground = background14;
            this.grdMeasures.PrimaryGrid.EnterKeySelectsNextRow = false;
            this.grdMeasures.PrimaryGrid.Header.RowHeight = 40;
            this.grdMeasures.PrimaryGrid.InsertRowImage = ((System.Drawing.Image)(resources.GetObject("grdMeasures.PrimaryGrid.InsertRowImage")));
            this.grdMeasures.PrimaryGrid.RowHeaderIndexOffset = 1;
            this.grdMeasures.PrimaryGrid.ShowRowDirtyMarker = false;
            this.grdMeasures.PrimaryGrid.ShowRowGridIndex = true;
            this.grdMeasures.PrimaryGrid.TopLeftHeaderSelectBehavior = DevComponents.DotNetBar.SuperGrid.TopLeftHeaderSelectBehavior.Both;
            this.grdMeasures.PrimaryGrid.UseAlternateRowStyle = true;
            // 
            // ucTableMeasures
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdMeasures);
            this.Controls.Add(this.navGrid);            
            this.Name = "ucTableMeasures";            
            this.ResumeLayout(false);
        }

        #endregion



        /// <summary>
        /// Columns are looked up everywhere in this class by the key passed as the first argument,
        /// so renaming a key means updating every Columns["..."] lookup. After the columns come
        /// font tweaks, the hidden columns, the insert-row button, event subscriptions and the
        /// navigator buttons, in that order; InitializeStyle is called only once all columns exist.
        /// </summary>
        private void InitializeGridMeasure()
        {
            // The measure type is drawn as an icon taken from imgList24 rather than as text.
            grdMeasures.AddDBImageListColumn("MeasureType", MultiLang.ml.ml_string(1134, "Type"), 40, true, "MeasureType", imgList24);
            // Date and time are shown and edited in the format day/month/year hours:minutes.
            grdMeasures.AddDBDatePopupColumn("Date", MultiLang.ml.ml_string(1135, "Date and Time"), 125, true, "Date", "dd/MM/yyyy HH:mm");
            grdMeasures.AddDBColumn("PointName", MultiLang.ml.ml_string(1136, "Point Name"), 100, true, "Name");
            // The header carries a localized units prefix; the actual unit and decimal count are
            // set later by SetColumnProperties.
            grdMeasures.AddDBDistanceColumn("AntennaHeight", 
                "[" + MultiLang.ml.ml_string(988, "Units") + "] " + MultiLang.ml.ml_string(1137, "h.ant.") + " ", 
                80, true, "AntennaHeight");
            grdMeasures.AddDBColumn("PointDesc", MultiLang.ml.ml_string(167, "Description"), 100, true, "PointDesc");
            // The combo starts with no list; SetDataSource points it at ActiveSurvey.SurveyCodes
            // and shows the "Codice" member.
            grdMeasures.AddDBComboMultiColumn("PointCode", MultiLang.ml.ml_string(565, "PointCode"), 100, true, "PointCode", 
                null, "PointCode", MultiLang.ml.ml_string(565, "PointCode") + "\t" + 
                MultiLang.ml.ml_string(530, "Description"), "PointCode", ComboBoxStyle.DropDown);
            grdMeasures.AddDBMultiTextColumn("PointNote", MultiLang.ml.ml_string(304, "Note"), 330, true, "PointNote");            
            grdMeasures.AddDBDistanceColumn("FieldHeight", 
                "[" + MultiLang.ml.ml_string(988, "Units") + "] " + MultiLang.ml.ml_string(1138, "Hf") + " ", 
                80, true, "FieldHeight");
            grdMeasures.AddDBColumn("Layer", MultiLang.ml.ml_string(530, "Description"), "Elevation");
            // Photo and Audio have no bound property; their cell images come from
            // grdMeasures_GetCellValue.
            grdMeasures.AddDBImageColumn("Photo", MultiLang.ml.ml_string(1139, "Photo"), 60, true, "");
            grdMeasures.AddDBImageColumn("Audio", MultiLang.ml.ml_string(1140, "Voice"), 60, true, "");          
            // The four Channel columns have no bound property and stay hidden until btnGPSData is
            // checked.
            grdMeasures.AddDBMultiTextColumn("Channel1", MultiLang.ml.ml_string(265, "Stakeout 1"), 210, true, "");
            grdMeasures.AddDBMultiTextColumn("Channel2", MultiLang.ml.ml_string(260, "Stakeout 2"), 170, true, "");
            grdMeasures.AddDBMultiTextColumn("Channel3", MultiLang.ml.ml_string(257, "Stakeout 3"), 80, true, "");
            grdMeasures.AddDBMultiTextColumn("Channel4", MultiLang.ml.ml_string(250, "Building Report"), 200, true, "");
            // Data stays hidden but must remain in the grid, because FilterNote stores the
            // note-hiding filter expression on it.
            grdMeasures.AddDBColumn("Data", "", 100, true, "Data");
            
            // Note text uses a 9-point regular font, bold when selected, in the grid's own font
            // family.
            grdMeasures.PrimaryGrid.Columns["PointNote"].CellStyles.Default.Font = new System.Drawing.Font(grdMeasures.Font.FontFamily, 9F, FontStyle.Regular);
            grdMeasures.PrimaryGrid.Columns["PointNote"].CellStyles.Selected.Font = new System.Drawing.Font(grdMeasures.Font.FontFamily, 9F, FontStyle.Bold);

            //Nasconde tutte le colonne nuove            
            grdMeasures.PrimaryGrid.Columns["Channel1"].Visible = false;
            grdMeasures.PrimaryGrid.Columns["Channel2"].Visible = false;
            grdMeasures.PrimaryGrid.Columns["Channel3"].Visible = false;            
            grdMeasures.PrimaryGrid.Columns["Channel4"].Visible = false;            
            grdMeasures.PrimaryGrid.Columns["Data"].Visible = false;
            
            // With the insert row shown as a button, a click raises InsertRowButtonClick and new
            // measures go through the dialog instead of inline entry.
            grdMeasures.InsertRowAsButton = true;
            grdMeasures.PrimaryGrid.ShowInsertRow = true;
            // Overrides the row height of 25 set in InitializeComponent so multi-line text columns
            // such as PointNote have room.
            grdMeasures.PrimaryGrid.DefaultRowHeight = 50;
            grdMeasures.PrimaryGrid.ColumnHeader.RowHeight = 40;
            grdMeasures.PrimaryGrid.AutoSelectNewBoundRows = false;            

            // Copy and paste go through ValbeRelClipboard rather than the grid's default clipboard
            // handling.
            grdMeasures.CopyToClipboard += new EventHandler_OnCopyToClipboard(grdMeasures_CopyToClipboard);
            grdMeasures.PasteFromClipboard += new EventHandler_OnPasteFromClipboard(grdMeasures_PasteFromClipboard);
            grdMeasures.RowDeleted += new EventHandler<GridRowDeletedEventArgs>(grdMeasures_RowDeleted);
            grdMeasures.InsertRowButtonClick += new EventHandler_OnInsertRowButtonClick(grdMeasures_InsertRowButtonClick);
            grdMeasures.RowDoubleClick +=new EventHandler<GridRowDoubleClickEventArgs>(grdMeasures_RowDoubleClick);
            grdMeasures.BeginEditFromPopupCommand += new EventHandler_OnBeginEditFromPopupCommand(grdMeasures_BeginEditFromPopupCommand);
            grdMeasures.EndEditFromPopupCommand += new EventHandler_OnEndEditFromPopupCommand(grdMeasures_EndEditFromPopupCommand);
            grdMeasures.ClickImageColumn += new EventHandler_OnClickImageColumn(grdMeasures_ClickImageColumn);
            // GetCellValue runs as each cell's value is fetched, which lets Note rows be blanked
            // and media icons be supplied.
            grdMeasures.GetCellValue += new EventHandler<GridGetCellValueEventArgs>(grdMeasures_GetCellValue);
            grdMeasures.CellValidating += new EventHandler<GridCellValidatingEventArgs>(grdMeasures_CellValidating);
            grdMeasures.BeginEdit += new EventHandler<GridEditEventArgs>(grdMeasures_BeginEdit);

            grdMeasures.InitializeStyle();                        
            
            // The collapse and expand buttons are hidden since the grid is flat.
            navGrid.ButtonCollapse.Visible = false;
            navGrid.ButtonExpand.Visible = false;
            int iIndex3 = navGrid.Items.Add(btnGPSData);
            int iIndex4 = navGrid.Items.Add(btnFilterNote);             
            
            // Edit, search and filter on the navigator are routed to the handlers below.
            navGrid.OnEditButtonClick += new EventHandler<EventArgs>(navGrid_OnEditButtonClick);
            navGrid.OnSearchButtonClick += new EventHandler<EventArgs>(navGrid_OnSearchButtonClick);
            navGrid.OnFilterButtonClick += new EventHandler_OnFilterButtonClick(navGrid_OnFilterButtonClick);
        }

        /// <summary>
        /// Binds the list to the grid and hands the navigator the BindingContext entry for the same
        /// source, so both share one current position. The note filter is applied again because it
        /// acts on the newly bound rows, and the PointCode combo is then given the survey's code
        /// list.
        /// </summary>
        public void SetDataSource(object datasource)
        {
            grdMeasures.PrimaryGrid.DataSource = datasource;
            navGrid.DataSource = grdMeasures.BindingContext[grdMeasures.PrimaryGrid.DataSource];

            FilterNote(btnFilterNote.Checked);

            // The cast relies on AddDBComboMultiColumn having created a GridComboBoxExEditControl
            // for this column.
            GridComboBoxExEditControl edit = (GridComboBoxExEditControl)grdMeasures.PrimaryGrid.Columns["PointCode"].EditControl;
            edit.DataSource = m_document.ActiveSurvey.SurveyCodes;
            edit.DisplayMember = "Codice";
        }

        /// <summary>
        /// Each height column has separate edit and render controls, and both get the same unit and
        /// decimal count so the displayed value matches what the user edits. Both columns use
        /// ElevationDecs because they hold heights. The updates are batched between BeginUpdate and
        /// EndUpdate, and InvalidateLayout forces the cells to be laid out again in the new format.
        /// </summary>
        public void SetColumnProperties()
        {
            grdMeasures.BeginUpdate();
            ((GridDistanceEditControl)grdMeasures.PrimaryGrid.Columns["AntennaHeight"].EditControl).DistanceUnits = m_document.DocumentSettings.Units.DistanceUnit;
            ((GridDistanceEditControl)grdMeasures.PrimaryGrid.Columns["AntennaHeight"].EditControl).DecDigits = (int)m_document.DocumentSettings.Precision.ElevationDecs;
            ((GridDistanceEditControl)grdMeasures.PrimaryGrid.Columns["AntennaHeight"].RenderControl).DistanceUnits = m_document.DocumentSettings.Units.DistanceUnit;
            ((GridDistanceEditControl)grdMeasures.PrimaryGrid.Columns["AntennaHeight"].RenderControl).DecDigits = (int)m_document.DocumentSettings.Precision.ElevationDecs;
            ((GridDistanceEditControl)grdMeasures.PrimaryGrid.Columns["FieldHeight"].EditControl).DistanceUnits = m_document.DocumentSettings.Units.DistanceUnit;
            ((GridDistanceEditControl)grdMeasures.PrimaryGrid.Columns["FieldHeight"].EditControl).DecDigits = (int)m_document.DocumentSettings.Precision.ElevationDecs;
            ((GridDistanceEditControl)grdMeasures.PrimaryGrid.Columns["FieldHeight"].RenderControl).DistanceUnits = m_document.DocumentSettings.Units.DistanceUnit;
            ((GridDistanceEditControl)grdMeasures.PrimaryGrid.Columns["FieldHeight"].RenderControl).DecDigits = (int)m_document.DocumentSettings.Precision.ElevationDecs;
            grdMeasures.EndUpdate();
            grdMeasures.PrimaryGrid.InvalidateLayout();
        }

        /// <summary>
        /// Reads btnGPSData.Checked as the new state. When it is checked, Layer, Photo and Audio
        /// are hidden and Channel1 to Channel4 are shown; when it is unchecked, the opposite.
        /// </summary>
        private void btnGPSData_Click(object sender, EventArgs e)
        {
            grdMeasures.PrimaryGrid.Columns["Layer"].Visible = !btnGPSData.Checked;
            grdMeasures.PrimaryGrid.Columns["Photo"].Visible = !btnGPSData.Checked;
            grdMeasures.PrimaryGrid.Columns["Audio"].Visible = !btnGPSData.Checked;

            grdMeasures.PrimaryGrid.Columns["Channel1"].Visible = btnGPSData.Checked;
            grdMeasures.PrimaryGrid.Columns["Channel2"].Visible = btnGPSData.Checked;
            grdMeasures.PrimaryGrid.Columns["Channel3"].Visible = btnGPSData.Checked;           
            grdMeasures.PrimaryGrid.Columns["Channel4"].Visible = btnGPSData.Checked;            
        }

        private void btnFilterNote_Click(object sender, EventArgs e)
        {
            // The button's Checked state means "show notes", so it is passed straight through.
            FilterNote(btnFilterNote.Checked);
        }

        /// <summary>
        /// A value of true shows Note measures and false hides them. Both branches end with
        /// ArrangeGrid and UpdateNavigator so the visible rows and the navigator's counts reflect
        /// the new filter.
        /// </summary>
        private void FilterNote(bool value)
        {
            // To hide notes, filtering has to be enabled whatever the navigator's filter button
            // says, otherwise the Data expression would have no effect.
            if (!value) 
            {                
                //Usa filtro manuale sulla colonna bold
                grdMeasures.PrimaryGrid.EnableFiltering = true;
                grdMeasures.PrimaryGrid.EnableColumnFiltering = true;
                // With the enum name, the expression reads MeasureType <> "Note". It is kept on
                // the hidden Data column so that navGrid_OnFilterButtonClick, which skips Data
                // when clearing filters, leaves it in place.
                grdMeasures.PrimaryGrid.Columns["Data"].FilterExpr = @"MeasureType <> """ + MeasureType.Note.ToString() + @"""";
                
                grdMeasures.ArrangeGrid();
                grdMeasures.UpdateNavigator();
            }
            else 
            {
                // Once notes are shown, filtering stays enabled only if the user has turned on the
                // navigator's filter, so any column filters the user set keep working.
                if (navGrid.ButtonFilter.Checked)
                {
                    grdMeasures.PrimaryGrid.EnableFiltering = true;
                    grdMeasures.PrimaryGrid.EnableColumnFiltering = true;
                }
                else
                {
                    grdMeasures.PrimaryGrid.EnableFiltering = false;
                    grdMeasures.PrimaryGrid.EnableColumnFiltering = false;
                }

                // An empty expression removes the note filter, so Note rows appear again.
                grdMeasures.PrimaryGrid.Columns["Data"].FilterExpr = "";

                grdMeasures.ArrangeGrid();
                grdMeasures.UpdateNavigator();
            }
        }

        /// <summary>
        /// In-place editing is cancelled for Note rows only; rows whose item is not a Measure, or
        /// is another measure type, edit normally.
        /// </summary>
        private void grdMeasures_BeginEdit(object sender, GridEditEventArgs e)
        {
            Measure measure = e.GridCell.GridRow.DataItem as Measure;
            if (measure != null)
            {
                if (measure.MeasureType == MeasureType.Note)
                {
                    e.Cancel = true;                    
                }
            }
        }

        /// <summary>
        /// Note rows return null for every column except PointNote, Date, MeasureType and Data, and
        /// the early return stops them from getting media icons. For other rows, Photo and Audio
        /// cells get a fixed icon when PhotoExists or AudioExists is true; otherwise the value is
        /// left as it came.
        /// </summary>
        private void grdMeasures_GetCellValue(object sender, GridGetCellValueEventArgs e)
        {
            Measure measure = e.GridCell.GridRow.DataItem as Measure;
            if (measure != null)
            {
                if (measure.MeasureType == MeasureType.Note)
                {
                    if ((e.GridCell.GridColumn != grdMeasures.PrimaryGrid.Columns["PointNote"]) &&
                        (e.GridCell.GridColumn != grdMeasures.PrimaryGrid.Columns["Date"]) &&
                        (e.GridCell.GridColumn != grdMeasures.PrimaryGrid.Columns["MeasureType"]) &&                        
                        (e.GridCell.GridColumn != grdMeasures.PrimaryGrid.Columns["Data"]))
                    {
                        e.Value = null;
                    }
                    return;
                }            
            }
            // The Photo and Audio columns have no binding, so any icon shown there comes only from
            // this check.
            if (e.GridCell.GridColumn == grdMeasures.PrimaryGrid.Columns["Photo"])
            {
                measure = e.GridCell.GridRow.DataItem as Measure;
                if (measure != null)
                {
                    if (measure.PhotoExists)
                    {
                        e.Value = Properties.Resources.Images24;
                    }
                }
            }
            else
            {
                if (e.GridCell.GridColumn == grdMeasures.PrimaryGrid.Columns["Audio"])
                {
                    measure = e.GridCell.GridRow.DataItem as Measure;
                    if (measure != null)
                    {
                        if (measure.AudioExists)
                        {
                            e.Value = Properties.Resources.Audio24;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removal of the deleted rows is bracketed by the survey's BeginDelete and EndDelete, and
        /// the CAD view is redrawn afterwards so the removed points disappear from the drawing.
        /// </summary>
        private void grdMeasures_RowDeleted(object sender, GridRowDeletedEventArgs e)
        {
            m_document.ActiveSurvey.BeginDelete();
            grdMeasures.PrimaryGrid.PurgeDeletedRows();
            m_document.ActiveSurvey.EndDelete();
            m_document.ActiveCAD.ActiveDocument.Redraw(false);
        }

        void grdMeasures_CopyToClipboard(System.Windows.Forms.IDataObject ido)
        {
            // The source CAD document's Id is stored with the selected rows; the paste handler
            // reads it back as the first list entry to find where the copied entities live.
            ValbeRelClipboard.CopyMeasureToClipboard(ido, "MeasuresClipboard", m_document.ActiveCAD.ActiveDocument.Id, grdMeasures.GetSelectedRows());
        }

        /// <summary>
        /// The clipboard list holds the source document id first and entity ids after it, so a
        /// count of 1 means nothing to paste. Each entity is looked up in the source document's
        /// ActionLayout, and a new measure of the same type is built in the active document and
        /// survey. Its properties are copied with MatchProperties and it is inserted. Types not
        /// covered by the switch are skipped.
        /// </summary>
        void grdMeasures_PasteFromClipboard(int rowIndex)
        {
            List<int> rows = ValbeRelClipboard.PasteFromClipboard("MeasuresClipboard");            
            if (rows != null)
            {
                if (rows.Count > 1)
                {
                    Measure measure, measureNew;
                    // The source can be a different open document than the active one; if it is no
                    // longer found, nothing is pasted.
                    vdDocument doc = MainForm.AppMainForm.FindActiveDocumentFromId(rows[0]);
                    if (doc != null)
                    {
                        for (int i = 1; i < rows.Count; i++)
                        {
                            measure = (Measure) doc.ActionLayout.Entities.FindFromId(rows[i]);
                            if (measure != null)
                            {
                                measureNew = null;
                                switch (measure.MeasureType)
                                {
                                    case MeasureType.MeasureGPS:
                                        measureNew = new MeasureGPS(m_document.ActiveCAD.ActiveDocument, m_document.ActiveSurvey);
                                        break;
                                    case MeasureType.MeasureGPSAlignOff:
                                        measureNew = new MeasureGPSAlignOffset(m_document.ActiveCAD.ActiveDocument, m_document.ActiveSurvey);
                                        break;
                                    case MeasureType.MeasureGPSDistDist:
                                        measureNew = new MeasureGPSDistDist(m_document.ActiveCAD.ActiveDocument, m_document.ActiveSurvey);
                                        break;
                                    case MeasureType.MeasureTPS:
                                        measureNew = new MeasureTPS(m_document.ActiveCAD.ActiveDocument, m_document.ActiveSurvey);
                                        break;
                                    case MeasureType.Note:
                                        measureNew = new MeasureNote(m_document.ActiveCAD.ActiveDocument, m_document.ActiveSurvey);
                                        break;
                                }
                                if (measureNew != null)
                                {
                                    measureNew.MatchProperties(measure, m_document.ActiveCAD.ActiveDocument);
                                    // With rowIndex 3 and three pasted ids, i runs 1 to 3 and the
                                    // measures go to rows 3, 4 and 5, keeping their copied order.
                                    // With rowIndex -1 each one is appended.
                                    if (rowIndex > -1)
                                    {
                                        m_document.ActiveSurvey.AddMeasure((rowIndex + (i - 1)), measureNew, true, true);
                                    }
                                    else
                                    {
                                        m_document.ActiveSurvey.AddMeasure(measureNew, true, true);
                                    }
                                }


                            }                            
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Asks for a measure mode, then keeps an edit dialog open for adding measures until the
        /// user cancels or ContinueAdd is false. A rowIndex of -1 means append at the end.
        /// </summary>
        void grdMeasures_InsertRowButtonClick(int rowIndex)
        {
            //Funzione nuova per aggiungere il punto tramite menù     
            List<ElsaRix.dlgMenuItem> oPopupMenuItems = new List<ElsaRix.dlgMenuItem>();

            // Each menu item stores its FormMeasureType in IdxCommand; the chosen value comes back
            // through SelectedOption and selects which form FormEditMeasure opens.
            ElsaRix.dlgMenuItem oLapItem = new ElsaRix.dlgMenuItem();
            oLapItem.Caption = MultiLang.ml.ml_string(193, "GPS Point");
            oLapItem.IdxCommand = (short) FormMeasureType.MeasureGPS;
            oLapItem.Image = Properties.Resources.ptTypeGPSRover;
            oPopupMenuItems.Add(oLapItem);                        

            oLapItem = new ElsaRix.dlgMenuItem();
            oLapItem.Caption = MultiLang.ml.ml_string(1141, "GPS DistDist");
            oLapItem.IdxCommand = (short)FormMeasureType.MeasureGPSDistDist;
            oLapItem.Image = Properties.Resources.gpsdistdist32;
            oPopupMenuItems.Add(oLapItem);

            oLapItem = new ElsaRix.dlgMenuItem();
            oLapItem.Caption = MultiLang.ml.ml_string(1142, "GPS Align Offset");
            oLapItem.IdxCommand = (short)FormMeasureType.MeasureGPSAlignOff;
            oLapItem.Image = Properties.Resources.gpsalignoff32;
            oPopupMenuItems.Add(oLapItem);

            oLapItem = new ElsaRix.dlgMenuItem();
            oLapItem.Caption = MultiLang.ml.ml_string(192, "TPS Standard");
            oLapItem.IdxCommand = (short)FormMeasureType.MeasureTPS_Standard;
            oLapItem.Image = Properties.Resources.TPSPoint32;
            oPopupMenuItems.Add(oLapItem);

            oLapItem = new ElsaRix.dlgMenuItem();
            oLapItem.Caption = MultiLang.ml.ml_string(1143, "TPS Offset HA");
            oLapItem.IdxCommand = (short)FormMeasureType.MeasureTPS_OffsetHA;
            oLapItem.Image = Properties.Resources.TPSPoint32;
            oPopupMenuItems.Add(oLapItem);

            oLapItem = new ElsaRix.dlgMenuItem();
            oLapItem.Caption = MultiLang.ml.ml_string(1144, "TPS Offset V.A.");
            oLapItem.IdxCommand = (short)FormMeasureType.MeasureTPS_OffsetVA;
            oLapItem.Image = Properties.Resources.TPSPoint32;
            oPopupMenuItems.Add(oLapItem);

            oLapItem = new ElsaRix.dlgMenuItem();
            oLapItem.Caption = MultiLang.ml.ml_string(1145, "TPS Offset Dist");
            oLapItem.IdxCommand = (short)FormMeasureType.MeasureTPS_OffsetDist;
            oLapItem.Image = Properties.Resources.TPSPoint32;
            oPopupMenuItems.Add(oLapItem);

            oLapItem = new ElsaRix.dlgMenuItem();
            oLapItem.Caption = MultiLang.ml.ml_string(1146, "TPS F1F2");
            oLapItem.IdxCommand = (short)FormMeasureType.MeasureTPS_F1F2;
            oLapItem.Image = Properties.Resources.TPSPoint32;
            oPopupMenuItems.Add(oLapItem);

            oLapItem = new ElsaRix.dlgMenuItem();
            oLapItem.Caption = MultiLang.ml.ml_string(1147, "TPS H.A.");
            oLapItem.IdxCommand = (short)FormMeasureType.MeasureTPS_OnlyHA;
            oLapItem.Image = Properties.Resources.TPSPoint32;
            oPopupMenuItems.Add(oLapItem);

            // The last measure is only used once the Measures.Count check below passes.
            Measure lastmeasure = m_document.ActiveSurvey.GetLastMeasure();

            ElsaRix.dlgMenuSelect frmSelect = 
                new ElsaRix.dlgMenuSelect(MultiLang.ml.ml_string(795, "Select desired measure mode"), MultiLang.ml.ml_string(1148, "Add new point"), oPopupMenuItems);

            // The default selection follows the last measure's mode, so the user can continue with
            // the same kind of point; Note measures leave the default unchanged.
            if (m_document.ActiveSurvey.Measures.Count > 0)
            {
                switch (lastmeasure.MeasureType)
                {
                    case MeasureType.MeasureGPS: frmSelect.ItemIndex = (int)FormMeasureType.MeasureGPS; break;
                    case MeasureType.MeasureGPSDistDist: frmSelect.ItemIndex = (int)FormMeasureType.MeasureGPSDistDist; break;
                    case MeasureType.MeasureGPSAlignOff: frmSelect.ItemIndex = (int)FormMeasureType.MeasureGPSAlignOff; break;
                    case MeasureType.MeasureTPS:
                        // TPS measures have several modes, each mapped to its own menu entry.
                        switch (((MeasureTPS) lastmeasure).MeasureMode)
                        {
                            case MeasureTPSMode.Standard: frmSelect.ItemIndex = (int)FormMeasureType.MeasureTPS_Standard; break;
                            case MeasureTPSMode.OffsetHA: frmSelect.ItemIndex = (int)FormMeasureType.MeasureTPS_OffsetHA; break;
                            case MeasureTPSMode.OffsetVA: frmSelect.ItemIndex = (int)FormMeasureType.MeasureTPS_OffsetVA; break;
                            case MeasureTPSMode.OffsetDistance: frmSelect.ItemIndex = (int)FormMeasureType.MeasureTPS_OffsetDist; break;
                            case MeasureTPSMode.F1F2: frmSelect.ItemIndex = (int)FormMeasureType.MeasureTPS_F1F2; break;
                            case MeasureTPSMode.OnlyHA: frmSelect.ItemIndex = (int)FormMeasureType.MeasureTPS_OnlyHA; break;
                        }
                        break;
                }
            }
                      
            if (frmSelect.ShowDialog() == DialogResult.OK)
            {
                FormMeasureType measuretype = (FormMeasureType)frmSelect.SelectedOption;

                // The last measure is read again after the menu closes so the edit form is seeded
                // from the current survey state.
                lastmeasure = m_document.ActiveSurvey.GetLastMeasure();

                // The grid's popup menu is off while the modal loop runs and is turned back on
                // once the form is disposed.
                grdMeasures.DisablePopupMenu();

                int rowIndexTmp;
                Measure newmeasure;
                FormEditMeasure formEditMeasure = new FormEditMeasure(measuretype, m_document);
                formEditMeasure.SetLastMeasure(lastmeasure);
                formEditMeasure.PrepareForm(false);
                // Every OK adds the measure at rowIndex; if ContinueAdd is false the loop ends
                // after that one, otherwise the form is prepared again for the next point.
                while (formEditMeasure.ShowDialog() == DialogResult.OK)
                {
                    newmeasure = formEditMeasure.GetMeasure();
                    m_document.ActiveSurvey.AddMeasure(rowIndex, newmeasure, true, true);
                    
                    if (!formEditMeasure.ContinueAdd)
                    {
                        break;
                    }

                    // When appending (rowIndex -1), the last grid row is scrolled into view. When
                    // inserting at a set position, rowIndex moves forward so the next point
                    // follows the previous one; for example 4, then 5, then 6.
                    rowIndexTmp = rowIndex;
                    if (rowIndexTmp < 0)
                    {
                        rowIndexTmp = grdMeasures.PrimaryGrid.Rows.Count - 1;
                    }
                    grdMeasures.PrimaryGrid.Rows[rowIndexTmp].EnsureVisible();
                    grdMeasures.SelectRow(rowIndexTmp - 1);

                    if (rowIndex >= 0)
                    {
                        rowIndex++;
                    }
                    // Passing the measure just added lets the form prefill the next point from it.
                    formEditMeasure.SetLastMeasure(newmeasure);
                    formEditMeasure.PrepareForm(false);
                }
                formEditMeasure.Close();
                formEditMeasure.Dispose();

                grdMeasures.EnablePopupMenu();
            }
            frmSelect.Dispose();
        }
        
        private void grdMeasures_RowDoubleClick(object sender, GridRowDoubleClickEventArgs e)
        {
            // Only a left-button double click opens the editor, without the media page.
            if (e.MouseEventArgs.Button == MouseButtons.Left)
            {
                EditMeasure(false);                
            }            
        }

        /// <summary>
        /// Calls the active CAD document's CommandAction.Undo with "vpaste" when a popup command
        /// begins, paired with the "-" call in grdMeasures_EndEditFromPopupCommand when it ends;
        /// the result is not used.
        /// </summary>
        private void grdMeasures_BeginEditFromPopupCommand()
        {
            if (m_document.ActiveCAD.ActiveDocument != null)
            {
                bool b;
                b = m_document.ActiveCAD.ActiveDocument.CommandAction.Undo("vpaste");
            }            
        }

        private void grdMeasures_EndEditFromPopupCommand()
        {
            if (m_document.ActiveCAD.ActiveDocument != null)
            {
                bool b;
                b = m_document.ActiveCAD.ActiveDocument.CommandAction.Undo("-");
            }            
        }

        /// <summary>
        /// Columns are recognised by their bound property name. A PointDesc value that fails
        /// ValidNameExt cancels the change, shows a warning and reopens the cell for editing. A
        /// PointCode found in the survey's codes copies that code's Descrizione into the measure's
        /// PointDesc; an unknown code is accepted and leaves the description as it was.
        /// </summary>
        private void grdMeasures_CellValidating(object sender, GridCellValidatingEventArgs e)
        {
            Measure measure;
            SurveyCode surveycode;

            if (grdMeasures.PrimaryGrid.Columns[e.GridCell.ColumnIndex].DataPropertyName == "PointDesc")
            {
                if (!LorleTor.Common.ValidNameExt(e.Value.ToString()))
                {
                    e.GridCell.CancelEdit();
                    e.Cancel = true;
                    ElsaRix.Messages.Messages.MessageWarningOK(this, "Invalid measurement name, only ASCII characters allowed.");
                    e.GridCell.BeginEdit(false);
                    return;
                }
            }
            else
            {
                if (grdMeasures.PrimaryGrid.Columns[e.GridCell.ColumnIndex].DataPropertyName == "PointCode")
                {
                    measure = e.GridCell.GridRow.DataItem as Measure;
                    if (measure != null)
                    {
                        if (m_document.ActiveSurvey.FindSurveyCode(e.Value.ToString(), null, out surveycode))
                        {
                            measure.PointDesc = surveycode.Descrizione;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// While notes are hidden, filtering must stay enabled for the Data expression to keep
        /// working. Turning the navigator filter off clears the expression of every column except
        /// Data, so the note filter survives.
        /// </summary>
        private void navGrid_OnFilterButtonClick(bool active)
        {
            if (!btnFilterNote.Checked)
            {                
                grdMeasures.PrimaryGrid.EnableFiltering = true;
                grdMeasures.PrimaryGrid.EnableColumnFiltering = true;
            }

            if (!active)
            {
                for (int i = 0; i < grdMeasures.PrimaryGrid.Columns.Count; i++)
                {
                    if (grdMeasures.PrimaryGrid.Columns[i] != grdMeasures.PrimaryGrid.Columns["Data"])
                    {
                        grdMeasures.PrimaryGrid.Columns[i].FilterExpr = "";
                    }
                }
            }
        }

        private void navGrid_OnEditButtonClick(object sender, EventArgs e)
        {
            // Opens the editor for the active row, the same as a double click.
            EditMeasure(false);
        }
        private void grdMeasures_ClickImageColumn()
        {
            // Opening from an image column asks the form to show its media page.
            EditMeasure(true);
        }

        /// <summary>
        /// Finds the active row's point by name in the active document window; nothing happens
        /// without an active window, an active row or a Measure item.
        /// </summary>
        private void navGrid_OnSearchButtonClick(object sender, EventArgs e)
        {
            FormDocument doc = MainForm.ActiveFormDocument;
            if (doc != null)
            {
                if (grdMeasures.ActiveRow != null)
                {
                    Measure mea = ((GridRow)grdMeasures.ActiveRow).DataItem as Measure;
                    if (mea != null)
                    {
                        doc.FindTopoPoint(mea.PointName, false);
                    }
                }
            }
        }
        /// <summary>
        /// Works on the active row: scrolls it into view, selects it and opens FormEditMeasure for
        /// anything but a Note. The popup menu is off while this runs and is turned back on even
        /// when no dialog was shown.
        /// </summary>
        private void EditMeasure(bool showMediaPage)
        {
            if (grdMeasures.ActiveRow != null)
            {
                grdMeasures.DisablePopupMenu();
                ((GridRow)grdMeasures.ActiveRow).EnsureVisible();                
                Measure mea = ((GridRow)grdMeasures.ActiveRow).DataItem as Measure;
                grdMeasures.SelectRow(grdMeasures.ActiveRow.FullIndex);
                if (mea != null)
                {
                    if (mea.MeasureType != MeasureType.Note)
                    {
                        ValbeRel.Document.Survey.FormEditMeasure formEditMeasure = new FormEditMeasure(m_document, mea);
                        formEditMeasure.PrepareForm(showMediaPage);

                        // The dialog result is not checked; the form is closed and disposed either
                        // way.
                        DialogResult res = formEditMeasure.ShowDialog();
                        formEditMeasure.Close();
                        formEditMeasure.Dispose();
                    }                
                }                
                grdMeasures.EnablePopupMenu();
            }
        }

    }
}
