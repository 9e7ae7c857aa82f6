/*
 * Builds a pipe-delimited DAT text listing from the active survey of an OfficeDocument and walks
 * the user through a four-step wizard to save it. The steps are hidden tabs of pcExpDat:
 * btnNext_Click and btnPrior_Click change the selected tab, and FillPage runs the work of the tab
 * reached. Entering the preview step calls CreateDAT, which rebuilds m_lstMeasures from the
 * survey, can rebase, rename and sort it, and then appends one grid row per DAT line to
 * grdPreview. The last step asks for a destination through SelectFile, and ExportDAT writes the
 * grid rows to disk; AfterExport may then upload or copy the file and delete the local copy. The
 * rename map and station list that RenamePoints fills are read again by GetNewPointName while the
 * rows are written.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Drawing.Imaging;

using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.Constants;


using ValbeRel.Document.Survey;
using ValbeRel.Document.ImportExport;

using MultiLang;
using LorleTor;

namespace ValbeRel.Document.Catasto
{
    /// <summary>
    /// Summary description for DialogExportDAT.
    /// </summary>
    public class DialogExportDAT : DevComponents.DotNetBar.Metro.MetroForm
	{
		private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx pnlTitle;
        private DevComponents.DotNetBar.LabelX lbStep;
        private DevComponents.DotNetBar.LabelX lbSubTitle;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevComponents.DotNetBar.LabelX lbTitle;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.PanelEx pnlButton;
        private DevComponents.DotNetBar.ButtonX btnClose;
        private DevComponents.DotNetBar.ButtonX btnNext;
        private DevComponents.DotNetBar.ButtonX btnPrior;
        /// <summary>
        /// Holds four panels, one per wizard step, with TabsVisible false, so the step changes only
        /// when code sets SelectedTabIndex. Tabs.Count is the step total shown in lbStep and the
        /// bound that the navigation handlers use.
        /// </summary>
        private DevComponents.DotNetBar.SuperTabControl pcExpDat;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabItem superTabItem1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel3;
        private DevComponents.DotNetBar.SuperTabItem superTabItem3;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.SuperTabItem superTabItem2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private MIRITIA.Components.OnOffButton cbRemoveAuxPoints;
        private DevComponents.DotNetBar.LabelX lblRemoveAuxPoints;
        private MIRITIA.Components.OnOffButton cbExpHidPointsAsBaseline;
        private DevComponents.DotNetBar.LabelX lblExpHidPointsAsBaseline;
        private MIRITIA.Components.OnOffButton cbRecalcBaseline;
        private DevComponents.DotNetBar.LabelX lblRecalcBaseline;
        private DevComponents.DotNetBar.LabelX lblNewBase;
        /// <summary>
        /// cbDefNewBase heads a chain of switches: its value enables cbRecalcBaseline, whose value
        /// enables cbExpHidPointsAsBaseline, whose value enables cbRemoveAuxPoints. Several export
        /// checks test Enabled together with Value, so a switch left on while disabled does not
        /// count in those checks.
        /// </summary>
        private MIRITIA.Components.OnOffButton cbDefNewBase;
        private DevComponents.DotNetBar.LabelX labelX4;
        /// <summary>
        /// cbSortMeasures and cbRenamePoints start switched on; CreateDAT reads them to decide
        /// whether SortMeasures and RenamePoints run.
        /// </summary>
        private MIRITIA.Components.OnOffButton cbSortMeasures;
        private MIRITIA.Components.OnOffButton cbRenamePoints;
        /// <summary>
        /// When on, CreateDAT first adds synthetic GPS measures for the vertex, natural and bridge
        /// topo points before copying the survey measures.
        /// </summary>
        private MIRITIA.Components.OnOffButton cbExportNotMeasuredPoints;
        private DevComponents.DotNetBar.LabelX lblExportNotMeasuredPoints;
        /// <summary>
        /// Base file name without extension. It is proposed each time step 1 is shown, and every
        /// save path uses it as name plus ".dat".
        /// </summary>
        private MIRITIA.Components.TextEditInput edtLib;
        /// <summary>
        /// Name of the topo point to use as the new GPS base. It is typed or picked through the
        /// custom button, and it is resolved into m_NewBasePoint when the user leaves step 2.
        /// </summary>
        private MIRITIA.Components.TextEditInput edtNewBase;
        private DevComponents.DotNetBar.StyleManagerAmbient styleManagerAmbient1;
        /// <summary>
        /// Single read-only column. Each grid row holds one line of the DAT file as text, and
        /// ExportDAT writes cell 0 of every row in order, so the preview shows exactly what is
        /// saved.
        /// </summary>
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl grdPreview;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel4;
        private DevComponents.DotNetBar.SuperTabItem superTabItem4;
        /// <summary>
        /// Spinner on the last step. FillPage starts it before ExportDAT runs, and ExportDAT's
        /// finally block stops and hides it.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CircularProgress circularProgress1;
        private DevComponents.DotNetBar.LabelX lbProgress;
        
        /// <summary>
        /// Document whose ActiveSurvey supplies the measures, topo points, statistical data and
        /// parcels; btnClose_Click also stores the saved file into it.
        /// </summary>
        private OfficeDocument m_doc;
        /// <summary>
        /// Working list of new Measure objects built by DuplicateMeasures and
        /// AddNotMesureadPointsMeasures. SetNewBaseName, RenamePoints and SortMeasures change these
        /// objects and their order, and every Write method reads from here.
        /// </summary>
        private ArrayList m_lstMeasures;
        /// <summary>
        /// TRenamePoint entries that map old names to new numeric names. Station names get their
        /// block start and points get their assigned number, so one name keeps one number across
        /// all rows.
        /// </summary>
        private ArrayList m_lstRename;
        /// <summary>
        /// One TStationPoint for each distinct base name, plus the synthetic "STAB" entry used for
        /// measures without a base. Each entry keeps a measure count and the last number handed
        /// out.
        /// </summary>
        private ArrayList m_lstStations;
        /// <summary>
        /// Point chosen as the new base. It stays null until the picker or the name lookup in
        /// btnNext_Click sets it, and btnNext_Click will not leave step 2 without it while
        /// cbDefNewBase is on.
        /// </summary>
        private TopoPoint m_NewBasePoint;
        /// <summary>
        /// m_sFileName is the local path that ExportDAT writes; sRemoteFileName is the target name
        /// on the synced device and is used only by the option 5 path.
        /// </summary>
        private string m_sFileName, sRemoteFileName;
        /// <summary>
        /// Destination option returned by DialogImportExportResourceSelect. SelectFile sets it, and
        /// AfterExport reads it later to decide whether to upload, copy or leave the file.
        /// </summary>
        private short m_resourceSelect;
        private string EXPORT_PROGRESS_TITLE = ml.ml_string(287, "Esportatzione in Progress");
        /// <summary>
        /// Step caption: {0} is the one-based current tab index and {1} is the tab count, both
        /// filled in FillPage.
        /// </summary>
        private string EXPORT_STEP = ml.ml_string(711, "Passo  {0}  di  {1}");
        private string EXPORT_PASSO1 = ml.ml_string(831, "Descrittivo");
        private string EXPORT_PASSO2 = ml.ml_string(832, "Punti");
        private string EXPORT_PASSO3 = ml.ml_string(833, "Preview Dati");
        private string EXPORT_PASSO4 = ml.ml_string(834, "Trasferisci sul Computer");
        
        private string EXPORT_BACKUP_COPYFILE = ml.ml_string(835, "Il File DAT è stato salvato anche nel Documento di Backup");

		/// <summary>
		/// InitializeComponent runs first so every control exists, and m_doc must be assigned
		/// before SetForm, because SetForm reads the survey and calls FillPage.
		/// </summary>
		public DialogExportDAT(OfficeDocument doc, string filename)
		{
            InitializeComponent();
            m_doc = doc;
            m_sFileName = filename;
            sRemoteFileName = "";

            m_lstMeasures = new ArrayList();
            m_lstRename = new ArrayList();
            m_lstStations = new ArrayList();
            m_NewBasePoint = null;
            SetForm();
		}
		/// <summary>
		/// Disposes the container of non-control components when disposing; the base Form disposes
		/// the child controls.
		/// </summary>
		protected override void Dispose( bool disposing ){
			if(disposing)
				if(components != null)
					components.Dispose();
			base.Dispose(disposing);
		}
		#region Codice generato da Progettazione Windows Form
		/// <summary>
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent(){
            this.components = new System.ComponentModel.Container();
            DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn1 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            DevComponents.DotNetBar.SuperGrid.Style.Background background3 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.Background background4 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogExportDAT));
            this.pnlTitle = new DevComponents.DotNetBar.PanelEx();
            this.lbStep = new DevComponents.DotNetBar.LabelX();
            this.lbSubTitle = new DevComponents.DotNetBar.LabelX();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbTitle = new DevComponents.DotNetBar.LabelX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.pnlButton = new DevComponents.DotNetBar.PanelEx();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.btnNext = new DevComponents.DotNetBar.ButtonX();
            this.btnPrior = new DevComponents.DotNetBar.ButtonX();
            this.pcExpDat = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.edtLib = new MIRITIA.Components.TextEditInput();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.cbSortMeasures = new MIRITIA.Components.OnOffButton();
            this.cbRenamePoints = new MIRITIA.Components.OnOffButton();
            this.superTabItem1 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grdPreview = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.superTabItem3 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.edtNewBase = new MIRITIA.Components.TextEditInput();
            this.lblExportNotMeasuredPoints = new DevComponents.DotNetBar.LabelX();
            this.lblRemoveAuxPoints = new DevComponents.DotNetBar.LabelX();
            this.lblExpHidPointsAsBaseline = new DevComponents.DotNetBar.LabelX();
            this.lblRecalcBaseline = new DevComponents.DotNetBar.LabelX();
            this.lblNewBase = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.cbExportNotMeasuredPoints = new MIRITIA.Components.OnOffButton();
            this.cbRemoveAuxPoints = new MIRITIA.Components.OnOffButton();
            this.cbExpHidPointsAsBaseline = new MIRITIA.Components.OnOffButton();
            this.cbRecalcBaseline = new MIRITIA.Components.OnOffButton();
            this.cbDefNewBase = new MIRITIA.Components.OnOffButton();
            this.superTabItem2 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel4 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.lbProgress = new DevComponents.DotNetBar.LabelX();
            this.circularProgress1 = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.superTabItem4 = new DevComponents.DotNetBar.SuperTabItem();
            this.styleManagerAmbient1 = new DevComponents.DotNetBar.StyleManagerAmbient(this.components);
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcExpDat)).BeginInit();
            this.pcExpDat.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.superTabControlPanel3.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            this.superTabControlPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlTitle.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.pnlTitle.Controls.Add(this.lbStep);
            this.pnlTitle.Controls.Add(this.lbSubTitle);
            this.pnlTitle.Controls.Add(this.pictureBox1);
            this.pnlTitle.Controls.Add(this.lbTitle);
            resources.ApplyResources(this.pnlTitle, "pnlTitle");
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlTitle.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlTitle.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlTitle.Style.GradientAngle = 90;
            // 
            // lbStep
            // 
            resources.ApplyResources(this.lbStep, "lbStep");
            this.lbStep.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbStep.ForeColor = System.Drawing.Color.Black;
            this.lbStep.Name = "lbStep";
            this.lbStep.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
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
            this.pictureBox1.Image = global::ValbeRel.Properties.Resources.DAT32;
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
            this.lbTitle.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            // 
            // pnlButton
            // 
            this.pnlButton.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlButton.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.pnlButton.Controls.Add(this.btnClose);
            this.pnlButton.Controls.Add(this.btnNext);
            this.pnlButton.Controls.Add(this.btnPrior);
            resources.ApplyResources(this.pnlButton, "pnlButton");
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlButton.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlButton.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlButton.Style.GradientAngle = 90;
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            // 
            // btnNext
            // 
            this.btnNext.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnNext.Name = "btnNext";
            this.btnNext.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrior
            // 
            this.btnPrior.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnPrior, "btnPrior");
            this.btnPrior.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPrior.Name = "btnPrior";
            this.btnPrior.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.btnPrior.Click += new System.EventHandler(this.btnPrior_Click);
            // 
            // pcExpDat
            // 
            this.pcExpDat.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            // 
            // 
            // 
            this.pcExpDat.ControlBox.CloseBox.Name = "";
            // 
            // 
            // 
            this.pcExpDat.ControlBox.MenuBox.Name = "";
            this.pcExpDat.ControlBox.Name = "";
            this.pcExpDat.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.pcExpDat.ControlBox.MenuBox,
            this.pcExpDat.ControlBox.CloseBox});
            this.pcExpDat.Controls.Add(this.superTabControlPanel1);
            this.pcExpDat.Controls.Add(this.superTabControlPanel3);
            this.pcExpDat.Controls.Add(this.superTabControlPanel4);
            this.pcExpDat.Controls.Add(this.superTabControlPanel2);
            resources.ApplyResources(this.pcExpDat, "pcExpDat");
            this.pcExpDat.ForeColor = System.Drawing.Color.Black;
            this.pcExpDat.Name = "pcExpDat";
            this.pcExpDat.ReorderTabsEnabled = true;
            this.pcExpDat.SelectedTabIndex = 1;
            this.pcExpDat.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Left;
            this.pcExpDat.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItem1,
            this.superTabItem2,
            this.superTabItem3,
            this.superTabItem4});
            this.pcExpDat.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Office2010Mobile;
            this.pcExpDat.TabsVisible = false;
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.edtLib);
            this.superTabControlPanel1.Controls.Add(this.labelX3);
            this.superTabControlPanel1.Controls.Add(this.labelX2);
            this.superTabControlPanel1.Controls.Add(this.labelX1);
            this.superTabControlPanel1.Controls.Add(this.cbSortMeasures);
            this.superTabControlPanel1.Controls.Add(this.cbRenamePoints);
            resources.ApplyResources(this.superTabControlPanel1, "superTabControlPanel1");
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.TabItem = this.superTabItem1;
            // 
            // edtLib
            // 
            this.edtLib.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.edtLib.Border.Class = "TextBoxBorder";
            this.edtLib.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtLib.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtLib.ButtonCustom.Image")));
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtLib, DevComponents.DotNetBar.eAmbientSettings.Custom);
            this.edtLib.ForeColor = System.Drawing.Color.Black;
            this.edtLib.LargeFont = false;
            resources.ApplyResources(this.edtLib, "edtLib");
            this.edtLib.Name = "edtLib";
            this.edtLib.ReturnGoToNextControl = false;
            this.edtLib.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.edtLib.ToolTipText = "";
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // cbSortMeasures
            // 
            this.cbSortMeasures.BackColor = System.Drawing.Color.White;
            this.cbSortMeasures.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbSortMeasures.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.cbSortMeasures, "cbSortMeasures");
            this.cbSortMeasures.Name = "cbSortMeasures";
            this.cbSortMeasures.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.cbSortMeasures.Value = true;
            this.cbSortMeasures.ValueObject = "True";
            // 
            // cbRenamePoints
            // 
            this.cbRenamePoints.BackColor = System.Drawing.Color.White;
            this.cbRenamePoints.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbRenamePoints.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.cbRenamePoints, "cbRenamePoints");
            this.cbRenamePoints.Name = "cbRenamePoints";
            this.cbRenamePoints.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.cbRenamePoints.Value = true;
            this.cbRenamePoints.ValueObject = "True";
            // 
            // superTabItem1
            // 
            this.superTabItem1.AttachedControl = this.superTabControlPanel1;
            this.superTabItem1.GlobalItem = false;
            this.superTabItem1.Name = "superTabItem1";
            resources.ApplyResources(this.superTabItem1, "superTabItem1");
            // 
            // superTabControlPanel3
            // 
            this.superTabControlPanel3.Controls.Add(this.grdPreview);
            resources.ApplyResources(this.superTabControlPanel3, "superTabControlPanel3");
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            this.superTabControlPanel3.TabItem = this.superTabItem3;
            // 
            // grdPreview
            // 
            this.grdPreview.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.grdPreview, "grdPreview");
            // 
            // 
            // 
            this.grdPreview.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.grdPreview.ForeColor = System.Drawing.Color.Black;
            this.grdPreview.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAE78C0D26B5";
            this.grdPreview.Name = "grdPreview";
            // 
            // 
            // 
            this.grdPreview.PrimaryGrid.ColumnHeader.Visible = false;
            this.grdPreview.PrimaryGrid.ColumnHeaderClickBehavior = DevComponents.DotNetBar.SuperGrid.ColumnHeaderClickBehavior.None;
            // 
            // 
            // 
            gridColumn1.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.None;
            gridColumn1.Name = "Field";
            gridColumn1.ReadOnly = true;
            gridColumn1.Width = 1000;
            this.grdPreview.PrimaryGrid.Columns.Add(gridColumn1);
            background3.Color1 = System.Drawing.Color.White;
            this.grdPreview.PrimaryGrid.DefaultVisualStyles.CellStyles.Default.Background = background3;
            this.grdPreview.PrimaryGrid.DefaultVisualStyles.CellStyles.ReadOnly.TextColor = System.Drawing.SystemColors.WindowText;
            background4.Color1 = System.Drawing.Color.White;
            this.grdPreview.PrimaryGrid.DefaultVisualStyles.GridPanelStyle.Background = background4;
            this.grdPreview.PrimaryGrid.MultiSelect = false;
            this.grdPreview.PrimaryGrid.ReadOnly = true;
            this.grdPreview.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.grdPreview.PrimaryGrid.ShowColumnHeader = false;
            this.grdPreview.PrimaryGrid.ShowRowHeaders = false;
            this.grdPreview.PrimaryGrid.UseAlternateRowStyle = true;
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
            this.superTabControlPanel2.Controls.Add(this.edtNewBase);
            this.superTabControlPanel2.Controls.Add(this.lblExportNotMeasuredPoints);
            this.superTabControlPanel2.Controls.Add(this.lblRemoveAuxPoints);
            this.superTabControlPanel2.Controls.Add(this.lblExpHidPointsAsBaseline);
            this.superTabControlPanel2.Controls.Add(this.lblRecalcBaseline);
            this.superTabControlPanel2.Controls.Add(this.lblNewBase);
            this.superTabControlPanel2.Controls.Add(this.labelX4);
            this.superTabControlPanel2.Controls.Add(this.cbExportNotMeasuredPoints);
            this.superTabControlPanel2.Controls.Add(this.cbRemoveAuxPoints);
            this.superTabControlPanel2.Controls.Add(this.cbExpHidPointsAsBaseline);
            this.superTabControlPanel2.Controls.Add(this.cbRecalcBaseline);
            this.superTabControlPanel2.Controls.Add(this.cbDefNewBase);
            resources.ApplyResources(this.superTabControlPanel2, "superTabControlPanel2");
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.TabItem = this.superTabItem2;
            // 
            // edtNewBase
            // 
            this.edtNewBase.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.edtNewBase.Border.Class = "TextBoxBorder";
            this.edtNewBase.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtNewBase.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtNewBase.ButtonCustom.Image")));
            this.edtNewBase.ButtonCustom.Visible = true;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtNewBase, DevComponents.DotNetBar.eAmbientSettings.Custom);
            resources.ApplyResources(this.edtNewBase, "edtNewBase");
            this.edtNewBase.ForeColor = System.Drawing.Color.Black;
            this.edtNewBase.LargeFont = false;
            this.edtNewBase.Name = "edtNewBase";
            this.edtNewBase.ReturnGoToNextControl = false;
            this.edtNewBase.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.edtNewBase.ToolTipText = "";
            this.edtNewBase.ButtonCustomClick += new System.EventHandler(this.edtNewBase_ButtonCustomClick);
            // 
            // lblExportNotMeasuredPoints
            // 
            this.lblExportNotMeasuredPoints.BackColor = System.Drawing.Color.Transparent;
            this.lblExportNotMeasuredPoints.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblExportNotMeasuredPoints.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblExportNotMeasuredPoints, "lblExportNotMeasuredPoints");
            this.lblExportNotMeasuredPoints.Name = "lblExportNotMeasuredPoints";
            // 
            // lblRemoveAuxPoints
            // 
            this.lblRemoveAuxPoints.AllowDrop = true;
            this.lblRemoveAuxPoints.BackColor = System.Drawing.Color.Transparent;
            this.lblRemoveAuxPoints.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lblRemoveAuxPoints, "lblRemoveAuxPoints");
            this.lblRemoveAuxPoints.ForeColor = System.Drawing.Color.Black;
            this.lblRemoveAuxPoints.Name = "lblRemoveAuxPoints";
            // 
            // lblExpHidPointsAsBaseline
            // 
            this.lblExpHidPointsAsBaseline.BackColor = System.Drawing.Color.Transparent;
            this.lblExpHidPointsAsBaseline.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lblExpHidPointsAsBaseline, "lblExpHidPointsAsBaseline");
            this.lblExpHidPointsAsBaseline.ForeColor = System.Drawing.Color.Black;
            this.lblExpHidPointsAsBaseline.Name = "lblExpHidPointsAsBaseline";
            // 
            // lblRecalcBaseline
            // 
            this.lblRecalcBaseline.BackColor = System.Drawing.Color.Transparent;
            this.lblRecalcBaseline.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lblRecalcBaseline, "lblRecalcBaseline");
            this.lblRecalcBaseline.ForeColor = System.Drawing.Color.Black;
            this.lblRecalcBaseline.Name = "lblRecalcBaseline";
            // 
            // lblNewBase
            // 
            this.lblNewBase.BackColor = System.Drawing.Color.Transparent;
            this.lblNewBase.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lblNewBase, "lblNewBase");
            this.lblNewBase.ForeColor = System.Drawing.Color.Black;
            this.lblNewBase.Name = "lblNewBase";
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.Name = "labelX4";
            // 
            // cbExportNotMeasuredPoints
            // 
            this.cbExportNotMeasuredPoints.BackColor = System.Drawing.Color.White;
            this.cbExportNotMeasuredPoints.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbExportNotMeasuredPoints.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.cbExportNotMeasuredPoints, "cbExportNotMeasuredPoints");
            this.cbExportNotMeasuredPoints.Name = "cbExportNotMeasuredPoints";
            this.cbExportNotMeasuredPoints.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            // 
            // cbRemoveAuxPoints
            // 
            this.cbRemoveAuxPoints.BackColor = System.Drawing.Color.White;
            this.cbRemoveAuxPoints.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.cbRemoveAuxPoints, "cbRemoveAuxPoints");
            this.cbRemoveAuxPoints.ForeColor = System.Drawing.Color.Black;
            this.cbRemoveAuxPoints.Name = "cbRemoveAuxPoints";
            this.cbRemoveAuxPoints.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            // 
            // cbExpHidPointsAsBaseline
            // 
            this.cbExpHidPointsAsBaseline.BackColor = System.Drawing.Color.White;
            this.cbExpHidPointsAsBaseline.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.cbExpHidPointsAsBaseline, "cbExpHidPointsAsBaseline");
            this.cbExpHidPointsAsBaseline.ForeColor = System.Drawing.Color.Black;
            this.cbExpHidPointsAsBaseline.Name = "cbExpHidPointsAsBaseline";
            this.cbExpHidPointsAsBaseline.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.cbExpHidPointsAsBaseline.ValueChanged += new System.EventHandler(this.cbExpHidPointsAsBaseline_ValueChanged);
            // 
            // cbRecalcBaseline
            // 
            this.cbRecalcBaseline.BackColor = System.Drawing.Color.White;
            this.cbRecalcBaseline.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.cbRecalcBaseline, "cbRecalcBaseline");
            this.cbRecalcBaseline.ForeColor = System.Drawing.Color.Black;
            this.cbRecalcBaseline.Name = "cbRecalcBaseline";
            this.cbRecalcBaseline.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.cbRecalcBaseline.ValueChanged += new System.EventHandler(this.cbRecalcBaseline_ValueChanged);
            // 
            // cbDefNewBase
            // 
            this.cbDefNewBase.BackColor = System.Drawing.Color.White;
            this.cbDefNewBase.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbDefNewBase.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.cbDefNewBase, "cbDefNewBase");
            this.cbDefNewBase.Name = "cbDefNewBase";
            this.cbDefNewBase.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.cbDefNewBase.ValueChanged += new System.EventHandler(this.cbDefNewBase_ValueChanged);
            // 
            // superTabItem2
            // 
            this.superTabItem2.AttachedControl = this.superTabControlPanel2;
            this.superTabItem2.GlobalItem = false;
            this.superTabItem2.Name = "superTabItem2";
            resources.ApplyResources(this.superTabItem2, "superTabItem2");
            // 
            // superTabControlPanel4
            // 
            this.superTabControlPanel4.Controls.Add(this.lbProgress);
            this.superTabControlPanel4.Controls.Add(this.circularProgress1);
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
            this.circularProgress1.ProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(121)))), ((int)(((byte)(32)))));
            this.circularProgress1.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            // 
            // superTabItem4
            // 
            this.superTabItem4.AttachedControl = this.superTabControlPanel4;
            this.superTabItem4.GlobalItem = false;
            this.superTabItem4.Name = "superTabItem4";
            resources.ApplyResources(this.superTabItem4, "superTabItem4");
            // 
            // DialogExportDAT
            // 
            this.AcceptButton = this.btnNext;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ControlBox = false;
            this.Controls.Add(this.pcExpDat);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.pnlButton);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogExportDAT";
            this.ShowInTaskbar = false;
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcExpDat)).EndInit();
            this.pcExpDat.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.superTabControlPanel3.ResumeLayout(false);
            this.superTabControlPanel2.ResumeLayout(false);
            this.superTabControlPanel4.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
      /// <summary>
      /// Overrides the tab selected at design time so the wizard starts on step 1, then sets the
      /// preview font and proposes the first topo point as the new base. It fills step 1 and defers
      /// the style-dependent colouring to the Load event.
      /// </summary>
      private void SetForm(){
            pcExpDat.SelectedTabIndex = 0;
            this.grdPreview.PrimaryGrid.DefaultVisualStyles.CellStyles.Default.Font = new Font("Times New Roman", 9f);
            this.grdPreview.PrimaryGrid.DefaultVisualStyles.CellStyles.ReadOnly.Font = new Font("Times New Roman", 9f);

            // With no topo points, edtNewBase stays empty, and btnNext_Click then refuses the
            // new-base option until a point is chosen.
            if(m_doc.ActiveSurvey.TopoPoints.Count > 0){
                edtNewBase.Text = m_doc.ActiveSurvey.TopoPoints[0].PointName;
            }
            FillPage();
            // The handler is attached here and runs when the form is first shown, which is when
            // the style colours are read.
            this.Load += new EventHandler(FormExportDAT_Load);
      }
      /// <summary>
      /// Colours the title, the step label and the border lines of the title and button panels with
      /// the current metro base colour. The colour is read at load, so the dialog follows whatever
      /// style is active then.
      /// </summary>
      private void FormExportDAT_Load(object sender, EventArgs e) {
          lbTitle.ForeColor = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor;
          lbStep.ForeColor = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor;

          pnlTitle.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
          pnlTitle.Style.BorderColor.Color = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor;
          pnlTitle.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;

          pnlButton.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
          pnlButton.Style.BorderColor.Color = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor;
          pnlButton.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Top;
      }
      /// <summary>
      /// Asks for the destination of the given option and returns true only when the user confirmed
      /// a name. m_sFileName is cleared first so that a cancelled dialog leaves no earlier path
      /// behind. Only the default branch uses path, as the initial folder.
      /// </summary>
      private bool SaveFileDialog(short resource, string path){
            bool res = false;
            this.m_sFileName = "";
            switch (resource)
            {
                // Option 1: Login takes the stored credentials by ref, and on success the values
                // it returns are written back to the settings. The remote save dialog receives a
                // proposed path in LocalApplicationData and returns the chosen name by ref. That
                // name is prefixed with MainForm.ApplicationPath to form the local file, which
                // AfterExport uploads and then deletes. A failed login or a cancelled dialog
                // returns false.
                case 1:
                    {
                        string email = MainForm.ApplicationSettings.XPADCloud_Credential.Email;
                        string passw = MainForm.ApplicationSettings.XPADCloud_Credential.Password;
                        bool autologin = MainForm.ApplicationSettings.XPADCloud_Credential.AutoLogin;
                        bool rememberme = MainForm.ApplicationSettings.XPADCloud_Credential.RememberMe;
                        if (MainForm.XPadFTP.Login(ref email, ref passw, ref autologin, ref rememberme))
                        {
                            MainForm.ApplicationSettings.XPADCloud_Credential.Email = email;
                            MainForm.ApplicationSettings.XPADCloud_Credential.Password = passw;
                            MainForm.ApplicationSettings.XPADCloud_Credential.AutoLogin = autologin;
                            MainForm.ApplicationSettings.XPADCloud_Credential.RememberMe = rememberme;

                            m_sFileName = Path.Combine(MainForm.LocalApplicationData, this.edtLib.Text + ".dat");
                            if (MainForm.XPadFTP.SaveDialog(MultiLang.ml.ml_string(1041, "Salva Pratica"), "Pratica|*.dat", false, ref m_sFileName))
                            {
                                m_sFileName = MainForm.ApplicationPath + m_sFileName;
                                res = true;
                            }

                        }
                        break;
                    }
                // Option 5: the remote name is proposed as the edtLib text plus ".dat" and chosen
                // in the sync manager's dialog, which starts in the controller's recent folder.
                // The name is kept in sRemoteFileName. The file itself is written to
                // LocalApplicationData and copied to the device later by AfterExport.
                case 5:
                    {
                        string sWorkingDir = MainForm.ApplicationSettings.GetControllerRecentFolder(MainForm.ActiveSyncManager.ControllerName, "");
                        sRemoteFileName = this.edtLib.Text + ".dat";
                        if (MainForm.ActiveSyncManager.SaveFileDialog(sWorkingDir, ref sRemoteFileName, "Pratica|*.dat") == DialogResult.OK)
                        {
                            m_sFileName = Path.Combine(MainForm.LocalApplicationData, this.edtLib.Text + ".dat");
                            res = true;
                        }
                        break;
                    }
                // Any other option, including the cloud folders chosen in SelectFile, uses the
                // standard save dialog rooted at path. This dialog adds the .dat extension and
                // asks before overwriting.
                default:
                    {
                        SaveFileDialog dlg = new SaveFileDialog();
                        dlg.Title = MultiLang.ml.ml_string(1041, "Salva Pratica");
                        dlg.Filter = "Pratica|*.dat"; //filtro per il tipo di file da salvare
                        dlg.FilterIndex = 0; //risulta selezionato il primo filtro
                        dlg.DefaultExt = "*.dat"; // est. di default (in caso di pulsante Ok)
                        dlg.AddExtension = true; // se selezionato, comprende automaticamente l'estensione al filename
                        dlg.CheckPathExists = true; // controlla l'esistenza del percorso specificato
                        dlg.OverwritePrompt = true; // chiede conferma prima di sovrascrivere un file esistente
                        dlg.InitialDirectory = path; //directory di default
                        dlg.FileName = this.edtLib.Text + ".dat";

                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            m_sFileName = dlg.FileName;
                            res = true;
                        }
                        // Disposed on both outcomes, since a new dialog is created on each call.
                        dlg.Dispose();
                        break;
                    }

            }
            return res;
          }
      /// <summary>
      /// Shows the resource selector and, on OK, records its option in m_resourceSelect before
      /// opening the save dialog, so AfterExport later acts on the same choice. Options 2, 3 and 4
      /// start in cloud folders taken from ApplicationSettings, option 5 starts from no folder, and
      /// any other value starts in PregeoDataPath. Returns false when either dialog is cancelled.
      /// </summary>
      private bool SelectFile(){
                bool result=false;
                DialogImportExportResourceSelect frm = new DialogImportExportResourceSelect(MultiLang.ml.ml_string(786, "Esportazione o esportazione dati"));                
                if(frm.ShowDialog()==DialogResult.OK){
                    m_resourceSelect = frm.SelectOption;
                
                    string folderroot = MainForm.ApplicationSettings.PregeoDataPath;
                    switch (frm.SelectOption)
                    {
                        case 2:
                            folderroot = MainForm.ApplicationSettings.DropBoxFolder;
                            break;
                        case 3:            
                            folderroot = MainForm.ApplicationSettings.SkyDriveFolder;
                            break; 
                        case 4:            
                            folderroot = MainForm.ApplicationSettings.GoogleDriveFolder;
                            break;   
                         case 5:            
                            folderroot = "";
                            break;  
                    }

                    result = SaveFileDialog(frm.SelectOption, folderroot);
                }
                return result;
      }
      /// <summary>
      /// Refreshes the header captions and runs the work of the current tab, so calling it again
      /// for the same tab repeats that work. For example, SelectedTabIndex 2 with 4 tabs fills the
      /// step format with 3 and 4 and rebuilds the preview.
      /// </summary>
      private void FillPage(){
            lbStep.Text = string.Format(EXPORT_STEP, pcExpDat.SelectedTabIndex+1, pcExpDat.Tabs.Count);

            switch(pcExpDat.SelectedTabIndex){
                case 0:
                    lbSubTitle.Text =  EXPORT_PASSO1;
                    // The proposed file name is the year minus 2000 followed by the protocol, with
                    // no padding. A year of 2014 with protocol "123" gives "14123", while a year
                    // of 2005 gives "5123". The name is recomputed each time step 1 is shown,
                    // which replaces any edit the user made.
                    edtLib.Text = (m_doc.ActiveSurvey.DatiStatistici.Date.Year - 2000).ToString() + m_doc.ActiveSurvey.DatiStatistici.Protocollo;
                    break;
                case 1:
                    lbSubTitle.Text =  EXPORT_PASSO2;
                    break;
                case 2:
                    lbSubTitle.Text =  EXPORT_PASSO3;
                    // Each entry into the preview step rebuilds the list and the rows, so option
                    // changes made on step 2 show up here.
                    CreateDAT();
                    break;
                  case 3:
                      // When a destination is confirmed, the spinner starts and DoEvents lets it
                      // paint before the synchronous ExportDAT. On cancel, btnPrior_Click moves
                      // back to the preview tab and calls FillPage again, which rebuilds the
                      // preview; btnNext_Click then sees a tab that is not the last and keeps the
                      // buttons enabled.
                      if(SelectFile())
                      {
                          lbSubTitle.Text = EXPORT_PASSO4;
                          circularProgress1.IsRunning = true;
                          Application.DoEvents();
                          ExportDAT();
                      }
                      else btnPrior_Click(this.btnPrior, EventArgs.Empty);
                      break;
                }
        }  
      /// <summary>
      /// Steps back one tab (never below 0), recomputes both buttons for the new position and
      /// reruns that step through FillPage.
      /// </summary>
      private void btnPrior_Click(object sender, System.EventArgs e){
            if ( pcExpDat.SelectedTabIndex > 0 )
                pcExpDat.SelectedTabIndex = pcExpDat.SelectedTabIndex-1;
        
            btnNext.Enabled = pcExpDat.SelectedTabIndex < pcExpDat.Tabs.Count - 1;
            btnPrior.Enabled = pcExpDat.SelectedTabIndex > 0;
            FillPage();
      }
      /// <summary>
      /// Advances one step, except on step 2, where validation may keep the wizard in place.
      /// Leaving step 2 runs the GPS base checks unless base recalculation is in effect, and the
      /// new-base option must then resolve to a topo point with GPS data. A failed check leaves
      /// SelectedTabIndex at 1, and FillPage only refreshes that step. After moving to the last
      /// tab, both navigation buttons are hidden.
      /// </summary>
      private void btnNext_Click(object sender, System.EventArgs e){
            if ( pcExpDat.SelectedTabIndex < pcExpDat.Tabs.Count - 1 ){
                if(pcExpDat.SelectedTabIndex == 1){
                    bool bChecked = true;
                    // Recalculation is in effect only when cbRecalcBaseline is both enabled and
                    // on; otherwise the existing base data is exported and must be consistent.
                    if( !cbRecalcBaseline.Enabled || !cbRecalcBaseline.Value)
                    {
                        if (!CheckGPSBasePositionAndName())
                        {
                            DialogResult res = DevComponents.DotNetBar.MessageBoxEx.Show(MultiLang.ml.ml_string(837, "Attenzione hai più punti GPS con lo stesso nome, ma diverse coordinate per la base.") + 
                                                                                         Common.CRCR + 
                                                                                         MultiLang.ml.ml_string(838, "Ricalcola le posizioni dei punti!"), MultiLang.ml.ml_string(839, "Errore"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            bChecked = false;
                        }
                    }

                    // Runs only if the name check passed, so each click shows at most one warning.
                    if( bChecked && (!cbRecalcBaseline.Enabled || !cbRecalcBaseline.Value))
                    {
                        if (!CheckGPSBasePosition())
                        {
                            DialogResult res = DevComponents.DotNetBar.MessageBoxEx.Show(MultiLang.ml.ml_string(840, "Attenzione hai dei punti con base non posizionata nel sistema di riferimento utilizzato.") + 
                                                                                         Common.CRCR + 
                                                                                         MultiLang.ml.ml_string(838, "Ricalcola le posizioni dei punti!"), MultiLang.ml.ml_string(839, "Errore"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            bChecked = false;
                        }
                    }

                    // Without a new base the target is tab 2, which from here equals index plus
                    // one.
                    if( bChecked && !cbDefNewBase.Value){
                        pcExpDat.SelectedTabIndex = 2;
                    }else if(bChecked && cbDefNewBase.Value){
                        // A name lookup happens only when no point is held yet or when the text no
                        // longer matches the held point's name, so a point picked through the
                        // button is kept as is.
                        if(edtNewBase.Text.Length > 0){
                            if(m_NewBasePoint!=null){
                                if(edtNewBase.Text != m_NewBasePoint.PointName){
                                    m_doc.ActiveSurvey.FindPointByName(edtNewBase.Text, true, false, out m_NewBasePoint);
                                }
                            }else
                                m_doc.ActiveSurvey.FindPointByName(edtNewBase.Text, true, false, out m_NewBasePoint);
                        }
                        // Covers both an empty field and a name that FindPointByName did not
                        // resolve; in both cases the wizard stays on step 2.
                        if(edtNewBase.Text=="" || m_NewBasePoint==null){
                            DevComponents.DotNetBar.MessageBoxEx.Show(MultiLang.ml.ml_string(841, "Selezionare un Punto Topografico tra quelli già inseriti!"), MultiLang.ml.ml_string(839, "Errore"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }else if(!m_NewBasePoint.GPSData){
                            DialogResult res = DevComponents.DotNetBar.MessageBoxEx.Show(MultiLang.ml.ml_string(842, "Il punto selezionato non è stato posizionato con le coordinate GPS!"), MultiLang.ml.ml_string(839, "Errore"), MessageBoxButtons.OK, MessageBoxIcon.Warning);    
                        }else{
                            pcExpDat.SelectedTabIndex = 2;                          
                        }
                    }
                } else{
                    pcExpDat.SelectedTabIndex = pcExpDat.SelectedTabIndex + 1;
                }
            }
            FillPage();

            // Hiding the buttons, rather than disabling them, keeps the user from reopening
            // earlier steps after ExportDAT has run, so the dialog can only be closed.
            if(pcExpDat.SelectedTabIndex == pcExpDat.Tabs.Count - 1){
                btnNext.Visible = false;
                btnPrior.Visible = false;
            }else{
                btnNext.Enabled = pcExpDat.SelectedTabIndex < pcExpDat.Tabs.Count - 1;
                btnPrior.Enabled = pcExpDat.SelectedTabIndex > 0;
            }
        }

        /// <summary>
        /// Enables the new-base field and the recalculation switch only while a new base is
        /// requested.
        /// </summary>
        private void cbDefNewBase_ValueChanged(object sender, EventArgs e) {
            lblNewBase.Enabled = cbDefNewBase.Value;
            edtNewBase.Enabled = cbDefNewBase.Value;
            lblRecalcBaseline.Enabled = cbDefNewBase.Value;
            cbRecalcBaseline.Enabled = cbDefNewBase.Value;
        }

        /// <summary>
        /// Exporting hidden points as baseline is offered only while recalculation is on.
        /// </summary>
        private void cbRecalcBaseline_ValueChanged(object sender, EventArgs e) {
            lblExpHidPointsAsBaseline.Enabled = cbRecalcBaseline.Value;
            cbExpHidPointsAsBaseline.Enabled = cbRecalcBaseline.Value;
        }

        /// <summary>
        /// Removing auxiliary points is offered only while hidden points are exported as baseline.
        /// </summary>
        private void cbExpHidPointsAsBaseline_ValueChanged(object sender, EventArgs e) {
            lblRemoveAuxPoints.Enabled = cbExpHidPointsAsBaseline.Value;
            cbRemoveAuxPoints.Enabled = cbExpHidPointsAsBaseline.Value;
        }
        /// <summary>
        /// Returns false at the first GPS measure in the survey whose State lacks the BaseCoords
        /// flag. Non-GPS measures are ignored, and a survey with no GPS measure returns true. It
        /// reads the document's measures, not m_lstMeasures.
        /// </summary>
        private bool CheckGPSBasePosition(){
            bool res = true;
            for(int i = 0;i<m_doc.ActiveSurvey.Measures.Count;i++){
                if(m_doc.ActiveSurvey.Measures[i].MeasureType == MeasureType.MeasureGPS){
                    MeasureGPS mGPS = (MeasureGPS)m_doc.ActiveSurvey.Measures[i];
                    // Every bit of BaseCoords must be set, so a state that holds only some of
                    // those bits also fails.
                    if((mGPS.State & MeasureGPSState.BaseCoords) != MeasureGPSState.BaseCoords)
                    {
                        res = false;
                        break;
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// Compares every pair of GPS measures in the survey and returns false as soon as two share
        /// a BaseName but SamePosition reports different base positions. For example, base "S1" at
        /// position p and a later base "S1" at a different q give false. Equal names with identical
        /// positions pass, and so do different names at any positions. The outer loop stops one
        /// short because the last measure has no later partner.
        /// </summary>
        private bool CheckGPSBasePositionAndName(){
            bool res = true;
            for(int i = 0;i<m_doc.ActiveSurvey.Measures.Count-1;i++){
                if(m_doc.ActiveSurvey.Measures[i].MeasureType == MeasureType.MeasureGPS){
                    MeasureGPS mGPSTmp, mGPS = (MeasureGPS)m_doc.ActiveSurvey.Measures[i];
                    for(int j = (i+1);j<m_doc.ActiveSurvey.Measures.Count;j++){
                        if(m_doc.ActiveSurvey.Measures[j].MeasureType == MeasureType.MeasureGPS){
                            mGPSTmp = (MeasureGPS)m_doc.ActiveSurvey.Measures[j];
                            if(mGPS.BaseName == mGPSTmp.BaseName)
                            {
                                if(!mGPS.BaseGPSPos.SamePosition(mGPSTmp.BaseGPSPos))
                                {
                                    res = false;
                                    break;
                                }
                            }
                        }
                    }
                }
                // Leaves the outer loop as well once a mismatch is found, because the inner break
                // exits only the inner loop.
                if(!res)break;
            }
            return res;
        }
        /// <summary>
        /// Opens the point picker preselected with the current text. On OK the selection is stored
        /// and, if it is not null, its name is shown. A null selection clears m_NewBasePoint but
        /// keeps the text, so btnNext_Click will then look the point up by name.
        /// </summary>
        private void edtNewBase_ButtonCustomClick(object sender, System.EventArgs e) {
            FormSelectTopoPoints frm = new FormSelectTopoPoints(MultiLang.ml.ml_string(843, "Seleziona un punto topografico come nuova base"), SelectPointsType.TopoPoints, m_doc, edtNewBase.Text);
            if(frm.ShowDialog()==DialogResult.OK){
                m_NewBasePoint = frm.PointSelected;
                if(m_NewBasePoint != null){
                    edtNewBase.Text = m_NewBasePoint.PointName;
                }
            }
            frm.Close();
            frm.Dispose();
        }
        /// <summary>
        /// The order of steps matters. Synthetic measures are inserted before the survey copies are
        /// appended, and rebasing must see every GPS measure in the list. Renaming precedes sorting
        /// and writing, so the comparer's station check and the rows all use the new names. The
        /// rows are cleared just before the writers run, so the preview holds a single run: header
        /// records, GPS, TPS, hidden points, then parcels.
        /// </summary>
        private void CreateDAT(){
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                //Prima creo la lista delle misure
                m_lstMeasures.Clear();

                if (cbExportNotMeasuredPoints.Value)
                     AddNotMesureadPointsMeasures();

                DuplicateMeasures();

                if(cbRecalcBaseline.Enabled && cbRecalcBaseline.Value)
                    SetNewBaseName(m_NewBasePoint.PointName, m_NewBasePoint.PointGPSPosition, m_NewBasePoint.Origin);
                if(cbRenamePoints.Value)
                    RenamePoints();
                if(cbSortMeasures.Value)
                    SortMeasures();

                grdPreview.PrimaryGrid.Rows.Clear();
            
                WriteRow09();
                WriteGPSMeasures();
                WriteTPSMeasures();
                WriteGPSHiddenPoints();
                WriteParcels();
            }
            finally
            {
                // Restores the cursor even if building a row throws.
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// For each topo point of type vertex, natural or bridge, clones the latest non-deleted GPS
        /// measure of the survey, then gives the clone the point's name and a position. That
        /// template measure is found once, by scanning from the end, and reused. Nothing is added
        /// when the survey has no such GPS measure. Each clone is inserted at index 0, so the
        /// clones end up in reverse topo-point order: points A then B give [B, A, ...].
        /// </summary>
        private void AddNotMesureadPointsMeasures(){
            TGPSPosition gpsPos = default(TGPSPosition);
            TopoPoint topoPoint;
            MeasureGPS meas = null;
            for(int i =0;i<m_doc.ActiveSurvey.TopoPoints.Count;i++){
                topoPoint = m_doc.ActiveSurvey.TopoPoints[i];
                if(topoPoint.PointType == PointType.point_vertex||
                      topoPoint.PointType == PointType.point_natural||
                      topoPoint.PointType == PointType.point_bridge){
                    if(meas == null){
                        for(int j =m_doc.ActiveSurvey.Measures.Count - 1; j>=0;j--){
                            if(m_doc.ActiveSurvey.Measures[j].MeasureType == MeasureType.MeasureGPS){
                                if(!m_doc.ActiveSurvey.Measures[j].Deleted){
                                    meas = (MeasureGPS)m_doc.ActiveSurvey.Measures[j];
                                    break;
                                }
                            }
                        }
                    }
                    if(meas != null){
                        MeasureGPS measNew = new MeasureGPS();
                        measNew.MatchProperties(meas, m_doc.ActiveCAD.ActiveDocument);
                        measNew.PointName = topoPoint.PointName;
                        // The position comes from the point's own GPS position when that is valid;
                        // otherwise Localization.CalculateLLH computes it from the local
                        // coordinates. If that also fails, the clone keeps whatever position
                        // MatchProperties gave it.
                        if(topoPoint.GPSData && topoPoint.PointGPSPosition.ValidPosition()){
                            measNew.PointGPSPos = topoPoint.PointGPSPosition;
                        }
                        else if(m_doc.ActiveSurvey.Localization.CalculateLLH(topoPoint.Origin.x, topoPoint.Origin.y, new TDouble(topoPoint.Origin.z, topoPoint.HasPointElevation), out gpsPos.Latitude, out gpsPos.Longitude, out gpsPos.Height))
                        {
                            measNew.PointGPSPos = gpsPos;
                        }
                        // Covariances are zeroed, so the 03 rows for these points carry .000000 in
                        // all six covariance fields.
                        measNew.CovXX = 0.0;
                        measNew.CovXY = 0.0;
                        measNew.CovXZ = 0.0;
                        measNew.CovYY = 0.0;
                        measNew.CovYZ = 0.0;
                        measNew.CovZZ = 0.0;
                        m_lstMeasures.Insert(0,measNew);
                    }
                }
            }         
        }
        /// <summary>
        /// Setta il nuovo nome della base e la sua posizione su tutte le misure GPS
        /// </summary>
        private void SetNewBaseName(string sNewBase, TGPSPosition baseGPSPos, gPoint basePos)
        {
            // Applies to every GPS measure in m_lstMeasures, including the synthetic ones.
            // Covariances are cleared too, so each rebased 03 row writes .000000 for them. BasePos
            // takes the point's CAD origin converted by Utilities.vdPoint2XYZPoint.
            MeasureGPS measGPS;
            for (int i = 0; i < m_lstMeasures.Count; i++)
            {
                if (((Measure)m_lstMeasures[i]).MeasureType == MeasureType.MeasureGPS)
                {
                    measGPS = (MeasureGPS)m_lstMeasures[i];
                    measGPS.BaseName = sNewBase;
                    measGPS.BaseGPSPos = baseGPSPos;
                    measGPS.BasePos = Utilities.vdPoint2XYZPoint(basePos);
                    measGPS.CovXX = 0.0;
                    measGPS.CovXY = 0.0;
                    measGPS.CovXZ = 0.0;
                    measGPS.CovYY = 0.0;
                    measGPS.CovYZ = 0.0;
                    measGPS.CovZZ = 0.0;
                }
            }
        }

        /// <summary>
        /// Rebuilds m_lstMeasures from the survey. TPS and GPS measures are copied into new
        /// objects. AlignOff and DistDist hidden-point measures are either copied or replaced by a
        /// plain GPS measure from the new base; replacement happens when hidden points are exported
        /// as baseline and both the hidden point and the new base have valid GPS positions.
        /// Reference point names are collected so that, at the end, GPS measures of reference
        /// points that only replaced measures needed can be dropped.
        /// </summary>
        private void DuplicateMeasures(){
            MeasureTPS mTPSOrig, mTPSNew;
            MeasureGPS mGPSOrig, mGPSNew;
            MeasureGPSDistDist gpsMDDOrig, gpsMDDNew;
            MeasureGPSAlignOffset gpsMAOrig, gpsMAONew;
            //I punti ausiliari rimossi per correggerio con valori di distanza e offset
            bool removeAuxPoints = cbRemoveAuxPoints.Enabled&&(!cbRemoveAuxPoints.Value);
            // removeAuxPoints is true only while cbRemoveAuxPoints is enabled and off, and only
            // then are the lists filled. arPointsForRemove gets the reference names of replaced
            // measures, and arHorizOffPts gets those of measures kept as hidden-point measures.
            ArrayList arHorizOffPts = new ArrayList();
            ArrayList arPointsForRemove = new ArrayList();
            for(int i =0;i<m_doc.ActiveSurvey.Measures.Count;i++){
                if(m_doc.ActiveSurvey.Measures[i].MeasureType == MeasureType.MeasureTPS){
                    mTPSOrig = (MeasureTPS)(m_doc.ActiveSurvey.Measures[i]);
                    mTPSNew = new MeasureTPS();
                    mTPSNew.MatchProperties(mTPSOrig, m_doc.ActiveCAD.ActiveDocument);
                    m_lstMeasures.Add(mTPSNew);
                }else if(m_doc.ActiveSurvey.Measures[i].MeasureType == MeasureType.MeasureGPS){
                    mGPSOrig = (MeasureGPS)(m_doc.ActiveSurvey.Measures[i]);
                    mGPSNew = new MeasureGPS();
                    mGPSNew.MatchProperties(mGPSOrig, m_doc.ActiveCAD.ActiveDocument);
                    m_lstMeasures.Add(mGPSNew);
                }else if(m_doc.ActiveSurvey.Measures[i].MeasureType == MeasureType.MeasureGPSAlignOff){
                    gpsMAOrig = (MeasureGPSAlignOffset)(m_doc.ActiveSurvey.Measures[i]);
                    if(cbExpHidPointsAsBaseline.Enabled){
                        if(cbExpHidPointsAsBaseline.Value){
                            if(gpsMAOrig.PointGPSPos.ValidPosition()){
                                if(m_NewBasePoint.PointGPSPosition.ValidPosition()){
                                    // The replacement copies the hidden point's name, code,
                                    // description, positions, layer style, time and state. It uses
                                    // the new base with instrument height 0 and a fixed PDOP of 2,
                                    // so its 03 row prints 2 in the PDOP field.
                                    mGPSNew = new MeasureGPS();
                                    mGPSNew.InstrumentBaseHeight = 0;
                                    mGPSNew.BaseGPSPos = m_NewBasePoint.PointGPSPosition;
                                    mGPSNew.BaseName = m_NewBasePoint.PointName;
                                    mGPSNew.BasePos = new TXYZPoint(m_NewBasePoint.Origin.x, m_NewBasePoint.Origin.y, m_NewBasePoint.Origin.z, true);
                                    mGPSNew.Layer = gpsMAOrig.Layer;
                                    mGPSNew.LineType = gpsMAOrig.LineType;
                                    mGPSNew.LineTypeScale = gpsMAOrig.LineTypeScale;
                                    mGPSNew.PointCode = gpsMAOrig.PointCode;
                                    mGPSNew.PointDesc = gpsMAOrig.PointDesc;
                                    mGPSNew.PointGPSPos = gpsMAOrig.PointGPSPos;
                                    mGPSNew.PointName = gpsMAOrig.PointName;
                                    mGPSNew.PointPos = gpsMAOrig.PointPos;
                                    mGPSNew.RecordDateTime = gpsMAOrig.RecordDateTime;
                                    mGPSNew.State = gpsMAOrig.State;
                                    mGPSNew.PDOP = 2f;
                                    m_lstMeasures.Add(mGPSNew);
                                    
                                    if (removeAuxPoints)
                                    {
                                        if (arPointsForRemove.IndexOf(gpsMAOrig.Point1Name) < 0)
                                            arPointsForRemove.Add(gpsMAOrig.Point1Name);
                                        if (arPointsForRemove.IndexOf(gpsMAOrig.Point2Name) < 0)
                                            arPointsForRemove.Add(gpsMAOrig.Point2Name);    
                                    }
                                    // continue skips the plain copy below, so a replaced measure
                                    // never appears twice.
                                    continue;
                                }
                            }
                        }
                    }

                    // Kept as a hidden-point measure. Its reference points go to arHorizOffPts
                    // because its 05 rows still name them.
                    gpsMAONew = new MeasureGPSAlignOffset();
                    gpsMAONew.MatchProperties(gpsMAOrig, m_doc.ActiveCAD.ActiveDocument);
                    m_lstMeasures.Add(gpsMAONew);
           
                    if (removeAuxPoints)
                    {
                        if (arHorizOffPts.IndexOf(gpsMAOrig.Point1Name) < 0)
                            arHorizOffPts.Add(gpsMAOrig.Point1Name);
                        if (arHorizOffPts.IndexOf(gpsMAOrig.Point2Name) < 0)
                            arHorizOffPts.Add(gpsMAOrig.Point2Name);    
                    }
                }else if(m_doc.ActiveSurvey.Measures[i].MeasureType == MeasureType.MeasureGPSDistDist){
                    gpsMDDOrig = (MeasureGPSDistDist)(m_doc.ActiveSurvey.Measures[i]);
                    if(cbExpHidPointsAsBaseline.Enabled){
                        if(cbExpHidPointsAsBaseline.Value){
                            if(gpsMDDOrig.PointGPSPos.ValidPosition()){
                                if(m_NewBasePoint.PointGPSPosition.ValidPosition()){
                                    mGPSNew = new MeasureGPS();
                                    mGPSNew.InstrumentBaseHeight = 0;
                                    mGPSNew.BaseGPSPos = m_NewBasePoint.PointGPSPosition;
                                    mGPSNew.BaseName = m_NewBasePoint.PointName;
                                    mGPSNew.BasePos = new TXYZPoint(m_NewBasePoint.Origin.x, m_NewBasePoint.Origin.y, m_NewBasePoint.Origin.z, true);
                                    mGPSNew.Layer = gpsMDDOrig.Layer;
                                    mGPSNew.LineType = gpsMDDOrig.LineType;
                                    mGPSNew.LineTypeScale = gpsMDDOrig.LineTypeScale;
                                    mGPSNew.PointCode = gpsMDDOrig.PointCode;
                                    mGPSNew.PointDesc = gpsMDDOrig.PointDesc;
                                    mGPSNew.PointGPSPos = gpsMDDOrig.PointGPSPos;
                                    mGPSNew.PointName = gpsMDDOrig.PointName;
                                    mGPSNew.PointPos = gpsMDDOrig.PointPos;
                                    mGPSNew.RecordDateTime = gpsMDDOrig.RecordDateTime;
                                    mGPSNew.State = gpsMDDOrig.State;
                                    mGPSNew.PDOP = 2f;
                                    m_lstMeasures.Add(mGPSNew);
                                    
                                    if (removeAuxPoints)
                                    {
                                        if (arPointsForRemove.IndexOf(gpsMDDOrig.Point1Name) < 0)
                                            arPointsForRemove.Add(gpsMDDOrig.Point1Name);
                                        if (arPointsForRemove.IndexOf(gpsMDDOrig.Point2Name) < 0)
                                            arPointsForRemove.Add(gpsMDDOrig.Point2Name);    
                                    }
                                    continue;
                                }
                            }
                        }
                    }

                    gpsMDDNew = new MeasureGPSDistDist();
                    gpsMDDNew.MatchProperties(gpsMDDOrig, m_doc.ActiveCAD.ActiveDocument);
                    int iNum = m_lstMeasures.Add(gpsMDDNew);
                    if (removeAuxPoints)
                    {
                        if (arHorizOffPts.IndexOf(gpsMDDOrig.Point1Name) < 0)
                            arHorizOffPts.Add(gpsMDDOrig.Point1Name);
                        if (arHorizOffPts.IndexOf(gpsMDDOrig.Point2Name) < 0)
                            arHorizOffPts.Add(gpsMDDOrig.Point2Name);    
                    }
                }
            }
            //Rimuove le misure dei punti del rilievo GPS usando per HorizOff e DistDist che hanno un punto figlio delle stesse misure
            if (!cbRemoveAuxPoints.Value)
            {
                //l'indice avanza solo se l'elemento non viene rimosso
                int i = 0;
                // Worked case: an AlignOff with references A and B is replaced, and a DistDist
                // with references B and C is kept. That gives arPointsForRemove {A, B} and
                // arHorizOffPts {B, C}. GPS measures of A are removed, while those of B stay
                // because the kept DistDist still refers to B.
                while (i < m_lstMeasures.Count)
                {
                    //verifica solo gli elementi di tipo Misura GPS
                    if (((Measure)m_lstMeasures[i]).MeasureType == MeasureType.MeasureGPS)
                    {
                        mGPSOrig = (MeasureGPS)m_lstMeasures[i];
                        //verifico se il nome dell'elemento appartiene alla lista dei punti di misura HorizOff e DistDist
                        if (arPointsForRemove.IndexOf(mGPSOrig.PointName) >= 0)
                        {
                            //verifico se il nome dell'elemento appartiene alla lista dei punti di HorizOff e DistDist
                            if (arHorizOffPts.IndexOf(mGPSOrig.PointName) < 0)
                            {
                                //Rimuove la misura dalla lista
                                m_lstMeasures.RemoveAt(i);
                                // The index is not incremented here, because RemoveAt shifts the
                                // next element into index i.
                                continue;
                            }
                        }
                    }
                    i++;
                }
            }
        }
        /// <summary>
        /// Renames points to numbers in four passes. It first registers a TStationPoint for each
        /// TPS or GPS base name, then counts measures per station. It then picks a block size LECT
        /// from the largest count and gives each station a consecutive block. Finally every
        /// measure's base and point names are mapped through GetNewPointName, which hands out the
        /// next number in the base's block.
        /// </summary>
        private void RenamePoints(){
            m_lstRename.Clear();
            m_lstStations.Clear();
            MeasureTPS measTPS;
            MeasureGPS measGPS;
            MeasureGPSDistDist gpsMDD;
            MeasureGPSAlignOffset gpsAlignOff;

            TStationPoint spRes;
            TRenamePoint renPoint;
            int i;
            for(i = 0;i<m_lstMeasures.Count;i++){
                if(((Measure)m_lstMeasures[i]).MeasureType == MeasureType.MeasureTPS){
                    measTPS = (MeasureTPS)m_lstMeasures[i];
                    if(measTPS.BaseName.Length>0){
                        if(!FindStation(measTPS.BaseName, out spRes)){
                            spRes = new TStationPoint();
                            spRes.StationName = measTPS.BaseName;
                            spRes.CountPoint = 0;
                            spRes.LastPointName = 0;
                            m_lstStations.Add(spRes);
                        }
                    }
                }else if(((Measure)m_lstMeasures[i]).MeasureType == MeasureType.MeasureGPS){
                    measGPS = (MeasureGPS)m_lstMeasures[i];
                    if(measGPS.BaseName.Length>0){
                        if(!FindStation(measGPS.BaseName, out spRes)){
                            spRes = new TStationPoint();
                            spRes.StationName = measGPS.BaseName;
                            spRes.CountPoint = 0;
                            spRes.LastPointName = 0;
                            m_lstStations.Add(spRes);
                        }
                    }
                }
            }
            //creo il riferimente alla stazione fittizzia per il tipo di misure GPS senza
            //riferimento ad uno stazionamento
            spRes = new TStationPoint();
            // Added after the real stations, so it receives the last block in the numbering below.
            spRes.StationName = "STAB";
            spRes.CountPoint = 0;
            spRes.LastPointName = 0;
            m_lstStations.Add(spRes);

            for(i = 0;i<m_lstMeasures.Count;i++){
                if(((Measure)m_lstMeasures[i]).MeasureType == MeasureType.MeasureTPS){
                    measTPS = (MeasureTPS)m_lstMeasures[i];
                    if(FindStation(measTPS.BaseName, out spRes)){
                        spRes.CountPoint++;
                    }
                }else if(((Measure)m_lstMeasures[i]).MeasureType == MeasureType.MeasureGPS){
                    measGPS = (MeasureGPS)m_lstMeasures[i];
                    if(FindStation(measGPS.BaseName, out spRes)){
                        spRes.CountPoint++;
                    }
                }else if(((Measure)m_lstMeasures[i]).MeasureType == MeasureType.MeasureGPSAlignOff){
                    if(FindStation("STAB", out spRes))
                        spRes.CountPoint++;
                }else if(((Measure)m_lstMeasures[i]).MeasureType == MeasureType.MeasureGPSDistDist){
                    if(FindStation("STAB", out spRes))
                        spRes.CountPoint++;
                }
            }
            //Trovo il numero begli orientamenti stazione più grande
            int nMaxPoints = 0;
            // The largest count over all stations, STAB included, decides the block size.
            for(i =0;i<m_lstStations.Count;i++){
                spRes = (TStationPoint)m_lstStations[i];
                if(spRes.CountPoint > nMaxPoints)
                    nMaxPoints = spRes.CountPoint;
            }
            //scelgo il passo di numerazione in base al numero massimo di punti per stazione
            int LECT;
            // A largest count below 100 gives 100, below 1000 gives 1000, and anything else 10000.
            // Because each named station's point numbers are capped by its own count, they stay
            // below the next block's start.
            if(nMaxPoints < 100)
                LECT = 100;
            else if(nMaxPoints < 1000)
                LECT = 1000;
            else
                LECT = 10000;
            //il primo numero da cui iniziare la numerazione progressiva dei punti
            //delle varie stazioni: 100, 201, 301,... etc
            int iNumStazlLast = LECT;
            // Worked case with stations S1 and S2 and a largest count of 40: LECT is 100, S1
            // becomes "100" and numbers its points 101, 102, and so on, and S2 becomes "200" with
            // points from 201. The last entry, STAB, maps to "300" but keeps LastPointName 0, so
            // hidden points are numbered 1, 2, and so on.
            for(i =0;i < m_lstStations.Count;i++){
                spRes = (TStationPoint)(m_lstStations[i]);
                if(spRes.StationName == "STAB")
                    spRes.LastPointName = 0;
                else
                    spRes.LastPointName = iNumStazlLast;

                // The station name itself is mapped to its block start, so base names in the 02
                // rows become numbers too.
                renPoint = new TRenamePoint(spRes.StationName, iNumStazlLast.ToString());
                m_lstRename.Add(renPoint);

                iNumStazlLast = iNumStazlLast + LECT;
            }
            string sBasePoint;
            //Adesso rinomina tutti i punti
            for(i = 0;i<m_lstMeasures.Count;i++){
                if(((Measure)m_lstMeasures[i]).MeasureType == MeasureType.MeasureTPS){
                    measTPS = (MeasureTPS)m_lstMeasures[i];
                    // The original base name is kept, because GetNewPointName looks the station up
                    // by its name before renaming.
                    sBasePoint = measTPS.BaseName;
                    measTPS.BaseName = GetNewPointName(measTPS.BaseName, measTPS.BaseName);
                    // Names longer than two characters that start with "PF" keep their original
                    // name; only the base is renamed.
                    if(measTPS.PointName.Length>2 && measTPS.PointName[0] == 'P'){
                        if(measTPS.PointName[1] == 'F'){
                            continue;
                        }
                    }
                    measTPS.PointName = GetNewPointName(measTPS.PointName, sBasePoint);
                }else if(((Measure)m_lstMeasures[i]).MeasureType == MeasureType.MeasureGPS){
                    measGPS = (MeasureGPS)m_lstMeasures[i];
                    sBasePoint = measGPS.BaseName;
                    measGPS.BaseName = GetNewPointName(measGPS.BaseName, measGPS.BaseName);
                    if(measGPS.PointName.Length>2){
                        if(measGPS.PointName[0] == 'P'){
                            if(measGPS.PointName[1] == 'F'){
                                continue;
                            }
                        }
                    }
                    measGPS.PointName = GetNewPointName(measGPS.PointName, sBasePoint);
                }else if(((Measure)m_lstMeasures[i]).MeasureType == MeasureType.MeasureGPSAlignOff){
                    gpsAlignOff = (MeasureGPSAlignOffset)m_lstMeasures[i];
                    // Reference points are passed with an empty base, which matches no station.
                    // They are therefore renamed only if their name was already mapped by an
                    // earlier measure; otherwise they keep the old name.
                    gpsAlignOff.Point1Name = GetNewPointName(gpsAlignOff.Point1Name, "");
                    gpsAlignOff.Point2Name = GetNewPointName(gpsAlignOff.Point2Name, "");
                    if(gpsAlignOff.PointName.Length>2){
                        if(gpsAlignOff.PointName[0] == 'P'){
                            if(gpsAlignOff.PointName[1] == 'F'){
                                continue;
                            }
                        }
                    }
                    // Hidden points are numbered within the STAB entry.
                    gpsAlignOff.PointName = GetNewPointName(gpsAlignOff.PointName, "STAB");
                }else if(((Measure)m_lstMeasures[i]).MeasureType == MeasureType.MeasureGPSDistDist){
                    gpsMDD = (MeasureGPSDistDist)m_lstMeasures[i];
                    gpsMDD.Point1Name = GetNewPointName(gpsMDD.Point1Name, "");
                    gpsMDD.Point2Name = GetNewPointName(gpsMDD.Point2Name, "");
                    if(gpsMDD.PointName.Length>2){
                        if(gpsMDD.PointName[0] == 'P'){
                            if(gpsMDD.PointName[1] == 'F'){
                                continue;
                            }
                        }
                    }
                    gpsMDD.PointName = GetNewPointName(gpsMDD.PointName, "STAB");
                }
            }
        }
        /// <summary>
        /// Returns the mapped name when sPoint is already in m_lstRename. Otherwise, if sBase names
        /// a station, it increments that station's LastPointName, records sPoint under the new
        /// number and returns that number; if neither holds, sPoint comes back unchanged. Example:
        /// with station S1 at LastPointName 100, the first call for A gives "101", and later calls
        /// for A give "101" again without advancing the counter.
        /// </summary>
        private string GetNewPointName(string sPoint, string sBase){
            string sNewPoint = sPoint;
            bool bFind = false;
            for(int i =0;i<m_lstRename.Count;i++){
                TRenamePoint tmp = (TRenamePoint)m_lstRename[i];
                if(tmp.OldName == sPoint){
                    sNewPoint = tmp.NewName;
                    bFind = true;
                    break;
                }
            }
            if(!bFind){
                TStationPoint spRes;
                if(FindStation(sBase, out spRes)){
                    spRes.LastPointName++;
                    TRenamePoint renPoint = new TRenamePoint(sPoint, spRes.LastPointName.ToString());
                    sNewPoint = spRes.LastPointName.ToString();
                    m_lstRename.Add(renPoint);
                }
            }
            return sNewPoint;
        }
        /// <summary>
        /// Linear search that returns the first station whose name equals sBase, with spRes null
        /// when none matches. Callers change fields of the returned object, which changes the entry
        /// in m_lstStations, because TStationPoint is a reference type, as the null assignment
        /// shows.
        /// </summary>
        private bool FindStation(string sBase, out TStationPoint spRes){
            bool bFind = false;
            spRes = null;
            for(int i =0;i<m_lstStations.Count;i++){
                TStationPoint tmp = (TStationPoint)(m_lstStations[i]);
                if(tmp.StationName == sBase){
                    spRes = tmp;
                    bFind = true;
                    break;
                }
            }
            return bFind;
        }
        /// <summary>
        /// Sorts the working list in place, using TSortMeasuresClass as the comparer. The comparer
        /// is wired to OnIsStationPoint so it can ask whether a name is used as a base.
        /// ArrayList.Sort is not stable, so measures that compare equal may change their relative
        /// order.
        /// </summary>
        private void SortMeasures(){
            TSortMeasuresClass sortMeasures = new TSortMeasuresClass();
            sortMeasures.OnIsStationPoint += new TSortMeasuresClass.OnIsStationPointRequest(sortMeasures_OnIsStationPoint);
            m_lstMeasures.Sort(sortMeasures);
        }

        /// <summary>
        /// Returns true when any GPS or TPS measure in the working list uses sPoint as its base
        /// name; hidden-point measures are not considered. After RenamePoints this compares the
        /// numeric names.
        /// </summary>
        private bool sortMeasures_OnIsStationPoint(string sPoint) {
            bool result = false;
            for(int i=0;i<m_lstMeasures.Count;i++){
                if(((Measure)m_lstMeasures[i]).MeasureType == MeasureType.MeasureGPS){
                    MeasureGPS mGPS = (MeasureGPS)m_lstMeasures[i];
                    if(mGPS.BaseName == sPoint){
                        result = true;
                        break;
                    }
                }else if(((Measure)m_lstMeasures[i]).MeasureType == MeasureType.MeasureTPS){
                    MeasureTPS mTPS = (MeasureTPS)m_lstMeasures[i];
                    if(mTPS.BaseName == sPoint){
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Each row carries the whole line as the single cell value of the Field column.
        /// </summary>
        private void AddRow(string sRow){
            DevComponents.DotNetBar.SuperGrid.GridRow row;
            row= new DevComponents.DotNetBar.SuperGrid.GridRow(sRow);
            this.grdPreview.PrimaryGrid.Rows.Add(row);
        }
        /// <summary>
        /// Writes the header records. The 09 row holds the survey date as ddMMyyyy, followed by
        /// Protocollo, CodComune, Foglio, Mappali, Tecnico, Qualifica and Provincia, each closed by
        /// "|". A second row holds the 34 record and, on the same line, the 25 record. A 26 row
        /// follows only when TipoAggShort is not "NULL".
        /// </summary>
        private void WriteRow09(){
            DatiStatistici DatiStat = m_doc.ActiveSurvey.DatiStatistici;

            StringBuilder sRow = new StringBuilder(80);
            sRow.Append("09|");
            
            // Day 5 and month 3 give "05" and "03", so the field reads 0503 followed directly by
            // the year.
            sRow.Append(DatiStat.Date.Day.ToString().PadLeft(2,'0'));
            sRow.Append(DatiStat.Date.Month.ToString().PadLeft(2,'0'));
            sRow.Append(DatiStat.Date.Year.ToString());
            sRow.Append('|');
            
            sRow.Append(DatiStat.Protocollo);
            sRow.Append('|');
            
            sRow.Append(DatiStat.CodComune);
            sRow.Append('|');
            
            sRow.Append(DatiStat.Foglio);
            sRow.Append('|');
                
            sRow.Append(DatiStat.Mappali);
            sRow.Append('|');
                
            sRow.Append(DatiStat.Tecnico);
            sRow.Append('|');
                
            sRow.Append(DatiStat.Qualifica);
            sRow.Append('|');
                
            sRow.Append(DatiStat.Provincia);
            sRow.Append('|');
                
            AddRow(sRow.ToString());
            sRow.Length = 0;
            sRow.Append("34|");
            // "#.##" rounds to two decimals and drops trailing zeros: 123.456 gives "123.46", 12.5
            // gives "12.5", and 0 gives an empty field. These values use the current culture's
            // decimal separator, unlike the coordinate fields, which are written with
            // Common.nfs.nfi.
            sRow.Append(DatiStat.QuotaMedia.ToString("#.##"));
            sRow.Append('|');
            sRow.Append(DatiStat.PrecLin.ToString());
            sRow.Append('|');
            sRow.Append(DatiStat.PrecAng.ToString());
            sRow.Append('|');
            sRow.Append(DatiStat.EstMedia.ToString("#.##"));
            sRow.Append('|');
                
            // The 25 record is appended to the same StringBuilder with no AddRow in between, so it
            // shares the line with the 34 record.
            sRow.Append("25|");
            
            sRow.Append(DatiStat.TipoAggShort);
            sRow.Append('|');
            // An empty note is written as the literal NULL, so the field is never blank.
            if(DatiStat.Nota.Length > 0)
                sRow.Append(DatiStat.Nota);
            else
                sRow.Append("NULL");
            sRow.Append('|');
                
            AddRow(sRow.ToString());
            sRow.Length = 0;
            if(DatiStat.TipoAggShort!="NULL"){
                if(DatiStat.TipoAggShort!="NULL"){
                    if(DatiStat.TipoAggShort!="NULL"){
                        if(DatiStat.TipoAggShort!="NULL"){
                            if(DatiStat.TipoAggShort!="NULL"){
                                sRow.Append("26|");
                                sRow.Append(DatiStat.TipoAggLong);
                                sRow.Append('|');
                                    AddRow(sRow.ToString());
                                sRow.Length = 0;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Aggiunge il prefisso alla descrizione se non è numerica
        /// </summary>
        private string WriteDescr(string descr)
        {
            // Numeric input keeps its form: "12" stays "12", while "fence" becomes "_P_fence". The
            // numeric test relies only on the success flag from Common.StringToInt.
            bool bRes = false;
            int iResult = Common.StringToInt(descr, out bRes);
            if (!bRes)
            {
                descr = "_P_" + descr;
            }
            return descr;
        }
        /// <summary>
        /// Writes the GPS baselines. dtLast is the local time of the last GPS measure in list
        /// order, or the current time when there is none, and it ends the session interval in every
        /// H row. With recalculation in effect, a single 02/H header comes from the first GPS
        /// measure and every vector is taken from the new base. Otherwise a header is written each
        /// time the base name differs from that of the previous GPS measure, so GPS measures that
        /// alternate bases repeat the header.
        /// </summary>
        private void WriteGPSMeasures(){
            string sBase = "";
            DateTime dtLast = DateTime.Now;

            MeasureGPS meas;
            for (int i = m_lstMeasures.Count - 1; i >= 0; i--)
            {
                if (((Measure)m_lstMeasures[i]).MeasureType == MeasureType.MeasureGPS)
                {
                    meas = (MeasureGPS)m_lstMeasures[i];
                    dtLast = meas.RecordDateTime.ToLocalTime();
                    break;
                }
            }
            
            string sVRSSelected = "";
            // When a new base was chosen but not recalculated, its renamed name is looked up so
            // WriteGPSMeasure can tag that point's row. The empty base makes GetNewPointName a
            // pure lookup that never assigns a number.
            if(cbDefNewBase.Value && !cbRecalcBaseline.Value)
                sVRSSelected = GetNewPointName(m_NewBasePoint.PointName, "");
            bool bWriteBase = true;
            for(int i =0;i<m_lstMeasures.Count;i++){
                if(((Measure)m_lstMeasures[i]).MeasureType == MeasureType.MeasureGPS){
                    meas = (MeasureGPS)m_lstMeasures[i];

                    if(cbRecalcBaseline.Enabled){
                        if(cbRecalcBaseline.Value){
                            if(bWriteBase)
                            {
                                bWriteBase = false;
                                WriteGPSBase(meas, meas.BaseName, meas.BaseGPSPos,dtLast);
                            }
                            // The vector is taken from the new base's GPS position, and sVRS is
                            // empty, so no row gets the base tag.
                            WriteGPSMeasure(meas, m_NewBasePoint.PointGPSPosition, "");
                            continue;
                        }
                    }
                    if(meas.BaseName != sBase){
                        sBase = meas.BaseName;
                        WriteGPSBase(meas, meas.BaseName, meas.BaseGPSPos,dtLast);
                    }
                    WriteGPSMeasure(meas, meas.BaseGPSPos, sVRSSelected);
                }else if(((Measure)m_lstMeasures[i]).MeasureType == MeasureType.MeasureGPSDistDist){
                    continue;
                }else if(((Measure)m_lstMeasures[i]).MeasureType == MeasureType.MeasureGPSAlignOff){
                    continue;
                }
            }
        }
        /// <summary>
        /// The 02 row gives the base name and its ECEF X, Y and Z from LLH2ECEF with three
        /// decimals, followed by empty fields. The H row joins its parts with no separators: the
        /// start as ddMMyyyy, NULL, the hour and "00"; then the end from dtLast with its hour plus
        /// one; then the PDOP. Example: a measure at 9 o'clock and dtLast at 14 give "0900" and
        /// "1500", and a dtLast at 23 gives "2400".
        /// </summary>
        private void WriteGPSBase(MeasureGPS meas, string sBaseName, TGPSPosition basePos, DateTime dtLast){
            System.Text.StringBuilder sRow = new System.Text.StringBuilder(80);
            TGPSPositionECEF baseECEF = LorleTor.MathsTopo.LLH2ECEF(basePos);

            sRow.Append("02|");
            sRow.Append(sBaseName);
            sRow.Append("|");
            sRow.Append(baseECEF.X.ToString("#.###", Common.nfs.nfi));
            sRow.Append("|");
            sRow.Append(baseECEF.Y.ToString("#.###", Common.nfs.nfi));
            sRow.Append("|");
            sRow.Append(baseECEF.Z.ToString("#.###", Common.nfs.nfi));
            sRow.Append("|");
            sRow.Append("||");
            sRow.Append("|");
            AddRow(sRow.ToString());
            sRow.Length = 0;
            sRow.Append("H|");
            sRow.Append(meas.RecordDateTime.ToLocalTime().Day.ToString().PadLeft(2, '0'));
            sRow.Append(meas.RecordDateTime.ToLocalTime().ToLocalTime().Month.ToString().PadLeft(2, '0'));
            sRow.Append(meas.RecordDateTime.ToLocalTime().Year.ToString());
            sRow.Append("NULL");

            sRow.Append(meas.RecordDateTime.ToLocalTime().Hour.ToString().PadLeft(2, '0'));
            sRow.Append("00");

            sRow.Append(dtLast.Day.ToString().PadLeft(2, '0'));
            sRow.Append(dtLast.Month.ToString().PadLeft(2, '0'));
            sRow.Append(dtLast.Year.ToString());
            sRow.Append("NULL");
            sRow.Append((dtLast.Hour + 1).ToString().PadLeft(2, '0'));
            sRow.Append("00");

            // A PDOP below 1 is written as NULL; otherwise it is written with up to two decimals,
            // so 1.5 gives "1.5".
            if(meas.PDOP >= 1)
                sRow.Append(meas.PDOP.ToString("#.##"));
            else
                sRow.Append("NULL");
            sRow.Append("|");
            AddRow(sRow.ToString());
        }
        /// <summary>
        /// Writes one 03 row with the vector from base to point as ECEF differences, then the six
        /// covariances, the PDOP and a description. A point whose ECEF position equals the base's
        /// exactly writes nothing, so a measure of the base point itself is left out.
        /// </summary>
        private void WriteGPSMeasure(MeasureGPS meas, TGPSPosition basePos, string sVRS){
            string sDescr = "";
            System.Text.StringBuilder sRow = new System.Text.StringBuilder(80);

            TGPSPositionECEF baseECEF = LorleTor.MathsTopo.LLH2ECEF(basePos);
            TGPSPositionECEF measECEF = LorleTor.MathsTopo.LLH2ECEF(meas.PointGPSPos);
            if ((Math.Abs(measECEF.X - baseECEF.X) > 0) ||
                 (Math.Abs(measECEF.Y - baseECEF.Y) > 0) ||
                 (Math.Abs(measECEF.Z - baseECEF.Z) > 0))
            {
                sRow.Append("03|");
                sRow.Append(meas.PointName);
                sRow.Append("|");
                // Three decimals via Common.nfs.nfi: a difference of 12.3456 gives "12.346", and
                // one of exactly 0 gives an empty field.
                sRow.Append((measECEF.X - baseECEF.X).ToString("#.###", Common.nfs.nfi));
                sRow.Append("|");
                sRow.Append((measECEF.Y - baseECEF.Y).ToString("#.###", Common.nfs.nfi));
                sRow.Append("|");
                sRow.Append((measECEF.Z - baseECEF.Z).ToString("#.###", Common.nfs.nfi));
                sRow.Append("|");

                // "#.000000" keeps six decimals but drops the leading zero, so 0 gives ".000000"
                // and 0.0001234 gives ".000123".
                sRow.Append((meas.CovXX).ToString("#.000000", Common.nfs.nfi));
                sRow.Append("|");
                sRow.Append((meas.CovXY).ToString("#.000000", Common.nfs.nfi));
                sRow.Append("|");
                sRow.Append((meas.CovXZ).ToString("#.000000", Common.nfs.nfi));
                sRow.Append("|");
                sRow.Append((meas.CovYY).ToString("#.000000", Common.nfs.nfi));
                sRow.Append("|");
                sRow.Append((meas.CovYZ).ToString("#.000000", Common.nfs.nfi));
                sRow.Append("|");
                sRow.Append((meas.CovZZ).ToString("#.000000", Common.nfs.nfi));
                sRow.Append("|");
                if (meas.PDOP >= 1)
                    sRow.Append(meas.PDOP.ToString("#.##"));
                else
                    sRow.Append("NULL");
                // A tab comes before the separator here, unlike the other fields.
                sRow.Append("\t|");
                sDescr = meas.PointDesc;
                if (sDescr.Length == 0)
                {
                    sDescr = meas.PointCode;
                }
                // When the chosen base was not recalculated, its row gets "_B_" appended to the
                // description. The result is then non-numeric, so WriteDescr also prefixes it:
                // code "12" becomes "_P_12_B_".
                if (cbDefNewBase.Value)
                {
                    if (cbRecalcBaseline.Value == false && meas.PointName == sVRS)
                        sDescr = sDescr + "_B_";
                }
                // With neither description nor code, the row ends after the tab and separator and
                // has no description field.
                if (sDescr.Length > 0)
                {
                    sRow.Append(WriteDescr(sDescr));
                    sRow.Append('|');
                }

                AddRow(sRow.ToString());
            }
            
        }
        /// <summary>
        /// Walks the TPS measures in list order. It writes a station row each time the base name
        /// changes, then one 03 row per measure from the values returned by
        /// CalcNewMeasureFromOffset. Sorted input therefore gives one station row per base.
        /// </summary>
        private void WriteTPSMeasures(){
            string sTPSBase = "";
            MeasureTPS meas;
            double dHA, dVA, dHP;
            TDouble dSD;
            for (int i = 0; i < m_lstMeasures.Count; i++)
            {
                if (((Measure)m_lstMeasures[i]).MeasureType == MeasureType.MeasureTPS)
                {
                    meas = (MeasureTPS)m_lstMeasures[i];
                    if (meas.BaseName != sTPSBase)
                    {
                        sTPSBase = meas.BaseName;
                        WriteTPSStation(meas);
                    }
                    meas.CalcNewMeasureFromOffset(out dHA, out dVA, out dSD, out dHP);
                    WriteTPSMeasure(meas, dHA, dVA, dSD, dHP);
                }
            }
        }
        /// <summary>
        /// 02 station row: base name, instrument height with three decimals (an empty field when 0)
        /// and the optional description, all taken from the first measure of that station.
        /// </summary>
        private void WriteTPSStation(MeasureTPS meas){
            System.Text.StringBuilder sRow = new System.Text.StringBuilder(80);
            sRow.Append("02|");
            sRow.Append(meas.BaseName);
            sRow.Append("|");
            sRow.Append(meas.InstrumentBaseHeight.ToString("#.###", Common.nfs.nfi));
            sRow.Append("|");
            string sDescr = meas.PointDesc;
            if (sDescr.Length == 0)
            {
                sDescr = meas.PointCode;
            }
            if (sDescr.Length > 0)
            {
                sRow.Append(WriteDescr(sDescr));
                sRow.Append('|');
            }
            AddRow(sRow.ToString());
        }
        /// <summary>
        /// 03 row: point name; dHA and dVA passed through Maths.RadiansToGrads and written with
        /// four decimals ("#.0000", so 0.5 gives ".5000"); dSD and dHP with three decimals; then
        /// the optional description.
        /// </summary>
        private void WriteTPSMeasure(MeasureTPS meas, double dHA, double dVA, TDouble dSD, double dHP){
            System.Text.StringBuilder sRow = new System.Text.StringBuilder(80);
            sRow.Append("03|");
            sRow.Append(meas.PointName);
            sRow.Append("|");
            sRow.Append(Maths.RadiansToGrads(dHA).ToString("#.0000", Common.nfs.nfi));
            sRow.Append("|");
            sRow.Append(Maths.RadiansToGrads(dVA).ToString("#.0000", Common.nfs.nfi));
            sRow.Append("|");
            sRow.Append(dSD.Value.ToString("#.###", Common.nfs.nfi));
            sRow.Append("|");
            sRow.Append(dHP.ToString("#.###", Common.nfs.nfi));
            sRow.Append("|");

            string sDescr = meas.PointDesc;
            if (sDescr.Length == 0)
            {
                sDescr = meas.PointCode;
            }
            if (sDescr.Length > 0)
            {
                sRow.Append(WriteDescr(sDescr));
                sRow.Append('|');
            }
            AddRow(sRow.ToString());
        }

        /// <summary>
        /// Writes the rows that define hidden points. A DistDist measure gives five kinds of row: a
        /// line row from Point1 to Point2 with a signed integer angle; the hidden point with its
        /// distance from Point1; a row from Point2 to the hidden point; and the hidden point with
        /// its distance from Point2. For each vertical distance that has a value, it adds a height
        /// row on the reference point followed by the hidden point with the negated distance. An
        /// AlignOff measure gives a line row between its reference points, the hidden point with a
        /// signed distance and offset, and an optional pair of height rows.
        /// </summary>
        private void WriteGPSHiddenPoints(){
            string sDescr;
            System.Text.StringBuilder sRow = new System.Text.StringBuilder(80);
            MeasureGPSDistDist gpsMDD;
            MeasureGPSAlignOffset gpsMAO;

            double dDistance1=0, dDistance2=0, dDeltaX=0, dDeltaY=0;
            for(int i =0;i<m_lstMeasures.Count;i++){
                if(((Measure)m_lstMeasures[i]).MeasureType == MeasureType.MeasureGPSDistDist){
                    gpsMDD = (MeasureGPSDistDist)(m_lstMeasures[i]);
                    double dDirAngle = Maths.CalcAngle(gpsMDD.Point1Pos, gpsMDD.Point2Pos, gpsMDD.PointPos);
                    dDirAngle = Maths.RadiansToGrads(dDirAngle);
                    Maths.XY2DistSq(gpsMDD.Point1Pos.X, gpsMDD.Point1Pos.Y, gpsMDD.Point2Pos.X, gpsMDD.Point2Pos.Y, 
                                    gpsMDD.PointPos.X, gpsMDD.PointPos.Y, out dDistance1, out dDistance2, out dDeltaX, out dDeltaY);
                    // The angle from CalcAngle, converted to grads, is truncated toward zero and
                    // given the sign of dDeltaY from XY2DistSq. An angle of 137.8 with a negative
                    // dDeltaY gives -137, and a dDeltaY of 0 gives 0.
                    int iClockWise = ((int)dDirAngle) * Math.Sign(dDeltaY);
                    sRow.Append("05|");
                    sRow.Append(gpsMDD.Point1Name);
                    sRow.Append("|");
                    sRow.Append(gpsMDD.Point2Name);
                    sRow.Append("|");
                    sRow.Append(iClockWise.ToString());
                    sRow.Append("||N|");
                    AddRow(sRow.ToString());
                    sRow.Length = 0;
                    sRow.Append("05|");
                    sRow.Append(gpsMDD.PointName);
                    sRow.Append("|");
                    sRow.Append(gpsMDD.HorizDistanceFrom1.ToString("#.###", Common.nfs.nfi));
                    sRow.Append("|");
                    sRow.Append("||");
                    sRow.Append("|");
                    sDescr = gpsMDD.PointDesc;
                    if(sDescr.Length == 0){
                        sDescr = gpsMDD.PointCode;
                    }
                    if(sDescr.Length > 0){
                        sRow.Append(WriteDescr(sDescr));
                        sRow.Append('|');
                    }
                    AddRow(sRow.ToString());
                    sRow.Length = 0;
                    sRow.Append("05|");
                    sRow.Append(gpsMDD.Point2Name);
                    sRow.Append("|");
                    sRow.Append(gpsMDD.PointName);
                    sRow.Append("|");
                    sRow.Append(".|");
                    sRow.Append("||N|");
                    AddRow(sRow.ToString());
                    sRow.Length = 0;
                    sRow.Append("05|");
                    sRow.Append(gpsMDD.PointName);
                    sRow.Append("|");
                    sRow.Append(gpsMDD.HorizDistanceFrom2.ToString("#.###", Common.nfs.nfi));
                    sRow.Append("|");
                    sRow.Append("||");
                    sRow.Append("|");
                    sDescr = gpsMDD.PointDesc;
                    if(sDescr.Length == 0){
                        sDescr = gpsMDD.PointCode;
                    }
                    if(sDescr.Length > 0){
                        sRow.Append(WriteDescr(sDescr));
                        sRow.Append('|');
                    }
                    AddRow(sRow.ToString());
                    sRow.Length = 0;
                    if (gpsMDD.VertDistanceFrom1.IsValue)
                    {
                        sRow.Append("05|");
                        sRow.Append(gpsMDD.Point1Name);
                        sRow.Append("|");
                        sRow.Append("||H|||N|");
                        AddRow(sRow.ToString());
                        sRow.Length = 0;
                        sRow.Append("05|");
                        sRow.Append(gpsMDD.PointName);
                        sRow.Append("|");
                        // The vertical distance is written negated, so a value of 1.25 gives
                        // "-1.25".
                        sRow.Append((-gpsMDD.VertDistanceFrom1.Value).ToString("#.###", Common.nfs.nfi));
                        sRow.Append("|");
                        sDescr = gpsMDD.PointDesc;
                        if(sDescr.Length == 0){
                            sDescr = gpsMDD.PointCode;
                        }
                        if (sDescr.Length > 0)
                        {
                            sRow.Append(WriteDescr(sDescr));
                            sRow.Append('|');
                        }
                        AddRow(sRow.ToString());
                        sRow.Length = 0;
                    }
                    if(gpsMDD.VertDistanceFrom2.IsValue){
                        sRow.Append("05|");
                        sRow.Append(gpsMDD.Point2Name);
                        sRow.Append("|");
                        sRow.Append("||H|||N|");
                        AddRow(sRow.ToString());
                        sRow.Length = 0;
                        sRow.Append("05|");
                        sRow.Append(gpsMDD.PointName);
                        sRow.Append("|");
                        sRow.Append((-gpsMDD.VertDistanceFrom2.Value).ToString("#.###", Common.nfs.nfi));
                        sRow.Append("|");
                        sDescr = gpsMDD.PointDesc;
                        if(sDescr.Length == 0){
                            sDescr = gpsMDD.PointCode;
                        }
                        if (sDescr.Length > 0)
                        {
                            sRow.Append(WriteDescr(sDescr));
                            sRow.Append('|');
                        }
                        AddRow(sRow.ToString());
                        sRow.Length = 0;                    
                    }
                }else if(((Measure)m_lstMeasures[i]).MeasureType == MeasureType.MeasureGPSAlignOff){
                    gpsMAO = (MeasureGPSAlignOffset)(m_lstMeasures[i]);
                    string sPoint1, sPoint2;
                    double dOffset;
                    int iInvert;
                    // The line runs from the reference point. When Point2 is the reference, the
                    // names swap, the distance is negated through iInvert, and the offset is
                    // negated once.
                    if(gpsMAO.ReferencePointFirst){
                        sPoint1 = gpsMAO.Point1Name;
                        sPoint2 = gpsMAO.Point2Name;
                        dOffset = gpsMAO.HorizOffset;
                        iInvert = 1;
                    }else{
                        sPoint1 = gpsMAO.Point2Name;
                        sPoint2 = gpsMAO.Point1Name;
                        dOffset = -gpsMAO.HorizOffset;
                        iInvert = -1;
                    }
                    sRow.Append("05|");
                    sRow.Append(sPoint1);
                    sRow.Append("|");
                    sRow.Append(sPoint2);
                    sRow.Append("||N|");
                    AddRow(sRow.ToString());
                    sRow.Length = 0;
                    sRow.Append("05|");
                    sRow.Append(gpsMAO.PointName);
                    sRow.Append("|");
                    sRow.Append((iInvert*gpsMAO.Distance).ToString("#.###", Common.nfs.nfi));
                    sRow.Append("|");
                    // A negative signed distance flips the offset sign again. With
                    // ReferencePointFirst false, Distance 12.5 and HorizOffset 3, iInvert is -1
                    // and dOffset is -3; the distance field is "-12.5" and, since that is
                    // negative, the offset field is "3". With ReferencePointFirst true, Distance
                    // -4 and HorizOffset 2, the fields are "-4" and "-2".
                    if(iInvert * gpsMAO.Distance<0){
                        sRow.Append((-1 * dOffset).ToString("#.###", Common.nfs.nfi));
                    }else{
                        sRow.Append(dOffset.ToString("#.###", Common.nfs.nfi));
                    }
                    sRow.Append("|");
                    sDescr = gpsMAO.PointDesc;
                    if(sDescr.Length == 0){
                        sDescr = gpsMAO.PointCode;
                    }
                    if (sDescr.Length > 0)
                    {
                        sRow.Append(WriteDescr(sDescr));
                        sRow.Append('|');
                    }
                    AddRow(sRow.ToString());
                    sRow.Length = 0;
                    if (gpsMAO.VertOffset.IsValue)
                    {
                        sRow.Append("05|");
                        sRow.Append(sPoint1);
                        sRow.Append("|");
                        sRow.Append("||H|||N|");
                        AddRow(sRow.ToString());
                        sRow.Length = 0;
                        sRow.Append("05|");
                        sRow.Append(gpsMAO.PointName);
                        sRow.Append("|");
                        // Unlike the DistDist rows, the vertical offset is written with its own
                        // sign.
                        sRow.Append(gpsMAO.VertOffset.Value.ToString("#.###", Common.nfs.nfi));
                        sRow.Append("|");
                        sDescr = gpsMAO.PointDesc;
                        if(sDescr.Length == 0){
                            sDescr = gpsMAO.PointCode;
                        }
                        if (sDescr.Length > 0)
                        {
                            sRow.Append(WriteDescr(sDescr));
                            sRow.Append('|');
                        }
                        AddRow(sRow.ToString());
                        sRow.Length = 0;                    
                    }
                }
            }     
        }
        /// <summary>
        /// Writes each survey parcel that has more than one vertex and is not EMP. An optional 31
        /// row gives its name, then a 30 row gives the vertex count and also carries the first run
        /// of vertex names. Vertex names are grouped by symbol, the concatenation of Color and
        /// Linetype. A row closes with its symbol after ten names, at the last vertex, or when the
        /// symbol changes, and any later row starts with 20.
        /// </summary>
        private void WriteParcels(){
            System.Text.StringBuilder sRow = new System.Text.StringBuilder(80);
            Parcel parcel;
            for(int i =0;i<m_doc.ActiveSurvey.Parcels.Count;i++){
                parcel = m_doc.ActiveSurvey.Parcels[i];
                if(parcel.SurveyParcel){
                    if(parcel.VertexesCount > 1){
                        if(!parcel.EMP){
                            if(parcel.ParcelName.Length > 0){
                                sRow.Append("31|");
                                sRow.Append(parcel.ParcelName);
                                sRow.Append('|');
                                AddRow(sRow.ToString());
                                sRow.Length=0;
                            }
                            sRow.Append("30|");
                            sRow.Append(parcel.VertexesCount.ToString());
                            sRow.Append("|");
                            string sSimbol="";
                            int iNumVert = 0;
                            ParcelVertex  ParcVert;
                            for(int j =0;j <parcel.VertexesCount;j++){
                                ParcVert = parcel.GetParcelVertex(j);
                                // Example: 12 vertices sharing one symbol give "30|12|" plus ten
                                // names and the symbol, then a 20 row with two names and the
                                // symbol. If the symbol changes at the fourth vertex, the first
                                // row closes after three names with the earlier symbol.
                                if(ParcVert.Color + ParcVert.Linetype != sSimbol){
                                    if(sSimbol.Length > 0){
                                        if(sRow.Length>0){
                                            sRow.Append(sSimbol);
                                            sRow.Append("|");
                                            AddRow(sRow.ToString());
                                            sRow.Length=0;
                                        }
                                    }
                                    sSimbol = ParcVert.Color + ParcVert.Linetype;
                                }
                                // iNumVert restarts only when a new row begins, so it is reset
                                // after both a count flush and a symbol flush.
                                if(sRow.Length==0){
                                    sRow.Append("20|");
                                    iNumVert = 0;
                                }
                                sRow.Append(ParcVert.PointName);
                                sRow.Append('|');
                                iNumVert++;
                                if(iNumVert == 10 || j == (parcel.VertexesCount-1)){
                                    sRow.Append(sSimbol);
                                    sRow.Append("|");
                                    AddRow(sRow.ToString());
                                    sRow.Length=0;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes cell 0 of each preview row as one line; StreamWriter(path) overwrites any
        /// existing file and encodes it as UTF-8. Nothing happens when no path is set. An exception
        /// is reported in a message box, and the finally block still closes the writer, runs
        /// AfterExport and switches the dialog to its finished state. In that state btnClose
        /// returns OK and has btnClose_Click attached.
        /// </summary>
        private void ExportDAT(){
            if(m_sFileName.Length>0){
                StreamWriter file=null;
                try
                {
                    file= new StreamWriter(m_sFileName);
                    DevComponents.DotNetBar.SuperGrid.GridRow row;
                    for (int i = 0; i < this.grdPreview.PrimaryGrid.Rows.Count; i++)
                    {
                        row = (DevComponents.DotNetBar.SuperGrid.GridRow)(this.grdPreview.PrimaryGrid.Rows[i]);
                        file.WriteLine(row.Cells[0].Value);
                        // DoEvents lets the spinner and the window repaint during a long write.
                        Application.DoEvents();
                    }
                }catch(Exception ex){
                      DialogResult res = DevComponents.DotNetBar.MessageBoxEx.Show(Form.ActiveForm, MultiLang.ml.ml_string(844, "Problemi durante il salvare") + Common.CRCR +
                                                                       ex.Message, MainForm.OFFICE_SOFTWARE_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);

                }finally{
                    if(file!=null){
                        file.Close();
                        file.Dispose();
                    }

                    // Called after the writer is closed, so the upload or device copy reads the
                    // flushed file.
                    bool respAE = AfterExport();

                    circularProgress1.IsRunning = false;
                    circularProgress1.Visible = false;

                    lbProgress.Visible = true;
                    lbProgress.Text = EXPORT_PASSO4;
                    btnClose.Text = MultiLang.ml.ml_string(758, "Termina");
                    btnClose.Enabled = true;
                    btnClose.DialogResult = DialogResult.OK;
                    btnClose.Click += new EventHandler(this.btnClose_Click);

                }
            }
        }
        /// <summary>
        /// Option 1 uploads the file under its own file name, and option 5 copies it to the device
        /// as sRemoteFileName. Both then delete the local file whatever the transfer returned, and
        /// both return false when the file is missing. Other options leave the file where the user
        /// saved it and return true.
        /// </summary>
        private bool AfterExport()
        {
            bool res = true;
            switch (m_resourceSelect)
            {
                case 1:
                    {
                        res = false;
                        if (File.Exists(m_sFileName))
                        {
                            res = MainForm.XPadFTP.UploadFile(this.m_sFileName, Path.GetFileName(m_sFileName), true);
                            File.Delete(this.m_sFileName);
                        }
                        break;
                    }
                case 5:
                    {
                        res = false;
                        if(File.Exists(m_sFileName)){
                            res = MainForm.ActiveSyncManager.CopyFilePCToDevice(m_sFileName, sRemoteFileName, true);
                            File.Delete(this.m_sFileName);
                        }
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            return res;
        }
        /// <summary>
        /// Runs only after ExportDAT, which set DialogResult to OK and attached this handler. When
        /// the setting is on, the DAT file is also stored in the document's export folder.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e) {
            if(btnClose.DialogResult == DialogResult.OK){
                if(MainForm.ApplicationSettings.CreateNewDocWithFolder)
                    m_doc.SaveFileToDocumentFolder(m_sFileName, OfficeDocumentFolder.folderExport);
            }
        }
    }
}
