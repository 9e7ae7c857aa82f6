/*
 * Imports points, codes or measures from a text file into the active survey of an OfficeDocument,
 * or exports points or measures to one, through a five-page wizard. The constructor builds one
 * ASCIISchemaData, either loaded by name or defaulted, and every page edits that shared schema:
 * data type, delimited or fixed format, separator, header rows, field order and widths. Back and
 * Next step through hidden tabs and call FillPage, which refreshes the title, step label and
 * preview for the page reached and does that page's work. Reaching the last page runs ImpExpASCII
 * synchronously, after which Close may copy the file into the document folder. A named schema
 * skips the pages and runs as soon as the form is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using MultiLang;
using ValbeRel.Document;
using ValbeRel.Document.ImportExport;
using ValbeRel.Document.Survey;
using LorleTor;
using ValbeRel.Properties;
using MIRITIA.Components;

namespace ValbeRel.ImportExport
{
    /// <summary>
    /// Page indices of pcImpExpASCII are 0 data type, 1 file format, 2 fields and order, 3 save
    /// schema, 4 run and report. The tab strip is hidden, and the code changes the page in
    /// btnPrior_Click, btnNext_Click and FormImpExpASCII_Shown.
    /// </summary>
    public class DialogImpExpASCII : DevComponents.DotNetBar.Metro.MetroForm
    {
        /// <summary>
        /// Captions set in the constructor and formatted by FillPage on every page change;
        /// IMPORT_STEP receives the 1-based page number and the page count, and the PASSO strings
        /// become the subtitle of pages 0 to 4.
        /// </summary>
        private string
            IMPORT_TITLE, EXPORT_TITLE,
            IMPORT_PROGRESS_TITLE, EXPORT_PROGRESS_TITLE,
            IMPORT_STEP,
            IMPORT_PASSO1, IMPORT_PASSO2, IMPORT_PASSO3, IMPORT_PASSO4, IMPORT_PASSO5,
            EXPORT_PASSO1, EXPORT_PASSO2, EXPORT_PASSO3, EXPORT_PASSO4, EXPORT_PASSO5,
            IMPORT_BACKUP_COPYFILE, EXPORT_BACKUP_COPYFILE;

        /// <summary>
        /// Path of the text file read on import or written on export; its file name goes into the
        /// title and its extension into the schema on page 3.
        /// </summary>
        private string m_sASCIIFile = "";
        /// <summary>
        /// Performs the reading and writing and builds the export preview strings, bound to the
        /// document and CAD control passed to the constructor.
        /// </summary>
        private ImpExpASCII m_ImpExpASCII;
        private bool m_Import;
        /// <summary>
        /// Non-empty means the schema was loaded by this name: LoadPreview then does nothing, and
        /// the run starts from FormImpExpASCII_Shown.
        /// </summary>
        private string m_SchemaName;
        /// <summary>
        /// The one schema that every page reads and writes; Import and Export hand it to
        /// ImpExpASCII as it stands when page 4 is reached.
        /// </summary>
        private ASCIISchemaData m_schema = null;
        private OfficeDocument m_doc = null;

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.SuperTabControl pcImpExpASCII;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabItem superTabItem1;
        private DevComponents.DotNetBar.PanelEx pnlButton;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.SuperTabItem superTabItem2;
        private DevComponents.DotNetBar.ButtonX btnClose;
        private DevComponents.DotNetBar.ButtonX btnNext;
        private DevComponents.DotNetBar.ButtonX btnPrior;
        private DevComponents.DotNetBar.Controls.GroupPanel pnlPreview;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbFixed;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbDelimited;
        private DevComponents.DotNetBar.ButtonX btnFieldMoveDown;
        private DevComponents.DotNetBar.ButtonX btnFieldMoveUp;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl grdData;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl grdPreview;
        private DevComponents.DotNetBar.Controls.TextBoxX edtAltro;
        private DevComponents.DotNetBar.LabelX lbSeparator;
        private DevComponents.DotNetBar.PanelEx pnlTitle;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevComponents.DotNetBar.LabelX lbTitle;
        private DevComponents.DotNetBar.LabelX lbSubTitle;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel3;
        private DevComponents.DotNetBar.SuperTabItem superTabItem3;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel4;
        private DevComponents.DotNetBar.SuperTabItem superTabItem4;
        private DevComponents.DotNetBar.LabelX lbSaveSchema;
        private DevComponents.DotNetBar.Controls.TextBoxX edtNomeSchema;
        private DevComponents.DotNetBar.LabelX lbNomeSchema;
        private MIRITIA.Components.OnOffButton cbSaveSchema;
        private DevComponents.DotNetBar.Controls.CircularProgress circularProgress1;
        private DevComponents.DotNetBar.LabelX lbProgress;
        private DevComponents.DotNetBar.LabelX lbStep;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel5;
        private DevComponents.DotNetBar.SuperTabItem superTabItem5;
        private DevComponents.Editors.IntegerInput edtRowHeader;
        private DevComponents.DotNetBar.LabelX lbRowHeader;
        private DevComponents.DotNetBar.Controls.GroupPanel pnlDataType;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbData1;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbData3;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbData2;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbData5;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbData4;
        private DevComponents.DotNetBar.Controls.GroupPanel pnlReport;
        private DevComponents.DotNetBar.LabelX lbRename;
        private DevComponents.DotNetBar.LabelX lbIgnore;
        private DevComponents.DotNetBar.LabelX lbAdd;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.StyleManagerAmbient styleManagerAmbient1;
        private DevComponents.DotNetBar.LabelX edtAdd;
        private DevComponents.DotNetBar.LabelX edtRename;
        private DevComponents.DotNetBar.LabelX edtIgnore;
        private MIRITIA.Components.AdvanceComboBoxDialog cbSeparator;
        private MIRITIA.Components.OnOffButton cbHeaderRow;

        #region INIT

        /// <summary>
        /// The second constructor chains to this one, so the controls exist before any schema data
        /// is pushed into them.
        /// </summary>
        public DialogImpExpASCII()
        {
            //
            // Necessario per il supporto di Progettazione Windows Form
            //
            InitializeComponent();

            // Overwrites the placeholder key that InitializeComponent assigns to both grids.
            grdData.LicenseKey = global::ExtraMethods.ExtraMethods.SetLicencekeySuperGrid();
            grdPreview.LicenseKey = global::ExtraMethods.ExtraMethods.SetLicencekeySuperGrid();
        }

        /// <summary>
        /// Opens the wizard on fileName in the given direction. A non-empty schemaName is loaded
        /// from the saved layouts and replayed at once when the dialog is shown; an empty one starts
        /// from the default point layout with the document's coordinate names.
        /// </summary>
        public DialogImpExpASCII(OfficeDocument doc, VectorDraw.Professional.Control.VectorDrawBaseControl cad, bool import, string fileName, string schemaName)
            : this()
        {
            m_doc = doc;
            m_Import = import;
            m_sASCIIFile = fileName;
            m_SchemaName = schemaName;
            // Must exist before page 4 runs and before LoadPreviewExport asks it for preview
            // strings.
            m_ImpExpASCII = new ImpExpASCII(doc, cad);

            // Captions are resolved once here; FillPage picks the import or export variant by
            // m_Import on every page change.
            IMPORT_TITLE = ml.ml_string(850, "Import ASCII file {0}");
            EXPORT_TITLE = ml.ml_string(851, "Export ASCII file {0}");
            IMPORT_PROGRESS_TITLE = ml.ml_string(303, "Importing");
            EXPORT_PROGRESS_TITLE = ml.ml_string(287, "Exporting");
            IMPORT_STEP = ml.ml_string(711, "Step {0} from {1}");
            IMPORT_PASSO1 = ml.ml_string(852, "Select data to import");
            IMPORT_PASSO2 = ml.ml_string(853, "File format");
            IMPORT_PASSO3 = ml.ml_string(854, "Fields and order");
            IMPORT_PASSO4 = ml.ml_string(856, "Save schema");
            IMPORT_PASSO5 = ml.ml_string(857, "Run");
            EXPORT_PASSO1 = ml.ml_string(852, "Select data to export");
            EXPORT_PASSO2 = IMPORT_PASSO2;
            EXPORT_PASSO3 = IMPORT_PASSO3;
            EXPORT_PASSO4 = IMPORT_PASSO4;
            EXPORT_PASSO5 = IMPORT_PASSO5;

            // A named schema brings its own data type, separator and fields, which LoadTypeData
            // and LoadSeparator then read to set the controls.
            if (m_SchemaName != "")
            {
                m_schema = new ASCIISchemaData(MainForm.LocalApplicationData);
                m_schema.Load(m_SchemaName);
            }
            else
            {
                // Without a name the schema starts from topo points in the chosen direction, built
                // with the document's east, north and elevation coordinate names.
                m_schema = new ASCIISchemaData(MainForm.LocalApplicationData,
                    import ? TImportExportData.ImportTopoPoints : TImportExportData.ExportTopoPoints,
                    doc.DocumentSettings.Coordinates.EastName, doc.DocumentSettings.Coordinates.NorthName, doc.DocumentSettings.Coordinates.ElevName);
            }

            // Both read m_schema, so they must follow its creation. Each attaches its change
            // handlers only after setting the initial control state, so setup does not call
            // LoadDefaultField or run cbSeparator_TextChanged.
            LoadTypeData();
            LoadSeparator();

            // Attached last, so the handlers find m_schema already built; Load shows page 0 and
            // Shown may start a saved-schema run.
            this.Load += new EventHandler(FormImpExpASCII_Load);
            this.Shown += new EventHandler(FormImpExpASCII_Shown);
            edtRowHeader.ValueChanged += new EventHandler(edtRowHeader_ValueChanged);
            cbHeaderRow.ValueChanged += new EventHandler(cbHeaderRow_ValueChanged);
        }

        /// <summary>
        /// Pulire le risorse in uso.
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. Tabs are added in the order superTabItem5, 1, 2, 3, 4, so page 0 is the
        /// data-type panel and page 4 the progress and report panel. grdData columns are 0 the
        /// enabled switch, 1 the read-only field name and 2 the character count, the indices that
        /// grdData_CellValueChanged tests. The two sample rows added to grdData are cleared by
        /// LoadFieldData, and rbFixed and rbDelimited share one CheckedChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn1 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            DevComponents.DotNetBar.SuperGrid.Style.Padding padding1 = new DevComponents.DotNetBar.SuperGrid.Style.Padding();
            DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn2 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn3 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            DevComponents.DotNetBar.SuperGrid.GridRow gridRow1 = new DevComponents.DotNetBar.SuperGrid.GridRow();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell1 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell2 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell3 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            DevComponents.DotNetBar.SuperGrid.GridRow gridRow2 = new DevComponents.DotNetBar.SuperGrid.GridRow();
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell4 = new DevComponents.DotNetBar.SuperGrid.GridCell();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogImpExpASCII));
            this.pcImpExpASCII = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel5 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.pnlDataType = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rbData5 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbData4 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbData3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbData2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbData1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.superTabItem5 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel4 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.lbProgress = new DevComponents.DotNetBar.LabelX();
            this.circularProgress1 = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.pnlReport = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.edtRename = new DevComponents.DotNetBar.LabelX();
            this.edtIgnore = new DevComponents.DotNetBar.LabelX();
            this.edtAdd = new DevComponents.DotNetBar.LabelX();
            this.lbRename = new DevComponents.DotNetBar.LabelX();
            this.lbIgnore = new DevComponents.DotNetBar.LabelX();
            this.lbAdd = new DevComponents.DotNetBar.LabelX();
            this.superTabItem4 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.edtNomeSchema = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lbNomeSchema = new DevComponents.DotNetBar.LabelX();
            this.lbSaveSchema = new DevComponents.DotNetBar.LabelX();
            this.cbSaveSchema = new MIRITIA.Components.OnOffButton();
            this.superTabItem3 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grdData = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.btnFieldMoveDown = new DevComponents.DotNetBar.ButtonX();
            this.btnFieldMoveUp = new DevComponents.DotNetBar.ButtonX();
            this.superTabItem2 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cbSeparator = new MIRITIA.Components.AdvanceComboBoxDialog();
            this.lbSeparator = new DevComponents.DotNetBar.LabelX();
            this.edtRowHeader = new DevComponents.Editors.IntegerInput();
            this.lbRowHeader = new DevComponents.DotNetBar.LabelX();
            this.edtAltro = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.rbFixed = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbDelimited = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.superTabItem1 = new DevComponents.DotNetBar.SuperTabItem();
            this.pnlButton = new DevComponents.DotNetBar.PanelEx();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.btnNext = new DevComponents.DotNetBar.ButtonX();
            this.btnPrior = new DevComponents.DotNetBar.ButtonX();
            this.pnlPreview = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.grdPreview = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.pnlTitle = new DevComponents.DotNetBar.PanelEx();
            this.lbStep = new DevComponents.DotNetBar.LabelX();
            this.lbSubTitle = new DevComponents.DotNetBar.LabelX();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbTitle = new DevComponents.DotNetBar.LabelX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.styleManagerAmbient1 = new DevComponents.DotNetBar.StyleManagerAmbient(this.components);
            this.cbHeaderRow = new MIRITIA.Components.OnOffButton();
            ((System.ComponentModel.ISupportInitialize)(this.pcImpExpASCII)).BeginInit();
            this.pcImpExpASCII.SuspendLayout();
            this.superTabControlPanel5.SuspendLayout();
            this.pnlDataType.SuspendLayout();
            this.superTabControlPanel4.SuspendLayout();
            this.pnlReport.SuspendLayout();
            this.superTabControlPanel3.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtRowHeader)).BeginInit();
            this.pnlButton.SuspendLayout();
            this.pnlPreview.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pcImpExpASCII
            // 
            this.pcImpExpASCII.BackColor = System.Drawing.Color.White;
            this.pcImpExpASCII.ControlBox.CloseBox.Name = "";
            this.pcImpExpASCII.ControlBox.MenuBox.Name = "";
            this.pcImpExpASCII.ControlBox.Name = "";
            this.pcImpExpASCII.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.pcImpExpASCII.ControlBox.MenuBox,
            this.pcImpExpASCII.ControlBox.CloseBox});
            this.pcImpExpASCII.Controls.Add(this.superTabControlPanel1);
            this.pcImpExpASCII.Controls.Add(this.superTabControlPanel2);
            this.pcImpExpASCII.Controls.Add(this.superTabControlPanel3);
            this.pcImpExpASCII.Controls.Add(this.superTabControlPanel5);
            this.pcImpExpASCII.Controls.Add(this.superTabControlPanel4);
            resources.ApplyResources(this.pcImpExpASCII, "pcImpExpASCII");
            this.pcImpExpASCII.ForeColor = System.Drawing.Color.Black;
            this.pcImpExpASCII.Name = "pcImpExpASCII";
            this.pcImpExpASCII.ReorderTabsEnabled = true;
            this.pcImpExpASCII.SelectedTabIndex = 0;
            this.pcImpExpASCII.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Right;
            this.pcImpExpASCII.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItem5,
            this.superTabItem1,
            this.superTabItem2,
            this.superTabItem3,
            this.superTabItem4});
            this.pcImpExpASCII.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Office2010BackstageBlue;
            this.pcImpExpASCII.TabsVisible = false;
            // 
            // superTabControlPanel5
            // 
            this.superTabControlPanel5.Controls.Add(this.pnlDataType);
            resources.ApplyResources(this.superTabControlPanel5, "superTabControlPanel5");
            this.superTabControlPanel5.Name = "superTabControlPanel5";
            this.superTabControlPanel5.TabItem = this.superTabItem5;
            // 
            // pnlDataType
            // 
            this.pnlDataType.BackColor = System.Drawing.Color.White;
            this.pnlDataType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlDataType.Controls.Add(this.rbData5);
            this.pnlDataType.Controls.Add(this.rbData4);
            this.pnlDataType.Controls.Add(this.rbData3);
            this.pnlDataType.Controls.Add(this.rbData2);
            this.pnlDataType.Controls.Add(this.rbData1);
            resources.ApplyResources(this.pnlDataType, "pnlDataType");
            this.pnlDataType.Name = "pnlDataType";
            this.pnlDataType.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlDataType.Style.BackColorGradientAngle = 90;
            this.pnlDataType.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlDataType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlDataType.Style.BorderBottomWidth = 1;
            this.pnlDataType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlDataType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlDataType.Style.BorderLeftWidth = 1;
            this.pnlDataType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlDataType.Style.BorderRightWidth = 1;
            this.pnlDataType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlDataType.Style.BorderTopWidth = 1;
            this.pnlDataType.Style.CornerDiameter = 4;
            this.pnlDataType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pnlDataType.Style.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlDataType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlDataType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.pnlDataType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pnlDataType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // rbData5
            // 
            resources.ApplyResources(this.rbData5, "rbData5");
            this.rbData5.BackColor = System.Drawing.Color.Transparent;
            this.rbData5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbData5.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.rbData5, ((DevComponents.DotNetBar.eAmbientSettings)((DevComponents.DotNetBar.eAmbientSettings.BackColor | DevComponents.DotNetBar.eAmbientSettings.ChildControls))));
            this.rbData5.ForeColor = System.Drawing.Color.Black;
            this.rbData5.Name = "rbData5";
            this.rbData5.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbData5.TabStop = false;
            // 
            // rbData4
            // 
            resources.ApplyResources(this.rbData4, "rbData4");
            this.rbData4.BackColor = System.Drawing.Color.Transparent;
            this.rbData4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbData4.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.rbData4, ((DevComponents.DotNetBar.eAmbientSettings)((DevComponents.DotNetBar.eAmbientSettings.BackColor | DevComponents.DotNetBar.eAmbientSettings.ChildControls))));
            this.rbData4.ForeColor = System.Drawing.Color.Black;
            this.rbData4.Name = "rbData4";
            this.rbData4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // rbData3
            // 
            resources.ApplyResources(this.rbData3, "rbData3");
            this.rbData3.BackColor = System.Drawing.Color.Transparent;
            this.rbData3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbData3.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.rbData3, ((DevComponents.DotNetBar.eAmbientSettings)((DevComponents.DotNetBar.eAmbientSettings.BackColor | DevComponents.DotNetBar.eAmbientSettings.ChildControls))));
            this.rbData3.ForeColor = System.Drawing.Color.Black;
            this.rbData3.Name = "rbData3";
            this.rbData3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // rbData2
            // 
            resources.ApplyResources(this.rbData2, "rbData2");
            this.rbData2.BackColor = System.Drawing.Color.Transparent;
            this.rbData2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbData2.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.rbData2, ((DevComponents.DotNetBar.eAmbientSettings)((DevComponents.DotNetBar.eAmbientSettings.BackColor | DevComponents.DotNetBar.eAmbientSettings.ChildControls))));
            this.rbData2.ForeColor = System.Drawing.Color.Black;
            this.rbData2.Name = "rbData2";
            this.rbData2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbData2.TabStop = false;
            // 
            // rbData1
            // 
            resources.ApplyResources(this.rbData1, "rbData1");
            this.rbData1.BackColor = System.Drawing.Color.Transparent;
            this.rbData1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbData1.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbData1.Checked = true;
            this.rbData1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbData1.CheckValue = "Y";
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.rbData1, ((DevComponents.DotNetBar.eAmbientSettings)((DevComponents.DotNetBar.eAmbientSettings.BackColor | DevComponents.DotNetBar.eAmbientSettings.ChildControls))));
            this.rbData1.ForeColor = System.Drawing.Color.Black;
            this.rbData1.Name = "rbData1";
            this.rbData1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // superTabItem5
            // 
            this.superTabItem5.AttachedControl = this.superTabControlPanel5;
            this.superTabItem5.GlobalItem = false;
            this.superTabItem5.Name = "superTabItem5";
            resources.ApplyResources(this.superTabItem5, "superTabItem5");
            // 
            // superTabControlPanel4
            // 
            this.superTabControlPanel4.Controls.Add(this.lbProgress);
            this.superTabControlPanel4.Controls.Add(this.circularProgress1);
            this.superTabControlPanel4.Controls.Add(this.pnlReport);
            resources.ApplyResources(this.superTabControlPanel4, "superTabControlPanel4");
            this.superTabControlPanel4.Name = "superTabControlPanel4";
            this.superTabControlPanel4.TabItem = this.superTabItem4;
            // 
            // lbProgress
            // 
            this.lbProgress.BackColor = System.Drawing.Color.Transparent;
            this.lbProgress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lbProgress, "lbProgress");
            this.lbProgress.ForeColor = System.Drawing.Color.Black;
            this.lbProgress.Name = "lbProgress";
            // 
            // circularProgress1
            // 
            this.circularProgress1.BackColor = System.Drawing.Color.Transparent;
            this.circularProgress1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.circularProgress1, "circularProgress1");
            this.circularProgress1.Name = "circularProgress1";
            this.circularProgress1.ProgressColor = System.Drawing.Color.FromArgb(244, 121, 32);
            this.circularProgress1.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            // 
            // pnlReport
            // 
            this.pnlReport.BackColor = System.Drawing.Color.White;
            this.pnlReport.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlReport.Controls.Add(this.edtRename);
            this.pnlReport.Controls.Add(this.edtIgnore);
            this.pnlReport.Controls.Add(this.edtAdd);
            this.pnlReport.Controls.Add(this.lbRename);
            this.pnlReport.Controls.Add(this.lbIgnore);
            this.pnlReport.Controls.Add(this.lbAdd);
            resources.ApplyResources(this.pnlReport, "pnlReport");
            this.pnlReport.Name = "pnlReport";
            this.pnlReport.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlReport.Style.BackColorGradientAngle = 90;
            this.pnlReport.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlReport.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlReport.Style.BorderBottomWidth = 1;
            this.pnlReport.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlReport.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlReport.Style.BorderLeftWidth = 1;
            this.pnlReport.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlReport.Style.BorderRightWidth = 1;
            this.pnlReport.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlReport.Style.BorderTopWidth = 1;
            this.pnlReport.Style.CornerDiameter = 4;
            this.pnlReport.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pnlReport.Style.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlReport.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlReport.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.pnlReport.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pnlReport.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // edtRename
            // 
            this.edtRename.BackColor = System.Drawing.Color.White;
            this.edtRename.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtRename.BackgroundStyle.BorderBottomWidth = 1;
            this.edtRename.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.edtRename.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtRename.BackgroundStyle.BorderLeftWidth = 1;
            this.edtRename.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtRename.BackgroundStyle.BorderRightWidth = 1;
            this.edtRename.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtRename.BackgroundStyle.BorderTopWidth = 1;
            this.edtRename.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtRename, ((DevComponents.DotNetBar.eAmbientSettings)((DevComponents.DotNetBar.eAmbientSettings.BackColor | DevComponents.DotNetBar.eAmbientSettings.ChildControls))));
            resources.ApplyResources(this.edtRename, "edtRename");
            this.edtRename.ForeColor = System.Drawing.Color.Black;
            this.edtRename.Name = "edtRename";
            this.edtRename.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // edtIgnore
            // 
            this.edtIgnore.BackColor = System.Drawing.Color.White;
            this.edtIgnore.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtIgnore.BackgroundStyle.BorderBottomWidth = 1;
            this.edtIgnore.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.edtIgnore.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtIgnore.BackgroundStyle.BorderLeftWidth = 1;
            this.edtIgnore.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtIgnore.BackgroundStyle.BorderRightWidth = 1;
            this.edtIgnore.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtIgnore.BackgroundStyle.BorderTopWidth = 1;
            this.edtIgnore.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtIgnore, ((DevComponents.DotNetBar.eAmbientSettings)((DevComponents.DotNetBar.eAmbientSettings.BackColor | DevComponents.DotNetBar.eAmbientSettings.ChildControls))));
            resources.ApplyResources(this.edtIgnore, "edtIgnore");
            this.edtIgnore.ForeColor = System.Drawing.Color.Black;
            this.edtIgnore.Name = "edtIgnore";
            this.edtIgnore.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // edtAdd
            // 
            this.edtAdd.BackColor = System.Drawing.Color.White;
            this.edtAdd.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtAdd.BackgroundStyle.BorderBottomWidth = 1;
            this.edtAdd.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.edtAdd.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtAdd.BackgroundStyle.BorderLeftWidth = 1;
            this.edtAdd.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtAdd.BackgroundStyle.BorderRightWidth = 1;
            this.edtAdd.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtAdd.BackgroundStyle.BorderTopWidth = 1;
            this.edtAdd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtAdd, ((DevComponents.DotNetBar.eAmbientSettings)((DevComponents.DotNetBar.eAmbientSettings.BackColor | DevComponents.DotNetBar.eAmbientSettings.ChildControls))));
            resources.ApplyResources(this.edtAdd, "edtAdd");
            this.edtAdd.ForeColor = System.Drawing.Color.Black;
            this.edtAdd.Name = "edtAdd";
            this.edtAdd.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lbRename
            // 
            resources.ApplyResources(this.lbRename, "lbRename");
            this.lbRename.BackColor = System.Drawing.Color.Transparent;
            this.lbRename.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbRename.ForeColor = System.Drawing.Color.Black;
            this.lbRename.Name = "lbRename";
            // 
            // lbIgnore
            // 
            resources.ApplyResources(this.lbIgnore, "lbIgnore");
            this.lbIgnore.BackColor = System.Drawing.Color.Transparent;
            this.lbIgnore.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbIgnore.ForeColor = System.Drawing.Color.Black;
            this.lbIgnore.Name = "lbIgnore";
            // 
            // lbAdd
            // 
            resources.ApplyResources(this.lbAdd, "lbAdd");
            this.lbAdd.BackColor = System.Drawing.Color.Transparent;
            this.lbAdd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbAdd.ForeColor = System.Drawing.Color.Black;
            this.lbAdd.Name = "lbAdd";
            // 
            // superTabItem4
            // 
            this.superTabItem4.AttachedControl = this.superTabControlPanel4;
            this.superTabItem4.GlobalItem = false;
            this.superTabItem4.Name = "superTabItem4";
            resources.ApplyResources(this.superTabItem4, "superTabItem4");
            // 
            // superTabControlPanel3
            // 
            this.superTabControlPanel3.Controls.Add(this.edtNomeSchema);
            this.superTabControlPanel3.Controls.Add(this.lbNomeSchema);
            this.superTabControlPanel3.Controls.Add(this.lbSaveSchema);
            this.superTabControlPanel3.Controls.Add(this.cbSaveSchema);
            resources.ApplyResources(this.superTabControlPanel3, "superTabControlPanel3");
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            this.superTabControlPanel3.TabItem = this.superTabItem3;
            // 
            // edtNomeSchema
            // 
            this.edtNomeSchema.BackColor = System.Drawing.Color.White;
            this.edtNomeSchema.Border.Class = "TextBoxBorder";
            this.edtNomeSchema.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtNomeSchema, ((DevComponents.DotNetBar.eAmbientSettings)((DevComponents.DotNetBar.eAmbientSettings.BackColor | DevComponents.DotNetBar.eAmbientSettings.ChildControls))));
            this.edtNomeSchema.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.edtNomeSchema, "edtNomeSchema");
            this.edtNomeSchema.Name = "edtNomeSchema";
            // 
            // lbNomeSchema
            // 
            this.lbNomeSchema.BackColor = System.Drawing.Color.Transparent;
            this.lbNomeSchema.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbNomeSchema.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lbNomeSchema, "lbNomeSchema");
            this.lbNomeSchema.Name = "lbNomeSchema";
            // 
            // lbSaveSchema
            // 
            resources.ApplyResources(this.lbSaveSchema, "lbSaveSchema");
            this.lbSaveSchema.BackColor = System.Drawing.Color.Transparent;
            this.lbSaveSchema.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbSaveSchema.ForeColor = System.Drawing.Color.Black;
            this.lbSaveSchema.Name = "lbSaveSchema";
            // 
            // cbSaveSchema
            // 
            this.cbSaveSchema.BackColor = System.Drawing.Color.White;
            this.cbSaveSchema.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbSaveSchema.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.cbSaveSchema, "cbSaveSchema");
            this.cbSaveSchema.Name = "cbSaveSchema";
            this.cbSaveSchema.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbSaveSchema.Value = true;
            this.cbSaveSchema.ValueObject = "Y";
            this.cbSaveSchema.ValueChanged += new System.EventHandler(this.switchButton1_ValueChanged);
            // 
            // superTabItem3
            // 
            this.superTabItem3.AttachedControl = this.superTabControlPanel3;
            this.superTabItem3.GlobalItem = false;
            this.superTabItem3.Name = "superTabItem3";
            resources.ApplyResources(this.superTabItem3, "superTabItem3");
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.grdData);
            this.superTabControlPanel2.Controls.Add(this.btnFieldMoveDown);
            this.superTabControlPanel2.Controls.Add(this.btnFieldMoveUp);
            resources.ApplyResources(this.superTabControlPanel2, "superTabControlPanel2");
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.TabItem = this.superTabItem2;
            // 
            // grdData
            // 
            this.grdData.BackColor = System.Drawing.Color.White;
            this.grdData.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.grdData.ForeColor = System.Drawing.Color.Black;
            this.grdData.LicenseKey = "SUPERGRID-LICENSE-KEY";
            resources.ApplyResources(this.grdData, "grdData");
            this.grdData.Name = "grdData";
            this.grdData.PrimaryGrid.ColumnAutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.grdData.PrimaryGrid.ColumnHeaderClickBehavior = DevComponents.DotNetBar.SuperGrid.ColumnHeaderClickBehavior.None;
            gridColumn1.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.None;
            padding1.Bottom = 2;
            padding1.Left = 2;
            padding1.Right = 2;
            padding1.Top = 2;
            gridColumn1.CellStyles.Default.Padding = padding1;
            gridColumn1.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridSwitchButtonEditControl);
            gridColumn1.FillWeight = 70;
            resources.ApplyResources(gridColumn1, "gridColumn1");
            gridColumn1.Name = "colEnabled";
            gridColumn1.Width = 70;
            gridColumn2.CellStyles.Default.TextColor = System.Drawing.SystemColors.WindowText;
            gridColumn2.CellStyles.ReadOnly.TextColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(gridColumn2, "gridColumn2");
            gridColumn2.Name = "colField";
            gridColumn2.ReadOnly = true;
            gridColumn3.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.None;
            gridColumn3.CellStyles.Default.Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleRight;
            gridColumn3.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridNumericUpDownEditControl);
            gridColumn3.FillWeight = 70;
            resources.ApplyResources(gridColumn3, "gridColumn3");
            gridColumn3.Name = "colCharNumber";
            gridColumn3.Width = 70;
            this.grdData.PrimaryGrid.Columns.Add(gridColumn1);
            this.grdData.PrimaryGrid.Columns.Add(gridColumn2);
            this.grdData.PrimaryGrid.Columns.Add(gridColumn3);
            this.grdData.PrimaryGrid.DefaultRowHeight = 26;
            this.grdData.PrimaryGrid.GridLines = DevComponents.DotNetBar.SuperGrid.GridLines.Vertical;
            this.grdData.PrimaryGrid.MouseEditMode = DevComponents.DotNetBar.SuperGrid.MouseEditMode.SingleClick;
            this.grdData.PrimaryGrid.MultiSelect = false;
            gridCell1.Value = "";
            gridCell2.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            gridRow1.Cells.Add(gridCell1);
            gridRow1.Cells.Add(gridCell2);
            gridRow1.Cells.Add(gridCell3);
            gridRow2.Cells.Add(gridCell4);
            this.grdData.PrimaryGrid.Rows.Add(gridRow1);
            this.grdData.PrimaryGrid.Rows.Add(gridRow2);
            this.grdData.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.grdData.PrimaryGrid.ShowRowHeaders = false;
            this.grdData.PrimaryGrid.UseAlternateRowStyle = true;
            this.grdData.CellValueChanged += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridCellValueChangedEventArgs>(this.grdData_CellValueChanged);
            // 
            // btnFieldMoveDown
            // 
            this.btnFieldMoveDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFieldMoveDown.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFieldMoveDown.ImageTextSpacing = 8;
            resources.ApplyResources(this.btnFieldMoveDown, "btnFieldMoveDown");
            this.btnFieldMoveDown.Name = "btnFieldMoveDown";
            this.btnFieldMoveDown.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFieldMoveDown.Symbol = "\uf063";
            this.btnFieldMoveDown.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.btnFieldMoveDown.Click += new System.EventHandler(this.buttonX2_Click);
            // 
            // btnFieldMoveUp
            // 
            this.btnFieldMoveUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFieldMoveUp.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFieldMoveUp.ImageTextSpacing = 8;
            resources.ApplyResources(this.btnFieldMoveUp, "btnFieldMoveUp");
            this.btnFieldMoveUp.Name = "btnFieldMoveUp";
            this.btnFieldMoveUp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFieldMoveUp.Symbol = "\uf062";
            this.btnFieldMoveUp.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.btnFieldMoveUp.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // superTabItem2
            // 
            this.superTabItem2.AttachedControl = this.superTabControlPanel2;
            this.superTabItem2.GlobalItem = false;
            this.superTabItem2.Name = "superTabItem2";
            resources.ApplyResources(this.superTabItem2, "superTabItem2");
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.groupPanel2);
            resources.ApplyResources(this.superTabControlPanel1, "superTabControlPanel1");
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.TabItem = this.superTabItem1;
            // 
            // groupPanel2
            // 
            this.groupPanel2.BackColor = System.Drawing.Color.White;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.cbHeaderRow);
            this.groupPanel2.Controls.Add(this.cbSeparator);
            this.groupPanel2.Controls.Add(this.edtRowHeader);
            this.groupPanel2.Controls.Add(this.lbRowHeader);
            this.groupPanel2.Controls.Add(this.edtAltro);
            this.groupPanel2.Controls.Add(this.lbSeparator);
            this.groupPanel2.Controls.Add(this.rbFixed);
            this.groupPanel2.Controls.Add(this.rbDelimited);
            resources.ApplyResources(this.groupPanel2, "groupPanel2");
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // cbSeparator
            // 
            this.cbSeparator.AcceptsReturn = true;
            this.cbSeparator.BackColor = System.Drawing.Color.LightGray;
            this.cbSeparator.Border.Class = "TextBoxBorder";
            this.cbSeparator.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbSeparator.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("cbSeparator.ButtonCustom.Image")));
            this.cbSeparator.ButtonCustom.Visible = true;
            this.cbSeparator.DialogTitle = this.lbSeparator;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.cbSeparator, DevComponents.DotNetBar.eAmbientSettings.ChildControls);
            this.cbSeparator.ForeColor = System.Drawing.Color.Black;
            this.cbSeparator.ItemIndex = -1;
            this.cbSeparator.LargeFont = false;
            resources.ApplyResources(this.cbSeparator, "cbSeparator");
            this.cbSeparator.Name = "cbSeparator";
            this.cbSeparator.ReadOnly = true;
            this.cbSeparator.ReturnGoToNextControl = false;
            this.cbSeparator.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.cbSeparator.ToolTipText = "";
            // 
            // lbSeparator
            // 
            resources.ApplyResources(this.lbSeparator, "lbSeparator");
            this.lbSeparator.BackColor = System.Drawing.Color.Transparent;
            this.lbSeparator.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbSeparator.ForeColor = System.Drawing.Color.Black;
            this.lbSeparator.Name = "lbSeparator";
            // 
            // edtRowHeader
            // 
            this.edtRowHeader.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.edtRowHeader.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.edtRowHeader.BackgroundStyle.Class = "DateTimeInputBackground";
            this.edtRowHeader.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtRowHeader.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtRowHeader, ((DevComponents.DotNetBar.eAmbientSettings)((DevComponents.DotNetBar.eAmbientSettings.BackColor | DevComponents.DotNetBar.eAmbientSettings.ChildControls))));
            this.edtRowHeader.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.edtRowHeader, "edtRowHeader");
            this.edtRowHeader.MinValue = 0;
            this.edtRowHeader.Name = "edtRowHeader";
            this.edtRowHeader.ShowUpDown = true;
            // 
            // lbRowHeader
            // 
            this.lbRowHeader.BackColor = System.Drawing.Color.Transparent;
            this.lbRowHeader.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbRowHeader.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lbRowHeader, "lbRowHeader");
            this.lbRowHeader.Name = "lbRowHeader";
            // 
            // edtAltro
            // 
            this.edtAltro.BackColor = System.Drawing.Color.White;
            this.edtAltro.Border.Class = "TextBoxBorder";
            this.edtAltro.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtAltro, ((DevComponents.DotNetBar.eAmbientSettings)((DevComponents.DotNetBar.eAmbientSettings.BackColor | DevComponents.DotNetBar.eAmbientSettings.ChildControls))));
            resources.ApplyResources(this.edtAltro, "edtAltro");
            this.edtAltro.ForeColor = System.Drawing.Color.Black;
            this.edtAltro.Name = "edtAltro";
            this.edtAltro.TextChanged += new System.EventHandler(this.edtAltro_TextChanged);
            // 
            // rbFixed
            // 
            resources.ApplyResources(this.rbFixed, "rbFixed");
            this.rbFixed.BackColor = System.Drawing.Color.Transparent;
            this.rbFixed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbFixed.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbFixed.ForeColor = System.Drawing.Color.Black;
            this.rbFixed.Name = "rbFixed";
            this.rbFixed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbFixed.CheckedChanged += new System.EventHandler(this.rbDelimited_CheckedChanged);
            // 
            // rbDelimited
            // 
            resources.ApplyResources(this.rbDelimited, "rbDelimited");
            this.rbDelimited.BackColor = System.Drawing.Color.Transparent;
            this.rbDelimited.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbDelimited.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbDelimited.Checked = true;
            this.rbDelimited.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbDelimited.CheckValue = "Y";
            this.rbDelimited.ForeColor = System.Drawing.Color.Black;
            this.rbDelimited.Name = "rbDelimited";
            this.rbDelimited.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbDelimited.CheckedChanged += new System.EventHandler(this.rbDelimited_CheckedChanged);
            // 
            // superTabItem1
            // 
            this.superTabItem1.AttachedControl = this.superTabControlPanel1;
            this.superTabItem1.GlobalItem = false;
            this.superTabItem1.Name = "superTabItem1";
            resources.ApplyResources(this.superTabItem1, "superTabItem1");
            // 
            // pnlButton
            // 
            this.pnlButton.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlButton.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlButton.Controls.Add(this.btnClose);
            this.pnlButton.Controls.Add(this.btnNext);
            this.pnlButton.Controls.Add(this.btnPrior);
            resources.ApplyResources(this.pnlButton, "pnlButton");
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlButton.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.pnlButton.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pnlButton.Style.GradientAngle = 90;
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnNext
            // 
            this.btnNext.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNext.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrior
            // 
            this.btnPrior.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPrior.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnPrior, "btnPrior");
            this.btnPrior.Name = "btnPrior";
            this.btnPrior.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnPrior.Click += new System.EventHandler(this.btnPrior_Click);
            // 
            // pnlPreview
            // 
            this.pnlPreview.BackColor = System.Drawing.Color.White;
            this.pnlPreview.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.pnlPreview.Controls.Add(this.grdPreview);
            resources.ApplyResources(this.pnlPreview, "pnlPreview");
            this.pnlPreview.Name = "pnlPreview";
            this.pnlPreview.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlPreview.Style.BackColorGradientAngle = 90;
            this.pnlPreview.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlPreview.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlPreview.Style.BorderBottomWidth = 1;
            this.pnlPreview.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlPreview.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlPreview.Style.BorderLeftWidth = 1;
            this.pnlPreview.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlPreview.Style.BorderRightWidth = 1;
            this.pnlPreview.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlPreview.Style.BorderTopWidth = 1;
            this.pnlPreview.Style.CornerDiameter = 4;
            this.pnlPreview.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pnlPreview.Style.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPreview.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlPreview.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.pnlPreview.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pnlPreview.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // grdPreview
            // 
            this.grdPreview.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.grdPreview, "grdPreview");
            this.grdPreview.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.grdPreview.ForeColor = System.Drawing.Color.Black;
            this.grdPreview.LicenseKey = "SUPERGRID-LICENSE-KEY";
            this.grdPreview.Name = "grdPreview";
            this.grdPreview.PrimaryGrid.ColumnHeaderClickBehavior = DevComponents.DotNetBar.SuperGrid.ColumnHeaderClickBehavior.None;
            this.grdPreview.PrimaryGrid.DefaultVisualStyles.CellStyles.ReadOnly.TextColor = System.Drawing.SystemColors.WindowText;
            this.grdPreview.PrimaryGrid.MultiSelect = false;
            this.grdPreview.PrimaryGrid.ReadOnly = true;
            this.grdPreview.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.grdPreview.PrimaryGrid.ShowRowHeaders = false;
            this.grdPreview.PrimaryGrid.UseAlternateRowStyle = true;
            // 
            // pnlTitle
            // 
            this.pnlTitle.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlTitle.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlTitle.Controls.Add(this.lbStep);
            this.pnlTitle.Controls.Add(this.lbSubTitle);
            this.pnlTitle.Controls.Add(this.pictureBox1);
            this.pnlTitle.Controls.Add(this.lbTitle);
            resources.ApplyResources(this.pnlTitle, "pnlTitle");
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlTitle.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.pnlTitle.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pnlTitle.Style.GradientAngle = 90;
            // 
            // lbStep
            // 
            resources.ApplyResources(this.lbStep, "lbStep");
            this.lbStep.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbStep.ForeColor = System.Drawing.Color.Black;
            this.lbStep.Name = "lbStep";
            this.lbStep.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lbStep.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lbSubTitle
            // 
            resources.ApplyResources(this.lbSubTitle, "lbSubTitle");
            this.lbSubTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbSubTitle.ForeColor = System.Drawing.Color.Black;
            this.lbSubTitle.Name = "lbSubTitle";
            // 
            // pictureBox1
            // 
            this.pictureBox1.ForeColor = System.Drawing.Color.Black;
            this.pictureBox1.Image = global::ValbeRel.Properties.Resources.TXT32;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // lbTitle
            // 
            resources.ApplyResources(this.lbTitle, "lbTitle");
            this.lbTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbTitle.ForeColor = System.Drawing.Color.Black;
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx1.Style.GradientAngle = 90;
            // 
            // cbHeaderRow
            // 
            this.cbHeaderRow.BackColor = System.Drawing.Color.White;
            this.cbHeaderRow.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbHeaderRow.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.cbHeaderRow, "cbHeaderRow");
            this.cbHeaderRow.Name = "cbHeaderRow";
            this.cbHeaderRow.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // DialogImpExpASCII
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ControlBox = false;
            this.Controls.Add(this.pcImpExpASCII);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.pnlPreview);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.pnlButton);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DialogImpExpASCII";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.pcImpExpASCII)).EndInit();
            this.pcImpExpASCII.ResumeLayout(false);
            this.superTabControlPanel5.ResumeLayout(false);
            this.pnlDataType.ResumeLayout(false);
            this.pnlDataType.PerformLayout();
            this.superTabControlPanel4.ResumeLayout(false);
            this.pnlReport.ResumeLayout(false);
            this.pnlReport.PerformLayout();
            this.superTabControlPanel3.ResumeLayout(false);
            this.superTabControlPanel3.PerformLayout();
            this.superTabControlPanel2.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtRowHeader)).EndInit();
            this.pnlButton.ResumeLayout(false);
            this.pnlPreview.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region BUTTON

        /// <summary>
        /// Goes back one page, never below page 0, recomputes both button states from the new index
        /// and refreshes the page. Nothing written into the schema by later pages is reverted.
        /// </summary>
        private void btnPrior_Click(object sender, EventArgs e)
        {
            if (pcImpExpASCII.SelectedTabIndex > 0)
            {
                pcImpExpASCII.SelectedTabIndex--;
            }
            btnNext.Enabled = (pcImpExpASCII.SelectedTabIndex < pcImpExpASCII.Tabs.Count - 1);
            btnPrior.Enabled = (pcImpExpASCII.SelectedTabIndex > 0);
            FillPage();
        }

        /// <summary>
        /// Advances one page. Leaving page 3 first runs SaveSchema and stays on page 3 when it
        /// fails. FillPage runs even when the page did not change, so a failed save re-applies page
        /// 3's captures into the schema.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (pcImpExpASCII.SelectedTabIndex < pcImpExpASCII.Tabs.Count - 1)
            {
                // Page 3 is the save-schema page; SaveSchema also fixes RowsHeader for exports
                // that have a header row.
                if (pcImpExpASCII.SelectedTabIndex == 3)
                {
                    if (SaveSchema())
                    {
                        pcImpExpASCII.SelectedTabIndex++;
                    }
                    else
                    {
                        edtNomeSchema.Focus();
                    }
                }
                else
                {
                    pcImpExpASCII.SelectedTabIndex++;
                }
            }
            // Also runs when Shown calls this handler on the last page: no step is taken there,
            // but FillPage case 4 starts the run.
            FillPage();
            // On the last page FillPage has already run the import or export, so both navigation
            // buttons are hidden and Close is left as the way out.
            if (pcImpExpASCII.SelectedTabIndex == pcImpExpASCII.Tabs.Count - 1)
            {
                btnNext.Visible = false;
                btnPrior.Visible = false;
            }
            else
            {
                btnNext.Enabled = (pcImpExpASCII.SelectedTabIndex < pcImpExpASCII.Tabs.Count - 1);
                btnPrior.Enabled = (pcImpExpASCII.SelectedTabIndex > 0);
            }          
        }

        /// <summary>
        /// btnClose starts as the Cancel button; Import and Export switch its DialogResult to OK
        /// once a run ends, whether or not it succeeded. So the file goes to the document's import
        /// or export folder only after a run, and only when CreateNewDocWithFolder is on.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (btnClose.DialogResult == DialogResult.OK)
            {
                if (MainForm.ApplicationSettings.CreateNewDocWithFolder)
                {
                    if (m_Import)
                    {
                        m_doc.SaveFileToDocumentFolder(m_sASCIIFile, OfficeDocumentFolder.folderImport);
                    }
                    else
                    {
                        m_doc.SaveFileToDocumentFolder(m_sASCIIFile, OfficeDocumentFolder.folderExport);
                    }
                }
            }
        }

        #endregion BUTTON

        /// <summary>
        /// Applies the Metro base colour to the title, step label, panel borders and spinner, and
        /// forces white grid cells, before page 0 is built.
        /// </summary>
        private void FormImpExpASCII_Load(object sender, EventArgs e)
        {
            lbTitle.ForeColor = StyleManager.MetroColorGeneratorParameters.BaseColor;
            lbStep.ForeColor = StyleManager.MetroColorGeneratorParameters.BaseColor;
            pnlTitle.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            pnlTitle.Style.BorderColor.Color = StyleManager.MetroColorGeneratorParameters.BaseColor;
            pnlTitle.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            circularProgress1.ProgressColor = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor;

            pnlButton.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            pnlButton.Style.BorderColor.Color = StyleManager.MetroColorGeneratorParameters.BaseColor;
            pnlButton.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Top;

            grdData.PrimaryGrid.DefaultVisualStyles.CellStyles.Default.Background.Color1 = Color.White;
            grdPreview.PrimaryGrid.DefaultVisualStyles.CellStyles.Default.Background.Color1 = Color.White;

            // Builds page 0; with a named schema LoadPreview does nothing, and Shown then jumps
            // straight to the run.
            FillPage();
        }

        /// <summary>
        /// For a named schema, moves to the last page and calls btnNext_Click, whose FillPage runs
        /// the import or export with the loaded schema. The captures done by FillPage case 3 and by
        /// SaveSchema are not applied on this path.
        /// </summary>
        private void FormImpExpASCII_Shown(object sender, EventArgs e)
        {
            if (m_SchemaName != "")
            {
                pcImpExpASCII.SelectedTabIndex = pcImpExpASCII.Tabs.Count - 1;
                btnNext_Click(btnNext, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Labels the five data-type radio buttons and tags each with its TImportExportData value,
        /// using import values or export values per direction; rbData1_CheckedChanged copies the
        /// tag into the schema. Export hides rbData3, so codes are offered only for import.
        /// </summary>
        private void LoadTypeData()
        {
            if (m_Import)
            {
                rbData1.Text = ml.ml_string(325, "Punti topografici");
                rbData1.Tag = TImportExportData.ImportTopoPoints;

                rbData2.Text = ml.ml_string(324, "Punti di riferimento");
                rbData2.Tag = TImportExportData.ImportRefPoints;

                rbData3.Text = ml.ml_string(323, "Codici");
                rbData3.Tag = TImportExportData.ImportCodes;

                rbData4.Text = ml.ml_string(570, "Misure TPS");
                rbData4.Tag = TImportExportData.ImportMeasuresTPS;

                rbData5.Text = ml.ml_string(571, "Misure GPS");
                rbData5.Tag = TImportExportData.ImportMeasuresGPS;

                // Each button is checked when the schema's data type equals one of the values
                // tested for it; Unknow selects rbData1 in both directions.
                rbData1.Checked = m_schema.DataType == TImportExportData.Unknow || m_schema.DataType == TImportExportData.ExportTopoPoints;
                rbData2.Checked = (m_schema.DataType == TImportExportData.ImportRefPoints) || (m_schema.DataType == TImportExportData.ExportRefPoints);
                rbData3.Checked = m_schema.DataType == TImportExportData.ImportCodes;
                rbData4.Checked = m_schema.DataType == TImportExportData.ImportMeasuresTPS;
                rbData5.Checked = m_schema.DataType == TImportExportData.ImportMeasuresGPS;
            }
            else
            {
                rbData1.Text = ml.ml_string(325, "Punti topografici");
                rbData1.Tag = TImportExportData.ExportTopoPoints;

                rbData2.Text = ml.ml_string(324, "Punti di riferimento");
                rbData2.Tag = TImportExportData.ExportRefPoints;

                rbData3.Visible = false;

                rbData4.Text = ml.ml_string(570, "Misure TPS");
                rbData4.Tag = TImportExportData.ExportMeasuresTPS;

                rbData5.Text = ml.ml_string(571, "Misure GPS");
                rbData5.Tag = TImportExportData.ExportMeasuresGPS;

                rbData1.Checked = m_schema.DataType == TImportExportData.Unknow || m_schema.DataType == TImportExportData.ExportTopoPoints;
                rbData2.Checked = (m_schema.DataType == TImportExportData.ImportRefPoints) || (m_schema.DataType == TImportExportData.ExportRefPoints);
                rbData4.Checked = (m_schema.DataType == TImportExportData.ImportMeasuresTPS) || (m_schema.DataType == TImportExportData.ExportMeasuresTPS);
                rbData5.Checked = (m_schema.DataType == TImportExportData.ImportMeasuresGPS) || (m_schema.DataType == TImportExportData.ExportMeasuresGPS);
            }
            // Attached only after the initial checks, so setting them does not call
            // LoadDefaultField.
            rbData1.CheckedChanged += new EventHandler(rbData1_CheckedChanged);
            rbData2.CheckedChanged += new EventHandler(rbData1_CheckedChanged);
            rbData3.CheckedChanged += new EventHandler(rbData1_CheckedChanged);
            rbData4.CheckedChanged += new EventHandler(rbData1_CheckedChanged);
            rbData5.CheckedChanged += new EventHandler(rbData1_CheckedChanged);
        }

        /// <summary>
        /// Shared by all five data-type buttons. Only the button that becomes checked acts: it
        /// stores its tagged data type in the schema and calls LoadDefaultField for that type, and
        /// pages 2 and later then show whatever fields the schema holds.
        /// </summary>
        private void rbData1_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBoxX)sender).Checked)
            {
                m_schema.DataType = (TImportExportData)((CheckBoxX)sender).Tag;
                m_schema.LoadDefaultField(m_schema.DataType);
            }
        }

        /// <summary>
        /// Fills the five separator choices in the positions GetSeparator maps back to characters,
        /// then selects the one matching the schema. A schema separator of '\0' selects semicolon,
        /// comma, semicolon, tab and space select their own items, and any other character selects
        /// the fifth item.
        /// </summary>
        private void LoadSeparator()
        {
            cbSeparator.ClearItem();
            cbSeparator.AddItem(ml.ml_string(859, "Virgola [ , ]"));
            cbSeparator.AddItem(ml.ml_string(860, "Punto e virgola [ ; ]"));
            cbSeparator.AddItem(ml.ml_string(861, "Tabulazione"));
            cbSeparator.AddItem(ml.ml_string(862, "Spazio"));
            cbSeparator.AddItem(ml.ml_string(863, "Altro"));
            if (m_schema.Separator == '\0')
            {
                cbSeparator.ItemIndex = 1;
            }
            else
            {
                if (m_schema.Separator == ',')
                {
                    cbSeparator.ItemIndex = 0;
                }
                else
                {
                    if (m_schema.Separator == ';')
                    {
                        cbSeparator.ItemIndex = 1;
                    }
                    else
                    {
                        if (m_schema.Separator == '\t')
                        {
                            cbSeparator.ItemIndex = 2;
                        }
                        else
                        {
                            if (m_schema.Separator == ' ')
                            {
                                cbSeparator.ItemIndex = 3;
                            }
                            else
                            {
                                cbSeparator.ItemIndex = 4;
                            }
                        }
                    }
                }
            }
            // Shows the resolved separator in edtAltro: for items 0 to 3 the fixed character, for
            // item 4 GetSeparator reads edtAltro's own first character. The assignment fires
            // edtAltro_TextChanged, which rebuilds the preview.
            edtAltro.Text = GetSeparator().ToString();
            cbSeparator.TextChanged += new EventHandler(cbSeparator_TextChanged);
        }

        /// <summary>
        /// Maps the combo position to a character: 0 comma, 1 semicolon, 2 tab, 3 space, 4 the
        /// first character typed in edtAltro, so typing 'ab' gives 'a'. Returns '\0' when nothing
        /// is selected or item 4 has an empty box. FillPage and LoadPreviewExport store this value
        /// in the schema.
        /// </summary>
        private char GetSeparator()
        {
            switch (cbSeparator.ItemIndex)
            {
                case 0: return ',';
                case 1: return ';';
                case 2: return '\t';
                case 3: return ' ';
                case 4: if (edtAltro.Text != "")
                    {
                        return edtAltro.Text[0];
                    }
                    break;
            }
            return '\0';
        }

        /// <summary>
        /// Shared refresh, called by FillPage and every edit handler. Pages 0 and 1 show each line
        /// whole in one filling column with no header; later pages get one headed column per
        /// enabled field, filled from the file or from the document.
        /// </summary>
        private void LoadPreview()
        {
            if (m_SchemaName == "")
            {
                grdPreview.PrimaryGrid.ShowColumnHeader = (pcImpExpASCII.SelectedTabIndex > 1);
                grdPreview.PrimaryGrid.Columns.Clear();

                if (pcImpExpASCII.SelectedTabIndex <= 1)
                {
                    int iCol = grdPreview.PrimaryGrid.Columns.Add(new GridColumn());
                    grdPreview.PrimaryGrid.Columns[0].AutoSizeMode = ColumnAutoSizeMode.Fill;
                }
                else
                {
                    if (m_schema != null)
                    {
                        int IdxField = -1;
                        GridColumn NewColumn;
                        for (int i = 0; i < m_schema.Fields.Count; i++)
                        {
                            IdxField = m_schema.Fields[i].Index;
                            // Fields with Index 0 or below are switched off
                            // (grdData_CellValueChanged negates Index) and get no column. A Width
                            // of 0 keeps the column but hides it, and columns follow the order of
                            // m_schema.Fields, which the move buttons change.
                            if (IdxField > 0)
                            {
                                NewColumn = new GridColumn();
                                NewColumn.HeaderText = m_schema.Fields[i].Header;
                                NewColumn.Visible = m_schema.Fields[i].Width > 0;
                                NewColumn.Width = m_schema.Fields[i].Width;
                                NewColumn.FillWeight = m_schema.Fields[i].Width;
                                if (m_schema.Fields[i].LeftAlign)
                                {
                                    NewColumn.CellStyles.Default.Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleLeft;
                                }
                                else
                                {
                                    NewColumn.CellStyles.Default.Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleRight;
                                }
                                grdPreview.PrimaryGrid.Columns.Add(NewColumn);
                            }
                        }
                    }
                }
                if (m_Import)
                {
                    LoadPreviewImport();
                }
                else
                {
                    LoadPreviewExport();
                }
            }
        }

        private void LoadPreviewImport()
        {
            string[] values;
            grdPreview.PrimaryGrid.Rows.Clear();
            StreamReader sr = new StreamReader(m_sASCIIFile);
            int iRowCount = 0;
            string sLine = sr.ReadLine();
            GridRow newRow = null;
            while (sLine != null && iRowCount < 20)
            {
                iRowCount++;
                // iRowCount is 1-based here, so line n is shown only when n exceeds the header
                // count; a header count of 0 shows every line.
                if (iRowCount > edtRowHeader.Value)
                {
                    if (pcImpExpASCII.SelectedTabIndex <= 1)
                    {
                        newRow = new GridRow(sLine);
                    }
                    else
                    {
                        StringBuilder sNewLine;
                        if (rbDelimited.Checked)
                        {
                            values = new string[] { sLine };
                            char cSeparator = GetSeparator();


                            // One cell per separated value, in file order; point and code types
                            // show these values as they are.
                            values = sLine.Split(new char[] { cSeparator });
                            // Measure types regroup the values. Walking the enabled fields in
                            // schema order, each field takes the next value, but GPS indices 2, 3,
                            // 4, 9, 10, 11 and TPS indices 12 and 13 take three values joined with
                            // ';' into one cell. Example with ',' and GPS fields 1 then 2:
                            // 'P1,10,20,30' is rebuilt as 'P1,;10;20;30,' and splits into 'P1',
                            // ';10;20;30' and a trailing empty cell.
                            if (m_schema.DataType == TImportExportData.ImportMeasuresGPS || m_schema.DataType == TImportExportData.ExportMeasuresGPS || m_schema.DataType == TImportExportData.ImportMeasuresTPS || m_schema.DataType == TImportExportData.ExportMeasuresTPS)
                            {
                                sLine = "";
                                int IdxValues = -1;
                                for (int iField = 0; iField < m_schema.Fields.Count; iField++)
                                {
                                    if (m_schema.Fields[iField].Index > 0)
                                    {
                                        // A field is handled only while at least one value is left
                                        // unconsumed; a triple that runs past the end takes just
                                        // the values that exist.
                                        if (IdxValues < values.Length - 1)
                                        {
                                            bool IsED = false;
                                            if (m_schema.DataType == TImportExportData.ImportMeasuresGPS || m_schema.DataType == TImportExportData.ExportMeasuresGPS)
                                            {
                                                if (m_schema.Fields[iField].Index == 2 || m_schema.Fields[iField].Index == 3 || m_schema.Fields[iField].Index == 4 || m_schema.Fields[iField].Index == 9 || m_schema.Fields[iField].Index == 10 || m_schema.Fields[iField].Index == 11)
                                                {
                                                    IsED = true;
                                                }
                                            }
                                            else
                                            {
                                                if (m_schema.DataType == TImportExportData.ImportMeasuresTPS || m_schema.DataType == TImportExportData.ExportMeasuresTPS)
                                                {
                                                    if (m_schema.Fields[iField].Index == 12 || m_schema.Fields[iField].Index == 13)
                                                    {
                                                        IsED = true;
                                                    }
                                                }
                                            }
                                            if (IsED)
                                            {
                                                IdxValues++;
                                                if (IdxValues < values.Length)
                                                {
                                                    sLine = sLine + ";" + values[IdxValues];
                                                }
                                                IdxValues++;
                                                if (IdxValues < values.Length)
                                                {
                                                    sLine = sLine + ";" + values[IdxValues];
                                                }
                                                IdxValues++;
                                                if (IdxValues < values.Length)
                                                {
                                                    sLine = sLine + ";" + values[IdxValues] + cSeparator;
                                                }
                                            }
                                            else
                                            {
                                                IdxValues++;
                                                if (IdxValues < values.Length)
                                                {
                                                    sLine = sLine + values[IdxValues] + cSeparator;
                                                }
                                            }
                                        }
                                    }
                                }
                                values = sLine.Split(new char[] { cSeparator });
                            }
                            newRow = new GridRow(values);
                        }
                        else
                        {
                            // Fixed width: each enabled field takes CharNumber characters from
                            // where the previous field ended. GPS indices 2, 3, 4, 9, 10, 11 take
                            // three times that, GPS index 21 six times, and TPS indices 12 and 13
                            // three times. The pieces are joined with '|' and split again, so a
                            // trailing empty cell follows the last field.
                            sNewLine = new StringBuilder();
                            int iFirstChar = 0;
                            int iChar;
                            string sValue;
                            for (int iField = 0; iField < m_schema.Fields.Count; iField++)
                            {
                                if (m_schema.Fields[iField].Index > 0)
                                {
                                    iChar = m_schema.Fields[iField].CharNumber;
                                    if (m_schema.DataType == TImportExportData.ImportMeasuresGPS || m_schema.DataType == TImportExportData.ExportMeasuresGPS)
                                    { //coordinate E , N e Z
                                        if (m_schema.Fields[iField].Index == 2 || m_schema.Fields[iField].Index == 4 || m_schema.Fields[iField].Index == 3 || m_schema.Fields[iField].Index == 11 || m_schema.Fields[iField].Index == 9 || m_schema.Fields[iField].Index == 10)
                                        {
                                            iChar = m_schema.Fields[iField].CharNumber * 3;
                                        }
                                        else
                                            if (m_schema.Fields[iField].Index == 21)
                                            {  //precision e acquisition errors
                                                iChar = m_schema.Fields[iField].CharNumber * 6;
                                            }
                                    }
                                    else
                                    {
                                        if (m_schema.DataType == TImportExportData.ImportMeasuresTPS || m_schema.DataType == TImportExportData.ExportMeasuresTPS)
                                        {
                                            if (m_schema.Fields[iField].Index == 12 || m_schema.Fields[iField].Index == 13)
                                            {
                                                iChar = m_schema.Fields[iField].CharNumber * 3;
                                            }
                                        }
                                    }
                                    // A field that does not end within the line is dropped but
                                    // still advances the start. Example: widths 5 and 5 on 'P1
                                    // 100.0' give 'P1' and '100.0'; on the 7-character line 'P1
                                    // 10' the second field is dropped.
                                    if (iFirstChar + iChar <= sLine.Length)
                                    {
                                        sValue = sLine.Substring(iFirstChar, iChar);
                                        // An empty trim array trims white space, so the padding
                                        // around a fixed-width value is removed.
                                        sValue = sValue.TrimStart(new char[] { }).TrimEnd(new char[] { });
                                        sNewLine.Append(sValue + "|");
                                    }
                                    iFirstChar = iFirstChar + iChar;
                                }
                            }
                            // If no field fitted, the raw line is shown as a single cell.
                            if (sNewLine.ToString() != "")
                            {
                                values = sNewLine.ToString().Split(new char[] { '|' });
                            }
                            else
                            {
                                values = new string[] { sLine };
                            }
                            newRow = new GridRow(values);
                        }
                    }
                    if (newRow != null)
                    {
                        grdPreview.PrimaryGrid.Rows.Add( newRow );
                    }
                }
                sLine = sr.ReadLine();
            }
            // Closes the file once 20 lines have been read or the file ends.
            if (sr != null)
            {
                sr.Close();
            }
        }

        /// <summary>
        /// Builds the preview from the active survey with ImpExpASCII's string builders. Points are
        /// capped at 20. For measures every entry is visited; entries of the other measure type
        /// give an empty string, which AddPreviewRow skips, so every measure of the chosen kind is
        /// listed.
        /// </summary>
        private void LoadPreviewExport()
        {
            grdPreview.PrimaryGrid.Rows.Clear();
            // Stored before any string is built, because GetStringHeader receives the separator
            // and the row builders receive the whole schema.
            m_schema.Separator = GetSeparator();
            string s;

            int iCount = 0;
            // Any data type other than these four leaves iCount at 0, so at most a header row can
            // appear.
            switch (m_schema.DataType)
            {
                case TImportExportData.ExportTopoPoints:
                    iCount = Math.Min(m_doc.ActiveSurvey.TopoPoints.Count, 20);
                    break;
                case TImportExportData.ExportRefPoints:
                    iCount = Math.Min(m_doc.ActiveSurvey.RefPoints.Count, 20);
                    break;
                case TImportExportData.ExportMeasuresTPS:
                    iCount = m_doc.ActiveSurvey.Measures.Count;
                    break;
                case TImportExportData.ExportMeasuresGPS:
                    iCount = m_doc.ActiveSurvey.Measures.Count;
                    break;
            }

            // Pages 0 and 1 show raw lines in a Tahoma 9 point font; field pages use the shared
            // Segoe font.
            if (pcImpExpASCII.SelectedTabIndex <= 1)
            {
                grdPreview.PrimaryGrid.DefaultVisualStyles.CellStyles.Default.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                grdPreview.PrimaryGrid.DefaultVisualStyles.CellStyles.ReadOnly.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            }
            else
            {
                grdPreview.PrimaryGrid.DefaultVisualStyles.CellStyles.Default.Font = Const.FONT_SEGOE_REGULAR9;
                grdPreview.PrimaryGrid.DefaultVisualStyles.CellStyles.ReadOnly.Font = Const.FONT_SEGOE_REGULAR9;
            }
            //intestazione
            if (cbHeaderRow.Value)
            {
                // With the header switch on, the first preview row is the header line built from
                // the separator and the field list.
                s = m_ImpExpASCII.GetStringHeader(m_schema.Separator, m_schema.Fields);
                AddPreviewRow(s);
            }

            for (int i = 0; i < iCount; i++)
            {
                s = "";
                switch (m_schema.DataType)
                {
                    case TImportExportData.ExportTopoPoints:
                        s = m_ImpExpASCII.GetStringPointData(m_doc.ActiveSurvey.TopoPoints[i], m_schema, true);
                        break;
                    case TImportExportData.ExportRefPoints:
                        s = m_ImpExpASCII.GetStringPointData(m_doc.ActiveSurvey.RefPoints[i], m_schema, true);
                        break;
                    case TImportExportData.ExportMeasuresTPS:
                        if (m_doc.ActiveSurvey.Measures[i].MeasureType == MeasureType.MeasureTPS)
                        {
                            s = m_ImpExpASCII.GetStringMeasureTPSData((MeasureTPS)m_doc.ActiveSurvey.Measures[i], m_schema, true);
                        }
                        break;
                    case TImportExportData.ExportMeasuresGPS:
                        if (m_doc.ActiveSurvey.Measures[i].MeasureType == MeasureType.MeasureGPS)
                        {
                            s = m_ImpExpASCII.GetStringMeasureGPSData((MeasureGPS)m_doc.ActiveSurvey.Measures[i], m_schema, true);
                        }
                        break;
                }
                AddPreviewRow(s);
            }
        }

        /// <summary>
        /// Turns one export line into a preview row: empty lines are skipped, pages 0 and 1 keep
        /// the line whole, delimited mode splits on the schema separator and fixed mode splits on
        /// '|'.
        /// </summary>
        private void AddPreviewRow(string sLine)
        {
            string[] values;
            GridRow newRow = null;
            if (sLine.Length > 0)
            {
                if (pcImpExpASCII.SelectedTabIndex <= 1)
                {
                    newRow = new GridRow(sLine);
                }
                else
                {
                    if (rbDelimited.Checked)
                    {
                        values = sLine.Split(new char[] { m_schema.Separator });
                        newRow = new GridRow(values);
                    }
                    else
                    {
                        values = sLine.Split(new char[] { '|' });
                        newRow = new GridRow(values);
                    }
                }
                if (newRow != null)
                {
                    grdPreview.PrimaryGrid.Rows.Add(newRow);
                }
            }
        }

        /// <summary>
        /// Both format buttons share this handler, which reads rbDelimited rather than the sender,
        /// so either one firing gives the same result. The separator box is usable only for
        /// delimited files, and edtAltro only when the fifth separator item is also chosen.
        /// </summary>
        private void rbDelimited_CheckedChanged(object sender, EventArgs e)
        {
            cbSeparator.Enabled = rbDelimited.Checked;
            edtAltro.Enabled = rbDelimited.Checked && cbSeparator.ItemIndex == 4;
            m_schema.Delimited = rbDelimited.Checked;
            LoadPreview();
        }

        /// <summary>
        /// Keeps the schema's header count in step with the spin box and redraws the preview, which
        /// skips that many lines of the file.
        /// </summary>
        private void edtRowHeader_ValueChanged(object sender, EventArgs e)
        {
            if (m_schema != null)
            {
                m_schema.RowsHeader = edtRowHeader.Value;
                LoadPreview();
            }
        }

        /// <summary>
        /// Rebuilds the field grid from m_schema.Fields: the switch is on when Index is positive,
        /// then the header text and CharNumber. Fields with an empty header get no row, yet the
        /// edit and move handlers index m_schema.Fields by grid row, which relies on rows and
        /// fields lining up.
        /// </summary>
        private void LoadFieldData()
        {
            if (m_schema != null)
            {
                grdData.BeginUpdate();
                grdData.PrimaryGrid.Rows.Clear();
                GridRow newRow;

                int IdxField = -1;
                for (int i = 0; i < m_schema.Fields.Count; i++)
                {
                    IdxField = m_schema.Fields[i].Index;
                    if (m_schema.Fields[i].Header != "")
                    {
                        newRow = new GridRow((IdxField > 0), m_schema.Fields[i].Header, m_schema.Fields[i].CharNumber);
                        grdData.PrimaryGrid.Rows.Add(newRow);
                    }
                }
                grdData.EndUpdate();
            }
        }

        /// <summary>
        /// Column 0 switches a field on or off through the sign of its Index and keeps the value,
        /// so 3 becomes -3 and goes back to 3. Column 2, the character count visible only for
        /// fixed-width files, sets CharNumber. Both redraw the preview.
        /// </summary>
        private void grdData_CellValueChanged(object sender, GridCellValueChangedEventArgs e)
        {
            if (m_schema != null)
            {
                if (e.GridCell.ColumnIndex == 0)
                {
                    int iRow = ((GridRow)e.GridCell.GridRow).Index;
                    if ((bool)e.NewValue)
                    {
                        m_schema.Fields[iRow].Index = Math.Abs(m_schema.Fields[iRow].Index);
                    }
                    else
                    {
                        m_schema.Fields[iRow].Index = -m_schema.Fields[iRow].Index;
                    }
                    LoadPreview();
                }
            }
            if (rbFixed.Checked)
            {
                if (e.GridCell.ColumnIndex == 2)
                {
                    m_schema.Fields[e.GridCell.RowIndex].CharNumber = (int)e.NewValue;
                    LoadPreview();
                }
            }
        }

        /// <summary>
        /// Swaps two entries of the schema's field list; callers rebuild the grid afterwards, since
        /// grid rows are not moved here.
        /// </summary>
        private void SwapRow(int iR1, int iR2)
        {
            if (m_schema != null)
            {
                ASCIIField aF = m_schema.Fields[iR1];
                m_schema.Fields[iR1] = m_schema.Fields[iR2];
                m_schema.Fields[iR2] = aF;
            }
        }

        /// <summary>
        /// Moves the active field one place up, for example from row 2 to row 1, rebuilds the grid
        /// from the schema, selects and activates the moved row again, and redraws the preview so
        /// its columns follow the new order. Row 0 cannot move up.
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            if (grdData.PrimaryGrid.ActiveRow != null)
            {
                if (grdData.PrimaryGrid.ActiveRow.RowIndex > 0)
                {
                    int iRow = grdData.PrimaryGrid.ActiveRow.RowIndex - 1;
                    SwapRow(grdData.PrimaryGrid.ActiveRow.RowIndex, grdData.PrimaryGrid.ActiveRow.RowIndex - 1);
                    LoadFieldData();
                    // reselezione della riga
                    grdData.PrimaryGrid.SetSelectedRows(iRow, 1, true);
                    grdData.PrimaryGrid.SetActiveCell(grdData.PrimaryGrid.GetCell(iRow, 1));
                    grdData.PrimaryGrid.SetActiveRow((GridRow)grdData.PrimaryGrid.Rows[iRow]);
                    LoadPreview();
                }
            }
        }

        /// <summary>
        /// Mirror of the up button: the last row cannot move down, and any other row swaps with the
        /// one below it.
        /// </summary>
        private void buttonX2_Click(object sender, EventArgs e)
        {
            if (grdData.PrimaryGrid.ActiveRow != null)
            {
                if (grdData.PrimaryGrid.ActiveRow.RowIndex < grdData.PrimaryGrid.Rows.Count - 1)
                {
                    int iRow = grdData.PrimaryGrid.ActiveRow.RowIndex + 1;
                    SwapRow(grdData.PrimaryGrid.ActiveRow.RowIndex, grdData.PrimaryGrid.ActiveRow.RowIndex + 1);
                    LoadFieldData();
                    // reselezione della riga
                    grdData.PrimaryGrid.SetSelectedRows(iRow, 1, true);
                    grdData.PrimaryGrid.SetActiveCell(grdData.PrimaryGrid.GetCell(iRow, 1));
                    grdData.PrimaryGrid.SetActiveRow((GridRow)grdData.PrimaryGrid.Rows[iRow]);
                    LoadPreview();
                }
            }
        }

        /// <summary>
        /// Called by Next when leaving page 3. For exports with the header switch on, RowsHeader is
        /// forced to 1 whether or not the schema is saved, overriding the spin-box value stored by
        /// FillPage. With saving off, it returns true without saving.
        /// </summary>
        private bool SaveSchema()
        {
            if (!m_Import)
            {
                if (cbHeaderRow.Value)
                {
                    m_schema.RowsHeader = 1;
                }
            }
            if (cbSaveSchema.Value)
            {
                // The name is trimmed and upper-cased, so ' pts a ' becomes 'PTS A'. It must be
                // non-empty, a valid file name and not already stored. Each failure shows a
                // warning and returns false, keeping the wizard on page 3, so an existing schema
                // is never overwritten from here.
                string sNome = edtNomeSchema.Text.Trim().ToUpper();
                if (sNome.Length == 0)
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show(ml.ml_string(864, "È necessario inserire il nome dello schema!"), ml.ml_string(865, "Salvataggio Schema"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                if (!Common.ValidFileName(sNome))
                {
                    DialogResult DlgResult = DevComponents.DotNetBar.MessageBoxEx.Show(ml.ml_string(866, "Il nome contiene carattere non validi!"), ml.ml_string(865, "Salvataggio Schema"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                if (ASCIISchemaData.SchemaExists(MainForm.LocalApplicationData, sNome))
                {
                    DialogResult DlgResult = DevComponents.DotNetBar.MessageBoxEx.Show(ml.ml_string(867, "Schema già presente in archivio!") + "\r\n" + ml.ml_string(868, "Modificarlo"), ml.ml_string(865, "Salvataggio Schema"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                m_schema.Save(sNome);
                return true;
            }
            return true;
        }

        /// <summary>
        /// The name box and its label are usable only while saving is on.
        /// </summary>
        private void switchButton1_ValueChanged(object sender, EventArgs e)
        {
            lbNomeSchema.Enabled = cbSaveSchema.Value;
            edtNomeSchema.Enabled = cbSaveSchema.Value;
        }

        /// <summary>
        /// Runs the import for the schema's data type between BeginUpdate and EndUpdate on the
        /// active survey, then shows the added, ignored and renamed counts. Import and export
        /// variants of a type go to the same importer, since the schema may carry either. Point
        /// types keep the designer's report captions, while codes and measures replace them.
        /// </summary>
        private void Import()
        {
            btnClose.Enabled = false;
            m_doc.ActiveSurvey.BeginUpdate();
            int iAggiunti = 0;
            int iIgnorati = 0;
            int iRinominati = 0;
            try{
            switch (m_schema.DataType)
            {
                case TImportExportData.ImportTopoPoints:
                case TImportExportData.ExportTopoPoints:
                    m_ImpExpASCII.ImportTopoPoints(m_sASCIIFile, m_schema, out iAggiunti, out iIgnorati, out iRinominati);
                    break;
                case TImportExportData.ImportRefPoints:
                case TImportExportData.ExportRefPoints:
                    m_ImpExpASCII.ImportRefPoints(m_sASCIIFile, m_schema, out iAggiunti, out iIgnorati, out iRinominati);
                    break;
                case TImportExportData.ImportCodes:
                    lbAdd.Text = ml.ml_string(869, "Codici aggiunti");
                    lbIgnore.Text = ml.ml_string(870, "Codici ignorati");
                    lbRename.Text = ml.ml_string(871, "Codici rinominati");
                    m_ImpExpASCII.ImportSurveyCodes(m_sASCIIFile, m_schema, out iAggiunti, out iIgnorati, out iRinominati);
                    break;
                case TImportExportData.ImportMeasuresTPS:
                case TImportExportData.ExportMeasuresTPS:
                    lbAdd.Text = ml.ml_string(332, "Misure aggiunte");
                    lbIgnore.Text = ml.ml_string(872, "Misure ignorate");
                    lbRename.Text = ml.ml_string(873, "Misure rinominate");
                    m_ImpExpASCII.ImportMeasureTPS(m_sASCIIFile, m_schema, out iAggiunti, out iIgnorati, out iRinominati);
                    break;
                case TImportExportData.ImportMeasuresGPS:
                case TImportExportData.ExportMeasuresGPS:
                    lbAdd.Text = ml.ml_string(332, "Misure aggiunte");
                    lbIgnore.Text = ml.ml_string(872, "Misure ignorate");
                    lbRename.Text = ml.ml_string(873, "Misure rinominate");
                    m_ImpExpASCII.ImportMeasureGPS(m_sASCIIFile, m_schema, out iAggiunti, out iIgnorati, out iRinominati);
                    break;
            }
            // Lets pending window messages run before the counts are written, since the import ran
            // on the UI thread.
            Application.DoEvents();
            edtAdd.Text = iAggiunti.ToString();
            edtIgnore.Text = iIgnorati.ToString();
            edtRename.Text = iRinominati.ToString();
            pnlReport.Visible = true;
            }
            finally
            {
            // Runs even if the importer throws: the survey update is closed, the spinner stopped
            // and Close turned into an OK button, so btnClose_Click copies the file afterwards;
            // the exception itself still leaves this method.
            m_doc.ActiveSurvey.EndUpdate();
            circularProgress1.IsRunning = false;
            circularProgress1.Visible = false;
            lbProgress.Visible = false;
            btnClose.Text = ml.ml_string(758, "Chiudi");
            btnClose.Enabled = true;
            btnClose.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Writes the file for the schema's data type and shows a single count, hiding the ignored
        /// and renamed rows of the report. Both measure types call ExportMeasure with the same
        /// schema. A data type outside the four export values matches no case and reports 0.
        /// </summary>
        private void Export()
        {
            btnClose.Enabled = false;
            try
            {
                int iAggiunti = 0;
                lbIgnore.Visible = false;
                lbRename.Visible = false;
                edtIgnore.Visible = false;
                edtRename.Visible = false;
                switch (m_schema.DataType)
                {
                    case TImportExportData.ExportTopoPoints:
                        lbAdd.Text = ml.ml_string(874, "Punti esportati");
                        m_ImpExpASCII.ExportTopoPoints(m_sASCIIFile, m_schema, out iAggiunti);
                        break;
                    case TImportExportData.ExportRefPoints:
                        lbAdd.Text = ml.ml_string(874, "Punti esportati");
                        m_ImpExpASCII.ExportRefPoints(m_sASCIIFile, m_schema, out iAggiunti);
                        break;
                    case TImportExportData.ExportMeasuresTPS:
                        lbAdd.Text = ml.ml_string(875, "Misure esportate");
                        m_ImpExpASCII.ExportMeasure(m_sASCIIFile, m_schema, out iAggiunti);
                        break;
                    case TImportExportData.ExportMeasuresGPS:
                        lbAdd.Text = ml.ml_string(875, "Misure esportate");
                        m_ImpExpASCII.ExportMeasure(m_sASCIIFile, m_schema, out iAggiunti);
                        break;
                }
                edtAdd.Text = iAggiunti.ToString();
                pnlReport.Visible = true;
            }
            finally
            {
                // As in Import, Close ends up enabled with DialogResult OK even when the exporter
                // throws.
                circularProgress1.IsRunning = false;
                circularProgress1.Visible = false;
                lbProgress.Visible = false;
                btnClose.Text = ml.ml_string(758, "Chiudi");
                btnClose.Enabled = true;
                btnClose.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Refreshes the page just reached: preview visibility, the title with the file name, the
        /// step label and the subtitle, then the page's own work. Example: page index 2 of 5 tabs
        /// gives 'Step 3 from 5'.
        /// </summary>
        private void FillPage()
        {
            // The preview shows on import pages 0 to 2 and on export pages 1 and 2; export page 0
            // has none.
            if (m_Import)
            {
                pnlPreview.Visible = pcImpExpASCII.SelectedTabIndex < 3;
            }
            else
            {
                pnlPreview.Visible = pcImpExpASCII.SelectedTabIndex > 0 && pcImpExpASCII.SelectedTabIndex < 3;
            }
                if (m_Import)
            {
                lbTitle.Text = string.Format(IMPORT_TITLE, Path.GetFileName(m_sASCIIFile));
            }
            else
            {
                lbTitle.Text = string.Format(EXPORT_TITLE, Path.GetFileName(m_sASCIIFile));
            }
            lbStep.Text = string.Format(IMPORT_STEP, pcImpExpASCII.SelectedTabIndex + 1, pcImpExpASCII.Tabs.Count);
            switch (pcImpExpASCII.SelectedTabIndex)
            {
                case 0:
                    if (m_Import)
                    {
                        lbSubTitle.Text = IMPORT_PASSO1;
                    }
                    else
                    {
                        lbSubTitle.Text = EXPORT_PASSO1;
                    }
                    LoadPreview();
                    break;
                case 1:
                    if (m_Import)
                    {
                        lbSubTitle.Text = IMPORT_PASSO2;
                    }
                    else
                    {
                        lbSubTitle.Text = EXPORT_PASSO2;
                    }
                    LoadPreview();
                    break;
                case 2:
                    if (m_Import)
                    {
                        lbSubTitle.Text = IMPORT_PASSO3;
                    }
                    else
                    {
                        lbSubTitle.Text = EXPORT_PASSO3;
                    }
                    // The field grid is rebuilt on every visit; the character-count column is
                    // visible only for fixed-width files, where the grid also switches to cell
                    // selection, and row selection is used otherwise.
                    LoadFieldData();
                    grdData.PrimaryGrid.Columns[2].Visible = rbFixed.Checked;
                    if (rbFixed.Checked)
                    {
                        grdData.PrimaryGrid.SelectionGranularity = SelectionGranularity.Cell;
                    }
                    else
                    {
                        grdData.PrimaryGrid.SelectionGranularity = SelectionGranularity.Row;
                    }
                    LoadPreview();
                    break;
                case 3:
                    if (m_Import)
                    {
                        lbSubTitle.Text = IMPORT_PASSO4;
                    }
                    else
                    {
                        lbSubTitle.Text = EXPORT_PASSO4;
                    }
                    // struttura
                    m_schema.FileExt = Path.GetExtension(m_sASCIIFile);
                    // Page 3 copies the file extension, header count and separator into the
                    // schema, so a schema saved on Next carries the format chosen on page 1.
                    m_schema.RowsHeader = edtRowHeader.Value;
                    m_schema.Separator = GetSeparator();
                    break;
                case 4:
                    if (m_Import)
                    {
                        lbSubTitle.Text = IMPORT_PASSO5;
                        lbProgress.Text = IMPORT_PROGRESS_TITLE;
                    }
                    else
                    {
                        lbSubTitle.Text = EXPORT_PASSO5;
                        lbProgress.Text = EXPORT_PROGRESS_TITLE;
                    }
                    // Starts the spinner and lets it paint with DoEvents and a 300 ms pause, then
                    // runs the import or export synchronously on the UI thread. No further
                    // messages are handled until Import or Export returns, apart from the one
                    // DoEvents inside Import.
                    circularProgress1.IsRunning = true;
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(300);
                    if (m_Import)
                    {
                        Import();
                    }
                    else
                    {
                        Export();
                    }
                    break;
            }
        }

        /// <summary>
        /// Typing in edtAltro changes what GetSeparator returns for the fifth item, so the preview
        /// is redrawn.
        /// </summary>
        private void edtAltro_TextChanged(object sender, EventArgs e)
        {
            LoadPreview();
        }

        /// <summary>
        /// On export the switch adds or removes the header line at the top of the preview; the
        /// import preview does not read it.
        /// </summary>
        private void cbHeaderRow_ValueChanged(object sender, EventArgs e)
        {
            LoadPreview();
        }

        /// <summary>
        /// Picking a separator writes its character into edtAltro, enables that box only for the
        /// fifth item and redraws. Choosing the fifth item while edtAltro holds ';' keeps ';'. When
        /// the text does change, edtAltro_TextChanged also fires, so the preview is built twice.
        /// </summary>
        private void cbSeparator_TextChanged(object sender, EventArgs e)
        {
            edtAltro.Text = GetSeparator().ToString();
            edtAltro.Enabled = cbSeparator.ItemIndex == 4;
            LoadPreview();
        }
    }
}
