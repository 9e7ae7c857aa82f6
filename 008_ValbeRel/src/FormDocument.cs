/*
 * Builds the window that shows one survey drawing. The constructor first runs the designer setup.
 * It then takes the drawing control out of the scrollable CAD control and wraps it in an
 * OfficeDocument, which holds the survey data. Four grid user controls share that document and are
 * docked into their tab panels. The document is created before the grids because each grid
 * receives it in its constructor, and it gets the point, reference-point and measure grids only
 * after all three exist. The remaining fields hold command, popup, pointing-action and overlay
 * state, which the constructor resets. Dispose releases the designer component container before
 * the base form.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Security.Cryptography;

using VectorDraw.Professional.PrdDataBase;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.vdTools;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.Actions.MiscCmd;
using VectorDraw.Professional.Actions.CreateCmd;
using VectorDraw.Professional.Actions.EditCmd;
using VectorDraw.Professional.Actions.SelectCmd;
using VectorDraw.Professional.Actions.Measure;
using VectorDraw.Professional.vdFigureRegFac;
using VectorDraw.Professional.vdFigure3Ds;
using VectorDraw.Professional.vdDatabase;
using VectorDraw.Render;
using VectorDraw.FileIO;

using VectorDraw.Professional.Control;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdActions;

using VectorDraw.Professional.ConstantsEnumerator;








using ValbeRel.Document;

using MIRITIA.Components.CAD;

using vdPropertyGrid;
using DevComponents.AdvTree;



using DevComponents.DotNetBar.SuperGrid;

namespace ValbeRel
{
    /// <summary>
    /// Finestra principale che gestisce un DWG
    /// </summary>
    public partial class FormDocument : DevComponents.DotNetBar.Office2007Form
    {
        #region DECLARE_ADIC

        /// <summary>
        /// Costante che fa riferimento al messaggio di importazione DXF
        /// </summary>
        public const short CMD_IMPORT_DXF = 0;
        /// <summary>
        /// Costante che fa riferimento al messaggio di importazione GFD
        /// </summary>
        public const short CMD_IMPORT_GFD = 1;
        /// <summary>
        /// Costante che fa riferimento al messaggio di importazione TXT
        /// </summary>
        public const short CMD_IMPORT_TXT = 2;
        /// <summary>
        /// Costante che fa riferimento al messaggio di esportazione DXF
        /// </summary>
        public const short CMD_EXPORT_DXF = 3;
        /// <summary>
        /// Costante che fa riferimento al messaggio di esportazione TXT
        /// </summary>
        public const short CMD_EXPORT_TXT = 4;
        /// <summary>
        /// Costante che fa riferimento al messaggio di esportazione DAT
        /// </summary>
        public const short CMD_EXPORT_DAT = 5;

        #endregion
        /// <summary>
        /// Container for non-visual designer components, released by Dispose when disposing is
        /// true; the null check there covers the case where it was never assigned.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #region COMMAND

        /// <summary>
        /// Comando taglia
        /// </summary>
        public DevComponents.DotNetBar.Command CommandCut;
        /// <summary>
        /// Commando copia
        /// </summary>
        public DevComponents.DotNetBar.Command CommandCopy;
        /// <summary>
        /// Comando incolla
        /// </summary>
        public DevComponents.DotNetBar.Command CommandPaste;
        /// <summary>
        /// Comando elimina
        /// </summary>
        public DevComponents.DotNetBar.Command CommandDelete;
        /// <summary>
        /// Comando seleziona tutto
        /// </summary>
        private DevComponents.DotNetBar.Command CommandSelectAll;


        #endregion

        #region SUPPORT_CONTROLS

        /// <summary>
        /// Controls below are used by the constructor straight after InitializeComponent, so they
        /// must be assigned by that call.
        /// </summary>
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewX1;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.DotNetBar.ExpandablePanel pnlTables;
        /// <summary>
        /// Tab control whose panels receive the grid user controls built in the constructor.
        /// </summary>
        private DevComponents.DotNetBar.SuperTabControl tabControlTables;
        /// <summary>
        /// Receives the topographic points grid.
        /// </summary>
        private DevComponents.DotNetBar.SuperTabControlPanel tabControlTablePoints;
        private DevComponents.DotNetBar.SuperTabItem tabItemTablePoints;
        /// <summary>
        /// Receives the measures grid.
        /// </summary>
        private DevComponents.DotNetBar.SuperTabControlPanel tabControlTableMeasures;
        private DevComponents.DotNetBar.SuperTabItem tabItemTableMeasures;
        private DevComponents.DotNetBar.ExpandableSplitter spltTables;
        private System.Windows.Forms.Panel pnlCADMain;

        #endregion

        private System.Windows.Forms.Panel pnlCAD;
        private DevComponents.DotNetBar.ExpandableSplitter spltCAD;
        private DevComponents.DotNetBar.ExpandableSplitter spltSideBar;
        private DevComponents.DotNetBar.NavigationPane navPaneMain;
        private DevComponents.DotNetBar.NavigationPanePanel navPanePanelProperties;
        private DevComponents.DotNetBar.ButtonItem btnProperties;
        private DevComponents.DotNetBar.NavigationPanePanel navPanePanelLayers;
        private DevComponents.DotNetBar.ButtonItem btnLayers;
        private DevComponents.DotNetBar.Bar bar1;
        private System.Windows.Forms.ImageList imageList32x32;
        private DevComponents.DotNetBar.ButtonItem btnZoomExt;
        private DevComponents.DotNetBar.ButtonItem btnZoomWin;
        private DevComponents.DotNetBar.ButtonItem btnZoomPrev;
        private DevComponents.DotNetBar.ButtonItem btn3DView;
        private DevComponents.DotNetBar.NavigationPanePanel navPanePanelProject;
        private DevComponents.DotNetBar.ButtonItem btnProject;
        private DevComponents.DotNetBar.Bar bar2;
        private DevComponents.DotNetBar.ButtonItem btnLayerNew;
        private VectorDraw.Professional.vdCommandLine.vdCommandLine m_cadCmdLine;
        private vdPropertyGrid.vdPropertyGrid vdPropertyGrid1;
        private System.Windows.Forms.ImageList imglst24x24;
        private DevComponents.AdvTree.AdvTree treePrjMan;
        private DevComponents.AdvTree.ColumnHeader columnHeader1;
        private DevComponents.AdvTree.ColumnHeader columnHeader2;
        private DevComponents.DotNetBar.ButtonItem btnTopView;
        private DevComponents.DotNetBar.ElementStyle elementStyle5;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle6;
        /// <summary>
        /// Scrollable drawing host; the constructor keeps its BaseControl in m_cadMain, and that
        /// base control is the one given to OfficeDocument.
        /// </summary>
        private vdScrollableControl.vdScrollableControl m_cad;
        private DevComponents.DotNetBar.ElementStyle elementStyle4;
        private DevComponents.DotNetBar.ButtonItem btnLayerActivate;
        private DevComponents.DotNetBar.ButtonItem btnLayerDel;
        private DevComponents.DotNetBar.ButtonItem btnLayerIsolate;
        private DevComponents.DotNetBar.ButtonItem btnLayerAllOn;
        private DevComponents.DotNetBar.ButtonItem btnLayerAllOff;
        /// <summary>
        /// Receives the reference points grid, a second ucTablePoint in reference mode.
        /// </summary>
        private DevComponents.DotNetBar.SuperTabControlPanel tabControlTableRifPoints;
        private DevComponents.DotNetBar.SuperTabItem tabItemTableRifPoints;
        private DevComponents.DotNetBar.ButtonItem btnObsDisplayMode;
        private DevComponents.DotNetBar.ButtonItem btnMapDisplayMode;
        private DevComponents.DotNetBar.ButtonItem popupOsnap;
        private DevComponents.DotNetBar.SwitchButtonItem btnOsnapNode;
        private DevComponents.DotNetBar.SwitchButtonItem btnOsnapExtreme;
        private DevComponents.DotNetBar.SwitchButtonItem btnOsnapExtend;
        private DevComponents.DotNetBar.ButtonItem btnOsnapSettings;
        private DevComponents.DotNetBar.Command cmdCADCommands;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        private DevComponents.DotNetBar.ItemContainer itemContainer4;
        private DevComponents.DotNetBar.SwitchButtonItem btnOsnapMedium;
        private DevComponents.DotNetBar.SwitchButtonItem btnOsnapCenter;
        private DevComponents.DotNetBar.SwitchButtonItem btnOsnapQuad;
        private DevComponents.DotNetBar.SwitchButtonItem btnOsnapInter;
        private DevComponents.DotNetBar.SwitchButtonItem btnOsnapInsert;
        private DevComponents.DotNetBar.SwitchButtonItem btnOsnapPerp;
        private DevComponents.DotNetBar.SwitchButtonItem btnOsnapTang;
        private DevComponents.DotNetBar.SwitchButtonItem btnOsnapNear;
        private DevComponents.DotNetBar.SwitchButtonItem btnOsnapInterApp;
        private DevComponents.DotNetBar.LabelItem lblTitleOsnap;
        /// <summary>
        /// Receives the survey code grid, which is not passed to SetPointsGrid.
        /// </summary>
        private DevComponents.DotNetBar.SuperTabControlPanel tabControlTableSurveyCode;
        private DevComponents.DotNetBar.SuperTabItem tabItemTableSurveyCode;
        private DevComponents.DotNetBar.ButtonItem popupTopoPoint;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.ButtonItem btnEditTopoPoint;
        private DevComponents.DotNetBar.ButtonItem btnDistTopoPoint;
        private DevComponents.DotNetBar.ButtonItem btnDistObjTopoPoint;
        private System.Windows.Forms.ImageList imageList16x16;
        private DevComponents.DotNetBar.ContextMenuBar contextMenuBar1;
        private DevComponents.DotNetBar.ButtonItem popupEntityData;
        private DevComponents.DotNetBar.ButtonItem popupInfoMessage;
        private System.Windows.Forms.Timer tmPopup;
        /// <summary>
        /// Set to null in the constructor, so any code reading it must allow for no popup having
        /// been assigned yet.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem m_popupCurrent;
        private DevComponents.DotNetBar.ButtonItem popupMeasure;
        private DevComponents.DotNetBar.ButtonItem btnEditMeasure;
        private DevComponents.DotNetBar.ItemContainer itemContainer5;
        private DevComponents.DotNetBar.ButtonItem btnDelTopoPoint;
        private DevComponents.DotNetBar.ButtonItem btnDelMeasure;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabItem tabitemTableParcels;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.SuperTabItem tabitemSurvCalc;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private MIRITIA.Components.CAD.Controls.LayerControl treeLayersControl;
        private DevComponents.DotNetBar.ElementStyle elementStyle3;
        private DevComponents.DotNetBar.ItemContainer popupEntityDataPanelTool;
        /// <summary>
        /// Report grid whose default and read-only cell styles are both set to Tahoma 9 pt by the
        /// constructor.
        /// </summary>
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl grdReportCalcSurvey;
        private DevComponents.AdvTree.Node node1;
        private DevComponents.DotNetBar.ButtonItem btnPrint;
        #region SUPPORT_DATA

        /// <summary>
        /// Global document
        /// </summary>
        public ValbeRel.Document.OfficeDocument OfficeDocument
        {
            // Returns the document created in the constructor; after construction it is never
            // null, because the field is assigned unconditionally there.
            get { return m_document; }
        }

        /// <summary>
        /// Public and initialized to an empty string both here and again in the constructor, so a
        /// new window starts with no file name.
        /// </summary>
        public string FileName = "";

        /// <summary>
        /// Documento dei punti del rilievo
        /// </summary>
        private OfficeDocument m_document;
        /// <summary>
        /// Main drawing control
        /// </summary>
        private VectorDraw.Professional.Control.VectorDrawBaseControl m_cadMain;
        /// <summary>
        /// Gestione della pagina dei punti non da aggiornare
        /// </summary>
        private bool m_bUpdateCoords;
        /// <summary>
        /// Grid dei Punti
        /// </summary>
        private ucTablePoint m_ucTablePoint;
        /// <summary>
        /// Grid dei Punti di riferimento
        /// </summary>
        private ucTablePoint m_ucTablePointRif;
        /// <summary>
        /// Grid dei codici di rilievo
        /// </summary>
        private ucTableSurveyCode m_ucTableSurveyCode;
        /// <summary>
        /// Grid delle misure
        /// </summary>
        private ucTableMeasures m_ucTableMeasures;

        /// <summary>
        /// Posizione del popup Menu
        /// </summary>
        private System.Drawing.Point m_popupCurrentPos;
        #endregion
        #region DATA_ACT

        /// <summary>
        /// Entità corrente
        /// <summary>
        private VectorDraw.Professional.vdPrimaries.vdFigure m_currentFigure;

        /// <summary>
        /// Entità di osnap
        /// <summary>
        private VectorDraw.Professional.vdPrimaries.vdFigure m_osnapFigure;

        /// <summary>
        /// Azione in cui puntamento
        /// <summary>
        private CADActionType m_actionType;
        /// <summary>
        /// Primo punto della selezione finestra
        /// <summary>
        private VectorDraw.Geometry.gPoint m_actionFirstPos;
        /// <summary>
        /// Stato del CTRL
        /// <summary>
        private bool m_bCtrl;
        /// <summary>
        /// Testo del tooltip memorizzato
        /// <summary>
        private string m_saveToolTipText;
        /// <summary>
        /// Memorizza l'ultimo comando eseguito
        /// <summary>
        private string m_sLastCommand;
        /// <summary>
        /// Memorizza se si sta cancellando
        /// <summary>  
        private bool m_bDeleting;

        #endregion

        #region DEMO_VERSION

        /// <summary>
        /// Contrassegno DEMO
        /// </summary>
        private Font m_fontDEMO;
        /// <summary>
        /// Colore DEMO
        /// </summary>
        private SolidBrush m_colorDEMO;
        /// <summary>
        /// Dimensioni DEMO
        /// </summary>
        private SizeF m_sizeDEMO;

        #endregion

        #region DYN_ENTITY
        /// <summary>
        /// Lista delle entità dinamiche
        /// </summary>
        private List<VectorDraw.Professional.vdPrimaries.vdFigure> m_overlayLst;
        #endregion

        /// <summary>
        /// Starts as false; the constructor does not change it.
        /// </summary>
        private bool m_FileReport = false;

        /// <summary>
        /// Creates the window, its survey document and its grids; the order of the steps matters
        /// because later steps use objects made by earlier ones.
        /// </summary>
        public FormDocument()
        {
            FileName = "";

            // Must come first: the lines after it read m_cad.BaseControl, the tab panels and
            // grdReportCalcSurvey, which would be null before designer setup.
            InitializeComponent();

            // The document and every grid work against this base control, not against the
            // scrollable wrapper.
            m_cadMain = m_cad.BaseControl;
            // The document receives both this form and the drawing control; it has to exist before
            // the grids below, since each grid constructor takes it.
            m_document = new OfficeDocument(this, m_cadMain);
            // Subscribes to the drawing control's document initialization and teardown, so the
            // form is told when the drawing is loaded or released.
            m_cadMain.InitializeDocument += new InitializeDocumentEventHandler(m_cadMain_InitializeDocument);
            m_cadMain.UnInitializeDocument += new UnInitializeDocumentEventHandler(m_cadMain_UnInitializeDocument);

            // Starts with coordinate updating turned off.
            m_bUpdateCoords = false;

            
            // The same ucTablePoint type serves two tables; TablePointType.tableTopoPoints selects
            // the survey points, while tableRefPoints is used below for reference points.
            m_ucTablePoint = new ucTablePoint(m_document, TablePointType.tableTopoPoints);
            // Fill docking makes the grid take the whole tab panel, and it resizes with the panel.
            m_ucTablePoint.Dock = DockStyle.Fill;
            tabControlTablePoints.Controls.Add(m_ucTablePoint);

            

            // Measures grid bound to the same document, docked into the measures tab.
            m_ucTableMeasures = new ucTableMeasures(m_document);
            m_ucTableMeasures.Dock = DockStyle.Fill;
            tabControlTableMeasures.Controls.Add(m_ucTableMeasures);

            // Second instance of the point grid, in reference-point mode, placed in its own tab.
            m_ucTablePointRif = new ucTablePoint(m_document, TablePointType.tableRefPoints);
            m_ucTablePointRif.Dock = DockStyle.Fill;
            tabControlTableRifPoints.Controls.Add(m_ucTablePointRif);

            // Survey code grid; it shares the document but is not registered with SetPointsGrid.
            m_ucTableSurveyCode = new ucTableSurveyCode(m_document);
            m_ucTableSurveyCode.Dock = DockStyle.Fill;
            tabControlTableSurveyCode.Controls.Add(m_ucTableSurveyCode);

            // Arguments go in the order points, reference points, measures; this runs only after
            // all three grids exist, so none of them is null when the document stores them.
            m_document.SetPointsGrid(m_ucTablePoint, m_ucTablePointRif, m_ucTableMeasures);

            m_popupCurrent = null;

            // The overlay list starts empty rather than null, so callers can add figures to it
            // without a null check.
            m_overlayLst = new List<vdFigure>();
            // No entity is current yet; m_osnapFigure and m_actionFirstPos are left at their
            // default of null.
            m_currentFigure = null;
            // The Ctrl key is assumed released when the window opens.
            m_bCtrl = false;

            // The saved tooltip text and the last command start as empty strings, not null, so
            // they can be compared or concatenated straight away.
            m_saveToolTipText = "";
            m_sLastCommand = "";

            // No pointing action is in progress when the window opens.
            m_actionType = CADActionType.None;
            
            // No delete is in progress at start.
            m_bDeleting = false;

            // Title starts blank.
            this.Text = "";

            // Reads the icon from the static MainForm.AppMainForm, so the main form must be set
            // before any document window is constructed, or this line throws.
            this.Icon = MainForm.AppMainForm.Icon;


            // Each style gets its own new Font instance; the default style and the read-only style
            // end up with the same face and size, 9 pt Tahoma.
            grdReportCalcSurvey.PrimaryGrid.DefaultVisualStyles.CellStyles.Default.Font = new System.Drawing.Font("Tahoma", 9F);
            grdReportCalcSurvey.PrimaryGrid.DefaultVisualStyles.CellStyles.ReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
        }
        /// <summary>
        /// With disposing true, the designer container is released first and then the base form;
        /// with false, only the base implementation runs.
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
            // Always called, whatever the value of disposing, so the base form cleanup runs in
            // both paths.
            base.Dispose(disposing);
        }
    }
}
