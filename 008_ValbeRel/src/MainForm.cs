/*
 * Holds the state of the application's main ribbon window, a partial class derived from the
 * DotNetBar Office2007RibbonForm. It declares process-wide static references: the form itself, an
 * FTP helper, the application path, a settings object and a sync manager. It also declares
 * per-instance flags, the command-line arguments and the full set of control fields for the
 * ribbon, the backstage File pages, the status bar, the MDI area and the background workers. No
 * methods appear here, so the other parts of the class must assign and read these fields. Static
 * fields hold one value for the whole process, while every other field belongs to a single
 * MainForm object.
 */
using System.Xml.Serialization;
using System.Windows.Forms;
using System.ComponentModel;

using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Render;

using ExtraMethods;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Management;

using ValbeRel.Misc;
using VectorDraw.Professional.Actions;

namespace ValbeRel
{
    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm
    {  	        
        #region Variabili
        /// <summary>
        /// Static field typed as the form class itself. The process has one slot no matter how many
        /// MainForm objects exist, so whichever instance is stored here can be reached from static
        /// code without passing a reference. It stays null until some code assigns it.
        /// </summary>
        private static MainForm                       m_MainForm;

        /// <summary>
        /// Static FTP helper shared by every MainForm instance. Like every reference field, it is
        /// null until assigned, so any use must follow the assignment.
        /// </summary>
        private static ValbeRel.FTP.ValbeRelFTP m_XPadFTP ;
        /// <summary>
        /// Static application path string. It defaults to null rather than an empty string until it
        /// is set.
        /// </summary>
        private static string                         m_sAppPath;

        /// <summary>
        /// Static settings object shared across the process. One instance serves all forms, so a
        /// change made through one form is seen by the others.
        /// </summary>
        private static TValbeRel_Settings           m_Settings;

        /// <summary>
        /// Per-instance copy of command-line arguments. It is null until assigned and may be an
        /// empty array when the program starts without arguments, so readers must handle both
        /// cases.
        /// </summary>
        private string[]                              m_cmdArgs;

        /// <summary>
        /// Static sync manager from the component namespace used in this form. It is shared
        /// process-wide and null until created.
        /// </summary>
        private static MIRITIA.MobileDeviceSync.ActiveSyncManager m_ActiveSync;

        /// <summary>
        /// Instance flag that starts false, the default for bool fields, and stays false until
        /// other code in the class sets it.
        /// </summary>
        private bool m_UpdateAvailable;
        /// <summary>
        /// Instance flag, false by default, kept separate from the flag above so the two states can
        /// be tracked on their own.
        /// </summary>
        private bool m_DownloadUpdateComplete;
        /// <summary>
        /// Instance flag, false by default. It is a plain field with no synchronization, so it is
        /// meant to be read and written on the form's own thread.
        /// </summary>
        private bool m_bActivated;
        #endregion

        #region Variabili di Progetto
        /// <summary>
        /// Container for non-visual components such as the dialogs, image lists, commands and
        /// workers declared below. It is null until initialization code creates it.
        /// </summary>
        private System.ComponentModel.IContainer            components;
        /// <summary>
        /// Client area that hosts the form's MDI child windows. Child forms attached to the form
        /// are shown inside this control.
        /// </summary>
        private System.Windows.Forms.MdiClient              mdiClient;
        /// <summary>
        /// Standard Windows Forms open dialog. Showing it modally returns a DialogResult, and its
        /// chosen path is valid only when that result is OK.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog         dlgOpenFile;        
        /// <summary>
        /// Standard save dialog. Like the open dialog, its FileName is meaningful only after
        /// ShowDialog returns OK.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog         dlgSaveFile;
        /// <summary>
        /// DotNetBar tab strip placed over the MDI area, giving a tab-style switcher over the MDI
        /// client.
        /// </summary>
        private DevComponents.DotNetBar.TabStrip            tabStripMDIClient;
        /// <summary>
        /// Status bar of the form. It hosts the coordinate labels, the working-time label and the
        /// zoom slider declared in this region.
        /// </summary>
        private DevComponents.DotNetBar.Bar barStatusBar;
        /// <summary>
        /// Label item on the status bar whose text is meant to be rewritten as values change; its
        /// caption partner is lblCoords below.
        /// </summary>
        private DevComponents.DotNetBar.LabelItem lblCoordsValue;
        /// <summary>
        /// Root ribbon control. The ribbon tab items and ribbon panels declared in this region
        /// belong to it.
        /// </summary>
        private DevComponents.DotNetBar.RibbonControl ribbonMain;
        /// <summary>
        /// Home ribbon tab. It is paired with ribbonPnlHome, which holds the ribbon bars shown when
        /// the tab is selected.
        /// </summary>
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabHome;
        private DevComponents.DotNetBar.RibbonPanel ribbonPnlHome;
        private DevComponents.DotNetBar.ButtonItem btnSave;
        /// <summary>
        /// Ribbon bar grouping paste, cut and copy together with the container that lays them out.
        /// </summary>
        private DevComponents.DotNetBar.RibbonBar ribbonBarClipboard;
        private DevComponents.DotNetBar.ButtonItem buttonPaste;
        private DevComponents.DotNetBar.ButtonItem btnCut;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.ButtonItem btnCopy;
        /// <summary>
        /// Undo button on the ribbon. It pairs with btnRedo declared further down.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem btnUndo;
        private DevComponents.DotNetBar.ButtonItem btnNew;        
        /// <summary>
        /// DotNetBar SuperTooltip component that supplies rich tooltips for the items it is
        /// attached to.
        /// </summary>
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.ItemContainer itemContainer9;
        /// <summary>
        /// The following five toggle buttons (snap, grid, ortho, polar tracking, object snap) are
        /// the drawing aids. Each has a matching settings button declared later in this region.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem btnSnap;
        private DevComponents.DotNetBar.ButtonItem btnGrid;
        private DevComponents.DotNetBar.ButtonItem btnOrtho;
        private DevComponents.DotNetBar.ButtonItem btnPolarTrack;
        private DevComponents.DotNetBar.ButtonItem btnOsnap;
        /// <summary>
        /// Quick Access Toolbar customize item of the ribbon.
        /// </summary>
        private DevComponents.DotNetBar.QatCustomizeItem qatCustomizeItem1;
        private DevComponents.DotNetBar.ButtonItem buttonItem53;
        private DevComponents.DotNetBar.ButtonItem buttonItem54;
        private DevComponents.DotNetBar.ButtonItem buttonItem55;
        /// <summary>
        /// Zoom slider item, which in DotNetBar holds an integer value within its Minimum and
        /// Maximum range.
        /// </summary>
        private DevComponents.DotNetBar.SliderItem zoomSlider;
        private DevComponents.DotNetBar.ItemContainer itemContainer13;
        /// <summary>
        /// DotNetBar Command objects. One command can be assigned to several buttons so that a
        /// single Executed handler serves all of them. The commands below cover new, open, save,
        /// save-as, exit and the cloud and FTP open and save variants.
        /// </summary>
        private DevComponents.DotNetBar.Command AppCommandNew;
        private DevComponents.DotNetBar.Command AppCommandOpen;
        private DevComponents.DotNetBar.Command AppCommandSave;
        private DevComponents.DotNetBar.Command AppCommandSaveAs;
        private DevComponents.DotNetBar.Command AppCommandSaveToDropBox;
        private DevComponents.DotNetBar.Command AppCommandSaveToSkyDrive;
        private DevComponents.DotNetBar.Command AppCommandSaveToGoogleDrive;
        private DevComponents.DotNetBar.Command AppCommandExit;
        private DevComponents.DotNetBar.Command AppCommandOpenXPADFtp;
        private DevComponents.DotNetBar.Command AppCommandOpenDropBox;
        private DevComponents.DotNetBar.Command AppCommandOpenSkyDrive;
        private DevComponents.DotNetBar.Command AppCommandOpenGoogleDrive;
        private DevComponents.DotNetBar.Command AppCommandOpenRecentFileDropBox;
        private DevComponents.DotNetBar.Command AppCommandOpenRecentFileSkyDrive;
        private DevComponents.DotNetBar.Command AppCommandOpenRecentFileGoogleDrive;
        /// <summary>
        /// Style manager that applies a single visual style to the DotNetBar controls of the
        /// application.
        /// </summary>
        private DevComponents.DotNetBar.StyleManager styleManager;
        /// <summary>
        /// Backstage tab control shown from the File button. Each SuperTabItem below is paired with
        /// a SuperTabControlPanel that holds the content of its page.
        /// </summary>
        private DevComponents.DotNetBar.SuperTabControl tabFile;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelOpen;
        private DevComponents.DotNetBar.SuperTabItem tabItemOpen;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelPrint;
        private DevComponents.DotNetBar.SuperTabItem tabItemPrint;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelNew;
        private DevComponents.DotNetBar.SuperTabItem tabItemNew;
        /// <summary>
        /// VectorDraw document component held directly by the form, separate from the MDI child
        /// windows.
        /// </summary>
        private VectorDraw.Professional.Components.vdDocumentComponent vdTempDocument;
        /// <summary>
        /// Switch item bound to RibbonStateCommand below, so toggling it and running the command go
        /// through the same handler.
        /// </summary>
        private DevComponents.DotNetBar.SwitchButtonItem btnRibbonState;
        private DevComponents.DotNetBar.Command RibbonStateCommand;
        private DevComponents.DotNetBar.TabItem tabItem1;
        /// <summary>
        /// Import ribbon bar. Its buttons cover DXF, ASCII, GFD and instrument-format input, and
        /// the last two are declared further down.
        /// </summary>
        private DevComponents.DotNetBar.RibbonBar ribbonBarImport;
        private DevComponents.DotNetBar.ButtonItem btnDXFIn;
        private DevComponents.DotNetBar.ButtonItem btnASCIIIn;
        /// <summary>
        /// Shared command used for CAD operations. It has a companion, cmdCADOption, declared
        /// later.
        /// </summary>
        private DevComponents.DotNetBar.Command cmdCADCommands;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelInfo;
        private DevComponents.DotNetBar.SuperTabItem tabItemInfo;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelExport;
        private DevComponents.DotNetBar.SuperTabItem tabItemExport;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelShare;
        private DevComponents.DotNetBar.SuperTabItem tabItemShare;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelSaveAs;
        private DevComponents.DotNetBar.SuperTabItem tabItemSaveAs;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelOptions;
        private DevComponents.DotNetBar.SuperTabItem tabItemOptions;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelResources;
        private DevComponents.DotNetBar.SuperTabItem tabItemResources;
        /// <summary>
        /// LabelX on the info page of the backstage.
        /// </summary>
        private DevComponents.DotNetBar.LabelX lbInfo;
        private DevComponents.DotNetBar.ButtonItem buttonItem5;
        private DevComponents.DotNetBar.ButtonItem tabItemExit;
        /// <summary>
        /// Close command, separate from AppCommandExit above. Two items, tabItemExit and
        /// tabItemClose2, are declared beside these commands.
        /// </summary>
        private DevComponents.DotNetBar.Command AppCommandClose;
        private DevComponents.DotNetBar.ButtonItem tabItemClose2;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelWelcome;
        private DevComponents.DotNetBar.SuperTabItem tabItemWelcome;
        /// <summary>
        /// Welcome page item panel. It lists the new-document buttons and the recent documents,
        /// with lblNoRecentDocs as the label meant for an empty list.
        /// </summary>
        private DevComponents.DotNetBar.ItemPanel itemPanelWelcome;
        private DevComponents.DotNetBar.LabelItem lblWelcomeNewDoc;
        private DevComponents.DotNetBar.ItemContainer itemsNewDocs;
        private DevComponents.DotNetBar.ButtonItem btnNewDocEmpty;
        private DevComponents.DotNetBar.LabelItem lblSeparator;
        private DevComponents.DotNetBar.LabelItem lblWelcomeRecent;
        private DevComponents.DotNetBar.ItemContainer itemsRecentDocs;
        /// <summary>
        /// Command used by the recent-document entries. Sharing one command means a single handler
        /// serves every recent-file item.
        /// </summary>
        private DevComponents.DotNetBar.Command AppCommandOpenRecent;
        private DevComponents.DotNetBar.LabelItem lblNoRecentDocs;
        private DevComponents.DotNetBar.LabelItem labelItem3;
        private DevComponents.DotNetBar.LabelItem labelItem4;
        private DevComponents.DotNetBar.LabelX lblSaveAs;
        private DevComponents.DotNetBar.LabelItem labelItem9;
        /// <summary>
        /// Open page layout. A places list (recent documents, computer, cloud buttons) sits
        /// alongside the sub-panel declared as itemPanelOpenSub.
        /// </summary>
        private DevComponents.DotNetBar.PanelEx panelOpen;
        private DevComponents.DotNetBar.ItemPanel itemPanelOpenPlaces;
        private DevComponents.DotNetBar.LabelItem lblPlaces;
        private DevComponents.DotNetBar.ButtonItem btnRecentDocs;
        private DevComponents.DotNetBar.ButtonItem btnComputer;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.ItemContainer itemsNewDocs2;
        private DevComponents.DotNetBar.ButtonItem btnNewDocEmpty2;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.ButtonItem buttonItem4;
        private DevComponents.DotNetBar.PanelEx pnlNew;
        private DevComponents.DotNetBar.ItemPanel itemPanelNew;
        private DevComponents.DotNetBar.ItemContainer itemsNewDoc2;
        private DevComponents.DotNetBar.ButtonItem btnNewDocEmpty3;
        private DevComponents.DotNetBar.LabelX lblNewDoc;
        private DevComponents.DotNetBar.LabelX lblResources;
        private DevComponents.DotNetBar.LabelX labelX4;
        /// <summary>
        /// Save As page layout with its places list, mirroring the structure of the Open page.
        /// </summary>
        private DevComponents.DotNetBar.PanelEx panelSaveAs;
        private DevComponents.DotNetBar.ItemPanel itemPanelSaveAsPlaces;
        private DevComponents.DotNetBar.LabelItem lblSaveAsPlaces;
        private DevComponents.DotNetBar.ButtonItem btnSaveAsComputer;
        private DevComponents.DotNetBar.LabelX lblShare;
        private DevComponents.DotNetBar.LabelX lblPrint;
        private DevComponents.DotNetBar.LabelX lblExport;
        private DevComponents.DotNetBar.Controls.ReflectionImage refImageZalnoLix;
        /// <summary>
        /// Export page. The left item panel holds one button per export kind, and tabExport holds a
        /// matching panel for each kind: DXF, ASCII, the format without a title, instrument format,
        /// TPS upload and controller upload.
        /// </summary>
        private DevComponents.DotNetBar.PanelEx panelExport;
        private DevComponents.DotNetBar.ItemPanel itemPanelExport;
        private DevComponents.DotNetBar.ButtonItem btnItemExportDXF;
        private DevComponents.DotNetBar.ButtonItem btnItemExportASCII;
        private DevComponents.DotNetBar.ButtonItem btnItemExportPregeo;
        private DevComponents.DotNetBar.ButtonItem btnItemExportInstFormat;
        private DevComponents.DotNetBar.ButtonItem btnItemUploadTPS;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.SuperTabControl tabExport;
        private DevComponents.DotNetBar.SuperTabControlPanel tabpanelDXF;
        private DevComponents.DotNetBar.LabelX labelX2;
        /// <summary>
        /// On/off switch control from the component namespace used in this form. The same type is
        /// reused below for the options and support switches.
        /// </summary>
        private MIRITIA.Components.OnOffButton switchButton1;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.SuperTabItem tabitemExportDXF;
        private DevComponents.DotNetBar.LabelX lbTitleExportDXF;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.SuperTabControlPanel tabpanelPregeo;
        private DevComponents.DotNetBar.SuperTabItem tabitemPregeo;
        private DevComponents.DotNetBar.SuperTabControlPanel tabpanelInstFormat;
        private DevComponents.DotNetBar.ButtonX btnExportInstFormat;
        private DevComponents.DotNetBar.LabelX lbTitleExportStrum;
        private DevComponents.DotNetBar.SuperTabItem tabitemInstFormat;
        private DevComponents.DotNetBar.SuperTabControlPanel tabpanelASCII;
        private DevComponents.DotNetBar.SuperTabItem tabItemExportASCII;
        private DevComponents.DotNetBar.ButtonX btnExportDat;
        private DevComponents.DotNetBar.LabelX lbTitleExportDAT;
        private DevComponents.DotNetBar.ButtonX btnExportTXT;
        private DevComponents.DotNetBar.LabelX lbTitleExportTXT;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.ItemPanel itemPanelOpenSub;
        private DevComponents.DotNetBar.LabelItem lblOpenSub;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.ItemPanel itemPanelSaveAsSub;
        private DevComponents.DotNetBar.LabelItem lblSaveAsSub;
        private DevComponents.DotNetBar.PanelEx panelEx4;
        private DevComponents.DotNetBar.RibbonBar ribbonBar2;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.DotNetBar.LabelItem lblCoords;
        private DevComponents.DotNetBar.RibbonBar ribbonBar3;
        /// <summary>
        /// Image lists holding 16 by 16 and 32 by 32 pixel images.
        /// </summary>
        private System.Windows.Forms.ImageList imageList16x16;
        private System.Windows.Forms.ImageList imageList32x32;
        private DevComponents.DotNetBar.RibbonBar ribbonBar4;
        /// <summary>
        /// Ribbon button for the document settings.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem btnDocumentSettings;
        private DevComponents.DotNetBar.RibbonBar ribbonBar5;
        /// <summary>
        /// Measurement buttons for distance, area and angle. btnDistObj, declared further down,
        /// extends this group.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem btnDist;
        private DevComponents.DotNetBar.ButtonItem btnArea;
        private DevComponents.DotNetBar.ButtonItem btnAngle;
        private DevComponents.DotNetBar.ItemContainer itemContainer4;
        private DevComponents.DotNetBar.ItemContainer itemContainer5;
        private DevComponents.DotNetBar.ButtonItem buttonItem7;
        private DevComponents.DotNetBar.ComboBoxItem comboBoxItem1;
        private DevComponents.DotNetBar.ItemContainer itemContainer6;
        private DevComponents.DotNetBar.ButtonItem buttonItem8;
        private DevComponents.DotNetBar.ComboBoxItem comboBoxItem2;
        private DevComponents.DotNetBar.ItemContainer itemContainer7;
        private DevComponents.DotNetBar.ButtonItem buttonItem9;
        private DevComponents.DotNetBar.ComboBoxItem comboBoxItem3;
        private DevComponents.DotNetBar.ItemContainer itemContainer8;
        /// <summary>
        /// Combo box item on the ribbon named for the layers. Its item list is filled elsewhere in
        /// the class.
        /// </summary>
        private DevComponents.DotNetBar.ComboBoxItem cbLayers;
        private DevComponents.DotNetBar.ItemContainer itemContainer10;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private DevComponents.DotNetBar.ButtonItem buttonItem6;
        private DevComponents.DotNetBar.ButtonItem buttonItem13;
        private DevComponents.DotNetBar.ButtonItem btnLineWeight;
        private DevComponents.DotNetBar.ButtonItem btnGFDIn;
        private DevComponents.DotNetBar.ButtonItem btnInstrumentFormatIn;
        /// <summary>
        /// Topography ribbon panel and its insert bar. The point buttons here and the dialog
        /// variant btnAddTopoPointDlg declared later belong to it.
        /// </summary>
        private DevComponents.DotNetBar.RibbonPanel ribbonPnlTopo;
        private DevComponents.DotNetBar.RibbonBar rbInsertTopo;
        private DevComponents.DotNetBar.ButtonItem btnAddTopoPoint;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabTopo;
        private DevComponents.DotNetBar.RibbonBar ribbonBar6;
        private DevComponents.DotNetBar.ButtonItem buttonItem16;
        private DevComponents.DotNetBar.ButtonItem btnController;
        private DevComponents.DotNetBar.ButtonItem btnItemUploadController;
        private DevComponents.DotNetBar.ButtonItem btnNewDocXPAD;
        private DevComponents.DotNetBar.ButtonItem btnNewDocXPAD2;
        /// <summary>
        /// Second open dialog, independent of dlgOpenFile, so the two keep separate filter and
        /// directory settings.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevComponents.DotNetBar.ButtonItem btnAddParcel;
        private DevComponents.DotNetBar.RibbonBar rbarPregeo;
        private DevComponents.DotNetBar.ButtonItem buttonItem14;
        private DevComponents.DotNetBar.ButtonItem buttonItem30;
        private DevComponents.DotNetBar.ButtonItem buttonItem31;
        /// <summary>
        /// Office 2007 start button of the ribbon, which opens the backstage File tabs.
        /// </summary>
        private DevComponents.DotNetBar.Office2007StartButton btnFile;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        /// <summary>
        /// Status bar label whose text is meant to be updated over time.
        /// </summary>
        private DevComponents.DotNetBar.LabelItem lbWorkingTime;
        /// <summary>
        /// Cloud and FTP open and save buttons, each paired with one of the AppCommand fields
        /// declared above.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem btnSaveToXPADCloud;
        private DevComponents.DotNetBar.ButtonItem btnOpenXPADCloud;
        private DevComponents.DotNetBar.ButtonItem btnOpenDropBox;
        private DevComponents.DotNetBar.ButtonItem btnOpenSkyDrive;
        private DevComponents.DotNetBar.ButtonItem btnOpenGoogleDrive;
        private DevComponents.DotNetBar.ButtonItem btnSaveToDropBox;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.ButtonItem buttonItem10;
        private DevComponents.DotNetBar.PanelEx panelEx6;
        private DevComponents.DotNetBar.PanelEx panelEx7;
        /// <summary>
        /// Options page. The item panel on the left selects among the pages of tabOptions.
        /// </summary>
        private DevComponents.DotNetBar.ItemPanel itemPanelOptions;
        private DevComponents.DotNetBar.ButtonItem btnOptXPadCloud;
        private DevComponents.DotNetBar.SuperTabControl tabOptions;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelXCloud;
        private DevComponents.DotNetBar.SuperTabItem tabItemXPADCloud;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.LabelX lblOption;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.ButtonItem btnSaveToSkyDrive;
        /// <summary>
        /// Text box for the FTP password. Together with edtFTPEmail it supplies the login fields on
        /// the cloud options page.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX edtFTPPsw;
        private DevComponents.DotNetBar.LabelX labelX10;
        /// <summary>
        /// Text box for the FTP e-mail. Its content is free text, so it may be empty.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX edtFTPEmail;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.ButtonItem btnSaveToGoogleDrive;
        private DevComponents.DotNetBar.ButtonItem btnNewDocXPAD2Constr;
        private DevComponents.DotNetBar.ButtonItem btnRuler;
        private DevComponents.DotNetBar.ButtonItem btnOptGenerali;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelOption;
        private DevComponents.DotNetBar.SuperTabItem tabItemSettings;
        private DevComponents.DotNetBar.SuperTabControlPanel tabpanelUploadTPS;
        private DevComponents.DotNetBar.LabelX lbDescrUploadTPS;
        private DevComponents.DotNetBar.LabelX lbTitleUploadTPS;
        private DevComponents.DotNetBar.ButtonX btnUploadTPS;
        private DevComponents.DotNetBar.SuperTabItem tabitemUploadTPS;
        /// <summary>
        /// Reflection images display a picture with a mirrored reflection beneath it.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ReflectionImage refImageAlrinor;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.LabelX labelX17;
        /// <summary>
        /// Ambient style manager that lets the DotNetBar style follow the form's components.
        /// </summary>
        private DevComponents.DotNetBar.StyleManagerAmbient styleManagerAmbient1;
        private DevComponents.DotNetBar.LabelX labelX19;
        private DevComponents.DotNetBar.LabelX labelX18;
        /// <summary>
        /// Document info panel. Its label items lbDocSize, lbDocDescr, lbDocDtaCreate and
        /// lbDocDtaLastChange hold values that other code writes in.
        /// </summary>
        private DevComponents.DotNetBar.ItemPanel itemPanelDocInfo;
        private DevComponents.DotNetBar.ItemContainer itemContainer11;
        private DevComponents.DotNetBar.ButtonItem btnInfo;
        private DevComponents.DotNetBar.LabelItem labelItem6;
        private DevComponents.DotNetBar.ItemContainer itemContainer15;
        private DevComponents.DotNetBar.ItemContainer itemContainer14;
        private DevComponents.DotNetBar.LabelItem labelItem5;
        private DevComponents.DotNetBar.LabelItem labelItem7;
        private DevComponents.DotNetBar.LabelItem labelItem12;
        private DevComponents.DotNetBar.ItemContainer itemContainer16;
        private DevComponents.DotNetBar.LabelItem labelItem10;
        private DevComponents.DotNetBar.LabelItem lbDocSize;
        private DevComponents.DotNetBar.ItemContainer itemContainer17;
        private DevComponents.DotNetBar.ItemContainer itemContainer18;
        private DevComponents.DotNetBar.LabelItem labelItem13;
        private DevComponents.DotNetBar.LabelItem labelItem14;
        private DevComponents.DotNetBar.LabelItem labelItem15;
        private DevComponents.DotNetBar.ItemContainer itemContainer19;
        private DevComponents.DotNetBar.LabelItem labelItem16;
        private DevComponents.DotNetBar.LabelItem lbDocDtaLastChange;
        private DevComponents.DotNetBar.LabelItem lbDocDescr;
        private DevComponents.DotNetBar.LabelItem lbDocDtaCreate;
        private DevComponents.DotNetBar.LabelItem labelItem20;
        private DevComponents.DotNetBar.LabelItem labelItem21;
        private DevComponents.DotNetBar.ButtonItem btnID;
        /// <summary>
        /// Settings buttons for the drawing aids, one for each toggle declared near the top of this
        /// region.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem btnAddTopoPointDlg;
        private DevComponents.DotNetBar.ButtonItem btnSnapSettings;
        private DevComponents.DotNetBar.ButtonItem btnGridSettings;
        private DevComponents.DotNetBar.ButtonItem btnOsnapSettings;
        private DevComponents.DotNetBar.ButtonItem btnPolarSettings;
        private DevComponents.DotNetBar.ItemContainer itemContainer20;
        private DevComponents.DotNetBar.ItemContainer itemContainer21;
        private DevComponents.DotNetBar.ItemContainer itemContainer22;
        /// <summary>
        /// Twelve object snap mode switches: node, extreme, medium, center, quadrant, intersection,
        /// extension, insertion, perpendicular, tangent, nearest and apparent intersection. Each
        /// can be on or off independently of the others.
        /// </summary>
        private DevComponents.DotNetBar.SwitchButtonItem btnOsnapNode;
        private DevComponents.DotNetBar.SwitchButtonItem btnOsnapExtreme;
        private DevComponents.DotNetBar.SwitchButtonItem btnOsnapMedium;
        private DevComponents.DotNetBar.SwitchButtonItem btnOsnapCenter;
        private DevComponents.DotNetBar.SwitchButtonItem btnOsnapQuad;
        private DevComponents.DotNetBar.SwitchButtonItem btnOsnapInter;
        private DevComponents.DotNetBar.SwitchButtonItem btnOsnapExtend;
        private DevComponents.DotNetBar.SwitchButtonItem btnOsnapInsert;
        private DevComponents.DotNetBar.SwitchButtonItem btnOsnapPerp;
        private DevComponents.DotNetBar.SwitchButtonItem btnOsnapTang;
        private DevComponents.DotNetBar.SwitchButtonItem btnOsnapNear;
        private DevComponents.DotNetBar.SwitchButtonItem btnOsnapInterApp;
        private DevComponents.DotNetBar.LabelItem lblTitleOsnap;
        /// <summary>
        /// Save page with plain save and revision-save buttons. AppCommandSaveAsRev and command1
        /// sit among these declarations.
        /// </summary>
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelSave;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.SuperTabItem tabItemSave;
        private DevComponents.DotNetBar.PanelEx panelEx8;
        private DevComponents.DotNetBar.ItemPanel itemPanel3;
        private DevComponents.DotNetBar.ButtonItem btnSaveDoc;
        private DevComponents.DotNetBar.ButtonItem btnSaveDocRev;
        private DevComponents.DotNetBar.Command command1;
        private DevComponents.DotNetBar.ButtonItem btnDistObj;
        private DevComponents.DotNetBar.RibbonBar ribbonBar8;
        private DevComponents.DotNetBar.ItemContainer itemContainer23;
        private DevComponents.DotNetBar.ItemContainer itemContainer24;
        /// <summary>
        /// Text box items used for finding a topographic point and a parcel. Each is paired with
        /// its own find button.
        /// </summary>
        private DevComponents.DotNetBar.TextBoxItem edtFindTopoPoint;
        private DevComponents.DotNetBar.ButtonItem btnFindTopoPoint;
        private DevComponents.DotNetBar.LabelItem labelItem17;
        private DevComponents.DotNetBar.ItemContainer itemContainer25;
        private DevComponents.DotNetBar.TextBoxItem edtFindParcel;
        private DevComponents.DotNetBar.LabelItem labelItem18;
        private DevComponents.DotNetBar.ButtonItem btnFindParcel;
        /// <summary>
        /// Parcel ribbon tab and panel. They hold line style buttons (continuous, dashed, dotted),
        /// colour buttons (black, red) and the close and undo buttons, with lblParcelName showing
        /// the parcel name.
        /// </summary>
        private DevComponents.DotNetBar.RibbonPanel ribbonPnlParcel;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabParcel;
        private DevComponents.DotNetBar.RibbonTabItemGroup ribbonTabItemGroup1;
        private DevComponents.DotNetBar.RibbonBar ribbonBarParcelLine;
        private DevComponents.DotNetBar.ButtonItem btnParcelLineCont;
        private DevComponents.DotNetBar.ButtonItem btnParcelLineTrat;
        private DevComponents.DotNetBar.ButtonItem btnParcelLinePunt;
        private DevComponents.DotNetBar.RibbonBar ribbonBarParcelColor;
        private DevComponents.DotNetBar.ButtonItem btnParcelColorBlack;
        private DevComponents.DotNetBar.ButtonItem btnParcelColorRed;
        private DevComponents.DotNetBar.RibbonBar ribbonBar9;
        private DevComponents.DotNetBar.ItemContainer itemContainer26;
        private DevComponents.DotNetBar.ItemContainer itemContainer27;
        private DevComponents.DotNetBar.LabelItem labelItem11;
        private DevComponents.DotNetBar.ButtonItem btnParcelClose;
        private DevComponents.DotNetBar.ButtonItem btnParcelUndo;
        /// <summary>
        /// Second shared CAD command, separate from cmdCADCommands above, so the two can have
        /// different handlers.
        /// </summary>
        private DevComponents.DotNetBar.Command cmdCADOption;
        private DevComponents.DotNetBar.LabelItem lblParcelName;
        private DevComponents.DotNetBar.Command AppCommandSaveAsRev;
        private DevComponents.DotNetBar.PanelEx panelEx9;
        private DevComponents.DotNetBar.PanelEx panelEx10;
        private DevComponents.DotNetBar.ItemPanel itemPanelSupport;
        private DevComponents.DotNetBar.LabelX lblSupport;
        /// <summary>
        /// Support page controls: subject, message, an attached-file list with add and delete
        /// buttons, two attach-option switches and a send button.
        /// </summary>
        private DevComponents.DotNetBar.SuperTabControl tabSupport;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel4;
        private DevComponents.DotNetBar.SuperTabItem TabItemAsk;
        private MIRITIA.Components.OnOffButton onOffButton1;
        private DevComponents.DotNetBar.LabelX lblSupportSubject;
        private MIRITIA.Components.TextEditInput textEditInput1;
        private DevComponents.DotNetBar.LabelX labelX22;
        private DevComponents.DotNetBar.LabelX labelX21;
        private DevComponents.DotNetBar.ButtonX btnSupportSend;
        private DevComponents.DotNetBar.LabelX lblSupportMessage;
        private DevComponents.DotNetBar.LabelX labelX23;
        private DevComponents.DotNetBar.LabelX labelX20;
        private DevComponents.DotNetBar.ButtonItem btnPromptOnCursor;
        private DevComponents.DotNetBar.ItemPanel lbSupportFiles;
        /// <summary>
        /// Public, unlike almost every other control field, so code outside this class can reach
        /// the support button directly.
        /// </summary>
        public DevComponents.DotNetBar.ButtonItem btnItemAskSupport;
        private DevComponents.DotNetBar.ButtonX btnSupportDelFile;
        private DevComponents.DotNetBar.ButtonX btnSupportAddFile;
        /// <summary>
        /// Survey calculation bar. It holds the calculate, setup, warning and report buttons and
        /// the GPS, TPS and GPS offset on/off switches.
        /// </summary>
        private DevComponents.DotNetBar.RibbonBar rbarCalcSurvey;
        private DevComponents.DotNetBar.ButtonItem btnCalcSurvey;
        private DevComponents.DotNetBar.ButtonItem btnSetupCalc;
        private DevComponents.DotNetBar.ItemContainer itemContainer12;
        private DevComponents.DotNetBar.ButtonItem btnSurveyWarning;
        private DevComponents.DotNetBar.ItemContainer itemContainer28;
        private DevComponents.DotNetBar.SwitchButtonItem onoffCalcGPS;
        private DevComponents.DotNetBar.SwitchButtonItem onoffCalcTPS;
        private DevComponents.DotNetBar.ButtonItem btnCalcSurveyReport;
        private DevComponents.DotNetBar.RibbonPanel ribbonPnlKat;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabKat;
        /// <summary>
        /// Redo button, the counterpart of btnUndo.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem btnRedo;
        /// <summary>
        /// Plain Windows Forms labels on the about page showing software name, version, modules,
        /// license, license ID and user.
        /// </summary>
        private System.Windows.Forms.Label lblSWVersion;
        private System.Windows.Forms.Label lblSWName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblSWModules;
        private System.Windows.Forms.Label lblSWLicense;
        private System.Windows.Forms.Label lblSWLicenseID;
        private System.Windows.Forms.Label lbl;
        private System.Windows.Forms.Label lblSWUser;
        private System.Windows.Forms.Label label6;
        private DevComponents.DotNetBar.Controls.ReflectionImage imgMIRITIA;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel5;
        private DevComponents.DotNetBar.SuperTabItem tabItemAbout;
        private DevComponents.DotNetBar.ButtonItem btnOptAbout;
        private DevComponents.DotNetBar.ButtonItem btnNewDocXPADConstr;
        private DevComponents.DotNetBar.RibbonPanel ribbonPnlInsert;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabInsert;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelSupport;
        private DevComponents.DotNetBar.SuperTabItem tabItemSupport;
        private DevComponents.DotNetBar.Controls.RichTextBoxEx edtSupportMessage;
        /// <summary>
        /// BackgroundWorker whose DoWork runs on a thread-pool thread. Its progress and completion
        /// events are raised on the UI thread when RunWorkerAsync is called from it, so controls
        /// must be touched only from those events.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backWorkerCloud;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel6;
        private DevComponents.DotNetBar.LabelX lbDescrUploadController;
        private DevComponents.DotNetBar.LabelX lbTitleUploadController;
        private DevComponents.DotNetBar.ButtonX btnUploadController;
        private DevComponents.DotNetBar.SuperTabItem superTabItem2;
        /// <summary>
        /// On/off switches on the options pages. Each one stores a single boolean choice.
        /// </summary>
        private MIRITIA.Components.OnOffButton chNewDocWithFolder;
        private MIRITIA.Components.OnOffButton chAutoLog;
        private MIRITIA.Components.OnOffButton chRemember;
        private MIRITIA.Components.OnOffButton switchButton2;
        private MIRITIA.Components.OnOffButton onOffButton3;
        private MIRITIA.Components.OnOffButton onoffSupportAddCurrJob;
        private DevComponents.DotNetBar.SwitchButtonItem onoffCalcGPSOffset;
        private DevComponents.DotNetBar.ButtonItem buttonItem11;
        private MIRITIA.Components.OnOffButton onoffSupportAddOtherFiles;
        private MIRITIA.Components.TextEditInput edtSupportSubject;
        /// <summary>
        /// Second background worker, kept apart from backWorkerCloud so the two jobs can run at the
        /// same time.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backWorkerUpdate;
        /// <summary>
        /// Resources control from the component namespace used in this form, placed on the
        /// resources page.
        /// </summary>
        private MIRITIA.Components.ResourcesControl resourcesManager;
        /// <summary>
        /// Public tips button, reachable from outside the class like btnItemAskSupport.
        /// </summary>
        public DevComponents.DotNetBar.ButtonItem btnItemTipsTricks;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel7;
        private DevComponents.DotNetBar.SuperTabItem TabItemTips;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.PanelEx panelEx11;
        /// <summary>
        /// Embedded WebBrowser on the tips page. It loads content asynchronously, so the
        /// DocumentCompleted event marks when the page is ready.
        /// </summary>
        private System.Windows.Forms.WebBrowser webBrowserTips;
        /// <summary>
        /// Button next to the FTP login fields on the cloud options page.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX btnRecoverPsw;
        private DevComponents.DotNetBar.ButtonItem btnAddMeasureTPS;
        private DevComponents.DotNetBar.ButtonItem btnAddMeasureGPS;
        /// <summary>
        /// Third background worker. It follows the same thread rules as the two above.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backWorkerDownloadUpdate;
        private DevComponents.DotNetBar.ButtonItem btnSaveTemplate;
        private DevComponents.DotNetBar.ButtonItem btnSmartTAF;
        private DevComponents.DotNetBar.ButtonItem btnMisurate;
        private DevComponents.DotNetBar.ButtonItem btnXPad;
        /// <summary>
        /// Product pages of the options tab: each SuperTabItem is paired with the
        /// SuperTabControlPanel that holds its content.
        /// </summary>
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelXPAD;
        private DevComponents.DotNetBar.SuperTabItem tabItemXPAD;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelMisurate;
        private DevComponents.DotNetBar.SuperTabItem tabItemMisurate;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelSmartTAF;
        private DevComponents.DotNetBar.SuperTabItem tabItemSmartTAF;
        /// <summary>
        /// Second embedded browser, on the product information page, independent of webBrowserTips.
        /// </summary>
        private System.Windows.Forms.WebBrowser webBrowserInfo;
        /// <summary>
        /// Panel holding the apply button that saves the options.
        /// </summary>
        private DevComponents.DotNetBar.PanelEx pnlOptionBtnApply;
        private DevComponents.DotNetBar.ButtonX btnSaveOption;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel1;
        /// <summary>
        /// Ribbon button for shifting the GPS base. It is the last control declared on the form.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem btnShiftBaseGPS;
        #endregion 
    }
}
