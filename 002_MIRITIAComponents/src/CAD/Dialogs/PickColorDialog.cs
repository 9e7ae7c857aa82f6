/*
 * Shows a modal color picker for a VectorDraw document. The user can pick an indexed color (0 to
 * 254) from three palette panels or a numeric input, pick an RGB color with a blender and three
 * numeric inputs, or take the active layer's pen color. The on/off button switches between the
 * index page (tab 0) and the RGB page (tab 1), and its state decides at OK time whether GetColor
 * builds an indexed or an RGB vdColor. The controls keep each other in sync through their change
 * handlers. m_ByLayer, cleared by any manual pick, makes GetColor return the layer pen color
 * instead. CADDocument must be set before the layer button is used or a by-layer result is read,
 * because those paths dereference it without a null check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using vdObjects = VectorDraw.Professional.vdObjects;

namespace MIRITIA.Components.CAD.Dialogs
{
    /// <summary>
    /// 湍屑訖腎擊3.5.8. 險恣AutoCAD2004 CTB景煉酔枠”鹿CTB弼鳩酔.
    /// </summary>
    public class PickColorDialog : DevComponents.DotNetBar.Metro.MetroForm
    {
        /// <summary>
        /// Supplies the palette drawn by the three palette panels, the RGB values looked up when
        /// switching to the RGB page, and the active layer pen color. It is null until CADDocument
        /// is assigned.
        /// </summary>
        vdObjects.vdDocument m_CADDocument;
        /// <summary>
        /// Holds the result the caller reads. It is replaced by OK or a double-click, and pushed
        /// into the controls when assigned through SelectedColor.
        /// </summary>
        vdObjects.vdColor m_SelectedColor;
        /// <summary>
        /// When true, GetColor ignores every control and returns the active layer's pen color. The
        /// layer button and SetColor (for a ByLayer color) set it, and every palette, blender or
        /// RGB edit handler clears it.
        /// </summary>
        bool m_ByLayer;
        /// <summary>
        /// Only pkColorPen makes the layer button visible.
        /// </summary>
        PickColorDialogType m_dialogType;

        private System.ComponentModel.IContainer components = null;
        private PanelEx pnlButton;
        private ButtonX btnCancel;
        private ButtonX btnOK;
        private SuperTabControl tabMain;
        private SuperTabControlPanel superTabControlPanel1;
        private PanelEx panelEx1;
        private SuperTabItem superTabItem1;
        private SuperTabControlPanel superTabControlPanel2;
        private SuperTabItem superTabItem2;
        private Components.CAD.Controls.PanelPaletteColor panelPaletteColor1;
        private Components.CAD.Controls.PanelPaletteColor panelPaletteColor3;
        private Components.CAD.Controls.PanelPaletteColor panelPaletteColor2;
        private IntegerEditInput edtColorIndex;
        private LabelX lbColorIndex;
        private StyleManagerAmbient styleManagerAmbient1;
        private PanelEx panelEx2;
        private OnOffButton btnChangePage;
        private PanelEx panelEx3;
        private DevComponents.DotNetBar.ColorPickers.CustomColorBlender panelColorRGB;
        private Components.CAD.Controls.ColorSlider colorSlider1;
        private PanelGroup panelGroup2;
        private PanelEx pnlPreviewRGB;
        private PanelGroup panelGroup1;
        private IntegerEditInput edtB;
        private LabelX labelX3;
        private LabelX labelX2;
        private LabelX labelX1;
        private IntegerEditInput edtG;
        private IntegerEditInput edtR;
        private ButtonX btnDaLayer;
        public PickColorDialog( PickColorDialogType dialogType)
        {
            InitializeComponent();
            this.TitleText = "恁憧途距";
            m_CADDocument = null;
            m_ByLayer = false;
            m_dialogType = dialogType;
            m_SelectedColor = new vdObjects.vdColor();
            // The layer button is visible only for the pen-color dialog type, and its handler is
            // wired here rather than in the designer code.
            this.btnDaLayer.Visible = (m_dialogType == PickColorDialogType.pkColorPen);
            this.btnDaLayer.Click += btnDaLayer_Click;
            this.Shown += PickColorDialog_Shown;
        }

        private void PickColorDialog_Shown(object sender, EventArgs e)
        {
            // Copies the on-state background to the off state so the page switch keeps one
            // background whichever page is shown.
            btnChangePage.OffBackColor = btnChangePage.OnBackColor;
        }

        private void btnDaLayer_Click(object sender, EventArgs e)
        {
            // Goes through the property so SetColor loads the layer color into the controls. The
            // flag is set afterwards because, for an RGB layer color, writing edtR/edtG/edtB fires
            // edtR_ValueChanged, which clears m_ByLayer.
            this.SelectedColor = m_CADDocument.ActiveLayer.PenColor;
            m_ByLayer = true;
        }
        /// <summary>
        /// 克猟周. CAD猟周.
        /// </summary>
        public vdObjects.vdDocument CADDocument
        {
            get
            {
                return m_CADDocument;
            }
            set
            {
                // Pushes the document to the three palette panels only when the reference actually
                // changes, so every panel always draws from the same palette.
                if (m_CADDocument != value)
                {
                    m_CADDocument = value;
                    this.panelPaletteColor1.CADDocument = m_CADDocument;
                    this.panelPaletteColor2.CADDocument = m_CADDocument;
                    this.panelPaletteColor3.CADDocument = m_CADDocument;
                }
            }
        }
        /// <summary>
        /// 恁憧艀雫.
        /// </summary>
        public vdObjects.vdColor SelectedColor
        {
            get
            {
                return m_SelectedColor;
            }
            set
            {
                // The setter stores the caller's object itself and immediately refreshes the page
                // switch and the fields through SetColor.
                m_SelectedColor = value;
                this.SetColor();
            }
        }
        /// <summary>
        /// 頼塋漕
        /// </summary>
        public bool ByLayer
        {
            get
            {
                return m_ByLayer;
            }
            set
            {
                m_ByLayer = value;
            }
        }
        /// <summary>
        /// 恁憧勣段利萩.
        /// </summary>
        /// <param name="byIndex"></param>
        /// <returns></returns>
        private vdObjects.vdColor GetColor(bool byIndex)
        {
            vdObjects.vdColor ret = new vdObjects.vdColor();
            // In by-layer mode this returns the layer's PenColor object itself, not the new
            // instance created above.
            if (m_ByLayer)
            {
                ret = m_CADDocument.ActiveLayer.PenColor;
            }
            else
            {
                // Example: with byIndex true and the index input at 30, the result is ColorIndex
                // 30. With byIndex false and inputs 255/128/0, the result is that RGB color. The
                // casts stay in range because the inputs are limited to 0–254 and 0–255.
                ret.ByColorIndex = byIndex;
                if (ret.ByColorIndex)
                    ret.ColorIndex = (short)edtColorIndex.Value;
                else
                {
                    ret.Red = (byte)edtR.Value;
                    ret.Green = (byte)edtG.Value;
                    ret.Blue = (byte)edtB.Value;
                }
            }
            return ret;
        }
        /// <summary>
        /// 勣段利萩.
        /// </summary>
        private void SetColor()
        {
            // The toggle is set first, so its ValueChanged handler switches tab and, for an RGB
            // color, seeds the RGB fields from the palette before the exact values below overwrite
            // them.
            this.btnChangePage.Value = !m_SelectedColor.ByColorIndex;
            if (m_SelectedColor.ByColorIndex)
            {
                edtColorIndex.Value = m_SelectedColor.ColorIndex;
            }
            else if (m_SelectedColor.ByLayer)
            {
                // A ByLayer color that is not indexed leaves every field untouched and only marks
                // by-layer mode.
                m_ByLayer = true;
            }
            else
            {
                // Each of the three assignments below fires edtR_ValueChanged, so the blender
                // briefly sees partial mixes. Only the last one matches the stored color.
                panelColorRGB.SelectedColor = Color.FromArgb(m_SelectedColor.Red, m_SelectedColor.Green, m_SelectedColor.Blue);
                edtR.Value = m_SelectedColor.Red;
                edtG.Value = m_SelectedColor.Green;
                edtB.Value = m_SelectedColor.Blue;
            }
        }
        /// <summary>
        /// 侃尖勣段.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelPaletteColor1_SelectedColorIndex(object sender, EventArgs e)
        {
            // -1 means no cell is selected. The other two panels are reset to -1 so only one panel
            // shows a selection.
            if (panelPaletteColor1.ColorIndex>-1)
            {
                // Setting the input fires edtColorIndex_ValueChanged, which routes the same index
                // back to the panel that owns its range.
                edtColorIndex.Value = panelPaletteColor1.ColorIndex;
                panelPaletteColor2.ColorIndex = -1;
                panelPaletteColor3.ColorIndex = -1;
                m_ByLayer = false;
            }
        }
        /// <summary>
        /// 侃尖勣段.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelPaletteColor2_SelectedColorIndex(object sender, EventArgs e)
        {
            if (panelPaletteColor2.ColorIndex>-1)
            {
                edtColorIndex.Value = panelPaletteColor2.ColorIndex;
                panelPaletteColor1.ColorIndex = -1;
                panelPaletteColor3.ColorIndex = -1;
                m_ByLayer = false;
            }
        }
        /// <summary>
        /// 侃尖勣段.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelPaletteColor3_SelectedColorIndex(object sender, EventArgs e)
        {
            if (panelPaletteColor3.ColorIndex>-1)
            {
                edtColorIndex.Value = panelPaletteColor3.ColorIndex;
                panelPaletteColor1.ColorIndex = -1;
                panelPaletteColor2.ColorIndex = -1;
                m_ByLayer = false;
            }
        }
        /// <summary>
        /// 侃尖勣段峇佩.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void edtColorIndex_ValueChanged(object sender, EventArgs e)
        {
            // 0-8,249-254.
            if (edtColorIndex.Value >= 0 && edtColorIndex.Value <= 8)
            {
                // Routes by range: 0–8 go to the base panel, 249–254 go to the grayscale panel,
                // and 9–248 go to the main palette panel. For example, 100 selects in
                // panelPaletteColor1 and clears the other two.
                panelPaletteColor1.ColorIndex = -1;
                panelPaletteColor3.ColorIndex = -1;
                panelPaletteColor2.ColorIndex = edtColorIndex.Value;
            }
            else if (edtColorIndex.Value >= 249 && edtColorIndex.Value <= 254)
            {
                panelPaletteColor2.ColorIndex = -1;
                panelPaletteColor1.ColorIndex = -1;
                panelPaletteColor3.ColorIndex = edtColorIndex.Value;
            }
            else
            {
                panelPaletteColor2.ColorIndex = -1;
                panelPaletteColor3.ColorIndex = -1;
                panelPaletteColor1.ColorIndex = edtColorIndex.Value;
            }
        }
        /// <summary>
        /// 侃尖Page.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChangePage_ValueChanged(object sender, EventArgs e)
        {
            // Turning the switch on moves to the RGB page. The fields are first seeded from the
            // document palette entry for the current index, or for the layer pen color in by-layer
            // mode. With index 1, for example, Palette[1]'s red, green and blue fill the blender
            // and the inputs.
            if (btnChangePage.Value)
            {
                // 勣段歌方猟周.
                vdObjects.vdColor c = GetColor(true);
                if (m_CADDocument != null)
                {
                    panelColorRGB.SelectedColor = Color.FromArgb(m_CADDocument.Palette[c.ColorIndex].Red,
                        m_CADDocument.Palette[c.ColorIndex].Green, m_CADDocument.Palette[c.ColorIndex].Blue);
                    edtR.Value = m_CADDocument.Palette[c.ColorIndex].Red;
                    edtG.Value = m_CADDocument.Palette[c.ColorIndex].Green;
                    edtB.Value = m_CADDocument.Palette[c.ColorIndex].Blue;
                    pnlPreviewRGB.Style.BackColor1.Color = Color.FromArgb(edtR.Value, edtG.Value, edtB.Value);
                }
                // Without a document the RGB fields keep their previous values, but the page still
                // changes.
                tabMain.SelectedTabIndex = 1;
            }
            else
                tabMain.SelectedTabIndex = 0;
        }
        /// <summary>
        /// 勣段髄秘.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelColorRGB_SelectedColorChanged(object sender, EventArgs e)
        {
            // The input handlers are detached so that writing R, G and B one at a time does not
            // push partial colors back into the blender and re-fire this handler.
            this.edtR.ValueChanged -= this.edtR_ValueChanged;
            this.edtG.ValueChanged -= this.edtR_ValueChanged;
            this.edtB.ValueChanged -= this.edtR_ValueChanged;
            edtR.Value = panelColorRGB.SelectedColor.R;
            edtG.Value = panelColorRGB.SelectedColor.G;
            edtB.Value = panelColorRGB.SelectedColor.B;
            m_ByLayer = false;
            pnlPreviewRGB.Style.BackColor1.Color = Color.FromArgb(edtR.Value, edtG.Value, edtB.Value);
            // They are reattached only after all three inputs and the preview agree with the
            // blender.
            this.edtR.ValueChanged += this.edtR_ValueChanged;
            this.edtG.ValueChanged += this.edtR_ValueChanged;
            this.edtB.ValueChanged += this.edtR_ValueChanged;
        }
        /// <summary>
        /// 倖協OK.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Reads the visible page: switch off builds an indexed color, switch on builds an RGB
            // color. The button's DialogResult then closes the form.
            m_SelectedColor = GetColor(!btnChangePage.Value);
        }

        private void edtR_ValueChanged(object sender, EventArgs e)
        {
            // Mirrors panelColorRGB_SelectedColorChanged: the blender event is detached while the
            // blender is set, so the handlers do not call each other in a loop.
            panelColorRGB.SelectedColorChanged -= panelColorRGB_SelectedColorChanged;
            panelColorRGB.SelectedColor = Color.FromArgb(edtR.Value, edtG.Value, edtB.Value);
            m_ByLayer = false;
            pnlPreviewRGB.Style.BackColor1.Color = Color.FromArgb(edtR.Value, edtG.Value, edtB.Value);
            panelColorRGB.SelectedColorChanged += panelColorRGB_SelectedColorChanged;
        }

        private void panelPaletteColor1_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking any palette panel or the blender commits the current page the same
            // way OK does and closes with DialogResult.OK.
            this.m_SelectedColor = GetColor(!btnChangePage.Value);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components, such as the ambient style manager,
            // and is disposed only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PickColorDialog));
            this.pnlButton = new DevComponents.DotNetBar.PanelEx();
            this.btnDaLayer = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.tabMain = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.lbColorIndex = new DevComponents.DotNetBar.LabelX();
            this.superTabItem1 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.panelColorRGB = new DevComponents.DotNetBar.ColorPickers.CustomColorBlender();
            this.superTabItem2 = new DevComponents.DotNetBar.SuperTabItem();
            this.styleManagerAmbient1 = new DevComponents.DotNetBar.StyleManagerAmbient(this.components);
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.panelPaletteColor3 = new MIRITIA.Components.CAD.Controls.PanelPaletteColor();
            this.edtColorIndex = new IntegerEditInput();
            this.panelPaletteColor2 = new MIRITIA.Components.CAD.Controls.PanelPaletteColor();
            this.panelPaletteColor1 = new MIRITIA.Components.CAD.Controls.PanelPaletteColor();
            this.panelGroup2 = new PanelGroup();
            this.pnlPreviewRGB = new DevComponents.DotNetBar.PanelEx();
            this.panelGroup1 = new PanelGroup();
            this.edtB = new IntegerEditInput();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.edtG = new IntegerEditInput();
            this.edtR = new IntegerEditInput();
            this.colorSlider1 = new MIRITIA.Components.CAD.Controls.ColorSlider();
            this.btnChangePage = new OnOffButton();
            this.pnlButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
            this.tabMain.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtColorIndex)).BeginInit();
            this.panelGroup2.SuspendLayout();
            this.panelGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtR)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlButton
            // 
            this.pnlButton.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlButton.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlButton.Controls.Add(this.btnDaLayer);
            this.pnlButton.Controls.Add(this.btnCancel);
            this.pnlButton.Controls.Add(this.btnOK);
            resources.ApplyResources(this.pnlButton, "pnlButton");
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlButton.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.pnlButton.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pnlButton.Style.GradientAngle = 90;
            // 
            // btnDaLayer
            // 
            this.btnDaLayer.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDaLayer.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnDaLayer, "btnDaLayer");
            this.btnDaLayer.Name = "btnDaLayer";
            this.btnDaLayer.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tabMain
            // 
            this.tabMain.BackColor = System.Drawing.Color.White;
            // 
            // tabMain.ControlBox.CloseBox
            // 
            this.tabMain.ControlBox.CloseBox.Name = "";
            // 
            // 
            // 
            this.tabMain.ControlBox.MenuBox.Name = "";
            this.tabMain.ControlBox.Name = "";
            this.tabMain.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabMain.ControlBox.MenuBox,
            this.tabMain.ControlBox.CloseBox});
            this.tabMain.ControlBox.Visible = false;
            this.tabMain.Controls.Add(this.superTabControlPanel1);
            this.tabMain.Controls.Add(this.superTabControlPanel2);
            resources.ApplyResources(this.tabMain, "tabMain");
            this.tabMain.ForeColor = System.Drawing.Color.Black;
            this.tabMain.Name = "tabMain";
            this.tabMain.ReorderTabsEnabled = false;
            this.tabMain.SelectedTabIndex = 0;
            this.tabMain.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Right;
            this.tabMain.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItem1,
            this.superTabItem2});
            this.tabMain.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Office2010BackstageBlue;
            this.tabMain.TabsVisible = false;
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.panelEx1);
            resources.ApplyResources(this.superTabControlPanel1, "superTabControlPanel1");
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.TabItem = this.superTabItem1;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.panelPaletteColor3);
            this.panelEx1.Controls.Add(this.edtColorIndex);
            this.panelEx1.Controls.Add(this.lbColorIndex);
            this.panelEx1.Controls.Add(this.panelPaletteColor2);
            this.panelEx1.Controls.Add(this.panelPaletteColor1);
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            // 
            // lbColorIndex
            // 
            // 
            // 
            // 
            this.lbColorIndex.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbColorIndex.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lbColorIndex, "lbColorIndex");
            this.lbColorIndex.Name = "lbColorIndex";
            // 
            // superTabItem1
            // 
            this.superTabItem1.AttachedControl = this.superTabControlPanel1;
            this.superTabItem1.GlobalItem = false;
            this.superTabItem1.Name = "superTabItem1";
            resources.ApplyResources(this.superTabItem1, "superTabItem1");
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.panelEx3);
            resources.ApplyResources(this.superTabControlPanel2, "superTabControlPanel2");
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.TabItem = this.superTabItem2;
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx3.Controls.Add(this.panelGroup2);
            this.panelEx3.Controls.Add(this.panelGroup1);
            this.panelEx3.Controls.Add(this.colorSlider1);
            this.panelEx3.Controls.Add(this.panelColorRGB);
            resources.ApplyResources(this.panelEx3, "panelEx3");
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            // 
            // panelColorRGB
            // 
            this.panelColorRGB.BackColor = System.Drawing.Color.White;
            this.panelColorRGB.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.panelColorRGB, "panelColorRGB");
            this.panelColorRGB.Name = "panelColorRGB";
            this.panelColorRGB.DoubleClick += new System.EventHandler(this.panelPaletteColor1_DoubleClick);
            this.panelColorRGB.SelectedColorChanged += new System.EventHandler(this.panelColorRGB_SelectedColorChanged);
            // 
            // superTabItem2
            // 
            this.superTabItem2.AttachedControl = this.superTabControlPanel2;
            this.superTabItem2.GlobalItem = false;
            this.superTabItem2.Name = "superTabItem2";
            resources.ApplyResources(this.superTabItem2, "superTabItem2");
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.btnChangePage);
            resources.ApplyResources(this.panelEx2, "panelEx2");
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx2.Style.GradientAngle = 90;
            // 
            // panelPaletteColor3
            // 
            this.panelPaletteColor3.CADDocument = null;
            this.panelPaletteColor3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelPaletteColor3.Centered = true;
            this.panelPaletteColor3.ColorIndex = -1;
            this.panelPaletteColor3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            resources.ApplyResources(this.panelPaletteColor3, "panelPaletteColor3");
            this.panelPaletteColor3.Name = "panelPaletteColor3";
            this.panelPaletteColor3.PaletteDrawType = MIRITIA.Components.CAD.Controls.PanelPaletteColor.PaletteType.ptGrayScaleColor;
            this.panelPaletteColor3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelPaletteColor3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelPaletteColor3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelPaletteColor3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelPaletteColor3.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
            this.panelPaletteColor3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelPaletteColor3.Style.GradientAngle = 90;
            this.panelPaletteColor3.DoubleClick += new System.EventHandler(this.panelPaletteColor1_DoubleClick);
            this.panelPaletteColor3.SelectedColorIndex += new System.EventHandler(this.panelPaletteColor3_SelectedColorIndex);
            // 
            // edtColorIndex
            // 
            this.edtColorIndex.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.edtColorIndex.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.edtColorIndex.BackgroundStyle.Class = "";
            this.edtColorIndex.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtColorIndex.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtColorIndex.ButtonCustom.Image")));
            this.edtColorIndex.ButtonCustom.Visible = true;
            this.edtColorIndex.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("edtColorIndex.ButtonCustom2.Image")));
            this.edtColorIndex.ButtonCustom2.Visible = true;
            this.edtColorIndex.ButtonFreeText.Checked = true;
            this.edtColorIndex.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.edtColorIndex.ButtonType = EditInputdButtonType.SpinUpDown;
            this.edtColorIndex.CheckMaxValue = true;
            this.edtColorIndex.CheckMinValue = true;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtColorIndex, DevComponents.DotNetBar.eAmbientSettings.ChildControls | DevComponents.DotNetBar.eAmbientSettings.Colors);
            this.edtColorIndex.ForeColor = System.Drawing.Color.Black;
            this.edtColorIndex.FreeTextEntryMode = true;
            this.edtColorIndex.LargeFont = false;
            resources.ApplyResources(this.edtColorIndex, "edtColorIndex");
            this.edtColorIndex.MaxValue = 254;
            this.edtColorIndex.MinValue = 0;
            this.edtColorIndex.Name = "edtColorIndex";
            this.edtColorIndex.ReadOnly = false;
            this.edtColorIndex.ReturnGoToNextControl = false;
            this.edtColorIndex.Style = EditInputStyle.Default;
            this.edtColorIndex.ValueChanged += new System.EventHandler(this.edtColorIndex_ValueChanged);
            // 
            // panelPaletteColor2
            // 
            this.panelPaletteColor2.CADDocument = null;
            this.panelPaletteColor2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelPaletteColor2.Centered = true;
            this.panelPaletteColor2.ColorIndex = -1;
            this.panelPaletteColor2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            resources.ApplyResources(this.panelPaletteColor2, "panelPaletteColor2");
            this.panelPaletteColor2.Name = "panelPaletteColor2";
            this.panelPaletteColor2.PaletteDrawType = MIRITIA.Components.CAD.Controls.PanelPaletteColor.PaletteType.ptBaseColor;
            this.panelPaletteColor2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelPaletteColor2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelPaletteColor2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelPaletteColor2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelPaletteColor2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
            this.panelPaletteColor2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelPaletteColor2.Style.GradientAngle = 90;
            this.panelPaletteColor2.DoubleClick += new System.EventHandler(this.panelPaletteColor1_DoubleClick);
            this.panelPaletteColor2.SelectedColorIndex += new System.EventHandler(this.panelPaletteColor2_SelectedColorIndex);
            // 
            // panelPaletteColor1
            // 
            this.panelPaletteColor1.CADDocument = null;
            this.panelPaletteColor1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelPaletteColor1.Centered = true;
            this.panelPaletteColor1.ColorIndex = -1;
            this.panelPaletteColor1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            resources.ApplyResources(this.panelPaletteColor1, "panelPaletteColor1");
            this.panelPaletteColor1.Name = "panelPaletteColor1";
            this.panelPaletteColor1.PaletteDrawType = MIRITIA.Components.CAD.Controls.PanelPaletteColor.PaletteType.ptPaletteColor;
            this.panelPaletteColor1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelPaletteColor1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelPaletteColor1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelPaletteColor1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelPaletteColor1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
            this.panelPaletteColor1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelPaletteColor1.Style.GradientAngle = 90;
            this.panelPaletteColor1.DoubleClick += new System.EventHandler(this.panelPaletteColor1_DoubleClick);
            this.panelPaletteColor1.SelectedColorIndex += new System.EventHandler(this.panelPaletteColor1_SelectedColorIndex);
            // 
            // panelGroup2
            // 
            this.panelGroup2.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.panelGroup2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelGroup2.Style.BackColorGradientAngle = 90;
            this.panelGroup2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelGroup2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panelGroup2.Style.BorderBottomWidth = 1;
            this.panelGroup2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelGroup2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panelGroup2.Style.BorderLeftWidth = 1;
            this.panelGroup2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panelGroup2.Style.BorderRightWidth = 1;
            this.panelGroup2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panelGroup2.Style.BorderTopWidth = 1;
            this.panelGroup2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelGroup2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelGroup2.Controls.Add(this.pnlPreviewRGB);
            this.panelGroup2.Style.CornerDiameter = 4;
            this.panelGroup2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.panelGroup2.Style.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.panelGroup2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelGroup2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.panelGroup2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelGroup2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.panelGroup2, DevComponents.DotNetBar.eAmbientSettings.ChildControls | DevComponents.DotNetBar.eAmbientSettings.Colors);
            resources.ApplyResources(this.panelGroup2, "panelGroup2");
            this.panelGroup2.Name = "panelGroup2";
            // 
            // pnlPreviewRGB
            // 
            this.pnlPreviewRGB.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlPreviewRGB.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            resources.ApplyResources(this.pnlPreviewRGB, "pnlPreviewRGB");
            this.pnlPreviewRGB.Name = "pnlPreviewRGB";
            this.pnlPreviewRGB.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlPreviewRGB.Style.BackColor1.Color = System.Drawing.Color.White;
            this.pnlPreviewRGB.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlPreviewRGB.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlPreviewRGB.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlPreviewRGB.Style.GradientAngle = 90;
            // 
            // panelGroup1
            // 
            this.panelGroup1.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.panelGroup1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelGroup1.Style.BackColorGradientAngle = 90;
            this.panelGroup1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelGroup1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panelGroup1.Style.BorderBottomWidth = 1;
            this.panelGroup1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelGroup1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panelGroup1.Style.BorderLeftWidth = 1;
            this.panelGroup1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panelGroup1.Style.BorderRightWidth = 1;
            this.panelGroup1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panelGroup1.Style.BorderTopWidth = 1;
            this.panelGroup1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelGroup1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelGroup1.Controls.Add(this.edtB);
            this.panelGroup1.Controls.Add(this.labelX3);
            this.panelGroup1.Controls.Add(this.labelX2);
            this.panelGroup1.Controls.Add(this.labelX1);
            this.panelGroup1.Controls.Add(this.edtG);
            this.panelGroup1.Controls.Add(this.edtR);
            this.panelGroup1.Style.CornerDiameter = 4;
            this.panelGroup1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.panelGroup1.Style.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.panelGroup1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelGroup1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.panelGroup1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelGroup1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.panelGroup1, DevComponents.DotNetBar.eAmbientSettings.ChildControls | DevComponents.DotNetBar.eAmbientSettings.Colors);
            resources.ApplyResources(this.panelGroup1, "panelGroup1");
            this.panelGroup1.Name = "panelGroup1";
            // 
            // edtB
            // 
            this.edtB.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.edtB.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.edtB.BackgroundStyle.Class = "";
            this.edtB.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtB.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtB.ButtonCustom.Image")));
            this.edtB.ButtonCustom.Visible = true;
            this.edtB.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("edtB.ButtonCustom2.Image")));
            this.edtB.ButtonCustom2.Visible = true;
            this.edtB.ButtonFreeText.Checked = true;
            this.edtB.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.edtB.ButtonType = EditInputdButtonType.SpinUpDown;
            this.edtB.CheckMaxValue = true;
            this.edtB.CheckMinValue = true;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtB, DevComponents.DotNetBar.eAmbientSettings.ChildControls | DevComponents.DotNetBar.eAmbientSettings.Colors);
            this.edtB.ForeColor = System.Drawing.Color.Black;
            this.edtB.FreeTextEntryMode = true;
            this.edtB.LargeFont = false;
            resources.ApplyResources(this.edtB, "edtB");
            this.edtB.MaxValue = 255;
            this.edtB.MinValue = 0;
            this.edtB.Name = "edtB";
            this.edtB.ReadOnly = false;
            this.edtB.ReturnGoToNextControl = false;
            this.edtB.Style = EditInputStyle.Default;
            this.edtB.ValueChanged += new System.EventHandler(this.edtR_ValueChanged);
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // edtG
            // 
            this.edtG.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.edtG.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.edtG.BackgroundStyle.Class = "";
            this.edtG.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtG.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtG.ButtonCustom.Image")));
            this.edtG.ButtonCustom.Visible = true;
            this.edtG.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("edtG.ButtonCustom2.Image")));
            this.edtG.ButtonCustom2.Visible = true;
            this.edtG.ButtonFreeText.Checked = true;
            this.edtG.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.edtG.ButtonType = EditInputdButtonType.SpinUpDown;
            this.edtG.CheckMaxValue = true;
            this.edtG.CheckMinValue = true;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtG, DevComponents.DotNetBar.eAmbientSettings.ChildControls | DevComponents.DotNetBar.eAmbientSettings.Colors);
            this.edtG.ForeColor = System.Drawing.Color.Black;
            this.edtG.FreeTextEntryMode = true;
            this.edtG.LargeFont = false;
            resources.ApplyResources(this.edtG, "edtG");
            this.edtG.MaxValue = 255;
            this.edtG.MinValue = 0;
            this.edtG.Name = "edtG";
            this.edtG.ReadOnly = false;
            this.edtG.ReturnGoToNextControl = false;
            this.edtG.Style = EditInputStyle.Default;
            this.edtG.ValueChanged += new System.EventHandler(this.edtR_ValueChanged);
            // 
            // edtR
            // 
            this.edtR.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.edtR.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.edtR.BackgroundStyle.Class = "";
            this.edtR.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtR.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtR.ButtonCustom.Image")));
            this.edtR.ButtonCustom.Visible = true;
            this.edtR.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("edtR.ButtonCustom2.Image")));
            this.edtR.ButtonCustom2.Visible = true;
            this.edtR.ButtonFreeText.Checked = true;
            this.edtR.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.edtR.ButtonType = EditInputdButtonType.SpinUpDown;
            this.edtR.CheckMaxValue = true;
            this.edtR.CheckMinValue = true;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtR, DevComponents.DotNetBar.eAmbientSettings.ChildControls | DevComponents.DotNetBar.eAmbientSettings.Colors);
            this.edtR.ForeColor = System.Drawing.Color.Black;
            this.edtR.FreeTextEntryMode = true;
            this.edtR.LargeFont = false;
            resources.ApplyResources(this.edtR, "edtR");
            this.edtR.MaxValue = 255;
            this.edtR.MinValue = 0;
            this.edtR.Name = "edtR";
            this.edtR.ReadOnly = false;
            this.edtR.ReturnGoToNextControl = false;
            this.edtR.Style = EditInputStyle.Default;
            this.edtR.ValueChanged += new System.EventHandler(this.edtR_ValueChanged);
            // 
            // colorSlider1
            // 
            this.colorSlider1.CanvasColor = System.Drawing.SystemColors.Control;
            this.colorSlider1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            resources.ApplyResources(this.colorSlider1, "colorSlider1");
            this.colorSlider1.Name = "colorSlider1";
            this.colorSlider1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.colorSlider1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.colorSlider1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.colorSlider1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.colorSlider1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.colorSlider1.Style.GradientAngle = 90;
            // 
            // btnChangePage
            // 
            // 
            // 
            // 
            this.btnChangePage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.btnChangePage.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btnChangePage, "btnChangePage");
            this.btnChangePage.Name = "btnChangePage";
            this.btnChangePage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnChangePage.ValueChanged += new System.EventHandler(this.btnChangePage_ValueChanged);
            // 
            // PickColorDialog
            // 
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.pnlButton);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PickColorDialog";
            this.ShowInTaskbar = false;
            this.pnlButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.superTabControlPanel2.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtColorIndex)).EndInit();
            this.panelGroup2.ResumeLayout(false);
            this.panelGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtR)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
