/*
 * Shows the active survey's topographic or reference points as a checkable list, optionally
 * filtered by point type, and returns the one the user picks. Both constructors run
 * InitializeComponent, store the arguments and then call SetForm, which builds one button per
 * point and pre-checks the one named by pointName. On Load the list scrolls to that pre-checked
 * point. Picking a point stores it and sets DialogResult to OK, which closes a modal dialog. The
 * caller then reads PointSelected. The search box only moves focus to an exact name match.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;
using MIRITIA.Components;
using DevComponents.DotNetBar;

using ValbeRel.Document.Survey;
using VectorDraw.Serialize;

using LorleTor;

namespace ValbeRel.Document.Survey
{
    public class FormSelectTopoPoints : MetroForm
    {
        #region Variables
        private System.Windows.Forms.ImageList imgList24;
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.ItemPanel itemPanelPoints;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private PanelGroup panelGroup1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX edtFind;
        private DevComponents.DotNetBar.PanelEx panelEx4;
        private DevComponents.DotNetBar.LabelX lbTitle;
        private DevComponents.DotNetBar.StyleManagerAmbient styleManagerAmbient1;

        /// <summary>
        /// Chooses which survey list SetForm reads from; any value other than TopoPoints or
        /// RefPoints leaves the panel empty.
        /// </summary>
        private SelectPointsType m_PointsType;
        private OfficeDocument m_doc;
        /// <summary>
        /// Stays null until the user picks a point, so PointSelected is null after Cancel.
        /// </summary>
        private TopoPoint m_PointSelected;
        private String m_CurPointName;
        /// <summary>
        /// PointType.None disables the type filter in SetForm.
        /// </summary>
        private LorleTor.PointType m_PointType;
        #endregion

        #region Initialize

        public FormSelectTopoPoints(String title, SelectPointsType pointsType,
                                    OfficeDocument document, String pointName)
        {
            // Passing PointType.None here makes this overload list every point of the chosen kind.
            DoFormSelectTopoPoints(title, pointsType, LorleTor.PointType.None, document, pointName);
        }

        public FormSelectTopoPoints(String title, SelectPointsType pointsType, LorleTor.PointType pointType,
                                    OfficeDocument document, String pointName)
        {
            DoFormSelectTopoPoints(title, pointsType, pointType, document, pointName);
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelectTopoPoints));
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.itemPanelPoints = new DevComponents.DotNetBar.ItemPanel();
            this.imgList24 = new System.Windows.Forms.ImageList(this.components);
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.lbTitle = new DevComponents.DotNetBar.LabelX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.panelGroup1 = new MIRITIA.Components.PanelGroup();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.edtFind = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.styleManagerAmbient1 = new DevComponents.DotNetBar.StyleManagerAmbient(this.components);
            this.panelEx2.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelGroup1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelEx2.Controls.Add(this.itemPanelPoints);
            this.panelEx2.Controls.Add(this.panelEx4);
            resources.ApplyResources(this.panelEx2, "panelEx2");
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(159)))), ((int)(((byte)(159)))));
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            // 
            // itemPanelPoints
            // 
            resources.ApplyResources(this.itemPanelPoints, "itemPanelPoints");
            this.itemPanelPoints.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            // 
            // 
            // 
            this.itemPanelPoints.BackgroundStyle.BorderColor = System.Drawing.Color.Transparent;
            this.itemPanelPoints.BackgroundStyle.Class = "";
            this.itemPanelPoints.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanelPoints.ContainerControlProcessDialogKey = true;
            this.itemPanelPoints.ForeColor = System.Drawing.Color.Black;
            this.itemPanelPoints.Images = this.imgList24;
            this.itemPanelPoints.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanelPoints.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanelPoints.Name = "itemPanelPoints";
            this.itemPanelPoints.MouseHover += new System.EventHandler(this.itemPanelPoints_MouseHover);
            // 
            // imgList24
            // 
            this.imgList24.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList24.ImageStream")));
            this.imgList24.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList24.Images.SetKeyName(0, "ab.png");
            this.imgList24.Images.SetKeyName(1, "abc.png");
            this.imgList24.Images.SetKeyName(2, "BM.png");
            this.imgList24.Images.SetKeyName(3, "CPB.png");
            this.imgList24.Images.SetKeyName(4, "CPR.png");
            this.imgList24.Images.SetKeyName(5, "CPL.png");
            this.imgList24.Images.SetKeyName(6, "CPS.png");
            this.imgList24.Images.SetKeyName(7, "Pe.png");
            this.imgList24.Images.SetKeyName(8, "Pi.png");
            this.imgList24.Images.SetKeyName(9, "Pi-i.png");
            this.imgList24.Images.SetKeyName(10, "Pij.png");
            this.imgList24.Images.SetKeyName(11, "pto.png");
            this.imgList24.Images.SetKeyName(12, "Ptp.png");
            this.imgList24.Images.SetKeyName(13, "Pt-t.png");
            this.imgList24.Images.SetKeyName(14, "ab.png");
            this.imgList24.Images.SetKeyName(15, "xyz.png");
            this.imgList24.Images.SetKeyName(16, "xyz_.png");
            // 
            // panelEx4
            // 
            this.panelEx4.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelEx4.Controls.Add(this.lbTitle);
            resources.ApplyResources(this.panelEx4, "panelEx4");
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx4.Style.GradientAngle = 90;
            // 
            // lbTitle
            // 
            // 
            // 
            // 
            this.lbTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lbTitle, "lbTitle");
            this.lbTitle.ForeColor = System.Drawing.Color.Black;
            this.lbTitle.Name = "lbTitle";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelEx1.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelEx3.Controls.Add(this.panelGroup1);
            resources.ApplyResources(this.panelEx3, "panelEx3");
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            // 
            // panelGroup1
            // 
            this.panelGroup1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.panelGroup1.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.panelGroup1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelGroup1.Controls.Add(this.labelX1);
            this.panelGroup1.Controls.Add(this.edtFind);
            resources.ApplyResources(this.panelGroup1, "panelGroup1");
            this.panelGroup1.Name = "panelGroup1";
            // 
            // 
            // 
            this.panelGroup1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.GroupBackground2;
            this.panelGroup1.Style.BackColorGradientAngle = 90;
            this.panelGroup1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.GroupBackground;
            this.panelGroup1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panelGroup1.Style.BorderBottomWidth = 1;
            this.panelGroup1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.GroupBorder;
            this.panelGroup1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panelGroup1.Style.BorderLeftWidth = 1;
            this.panelGroup1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panelGroup1.Style.BorderRightWidth = 1;
            this.panelGroup1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panelGroup1.Style.BorderTopWidth = 1;
            this.panelGroup1.Style.CornerDiameter = 4;
            this.panelGroup1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.panelGroup1.Style.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelGroup1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.GroupText;
            this.panelGroup1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.panelGroup1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelGroup1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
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
            // edtFind
            // 
            this.edtFind.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.edtFind.Border.Class = "";
            this.edtFind.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtFind.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtFind.ButtonCustom.Image")));
            this.edtFind.ButtonCustom.Visible = true;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtFind, DevComponents.DotNetBar.eAmbientSettings.Color);
            resources.ApplyResources(this.edtFind, "edtFind");
            this.edtFind.ForeColor = System.Drawing.Color.Black;
            this.edtFind.Name = "edtFind";
            this.edtFind.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtFind_KeyDown);
            this.edtFind.ButtonCustomClick += new System.EventHandler(this.edtFind_ButtonCustomClick);
            // 
            // FormSelectTopoPoints
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelEx3);
            this.Controls.Add(this.panelEx1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelectTopoPoints";
            this.ShowInTaskbar = false;
            this.panelEx2.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelGroup1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void DoFormSelectTopoPoints(String title, SelectPointsType pointsType, LorleTor.PointType pointType, 
                                            OfficeDocument document, String pointName)
        {
            // The controls must exist before SetForm fills lbTitle and itemPanelPoints and looks
            // up icons in imgList24.
            this.InitializeComponent();

            this.TitleText = title;
            this.m_PointsType = pointsType;
            this.m_doc = document;
            this.m_PointSelected = null;
            this.m_CurPointName = pointName;
            this.m_PointType = pointType;

            this.SetForm();

            this.Load += new EventHandler(FormSelectTopoPoints_Load);
        }

        void FormSelectTopoPoints_Load(object sender, EventArgs e)
        {
            lbTitle.ForeColor = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor;

            // The name is read with Length, so callers pass an empty string rather than null when
            // there is no current point.
            if (m_CurPointName.Length > 0)
            { 
                if (itemPanelPoints.SelectedItems.Count > 0)
                    itemPanelPoints.EnsureVisible(itemPanelPoints.SelectedItems[0]);
            }
        }

        private void SetForm()
        {
            // {0} is the point name, {1} to {3} are the configured east, north and elevation
            // labels, and {4} to {6} are the formatted X, Y and Z values. For a point P1 this
            // gives text of the form "P1  [ E-label : X  ,  N-label : Y  ,  Z-label : Z ]".
            String itemText = "{0}  [ {1} : {4}  ,  {2} : {5}  ,  {3} : {6} ]";
            BindingList<TopoPoint> list = null;
            switch (m_PointsType)
            {
                case SelectPointsType.TopoPoints:
                    lbTitle.Text = MultiLang.ml.ml_string(970, "Topographic Point Selection");
                    list = m_doc.ActiveSurvey.TopoPoints;
                    break;
                case SelectPointsType.RefPoints:
                    lbTitle.Text = MultiLang.ml.ml_string(971, "Reference Point Selection");
                    list = m_doc.ActiveSurvey.RefPoints;
                    break;
            }

            if (list != null)
            { 
                ButtonItem btnPoint;
                TopoPoint p;
                Boolean add = true;
                for (int i = 0; i < list.Count; i++)
                {
                    p = list[i];

                    add = true;
                    if (m_PointType != PointType.None)
                    {
                        // A point is kept only when its type matches the requested one exactly.
                        add = (p.PointType == this.m_PointType);
                    }

                    if (add)
                    {
                        btnPoint = new ButtonItem();
                        btnPoint.Tag = p;
                        btnPoint.Text = String.Format(itemText, p.PointName,
                                                                    m_doc.DocumentSettings.Coordinates.EastName,
                                                                    m_doc.DocumentSettings.Coordinates.NorthName,
                                                                    m_doc.DocumentSettings.Coordinates.ElevName,
                                                                    Maths.DistanceToString(p.X, m_doc.DocumentSettings.Units.DistanceUnit, 
                                                                                                (int)m_doc.DocumentSettings.Precision.CoordsDecs, true),
                                                                    Maths.DistanceToString(p.Y, m_doc.DocumentSettings.Units.DistanceUnit, 
                                                                                                (int)m_doc.DocumentSettings.Precision.CoordsDecs, true),
                                                                    Maths.DistanceToString(p.Z, m_doc.DocumentSettings.Units.DistanceUnit, 
                                                                                                (int)m_doc.DocumentSettings.Precision.ElevationDecs, true));
                        // IndexOfKey returns -1 when PointTypeImg has no matching key in
                        // imgList24.
                        btnPoint.ImageIndex = imgList24.Images.IndexOfKey(p.PointTypeImg);
                        btnPoint.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                        btnPoint.AutoCheckOnClick = true;
                        btnPoint.ImagePaddingHorizontal = 16;
                        btnPoint.ImagePaddingVertical = 8;
                        // The test uses the source index i, not a count of added items, so every
                        // added button except one taken from list position 0 gets a group
                        // separator above it.
                        if (i > 0) btnPoint.BeginGroup = true;
                        // Sharing one option group makes the buttons mutually exclusive, so at
                        // most one stays checked.
                        btnPoint.OptionGroup = "Points";
                        // The match is exact and case-sensitive, so the current point is
                        // pre-checked only if its name is identical.
                        btnPoint.Checked = (this.m_CurPointName == p.PointName);

                        int  indexItem = itemPanelPoints.Items.Add(btnPoint);
                    }
                }
            }

            this.itemPanelPoints.SelectedIndexChanged += new System.EventHandler(this.itemPanelPoints_SelectedIndexChanged);
        }


        private void itemPanelPoints_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the first selected item is used. Setting DialogResult makes a single pick both
            // record the point and close the dialog.
            if (itemPanelPoints.SelectedItems.Count > 0)
            { 
                m_PointSelected = (TopoPoint)((ButtonItem)itemPanelPoints.SelectedItems[0]).Tag;
                this.DialogResult = DialogResult.OK;
            }
        }


        private void edtFind_ButtonCustomClick(object sender, EventArgs e)
        {
            DoSearchPoint();
        }

        void edtFind_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter runs the same search as the box's custom button.
                edtFind_ButtonCustomClick(edtFind.ButtonCustom, System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// Scans the buttons in display order and stops at the first whose point name equals the
        /// search text exactly. If nothing matches, nothing happens. The cast assumes every item is
        /// a ButtonItem tagged with a TopoPoint, as SetForm creates them.
        /// </summary>
        private void DoSearchPoint()
        {
            TopoPoint p;
            for (int i=0; i < this.itemPanelPoints.Items.Count; i++)
            {
                p = (TopoPoint)((ButtonItem)this.itemPanelPoints.Items[i]).Tag;
                if (p.PointName == edtFind.Text)
                {
                    this.itemPanelPoints.Items[i].Focus();
                    this.itemPanelPoints.EnsureVisible(this.itemPanelPoints.Items[i]);
                    break;
                }
            }
        }
        #endregion

        #region Properties
        public TopoPoint PointSelected
        {
            get { return m_PointSelected; }
        }
        #endregion

        private void itemPanelPoints_MouseHover(object sender, EventArgs e)
        {
            this.itemPanelPoints.Focus();
        }
    }

}
