namespace ValbeRel
{
    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mdiClient = new System.Windows.Forms.MdiClient();
            this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.dlgSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.tabStripMDIClient = new DevComponents.DotNetBar.TabStrip();
            this.barStatusBar = new DevComponents.DotNetBar.Bar();
            this.lblCoordsValue = new DevComponents.DotNetBar.LabelItem();
            this.ribbonMain = new DevComponents.DotNetBar.RibbonControl();
            this.ribbonTabHome = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonPnlHome = new DevComponents.DotNetBar.RibbonPanel();
            this.btnSave = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBarClipboard = new DevComponents.DotNetBar.RibbonBar();
            this.buttonPaste = new DevComponents.DotNetBar.ButtonItem();
            this.btnCut = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.btnCopy = new DevComponents.DotNetBar.ButtonItem();
            this.btnUndo = new DevComponents.DotNetBar.ButtonItem();
            this.btnNew = new DevComponents.DotNetBar.ButtonItem();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.itemContainer9 = new DevComponents.DotNetBar.ItemContainer();
            this.btnSnap = new DevComponents.DotNetBar.ButtonItem();
            this.btnGrid = new DevComponents.DotNetBar.ButtonItem();
            this.btnOrtho = new DevComponents.DotNetBar.ButtonItem();
            this.btnPolarTrack = new DevComponents.DotNetBar.ButtonItem();
            this.btnOsnap = new DevComponents.DotNetBar.ButtonItem();
            this.qatCustomizeItem1 = new DevComponents.DotNetBar.QatCustomizeItem();
            this.buttonItem53 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem54 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem55 = new DevComponents.DotNetBar.ButtonItem();
            this.zoomSlider = new DevComponents.DotNetBar.SliderItem();
            this.itemContainer13 = new DevComponents.DotNetBar.ItemContainer();
            this.AppCommandNew = new DevComponents.DotNetBar.Command(this.components);
            this.AppCommandOpen = new DevComponents.DotNetBar.Command(this.components);
            this.AppCommandSave = new DevComponents.DotNetBar.Command(this.components);
            this.AppCommandSaveAs = new DevComponents.DotNetBar.Command(this.components);
            this.AppCommandSaveToDropBox = new DevComponents.DotNetBar.Command(this.components);
            this.AppCommandSaveToSkyDrive = new DevComponents.DotNetBar.Command(this.components);
            this.AppCommandSaveToGoogleDrive = new DevComponents.DotNetBar.Command(this.components);
            this.AppCommandExit = new DevComponents.DotNetBar.Command(this.components);
            this.AppCommandOpenXPADFtp = new DevComponents.DotNetBar.Command(this.components);
            this.AppCommandOpenDropBox = new DevComponents.DotNetBar.Command(this.components);
            this.AppCommandOpenSkyDrive = new DevComponents.DotNetBar.Command(this.components);
            this.AppCommandOpenGoogleDrive = new DevComponents.DotNetBar.Command(this.components);
            this.AppCommandOpenRecentFileDropBox = new DevComponents.DotNetBar.Command(this.components);
            this.AppCommandOpenRecentFileSkyDrive = new DevComponents.DotNetBar.Command(this.components);
            this.AppCommandOpenRecentFileGoogleDrive = new DevComponents.DotNetBar.Command(this.components);
            this.styleManager = new DevComponents.DotNetBar.StyleManager(this.components);
            this.tabFile = new DevComponents.DotNetBar.SuperTabControl();
            this.tabPanelOpen = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemOpen = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelPrint = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemPrint = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelNew = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemNew = new DevComponents.DotNetBar.SuperTabItem();
            this.vdTempDocument = new VectorDraw.Professional.Components.vdDocumentComponent();
            this.btnRibbonState = new DevComponents.DotNetBar.SwitchButtonItem();
            this.RibbonStateCommand = new DevComponents.DotNetBar.Command(this.components);
            this.tabItem1 = new DevComponents.DotNetBar.TabItem();
            this.ribbonBarImport = new DevComponents.DotNetBar.RibbonBar();
            this.btnDXFIn = new DevComponents.DotNetBar.ButtonItem();
            this.btnASCIIIn = new DevComponents.DotNetBar.ButtonItem();
            this.cmdCADCommands = new DevComponents.DotNetBar.Command(this.components);
            this.tabPanelInfo = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemInfo = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelExport = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemExport = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelShare = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemShare = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelSaveAs = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemSaveAs = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelOptions = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemOptions = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelResources = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemResources = new DevComponents.DotNetBar.SuperTabItem();
            this.lbInfo = new DevComponents.DotNetBar.LabelX();
            this.buttonItem5 = new DevComponents.DotNetBar.ButtonItem();
            this.tabItemExit = new DevComponents.DotNetBar.ButtonItem();
            this.AppCommandClose = new DevComponents.DotNetBar.Command(this.components);
            this.tabItemClose2 = new DevComponents.DotNetBar.ButtonItem();
            this.tabPanelWelcome = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemWelcome = new DevComponents.DotNetBar.SuperTabItem();
            this.itemPanelWelcome = new DevComponents.DotNetBar.ItemPanel();
            this.lblWelcomeNewDoc = new DevComponents.DotNetBar.LabelItem();
            this.itemsNewDocs = new DevComponents.DotNetBar.ItemContainer();
            this.btnNewDocEmpty = new DevComponents.DotNetBar.ButtonItem();
            this.lblSeparator = new DevComponents.DotNetBar.LabelItem();
            this.lblWelcomeRecent = new DevComponents.DotNetBar.LabelItem();
            this.itemsRecentDocs = new DevComponents.DotNetBar.ItemContainer();
            this.AppCommandOpenRecent = new DevComponents.DotNetBar.Command(this.components);
            this.lblNoRecentDocs = new DevComponents.DotNetBar.LabelItem();
            this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem4 = new DevComponents.DotNetBar.LabelItem();
            this.lblSaveAs = new DevComponents.DotNetBar.LabelX();
            this.labelItem9 = new DevComponents.DotNetBar.LabelItem();
            this.panelOpen = new DevComponents.DotNetBar.PanelEx();
            this.itemPanelOpenPlaces = new DevComponents.DotNetBar.ItemPanel();
            this.lblPlaces = new DevComponents.DotNetBar.LabelItem();
            this.btnRecentDocs = new DevComponents.DotNetBar.ButtonItem();
            this.btnComputer = new DevComponents.DotNetBar.ButtonItem();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.itemsNewDocs2 = new DevComponents.DotNetBar.ItemContainer();
            this.btnNewDocEmpty2 = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
            this.pnlNew = new DevComponents.DotNetBar.PanelEx();
            this.itemPanelNew = new DevComponents.DotNetBar.ItemPanel();
            this.itemsNewDoc2 = new DevComponents.DotNetBar.ItemContainer();
            this.btnNewDocEmpty3 = new DevComponents.DotNetBar.ButtonItem();
            this.lblNewDoc = new DevComponents.DotNetBar.LabelX();
            this.lblResources = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.panelSaveAs = new DevComponents.DotNetBar.PanelEx();
            this.itemPanelSaveAsPlaces = new DevComponents.DotNetBar.ItemPanel();
            this.lblSaveAsPlaces = new DevComponents.DotNetBar.LabelItem();
            this.btnSaveAsComputer = new DevComponents.DotNetBar.ButtonItem();
            this.lblShare = new DevComponents.DotNetBar.LabelX();
            this.lblPrint = new DevComponents.DotNetBar.LabelX();
            this.lblExport = new DevComponents.DotNetBar.LabelX();
            this.refImageZalnoLix = new DevComponents.DotNetBar.Controls.ReflectionImage();
            this.panelExport = new DevComponents.DotNetBar.PanelEx();
            this.itemPanelExport = new DevComponents.DotNetBar.ItemPanel();
            this.btnItemExportDXF = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemExportASCII = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemExportPregeo = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemExportInstFormat = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemUploadTPS = new DevComponents.DotNetBar.ButtonItem();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.tabExport = new DevComponents.DotNetBar.SuperTabControl();
            this.tabpanelDXF = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.switchButton1 = new MIRITIA.Components.OnOffButton();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.tabitemExportDXF = new DevComponents.DotNetBar.SuperTabItem();
            this.lbTitleExportDXF = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.tabpanelPregeo = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabitemPregeo = new DevComponents.DotNetBar.SuperTabItem();
            this.tabpanelInstFormat = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.btnExportInstFormat = new DevComponents.DotNetBar.ButtonX();
            this.lbTitleExportStrum = new DevComponents.DotNetBar.LabelX();
            this.tabitemInstFormat = new DevComponents.DotNetBar.SuperTabItem();
            this.tabpanelASCII = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemExportASCII = new DevComponents.DotNetBar.SuperTabItem();
            this.btnExportDat = new DevComponents.DotNetBar.ButtonX();
            this.lbTitleExportDAT = new DevComponents.DotNetBar.LabelX();
            this.btnExportTXT = new DevComponents.DotNetBar.ButtonX();
            this.lbTitleExportTXT = new DevComponents.DotNetBar.LabelX();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.itemPanelOpenSub = new DevComponents.DotNetBar.ItemPanel();
            this.lblOpenSub = new DevComponents.DotNetBar.LabelItem();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.itemPanelSaveAsSub = new DevComponents.DotNetBar.ItemPanel();
            this.lblSaveAsSub = new DevComponents.DotNetBar.LabelItem();
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.ribbonBar2 = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.lblCoords = new DevComponents.DotNetBar.LabelItem();
            this.ribbonBar3 = new DevComponents.DotNetBar.RibbonBar();
            this.imageList16x16 = new System.Windows.Forms.ImageList(this.components);
            this.imageList32x32 = new System.Windows.Forms.ImageList(this.components);
            this.ribbonBar4 = new DevComponents.DotNetBar.RibbonBar();
            this.btnDocumentSettings = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar5 = new DevComponents.DotNetBar.RibbonBar();
            this.btnDist = new DevComponents.DotNetBar.ButtonItem();
            this.btnArea = new DevComponents.DotNetBar.ButtonItem();
            this.btnAngle = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer4 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer5 = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItem7 = new DevComponents.DotNetBar.ButtonItem();
            this.comboBoxItem1 = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemContainer6 = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItem8 = new DevComponents.DotNetBar.ButtonItem();
            this.comboBoxItem2 = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemContainer7 = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItem9 = new DevComponents.DotNetBar.ButtonItem();
            this.comboBoxItem3 = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemContainer8 = new DevComponents.DotNetBar.ItemContainer();
            this.cbLayers = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemContainer10 = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem6 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem13 = new DevComponents.DotNetBar.ButtonItem();
            this.btnLineWeight = new DevComponents.DotNetBar.ButtonItem();
            this.btnGFDIn = new DevComponents.DotNetBar.ButtonItem();
            this.btnInstrumentFormatIn = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonPnlTopo = new DevComponents.DotNetBar.RibbonPanel();
            this.rbInsertTopo = new DevComponents.DotNetBar.RibbonBar();
            this.btnAddTopoPoint = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonTabTopo = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonBar6 = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItem16 = new DevComponents.DotNetBar.ButtonItem();
            this.btnController = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemUploadController = new DevComponents.DotNetBar.ButtonItem();
            this.btnNewDocXPAD = new DevComponents.DotNetBar.ButtonItem();
            this.btnNewDocXPAD2 = new DevComponents.DotNetBar.ButtonItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnAddParcel = new DevComponents.DotNetBar.ButtonItem();
            this.rbarPregeo = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItem14 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem30 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem31 = new DevComponents.DotNetBar.ButtonItem();
            this.btnFile = new DevComponents.DotNetBar.Office2007StartButton();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.lbWorkingTime = new DevComponents.DotNetBar.LabelItem();
            this.btnSaveToXPADCloud = new DevComponents.DotNetBar.ButtonItem();
            this.btnOpenXPADCloud = new DevComponents.DotNetBar.ButtonItem();
            this.btnOpenDropBox = new DevComponents.DotNetBar.ButtonItem();
            this.btnOpenSkyDrive = new DevComponents.DotNetBar.ButtonItem();
            this.btnOpenGoogleDrive = new DevComponents.DotNetBar.ButtonItem();
            this.btnSaveToDropBox = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem10 = new DevComponents.DotNetBar.ButtonItem();
            this.panelEx6 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx7 = new DevComponents.DotNetBar.PanelEx();
            this.itemPanelOptions = new DevComponents.DotNetBar.ItemPanel();
            this.btnOptXPadCloud = new DevComponents.DotNetBar.ButtonItem();
            this.tabOptions = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanelXCloud = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemXPADCloud = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.lblOption = new DevComponents.DotNetBar.LabelX();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.btnSaveToSkyDrive = new DevComponents.DotNetBar.ButtonItem();
            this.edtFTPPsw = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.edtFTPEmail = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.btnSaveToGoogleDrive = new DevComponents.DotNetBar.ButtonItem();
            this.btnNewDocXPAD2Constr = new DevComponents.DotNetBar.ButtonItem();
            this.btnRuler = new DevComponents.DotNetBar.ButtonItem();
            this.btnOptGenerali = new DevComponents.DotNetBar.ButtonItem();
            this.superTabControlPanelOption = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemSettings = new DevComponents.DotNetBar.SuperTabItem();
            this.tabpanelUploadTPS = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.lbDescrUploadTPS = new DevComponents.DotNetBar.LabelX();
            this.lbTitleUploadTPS = new DevComponents.DotNetBar.LabelX();
            this.btnUploadTPS = new DevComponents.DotNetBar.ButtonX();
            this.tabitemUploadTPS = new DevComponents.DotNetBar.SuperTabItem();
            this.refImageAlrinor = new DevComponents.DotNetBar.Controls.ReflectionImage();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.styleManagerAmbient1 = new DevComponents.DotNetBar.StyleManagerAmbient(this.components);
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.itemPanelDocInfo = new DevComponents.DotNetBar.ItemPanel();
            this.itemContainer11 = new DevComponents.DotNetBar.ItemContainer();
            this.btnInfo = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem6 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer15 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer14 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem5 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem7 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem12 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer16 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem10 = new DevComponents.DotNetBar.LabelItem();
            this.lbDocSize = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer17 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer18 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem13 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem14 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem15 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer19 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem16 = new DevComponents.DotNetBar.LabelItem();
            this.lbDocDtaLastChange = new DevComponents.DotNetBar.LabelItem();
            this.lbDocDescr = new DevComponents.DotNetBar.LabelItem();
            this.lbDocDtaCreate = new DevComponents.DotNetBar.LabelItem();
            this.labelItem20 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem21 = new DevComponents.DotNetBar.LabelItem();
            this.btnID = new DevComponents.DotNetBar.ButtonItem();
            this.btnAddTopoPointDlg = new DevComponents.DotNetBar.ButtonItem();
            this.btnSnapSettings = new DevComponents.DotNetBar.ButtonItem();
            this.btnGridSettings = new DevComponents.DotNetBar.ButtonItem();
            this.btnOsnapSettings = new DevComponents.DotNetBar.ButtonItem();
            this.btnPolarSettings = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer20 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer21 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer22 = new DevComponents.DotNetBar.ItemContainer();
            this.btnOsnapNode = new DevComponents.DotNetBar.SwitchButtonItem();
            this.btnOsnapExtreme = new DevComponents.DotNetBar.SwitchButtonItem();
            this.btnOsnapMedium = new DevComponents.DotNetBar.SwitchButtonItem();
            this.btnOsnapCenter = new DevComponents.DotNetBar.SwitchButtonItem();
            this.btnOsnapQuad = new DevComponents.DotNetBar.SwitchButtonItem();
            this.btnOsnapInter = new DevComponents.DotNetBar.SwitchButtonItem();
            this.btnOsnapExtend = new DevComponents.DotNetBar.SwitchButtonItem();
            this.btnOsnapInsert = new DevComponents.DotNetBar.SwitchButtonItem();
            this.btnOsnapPerp = new DevComponents.DotNetBar.SwitchButtonItem();
            this.btnOsnapTang = new DevComponents.DotNetBar.SwitchButtonItem();
            this.btnOsnapNear = new DevComponents.DotNetBar.SwitchButtonItem();
            this.btnOsnapInterApp = new DevComponents.DotNetBar.SwitchButtonItem();
            this.lblTitleOsnap = new DevComponents.DotNetBar.LabelItem();
            this.tabPanelSave = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.tabItemSave = new DevComponents.DotNetBar.SuperTabItem();
            this.panelEx8 = new DevComponents.DotNetBar.PanelEx();
            this.itemPanel3 = new DevComponents.DotNetBar.ItemPanel();
            this.btnSaveDoc = new DevComponents.DotNetBar.ButtonItem();
            this.btnSaveDocRev = new DevComponents.DotNetBar.ButtonItem();
            this.command1 = new DevComponents.DotNetBar.Command(this.components);
            this.btnDistObj = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar8 = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer23 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer24 = new DevComponents.DotNetBar.ItemContainer();
            this.edtFindTopoPoint = new DevComponents.DotNetBar.TextBoxItem();
            this.btnFindTopoPoint = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem17 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer25 = new DevComponents.DotNetBar.ItemContainer();
            this.edtFindParcel = new DevComponents.DotNetBar.TextBoxItem();
            this.labelItem18 = new DevComponents.DotNetBar.LabelItem();
            this.btnFindParcel = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonPnlParcel = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonTabParcel = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonTabItemGroup1 = new DevComponents.DotNetBar.RibbonTabItemGroup();
            this.ribbonBarParcelLine = new DevComponents.DotNetBar.RibbonBar();
            this.btnParcelLineCont = new DevComponents.DotNetBar.ButtonItem();
            this.btnParcelLineTrat = new DevComponents.DotNetBar.ButtonItem();
            this.btnParcelLinePunt = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBarParcelColor = new DevComponents.DotNetBar.RibbonBar();
            this.btnParcelColorBlack = new DevComponents.DotNetBar.ButtonItem();
            this.btnParcelColorRed = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar9 = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer26 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer27 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem11 = new DevComponents.DotNetBar.LabelItem();
            this.btnParcelClose = new DevComponents.DotNetBar.ButtonItem();
            this.btnParcelUndo = new DevComponents.DotNetBar.ButtonItem();
            this.cmdCADOption = new DevComponents.DotNetBar.Command(this.components);
            this.lblParcelName = new DevComponents.DotNetBar.LabelItem();
            this.AppCommandSaveAsRev = new DevComponents.DotNetBar.Command(this.components);
            this.panelEx9 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx10 = new DevComponents.DotNetBar.PanelEx();
            this.itemPanelSupport = new DevComponents.DotNetBar.ItemPanel();
            this.lblSupport = new DevComponents.DotNetBar.LabelX();
            this.tabSupport = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel4 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.TabItemAsk = new DevComponents.DotNetBar.SuperTabItem();
            this.onOffButton1 = new MIRITIA.Components.OnOffButton();
            this.lblSupportSubject = new DevComponents.DotNetBar.LabelX();
            this.textEditInput1 = new MIRITIA.Components.TextEditInput();
            this.labelX22 = new DevComponents.DotNetBar.LabelX();
            this.labelX21 = new DevComponents.DotNetBar.LabelX();
            this.btnSupportSend = new DevComponents.DotNetBar.ButtonX();
            this.lblSupportMessage = new DevComponents.DotNetBar.LabelX();
            this.labelX23 = new DevComponents.DotNetBar.LabelX();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.btnPromptOnCursor = new DevComponents.DotNetBar.ButtonItem();
            this.lbSupportFiles = new DevComponents.DotNetBar.ItemPanel();
            this.btnItemAskSupport = new DevComponents.DotNetBar.ButtonItem();
            this.btnSupportDelFile = new DevComponents.DotNetBar.ButtonX();
            this.btnSupportAddFile = new DevComponents.DotNetBar.ButtonX();
            this.rbarCalcSurvey = new DevComponents.DotNetBar.RibbonBar();
            this.btnCalcSurvey = new DevComponents.DotNetBar.ButtonItem();
            this.btnSetupCalc = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer12 = new DevComponents.DotNetBar.ItemContainer();
            this.btnSurveyWarning = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer28 = new DevComponents.DotNetBar.ItemContainer();
            this.onoffCalcGPS = new DevComponents.DotNetBar.SwitchButtonItem();
            this.onoffCalcTPS = new DevComponents.DotNetBar.SwitchButtonItem();
            this.btnCalcSurveyReport = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonPnlKat = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonTabKat = new DevComponents.DotNetBar.RibbonTabItem();
            this.btnRedo = new DevComponents.DotNetBar.ButtonItem();
            this.lblSWVersion = new System.Windows.Forms.Label();
            this.lblSWName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblSWModules = new System.Windows.Forms.Label();
            this.lblSWLicense = new System.Windows.Forms.Label();
            this.lblSWLicenseID = new System.Windows.Forms.Label();
            this.lbl = new System.Windows.Forms.Label();
            this.lblSWUser = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.imgMIRITIA = new DevComponents.DotNetBar.Controls.ReflectionImage();
            this.superTabControlPanel5 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemAbout = new DevComponents.DotNetBar.SuperTabItem();
            this.btnOptAbout = new DevComponents.DotNetBar.ButtonItem();
            this.btnNewDocXPADConstr = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonPnlInsert = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonTabInsert = new DevComponents.DotNetBar.RibbonTabItem();
            this.tabPanelSupport = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemSupport = new DevComponents.DotNetBar.SuperTabItem();
            this.edtSupportMessage = new DevComponents.DotNetBar.Controls.RichTextBoxEx();
            this.backWorkerCloud = new System.ComponentModel.BackgroundWorker();
            this.superTabControlPanel6 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.lbDescrUploadController = new DevComponents.DotNetBar.LabelX();
            this.lbTitleUploadController = new DevComponents.DotNetBar.LabelX();
            this.btnUploadController = new DevComponents.DotNetBar.ButtonX();
            this.superTabItem2 = new DevComponents.DotNetBar.SuperTabItem();
            this.chNewDocWithFolder = new MIRITIA.Components.OnOffButton();
            this.chAutoLog = new MIRITIA.Components.OnOffButton();
            this.chRemember = new MIRITIA.Components.OnOffButton();
            this.switchButton2 = new MIRITIA.Components.OnOffButton();
            this.onOffButton3 = new MIRITIA.Components.OnOffButton();
            this.onoffSupportAddCurrJob = new MIRITIA.Components.OnOffButton();
            this.onoffCalcGPSOffset = new DevComponents.DotNetBar.SwitchButtonItem();
            this.buttonItem11 = new DevComponents.DotNetBar.ButtonItem();
            this.onoffSupportAddOtherFiles = new MIRITIA.Components.OnOffButton();
            this.edtSupportSubject = new MIRITIA.Components.TextEditInput();
            this.backWorkerUpdate = new System.ComponentModel.BackgroundWorker();
            this.resourcesManager = new MIRITIA.Components.ResourcesControl();
            this.btnItemTipsTricks = new DevComponents.DotNetBar.ButtonItem();
            this.superTabControlPanel7 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.TabItemTips = new DevComponents.DotNetBar.SuperTabItem();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.panelEx11 = new DevComponents.DotNetBar.PanelEx();
            this.webBrowserTips = new System.Windows.Forms.WebBrowser();
            this.btnRecoverPsw = new DevComponents.DotNetBar.ButtonX();
            this.btnAddMeasureTPS = new DevComponents.DotNetBar.ButtonItem();
            this.btnAddMeasureGPS = new DevComponents.DotNetBar.ButtonItem();
            this.backWorkerDownloadUpdate = new System.ComponentModel.BackgroundWorker();
            this.btnSaveTemplate = new DevComponents.DotNetBar.ButtonItem();
            this.btnSmartTAF = new DevComponents.DotNetBar.ButtonItem();
            this.btnMisurate = new DevComponents.DotNetBar.ButtonItem();
            this.btnXPad = new DevComponents.DotNetBar.ButtonItem();
            this.superTabControlPanelXPAD = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemXPAD = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanelMisurate = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemMisurate = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanelSmartTAF = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemSmartTAF = new DevComponents.DotNetBar.SuperTabItem();
            this.webBrowserInfo = new System.Windows.Forms.WebBrowser();
            this.pnlOptionBtnApply = new DevComponents.DotNetBar.PanelEx();
            this.btnSaveOption = new DevComponents.DotNetBar.ButtonX();
            this.ribbonPanel1 = new DevComponents.DotNetBar.RibbonPanel();
            this.btnShiftBaseGPS = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.barStatusBar)).BeginInit();
            this.ribbonMain.SuspendLayout();
            this.ribbonPnlTopo.SuspendLayout();
            this.ribbonPanel1.SuspendLayout();
            this.ribbonPnlKat.SuspendLayout();
            this.ribbonPnlParcel.SuspendLayout();
            this.ribbonPnlInsert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabFile)).BeginInit();
            this.tabFile.SuspendLayout();
            this.tabPanelWelcome.SuspendLayout();
            this.tabPanelOptions.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.panelEx7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabOptions)).BeginInit();
            this.tabOptions.SuspendLayout();
            this.superTabControlPanelOption.SuspendLayout();
            this.superTabControlPanelXPAD.SuspendLayout();
            this.superTabControlPanelXCloud.SuspendLayout();
            this.pnlOptionBtnApply.SuspendLayout();
            this.superTabControlPanel5.SuspendLayout();
            this.tabPanelOpen.SuspendLayout();
            this.panelOpen.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.tabPanelInfo.SuspendLayout();
            this.tabPanelResources.SuspendLayout();
            this.tabPanelSupport.SuspendLayout();
            this.panelEx9.SuspendLayout();
            this.panelEx10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabSupport)).BeginInit();
            this.tabSupport.SuspendLayout();
            this.superTabControlPanel4.SuspendLayout();
            this.superTabControlPanel7.SuspendLayout();
            this.panelEx11.SuspendLayout();
            this.tabPanelNew.SuspendLayout();
            this.pnlNew.SuspendLayout();
            this.tabPanelSave.SuspendLayout();
            this.panelEx8.SuspendLayout();
            this.tabPanelSaveAs.SuspendLayout();
            this.panelSaveAs.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.tabPanelExport.SuspendLayout();
            this.panelExport.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabExport)).BeginInit();
            this.tabExport.SuspendLayout();
            this.tabpanelDXF.SuspendLayout();
            this.superTabControlPanel6.SuspendLayout();
            this.tabpanelUploadTPS.SuspendLayout();
            this.tabpanelInstFormat.SuspendLayout();
            this.tabpanelPregeo.SuspendLayout();
            this.tabpanelASCII.SuspendLayout();
            this.tabPanelPrint.SuspendLayout();
            this.tabPanelShare.SuspendLayout();
            this.SuspendLayout();
            // 
            // mdiClient
            // 
            resources.ApplyResources(this.mdiClient, "mdiClient");
            this.mdiClient.Name = "mdiClient";
            // 
            // tabStripMDIClient
            // 
            resources.ApplyResources(this.tabStripMDIClient, "tabStripMDIClient");
            this.tabStripMDIClient.Name = "tabStripMDIClient";
            // 
            // barStatusBar
            // 
            this.barStatusBar.AntiAlias = true;
            resources.ApplyResources(this.barStatusBar, "barStatusBar");
            this.barStatusBar.Images = this.imageList16x16;
            this.barStatusBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblCoords,
            this.lblCoordsValue,
            this.itemContainer12,
            this.itemContainer9,
            this.itemContainer13});
            this.barStatusBar.Name = "barStatusBar";
            this.barStatusBar.Stretch = true;
            this.barStatusBar.TabStop = false;
            // 
            // imageList16x16
            // 
            this.imageList16x16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList16x16.ImageStream")));
            this.imageList16x16.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lblCoords
            // 
            this.lblCoords.Name = "lblCoords";
            resources.ApplyResources(this.lblCoords, "lblCoords");
            // 
            // lblCoordsValue
            // 
            this.lblCoordsValue.Name = "lblCoordsValue";
            resources.ApplyResources(this.lblCoordsValue, "lblCoordsValue");
            // 
            // itemContainer12
            // 
            this.itemContainer12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer12.Name = "itemContainer12";
            this.itemContainer12.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnSurveyWarning});
            this.itemContainer12.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnSurveyWarning
            // 
            this.btnSurveyWarning.Name = "btnSurveyWarning";
            resources.ApplyResources(this.btnSurveyWarning, "btnSurveyWarning");
            this.btnSurveyWarning.Visible = false;
            // 
            // itemContainer9
            // 
            this.itemContainer9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer9.Name = "itemContainer9";
            this.itemContainer9.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnSnap,
            this.btnGrid,
            this.btnOrtho,
            this.btnPolarTrack,
            this.btnOsnap,
            this.btnLineWeight,
            this.btnRuler,
            this.btnPromptOnCursor});
            this.itemContainer9.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnSnap
            // 
            this.btnSnap.AutoCheckOnClick = true;
            this.btnSnap.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSnap.HotFontBold = true;
            this.btnSnap.Name = "btnSnap";
            this.btnSnap.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnSnapSettings});
            this.superTooltip1.SetSuperTooltip(this.btnSnap, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnSnap.SuperTooltip"), resources.GetString("btnSnap.SuperTooltip1"), resources.GetString("btnSnap.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnSnap.SuperTooltip3")))));
            resources.ApplyResources(this.btnSnap, "btnSnap");
            this.btnSnap.Click += new System.EventHandler(this.btnSnap_Click);
            // 
            // btnSnapSettings
            // 
            this.btnSnapSettings.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.btnSnapSettings.Command = this.cmdCADCommands;
            this.btnSnapSettings.Name = "btnSnapSettings";
            resources.ApplyResources(this.btnSnapSettings, "btnSnapSettings");
            // 
            // cmdCADCommands
            // 
            this.cmdCADCommands.Name = "cmdCADCommands";
            this.cmdCADCommands.Executed += new System.EventHandler(this.cmdCADCommand_Executed);
            // 
            // btnGrid
            // 
            this.btnGrid.AutoCheckOnClick = true;
            this.btnGrid.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnGrid.HotFontBold = true;
            this.btnGrid.Name = "btnGrid";
            this.btnGrid.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnGridSettings});
            this.superTooltip1.SetSuperTooltip(this.btnGrid, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnGrid.SuperTooltip"), resources.GetString("btnGrid.SuperTooltip1"), resources.GetString("btnGrid.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnGrid.SuperTooltip3")))));
            resources.ApplyResources(this.btnGrid, "btnGrid");
            this.btnGrid.Click += new System.EventHandler(this.btnSnap_Click);
            // 
            // btnGridSettings
            // 
            this.btnGridSettings.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.btnGridSettings.Command = this.cmdCADCommands;
            this.btnGridSettings.Name = "btnGridSettings";
            resources.ApplyResources(this.btnGridSettings, "btnGridSettings");
            // 
            // btnOrtho
            // 
            this.btnOrtho.AutoCheckOnClick = true;
            this.btnOrtho.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnOrtho.HotFontBold = true;
            this.btnOrtho.Name = "btnOrtho";
            this.superTooltip1.SetSuperTooltip(this.btnOrtho, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnOrtho.SuperTooltip"), resources.GetString("btnOrtho.SuperTooltip1"), resources.GetString("btnOrtho.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnOrtho.SuperTooltip3")))));
            resources.ApplyResources(this.btnOrtho, "btnOrtho");
            this.btnOrtho.Click += new System.EventHandler(this.btnSnap_Click);
            // 
            // btnPolarTrack
            // 
            this.btnPolarTrack.AutoCheckOnClick = true;
            this.btnPolarTrack.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPolarTrack.HotFontBold = true;
            this.btnPolarTrack.Name = "btnPolarTrack";
            this.btnPolarTrack.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnPolarSettings});
            this.superTooltip1.SetSuperTooltip(this.btnPolarTrack, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnPolarTrack.SuperTooltip"), resources.GetString("btnPolarTrack.SuperTooltip1"), resources.GetString("btnPolarTrack.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnPolarTrack.SuperTooltip3")))));
            resources.ApplyResources(this.btnPolarTrack, "btnPolarTrack");
            this.btnPolarTrack.Click += new System.EventHandler(this.btnSnap_Click);
            // 
            // btnPolarSettings
            // 
            this.btnPolarSettings.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.btnPolarSettings.Command = this.cmdCADCommands;
            this.btnPolarSettings.Name = "btnPolarSettings";
            resources.ApplyResources(this.btnPolarSettings, "btnPolarSettings");
            // 
            // btnOsnap
            // 
            this.btnOsnap.AutoCheckOnClick = true;
            this.btnOsnap.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnOsnap.HotFontBold = true;
            this.btnOsnap.Name = "btnOsnap";
            this.btnOsnap.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblTitleOsnap,
            this.itemContainer20,
            this.btnOsnapSettings});
            this.superTooltip1.SetSuperTooltip(this.btnOsnap, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("btnOsnap.SuperTooltip"), resources.GetString("btnOsnap.SuperTooltip1"), resources.GetString("btnOsnap.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("btnOsnap.SuperTooltip3")))));
            resources.ApplyResources(this.btnOsnap, "btnOsnap");
            this.btnOsnap.Click += new System.EventHandler(this.btnSnap_Click);
            this.btnOsnap.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.btnOsnap_PopupOpen);
            // 
            // lblTitleOsnap
            // 
            this.lblTitleOsnap.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblTitleOsnap.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblTitleOsnap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleOsnap.Name = "lblTitleOsnap";
            this.lblTitleOsnap.PaddingBottom = 4;
            this.lblTitleOsnap.PaddingLeft = 4;
            this.lblTitleOsnap.PaddingRight = 4;
            this.lblTitleOsnap.PaddingTop = 4;
            this.lblTitleOsnap.TextAlignment = System.Drawing.StringAlignment.Center;
            resources.ApplyResources(this.lblTitleOsnap, "lblTitleOsnap");
            // 
            // itemContainer20
            // 
            this.itemContainer20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer20.ItemSpacing = 6;
            this.itemContainer20.Name = "itemContainer20";
            this.itemContainer20.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer21,
            this.itemContainer22});
            this.itemContainer20.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
            this.InitializeComponentPart7();
        }
    }
}
