/*
 * A modal dialog that edits a DocumentSettings object in place: drawing scale, distance and angle
 * units, decimal precisions, the axis names and the order of the axes. The constructor stores the
 * settings and the survey document, builds the controls, then fills the fixed choice lists. The
 * Load handler copies the current settings into the controls, and the OK click writes them back.
 * When the scale changes, the survey document is asked to reposition point labels by the ratio of
 * the new scale to the old. The three axis-name boxes share one saved-text field and one
 * TextChanged handler, which keeps the sequence list's entries in step with the names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using MIRITIA.Components;
using ValbeRel.Document.Survey;
using AdvanceComboBoxDialog = MIRITIA.Components.AdvanceComboBoxDialog;
using Common = LorleTor.Common;
using TAngleType = LorleTor.TAngleType;

namespace ValbeRel.Document.Settings
{
    /// <summary>
    /// Description résumée de TfrmDocumentSettings.
    /// </summary>
    public class DialogDocumentSettings : MetroForm
    {
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private SuperTabControl tabMain;
        private SuperTabControlPanel tabctrlDrawing;
        private DevComponents.DotNetBar.Controls.GroupPanel pnlScale;
        private DevComponents.DotNetBar.LabelX lblScale;
        private SuperTabItem tabitemDrawing;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private LabelX lblScale1;
        private SuperTabControlPanel tabctrlUnits;
        private SuperTabItem tabitemUnits;
        private DevComponents.DotNetBar.Controls.GroupPanel pnlPrecision;
        private DevComponents.Editors.IntegerInput edtPrecDist;
        private DevComponents.DotNetBar.LabelX lblPrecDist;
        private DevComponents.Editors.IntegerInput edtPrecAngle;
        private DevComponents.DotNetBar.LabelX lblPrecAngle;
        private SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private SuperTabItem tabitemCoords;
        private DevComponents.DotNetBar.LabelX lblAscisse;
        private DevComponents.DotNetBar.Controls.TextBoxX edtCoordsOrdinate;
        private DevComponents.DotNetBar.LabelX lblOrdinate;
        private DevComponents.DotNetBar.Controls.TextBoxX edtCoordsAscisse;
        private DevComponents.DotNetBar.LabelX lblSequence;
        private DevComponents.DotNetBar.Controls.GroupPanel pnlUnits;
        private DevComponents.DotNetBar.LabelX lblUnitsAngle;
        private DevComponents.DotNetBar.LabelX lblUnitsDist;
        private DevComponents.DotNetBar.Controls.TextBoxX edtCoordsElev;
        private DevComponents.DotNetBar.LabelX lblCoordsElev;
        private DevComponents.Editors.IntegerInput edtPrecElev;
        private DevComponents.DotNetBar.LabelX lblPrecElev;
        private DevComponents.Editors.IntegerInput edtPrecCoords;
        private DevComponents.DotNetBar.LabelX lblPrecCoords;
        private DevComponents.DotNetBar.StyleManagerAmbient styleManagerAmbient1;
        private AdvanceComboBoxDialog cbScale;
        private AdvanceComboBoxDialog cbUnitsDist;
        private AdvanceComboBoxDialog cbUnitsAngle;
        private AdvanceComboBoxDialog cbCoordSequence;
        /// <summary>
        /// Edited in place by btnOK_Click, so the caller sees the changes through its own
        /// reference.
        /// </summary>
        private DocumentSettings m_docSettings;
        /// <summary>
        /// Used only to reposition point labels after the scale changes.
        /// </summary>
        private SurveyDocument m_docSurvey;

        /// <summary>
        /// The fields are set before InitializeComponent, and SetForm runs after it because SetForm
        /// fills combo boxes that InitializeComponent creates.
        /// </summary>
        public DialogDocumentSettings(DocumentSettings docSettings,SurveyDocument docSurvey)
        {
            m_docSettings = docSettings;
            m_docSurvey = docSurvey;
            InitializeComponent();

            SetForm();
        }

        /// <summary>
        /// Nettoyage des ressources utilisées.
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

        #region Code généré par le Concepteur Windows Form
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Builds three tabs in the order Drawing, Units, Coordinates. The four precision editors
        /// accept only values from 0 to 10 and allow no empty state. The TextChanged event of all
        /// three axis-name boxes is wired to edtCoordsAscisse_TextChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogDocumentSettings));
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.tabMain = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cbCoordSequence = new MIRITIA.Components.AdvanceComboBoxDialog();
            this.lblSequence = new DevComponents.DotNetBar.LabelX();
            this.edtCoordsElev = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblCoordsElev = new DevComponents.DotNetBar.LabelX();
            this.edtCoordsOrdinate = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblOrdinate = new DevComponents.DotNetBar.LabelX();
            this.edtCoordsAscisse = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblAscisse = new DevComponents.DotNetBar.LabelX();
            this.tabitemCoords = new DevComponents.DotNetBar.SuperTabItem();
            this.tabctrlUnits = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.pnlUnits = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cbUnitsAngle = new MIRITIA.Components.AdvanceComboBoxDialog();
            this.lblUnitsAngle = new DevComponents.DotNetBar.LabelX();
            this.cbUnitsDist = new MIRITIA.Components.AdvanceComboBoxDialog();
            this.lblUnitsDist = new DevComponents.DotNetBar.LabelX();
            this.pnlPrecision = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.edtPrecElev = new DevComponents.Editors.IntegerInput();
            this.lblPrecElev = new DevComponents.DotNetBar.LabelX();
            this.edtPrecCoords = new DevComponents.Editors.IntegerInput();
            this.lblPrecCoords = new DevComponents.DotNetBar.LabelX();
            this.edtPrecAngle = new DevComponents.Editors.IntegerInput();
            this.lblPrecAngle = new DevComponents.DotNetBar.LabelX();
            this.edtPrecDist = new DevComponents.Editors.IntegerInput();
            this.lblPrecDist = new DevComponents.DotNetBar.LabelX();
            this.tabitemUnits = new DevComponents.DotNetBar.SuperTabItem();
            this.tabctrlDrawing = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.pnlScale = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cbScale = new MIRITIA.Components.AdvanceComboBoxDialog();
            this.lblScale = new DevComponents.DotNetBar.LabelX();
            this.lblScale1 = new DevComponents.DotNetBar.LabelX();
            this.tabitemDrawing = new DevComponents.DotNetBar.SuperTabItem();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.styleManagerAmbient1 = new DevComponents.DotNetBar.StyleManagerAmbient(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
            this.tabMain.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.tabctrlUnits.SuspendLayout();
            this.pnlUnits.SuspendLayout();
            this.pnlPrecision.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtPrecElev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPrecCoords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPrecAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPrecDist)).BeginInit();
            this.tabctrlDrawing.SuspendLayout();
            this.pnlScale.SuspendLayout();
            this.SuspendLayout();
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            resources.ApplyResources(this.buttonItem3, "buttonItem3");
            this.buttonItem3.GlobalItem = false;
            this.buttonItem3.Name = "buttonItem3";
            resources.ApplyResources(this.tabMain, "tabMain");
            this.tabMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.tabMain.ControlBox.CloseBox.Name = "";
            this.tabMain.ControlBox.MenuBox.Name = "";
            this.tabMain.ControlBox.Name = "";
            this.tabMain.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabMain.ControlBox.MenuBox,
            this.tabMain.ControlBox.CloseBox});
            this.tabMain.ControlBox.Visible = false;
            this.tabMain.Controls.Add(this.tabctrlDrawing);
            this.tabMain.Controls.Add(this.superTabControlPanel1);
            this.tabMain.Controls.Add(this.tabctrlUnits);
            this.tabMain.FixedTabSize = new System.Drawing.Size(125, 36);
            this.tabMain.ForeColor = System.Drawing.Color.Black;
            this.tabMain.Name = "tabMain";
            this.tabMain.ReorderTabsEnabled = false;
            this.tabMain.SelectedTabIndex = 1;
            this.tabMain.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Top;
            this.tabMain.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabitemDrawing,
            this.tabitemUnits,
            this.tabitemCoords});
            this.tabMain.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.BlueShadow;
            this.tabMain.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.tabMain_SelectedTabChanged);
            resources.ApplyResources(this.superTabControlPanel1, "superTabControlPanel1");
            this.superTabControlPanel1.Controls.Add(this.groupPanel1);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.TabItem = this.tabitemCoords;
            this.groupPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.groupPanel1.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.Controls.Add(this.cbCoordSequence);
            this.groupPanel1.Controls.Add(this.edtCoordsElev);
            this.groupPanel1.Controls.Add(this.lblCoordsElev);
            this.groupPanel1.Controls.Add(this.lblSequence);
            this.groupPanel1.Controls.Add(this.edtCoordsOrdinate);
            this.groupPanel1.Controls.Add(this.lblOrdinate);
            this.groupPanel1.Controls.Add(this.edtCoordsAscisse);
            this.groupPanel1.Controls.Add(this.lblAscisse);
            resources.ApplyResources(this.groupPanel1, "groupPanel1");
            this.groupPanel1.Name = "groupPanel1";
            // 
            // cbCoordSequence
            // 
            this.cbCoordSequence.BackColor = System.Drawing.Color.LightGray;
            this.cbCoordSequence.Border.Class = "EditInputBorder";
            this.cbCoordSequence.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbCoordSequence.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("cbCoordSequence.ButtonCustom.Image")));
            this.cbCoordSequence.ButtonCustom.Visible = true;
            this.cbCoordSequence.DialogTitle = this.lblSequence;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.cbCoordSequence, DevComponents.DotNetBar.eAmbientSettings.Enabled);
            this.cbCoordSequence.ForeColor = System.Drawing.Color.Black;
            this.cbCoordSequence.ItemIndex = -1;
            this.cbCoordSequence.LargeFont = false;
            resources.ApplyResources(this.cbCoordSequence, "cbCoordSequence");
            this.cbCoordSequence.Name = "cbCoordSequence";
            this.cbCoordSequence.ReadOnly = true;
            this.cbCoordSequence.ReturnGoToNextControl = false;
            this.cbCoordSequence.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.cbCoordSequence.ToolTipText = "";
            this.lblSequence.BackColor = System.Drawing.Color.Transparent;
            this.lblSequence.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSequence.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblSequence, "lblSequence");
            this.lblSequence.Name = "lblSequence";
            this.edtCoordsElev.BackColor = System.Drawing.Color.White;
            this.edtCoordsElev.Border.Class = "EditInputBorder";
            this.edtCoordsElev.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtCoordsElev, DevComponents.DotNetBar.eAmbientSettings.Enabled | DevComponents.DotNetBar.eAmbientSettings.InheritForeColor);
            this.edtCoordsElev.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.edtCoordsElev, "edtCoordsElev");
            this.edtCoordsElev.Name = "edtCoordsElev";
            this.edtCoordsElev.Leave += new System.EventHandler(this.edtCoordsElev_Leave);
            this.edtCoordsElev.Enter += new System.EventHandler(this.edtCoordsElev_Enter);
            this.edtCoordsElev.TextChanged += new System.EventHandler(this.edtCoordsAscisse_TextChanged);
            this.lblCoordsElev.BackColor = System.Drawing.Color.Transparent;
            this.lblCoordsElev.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCoordsElev.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblCoordsElev, "lblCoordsElev");
            this.lblCoordsElev.Name = "lblCoordsElev";
            this.edtCoordsOrdinate.BackColor = System.Drawing.Color.White;
            this.edtCoordsOrdinate.Border.Class = "EditInputBorder";
            this.edtCoordsOrdinate.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtCoordsOrdinate, DevComponents.DotNetBar.eAmbientSettings.Enabled | DevComponents.DotNetBar.eAmbientSettings.InheritForeColor);
            this.edtCoordsOrdinate.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.edtCoordsOrdinate, "edtCoordsOrdinate");
            this.edtCoordsOrdinate.Name = "edtCoordsOrdinate";
            this.edtCoordsOrdinate.Leave += new System.EventHandler(this.edtCoordsOrdinate_Leave);
            this.edtCoordsOrdinate.Enter += new System.EventHandler(this.edtCoordsOrdinate_Enter);
            this.edtCoordsOrdinate.TextChanged += new System.EventHandler(this.edtCoordsAscisse_TextChanged);
            this.lblOrdinate.BackColor = System.Drawing.Color.Transparent;
            this.lblOrdinate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOrdinate.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblOrdinate, "lblOrdinate");
            this.lblOrdinate.Name = "lblOrdinate";
            this.edtCoordsAscisse.BackColor = System.Drawing.Color.White;
            this.edtCoordsAscisse.Border.Class = "EditInputBorder";
            this.edtCoordsAscisse.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtCoordsAscisse, DevComponents.DotNetBar.eAmbientSettings.Enabled | DevComponents.DotNetBar.eAmbientSettings.InheritForeColor);
            this.edtCoordsAscisse.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.edtCoordsAscisse, "edtCoordsAscisse");
            this.edtCoordsAscisse.Name = "edtCoordsAscisse";
            this.edtCoordsAscisse.Leave += new System.EventHandler(this.edtCoordsAscisse_Leave);
            this.edtCoordsAscisse.Enter += new System.EventHandler(this.edtCoordsAscisse_Enter);
            this.edtCoordsAscisse.TextChanged += new System.EventHandler(this.edtCoordsAscisse_TextChanged);
            this.lblAscisse.BackColor = System.Drawing.Color.Transparent;
            this.lblAscisse.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAscisse.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblAscisse, "lblAscisse");
            this.lblAscisse.Name = "lblAscisse";
            this.tabitemCoords.AttachedControl = this.superTabControlPanel1;
            this.tabitemCoords.GlobalItem = false;
            this.tabitemCoords.Name = "tabitemCoords";
            resources.ApplyResources(this.tabitemCoords, "tabitemCoords");
            resources.ApplyResources(this.tabctrlUnits, "tabctrlUnits");
            this.tabctrlUnits.Controls.Add(this.pnlUnits);
            this.tabctrlUnits.Controls.Add(this.pnlPrecision);
            this.tabctrlUnits.Name = "tabctrlUnits";
            this.tabctrlUnits.TabItem = this.tabitemUnits;
            this.pnlUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.pnlUnits.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.pnlUnits.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlUnits.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlUnits.Style.BackColorGradientAngle = 90;
            this.pnlUnits.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlUnits.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlUnits.Style.BorderBottomWidth = 1;
            this.pnlUnits.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlUnits.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlUnits.Style.BorderLeftWidth = 1;
            this.pnlUnits.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlUnits.Style.BorderRightWidth = 1;
            this.pnlUnits.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlUnits.Style.BorderTopWidth = 1;
            this.pnlUnits.Style.CornerDiameter = 4;
            this.pnlUnits.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pnlUnits.Style.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.pnlUnits.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pnlUnits.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.pnlUnits.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pnlUnits.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pnlUnits.Controls.Add(this.cbUnitsAngle);
            this.pnlUnits.Controls.Add(this.cbUnitsDist);
            this.pnlUnits.Controls.Add(this.lblUnitsAngle);
            this.pnlUnits.Controls.Add(this.lblUnitsDist);
            resources.ApplyResources(this.pnlUnits, "pnlUnits");
            this.pnlUnits.Name = "pnlUnits";
            // 
            // cbUnitsAngle
            // 
            this.cbUnitsAngle.BackColor = System.Drawing.Color.LightGray;
            this.cbUnitsAngle.Border.Class = "EditInputBorder";
            this.cbUnitsAngle.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbUnitsAngle.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("cbUnitsAngle.ButtonCustom.Image")));
            this.cbUnitsAngle.ButtonCustom.Visible = true;
            this.cbUnitsAngle.DialogTitle = this.lblUnitsAngle;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.cbUnitsAngle, DevComponents.DotNetBar.eAmbientSettings.Enabled);
            this.cbUnitsAngle.ForeColor = System.Drawing.Color.Black;
            this.cbUnitsAngle.ItemIndex = -1;
            this.cbUnitsAngle.LargeFont = false;
            resources.ApplyResources(this.cbUnitsAngle, "cbUnitsAngle");
            this.cbUnitsAngle.Name = "cbUnitsAngle";
            this.cbUnitsAngle.ReadOnly = true;
            this.cbUnitsAngle.ReturnGoToNextControl = false;
            this.cbUnitsAngle.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.cbUnitsAngle.ToolTipText = "";
            this.lblUnitsAngle.BackColor = System.Drawing.Color.Transparent;
            this.lblUnitsAngle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUnitsAngle.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblUnitsAngle, "lblUnitsAngle");
            this.lblUnitsAngle.Name = "lblUnitsAngle";
            this.cbUnitsDist.BackColor = System.Drawing.Color.LightGray;
            this.cbUnitsDist.Border.Class = "EditInputBorder";
            this.cbUnitsDist.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbUnitsDist.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("cbUnitsDist.ButtonCustom.Image")));
            this.cbUnitsDist.ButtonCustom.Visible = true;
            this.cbUnitsDist.DialogTitle = this.lblUnitsDist;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.cbUnitsDist, DevComponents.DotNetBar.eAmbientSettings.Enabled);
            this.cbUnitsDist.ForeColor = System.Drawing.Color.Black;
            this.cbUnitsDist.ItemIndex = -1;
            this.cbUnitsDist.LargeFont = false;
            resources.ApplyResources(this.cbUnitsDist, "cbUnitsDist");
            this.cbUnitsDist.Name = "cbUnitsDist";
            this.cbUnitsDist.ReadOnly = true;
            this.cbUnitsDist.ReturnGoToNextControl = false;
            this.cbUnitsDist.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.cbUnitsDist.ToolTipText = "";
            this.lblUnitsDist.BackColor = System.Drawing.Color.Transparent;
            this.lblUnitsDist.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUnitsDist.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblUnitsDist, "lblUnitsDist");
            this.lblUnitsDist.Name = "lblUnitsDist";
            this.pnlPrecision.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.pnlPrecision.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.pnlPrecision.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlPrecision.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlPrecision.Style.BackColorGradientAngle = 90;
            this.pnlPrecision.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlPrecision.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlPrecision.Style.BorderBottomWidth = 1;
            this.pnlPrecision.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlPrecision.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlPrecision.Style.BorderLeftWidth = 1;
            this.pnlPrecision.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlPrecision.Style.BorderRightWidth = 1;
            this.pnlPrecision.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlPrecision.Style.BorderTopWidth = 1;
            this.pnlPrecision.Style.CornerDiameter = 4;
            this.pnlPrecision.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pnlPrecision.Style.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.pnlPrecision.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pnlPrecision.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.pnlPrecision.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pnlPrecision.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pnlPrecision.Controls.Add(this.edtPrecElev);
            this.pnlPrecision.Controls.Add(this.lblPrecElev);
            this.pnlPrecision.Controls.Add(this.edtPrecCoords);
            this.pnlPrecision.Controls.Add(this.lblPrecCoords);
            this.pnlPrecision.Controls.Add(this.edtPrecAngle);
            this.pnlPrecision.Controls.Add(this.lblPrecAngle);
            this.pnlPrecision.Controls.Add(this.edtPrecDist);
            this.pnlPrecision.Controls.Add(this.lblPrecDist);
            resources.ApplyResources(this.pnlPrecision, "pnlPrecision");
            this.pnlPrecision.Name = "pnlPrecision";
            this.edtPrecElev.AllowEmptyState = false;
            this.edtPrecElev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.edtPrecElev.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.edtPrecElev.BackgroundStyle.Class = "DateTimeInputBackground";
            this.edtPrecElev.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtPrecElev.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtPrecElev, DevComponents.DotNetBar.eAmbientSettings.Enabled | DevComponents.DotNetBar.eAmbientSettings.InheritForeColor);
            this.edtPrecElev.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.edtPrecElev, "edtPrecElev");
            this.edtPrecElev.MaxValue = 10;
            this.edtPrecElev.MinValue = 0;
            this.edtPrecElev.Name = "edtPrecElev";
            this.edtPrecElev.ShowUpDown = true;
            this.lblPrecElev.BackColor = System.Drawing.Color.Transparent;
            this.lblPrecElev.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPrecElev.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblPrecElev, "lblPrecElev");
            this.lblPrecElev.Name = "lblPrecElev";
            this.edtPrecCoords.AllowEmptyState = false;
            this.edtPrecCoords.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.edtPrecCoords.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.edtPrecCoords.BackgroundStyle.Class = "DateTimeInputBackground";
            this.edtPrecCoords.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtPrecCoords.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtPrecCoords, DevComponents.DotNetBar.eAmbientSettings.Enabled | DevComponents.DotNetBar.eAmbientSettings.InheritForeColor);
            this.edtPrecCoords.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.edtPrecCoords, "edtPrecCoords");
            this.edtPrecCoords.MaxValue = 10;
            this.edtPrecCoords.MinValue = 0;
            this.edtPrecCoords.Name = "edtPrecCoords";
            this.edtPrecCoords.ShowUpDown = true;
            this.lblPrecCoords.BackColor = System.Drawing.Color.Transparent;
            this.lblPrecCoords.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPrecCoords.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblPrecCoords, "lblPrecCoords");
            this.lblPrecCoords.Name = "lblPrecCoords";
            this.edtPrecAngle.AllowEmptyState = false;
            this.edtPrecAngle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.edtPrecAngle.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.edtPrecAngle.BackgroundStyle.Class = "DateTimeInputBackground";
            this.edtPrecAngle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtPrecAngle.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtPrecAngle, DevComponents.DotNetBar.eAmbientSettings.Enabled | DevComponents.DotNetBar.eAmbientSettings.InheritForeColor);
            this.edtPrecAngle.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.edtPrecAngle, "edtPrecAngle");
            this.edtPrecAngle.MaxValue = 10;
            this.edtPrecAngle.MinValue = 0;
            this.edtPrecAngle.Name = "edtPrecAngle";
            this.edtPrecAngle.ShowUpDown = true;
            this.lblPrecAngle.BackColor = System.Drawing.Color.Transparent;
            this.lblPrecAngle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPrecAngle.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblPrecAngle, "lblPrecAngle");
            this.lblPrecAngle.Name = "lblPrecAngle";
            this.edtPrecDist.AllowEmptyState = false;
            this.edtPrecDist.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.edtPrecDist.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.edtPrecDist.BackgroundStyle.Class = "DateTimeInputBackground";
            this.edtPrecDist.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtPrecDist.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtPrecDist, DevComponents.DotNetBar.eAmbientSettings.Enabled | DevComponents.DotNetBar.eAmbientSettings.InheritForeColor);
            this.edtPrecDist.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.edtPrecDist, "edtPrecDist");
            this.edtPrecDist.MaxValue = 10;
            this.edtPrecDist.MinValue = 0;
            this.edtPrecDist.Name = "edtPrecDist";
            this.edtPrecDist.ShowUpDown = true;
            this.lblPrecDist.BackColor = System.Drawing.Color.Transparent;
            this.lblPrecDist.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPrecDist.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblPrecDist, "lblPrecDist");
            this.lblPrecDist.Name = "lblPrecDist";
            this.tabitemUnits.AttachedControl = this.tabctrlUnits;
            this.tabitemUnits.GlobalItem = false;
            this.tabitemUnits.Name = "tabitemUnits";
            resources.ApplyResources(this.tabitemUnits, "tabitemUnits");
            resources.ApplyResources(this.tabctrlDrawing, "tabctrlDrawing");
            this.tabctrlDrawing.Controls.Add(this.pnlScale);
            this.tabctrlDrawing.Name = "tabctrlDrawing";
            this.tabctrlDrawing.TabItem = this.tabitemDrawing;
            this.pnlScale.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.pnlScale.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.pnlScale.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlScale.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlScale.Style.BackColorGradientAngle = 90;
            this.pnlScale.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlScale.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlScale.Style.BorderBottomWidth = 1;
            this.pnlScale.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlScale.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlScale.Style.BorderLeftWidth = 1;
            this.pnlScale.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlScale.Style.BorderRightWidth = 1;
            this.pnlScale.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlScale.Style.BorderTopWidth = 1;
            this.pnlScale.Style.CornerDiameter = 4;
            this.pnlScale.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pnlScale.Style.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.pnlScale.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pnlScale.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.pnlScale.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pnlScale.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pnlScale.Controls.Add(this.cbScale);
            this.pnlScale.Controls.Add(this.lblScale1);
            this.pnlScale.Controls.Add(this.lblScale);
            resources.ApplyResources(this.pnlScale, "pnlScale");
            this.pnlScale.Name = "pnlScale";
            // 
            // cbScale
            // 
            this.cbScale.BackColor = System.Drawing.Color.LightGray;
            this.cbScale.Border.Class = "EditInputBorder";
            this.cbScale.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbScale.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("cbScale.ButtonCustom.Image")));
            this.cbScale.ButtonCustom.Visible = true;
            this.cbScale.DialogTitle = this.lblScale;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.cbScale, DevComponents.DotNetBar.eAmbientSettings.Enabled);
            this.cbScale.ForeColor = System.Drawing.Color.Black;
            this.cbScale.ItemIndex = -1;
            this.cbScale.LargeFont = false;
            resources.ApplyResources(this.cbScale, "cbScale");
            this.cbScale.Name = "cbScale";
            this.cbScale.ReadOnly = true;
            this.cbScale.ReturnGoToNextControl = false;
            this.cbScale.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.cbScale.ToolTipText = "";
            this.lblScale.BackColor = System.Drawing.Color.Transparent;
            this.lblScale.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScale.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblScale, "lblScale");
            this.lblScale.Name = "lblScale";
            this.lblScale1.BackColor = System.Drawing.Color.Transparent;
            this.lblScale1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScale1.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblScale1, "lblScale1");
            this.lblScale1.Name = "lblScale1";
            this.lblScale1.TextAlignment = System.Drawing.StringAlignment.Far;
            this.tabitemDrawing.AttachedControl = this.tabctrlDrawing;
            this.tabitemDrawing.GlobalItem = false;
            this.tabitemDrawing.Name = "tabitemDrawing";
            resources.ApplyResources(this.tabitemDrawing, "tabitemDrawing");
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.CaptionFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.btnCancel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogDocumentSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.TfrmDocumentSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.tabctrlUnits.ResumeLayout(false);
            this.pnlUnits.ResumeLayout(false);
            this.pnlPrecision.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtPrecElev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPrecCoords)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPrecAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPrecDist)).EndInit();
            this.tabctrlDrawing.ResumeLayout(false);
            this.pnlScale.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        #region Méthodes


        /// <summary>
        /// Item order is a contract. Load and btnOK_Click map distance indices 0, 1 and 2 to meter,
        /// centimeter and millimeter, and angle indices 0, 1 and 2 to DMS, grad and decimal.
        /// Reordering these AddItem calls would swap the stored units.
        /// </summary>
        private void SetForm()
        {
            // Each scale entry pairs a display text with a value. Load sets cbScale.Text from the
            // numeric scale, so a scale of 500 becomes "500".
            cbScale.ClearItem();
            cbScale.AddItem("25 : 1", "25");
            cbScale.AddItem("50 : 1", "50");
            cbScale.AddItem("100 : 1", "100");
            cbScale.AddItem("200 : 1", "200");
            cbScale.AddItem("250 : 1", "250");
            cbScale.AddItem("500 : 1", "500");
            cbScale.AddItem("1 000 : 1", "1000");
            cbScale.AddItem("2 000 : 1", "2000");

            cbUnitsDist.ClearItem();
            cbUnitsDist.AddItem( MultiLang.ml.ml_string(793, "Mètres"));
            cbUnitsDist.AddItem("Centimètres");
            cbUnitsDist.AddItem("Millimètres");

            cbUnitsAngle.ClearItem();
            cbUnitsAngle.AddItem( MultiLang.ml.ml_string(794, "Degrés sexagésimaux"));
            cbUnitsAngle.AddItem( MultiLang.ml.ml_string(1301, "Grades centésimaux"));
            cbUnitsAngle.AddItem( MultiLang.ml.ml_string(1302, "Degrés décimaux"));
        }

        #endregion

        #region Evenement
        /// <summary>
        /// Shared by the three axis-name boxes. Each Enter handler overwrites it, which works
        /// because only one box holds focus at a time.
        /// </summary>
        private string sSave;

        private void TfrmDocumentSettings_Load(object sender, System.EventArgs e)
        {
            // Overrides the designer's SelectedTabIndex of 1, so the dialog always opens on the
            // Drawing tab.
            tabMain.SelectedTabIndex = 0;
            cbScale.Focus();

            cbScale.Text = m_docSettings.Scale.ToString();

            // Any distance unit other than centimeter or millimeter is shown as meters (index 0).
            if (m_docSettings.Units.DistanceUnit == LorleTor.TDistanceUnits.duCentimeter)
            {
                cbUnitsDist.ItemIndex = 1;
            }
            else
            {
                if (m_docSettings.Units.DistanceUnit == LorleTor.TDistanceUnits.duMillimeter)
                {
                    cbUnitsDist.ItemIndex = 2;
                }
                else
                {
                    cbUnitsDist.ItemIndex = 0;
                }
            }
            // An angle type outside the three listed ones falls back to DMS at index 0.
            if (m_docSettings.Units.AngleType == TAngleType.atDMS)
            {
                cbUnitsAngle.ItemIndex = 0;
            }
            else if (m_docSettings.Units.AngleType == TAngleType.atGrad)
            {
                cbUnitsAngle.ItemIndex = 1;
            }
            else if (m_docSettings.Units.AngleType == TAngleType.atDec)
            {
                cbUnitsAngle.ItemIndex = 2;
            }
            else
            {
                cbUnitsAngle.ItemIndex = 0;
            }
            edtPrecCoords.Value = m_docSettings.Precision.CoordsDecs;
            edtPrecElev.Value = m_docSettings.Precision.ElevationDecs;
            edtPrecDist.Value = m_docSettings.Precision.DistanceDecs;
            edtPrecAngle.Value = m_docSettings.Precision.AngleDecs;
            // Setting these texts fires edtCoordsAscisse_TextChanged. That handler skips its
            // rebuild here, because the sequence list is still empty at this point on the first
            // load.
            edtCoordsAscisse.Text = m_docSettings.Coordinates.EastName;
            edtCoordsOrdinate.Text = m_docSettings.Coordinates.NorthName;
            edtCoordsElev.Text = m_docSettings.Coordinates.ElevName;
            cbCoordSequence.ClearItem();
            // Entry 0 lists the names east-first and entry 1 north-first. With the names E, N and
            // Z, the entries are "E N Z" and "N E Z".
            cbCoordSequence.AddItem(edtCoordsAscisse.Text + " " + edtCoordsOrdinate.Text+ " "+edtCoordsElev.Text);
            cbCoordSequence.AddItem(edtCoordsOrdinate.Text + " " + edtCoordsAscisse.Text + " "+edtCoordsElev.Text);
            if (m_docSettings.Coordinates.CoordOrderXY)
            {
                cbCoordSequence.ItemIndex = 0;
            }
            else
            {
                cbCoordSequence.ItemIndex = 1;
            }
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            bool bRange = false;
            // The settings are written back only when StringToInt returns bRange as false.
            // Otherwise none of the settings are changed.
            int NewScale = LorleTor.Common.StringToInt(cbScale.Text, out bRange);

            if (!bRange)
            {
                // OldScale is a double, so the ratio is a floating-point division. For example,
                // changing from 500 to 250 passes 0.5 rather than the integer result 0. The ratio
                // is read after Scale has been assigned, so the new scale is the numerator.
                double OldScale = m_docSettings.Scale;
                m_docSettings.Scale = NewScale;

                m_docSurvey.CalculatePointLabelPos(m_docSettings.Scale / OldScale);

                // The inverse of Load's mapping. An ItemIndex other than 1 or 2, including -1 for
                // no selection, stores meters.
                if (cbUnitsDist.ItemIndex == 1)
                {
                    m_docSettings.Units.DistanceUnit = LorleTor.TDistanceUnits.duCentimeter;
                }
                else
                {
                    if (cbUnitsDist.ItemIndex == 2)
                    {
                        m_docSettings.Units.DistanceUnit = LorleTor.TDistanceUnits.duMillimeter;
                    }
                    else
                    {
                        m_docSettings.Units.DistanceUnit = LorleTor.TDistanceUnits.duMeter;
                    }
                }

                // An ItemIndex of -1 or any other unmatched value stores DMS.
                if (cbUnitsAngle.ItemIndex == 0)
                {
                    m_docSettings.Units.AngleType = TAngleType.atDMS;
                }
                else if (cbUnitsAngle.ItemIndex == 1)
                {
                    m_docSettings.Units.AngleType = TAngleType.atGrad;
                }
                else if (cbUnitsAngle.ItemIndex == 2)
                {
                    m_docSettings.Units.AngleType = TAngleType.atDec;
                }
                else
                {
                    m_docSettings.Units.AngleType = TAngleType.atDMS;
                }

                // The cast to short is safe, because each editor is limited to values from 0 to
                // 10.
                m_docSettings.Precision.CoordsDecs = (short)edtPrecCoords.Value;
                m_docSettings.Precision.ElevationDecs = (short)edtPrecElev.Value;
                m_docSettings.Precision.DistanceDecs = (short)edtPrecDist.Value;
                m_docSettings.Precision.AngleDecs = (short)edtPrecAngle.Value;
                m_docSettings.Coordinates.EastName = edtCoordsAscisse.Text;
                m_docSettings.Coordinates.NorthName = edtCoordsOrdinate.Text;
                m_docSettings.Coordinates.ElevName = edtCoordsElev.Text;
                // True only when the east-first entry (index 0) is selected.
                m_docSettings.Coordinates.CoordOrderXY = (cbCoordSequence.ItemIndex == 0);
            }
        }

        /// <summary>
        /// Handles TextChanged for all three axis-name boxes. It rebuilds both sequence entries
        /// from the current names and re-shows the selected entry's new text, because the entry
        /// strings embed the names. The Items.Count check keeps the handler from filling the list
        /// before Load has built it.
        /// </summary>
        private void edtCoordsAscisse_TextChanged(object sender, EventArgs e)
        {

            if (cbCoordSequence.Items.Count > 0)
            {
                cbCoordSequence.ClearItem();
                cbCoordSequence.AddItem(edtCoordsAscisse.Text + " " + edtCoordsOrdinate.Text + " " + edtCoordsElev.Text);
                cbCoordSequence.AddItem(edtCoordsOrdinate.Text + " " + edtCoordsAscisse.Text + " " + edtCoordsElev.Text);
                // ItemIndex is read after ClearItem and AddItem and is expected to still hold the
                // earlier choice. When it is -1, no text is set.
                if (cbCoordSequence.ItemIndex >= 0)
                    cbCoordSequence.Text = (string)cbCoordSequence.Items[cbCoordSequence.ItemIndex];
            }
            cbCoordSequence.Invalidate();
        }

        private void edtCoordsAscisse_Enter(object sender, EventArgs e)
        {
            sSave = edtCoordsAscisse.Text;
        }

        /// <summary>
        /// A blank or whitespace-only name is replaced by the text saved on Enter. The restore
        /// fires TextChanged again, which rebuilds the sequence entries.
        /// </summary>
        private void edtCoordsAscisse_Leave(object sender, EventArgs e)
        {
            if (edtCoordsAscisse.Text.Trim().Length == 0)
            {
                edtCoordsAscisse.Text = sSave;
            }

        }

        private void edtCoordsOrdinate_Enter(object sender, EventArgs e)
        {
            sSave = edtCoordsOrdinate.Text;
        }

        /// <summary>
        /// Same restore rule as the east box, using the shared sSave value saved by
        /// edtCoordsOrdinate_Enter.
        /// </summary>
        private void edtCoordsOrdinate_Leave(object sender, EventArgs e)
        {
            if (edtCoordsOrdinate.Text.Trim().Length == 0)
            {
                edtCoordsOrdinate.Text = sSave;
            }

        }

        private void edtCoordsElev_Enter(object sender, EventArgs e)
        {
            sSave = edtCoordsElev.Text;
        }

        /// <summary>
        /// Same restore rule, for the elevation name.
        /// </summary>
        private void edtCoordsElev_Leave(object sender, EventArgs e)
        {
            if (edtCoordsElev.Text.Trim().Length == 0)
            {
                edtCoordsElev.Text = sSave;
            }
        }

        #endregion

        /// <summary>
        /// Subscribed to tabMain.SelectedTabChanged in InitializeComponent. Its body is empty, so
        /// switching tabs runs no code here.
        /// </summary>
        private void tabMain_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {
          
        }
    }
}
