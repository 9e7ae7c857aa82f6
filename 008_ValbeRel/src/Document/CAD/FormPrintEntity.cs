/*
 * Shows a read-only preview of a print sheet built from the StampaPlanimetria.dxf template, and
 * lets the user print it or export it to PDF. On Load the drawing control is locked and its tabs
 * and scrollbars are hidden. LoadDXFPreview then inserts the template as a block, explodes it and
 * walks only the entities the explode added. Text placeholders receive the length or area of
 * m_entity, formatted by m_settings, and each polyline on the AreaPerlustrazioneRegion layer
 * receives a clipboard paste scaled to fit it. Both buttons act on this same active document.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using VectorDraw.Geometry;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdFigures;

using ExtraMethods;
using DevComponents.DotNetBar;
using ElsaRix;
using ValbeRel;
using MultiLang;

namespace ValbeRel.Document.CAD
{
    public class FormPrintEntity : MIRITIAOfficeForm
    {
        private System.ComponentModel.IContainer components;
        private PanelEx pnlButton;
        private vdScrollableControl.vdScrollableControl m_cad;
        private ButtonX btnCancel;
        private ButtonX btnPrint;
        private ButtonX btnExportPDF;

        private vdFigure m_entity;
        /// <summary>
        /// Supplies DistanceToString and AreaToString, so the units and format of the printed
        /// values come from the caller.
        /// </summary>
        private DocumentSettings m_settings;

        public FormPrintEntity(vdFigure entity, DocumentSettings settings)
        {
            InitializeComponent();
            this.m_entity = entity;
            m_settings = settings;
            // Building the preview is deferred to Load, so it runs after InitializeComponent has
            // created m_cad.
            this.Load += new EventHandler(FormPrintEntity_Load);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPrintEntity));
            this.pnlButton = new DevComponents.DotNetBar.PanelEx();
            this.btnExportPDF = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnPrint = new DevComponents.DotNetBar.ButtonX();
            this.m_cad = new vdScrollableControl.vdScrollableControl();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButton
            // 
            this.pnlButton.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlButton.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlButton.Controls.Add(this.btnExportPDF);
            this.pnlButton.Controls.Add(this.btnCancel);
            this.pnlButton.Controls.Add(this.btnPrint);
            resources.ApplyResources(this.pnlButton, "pnlButton");
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlButton.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.pnlButton.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.pnlButton.Style.GradientAngle = 90;
            // 
            // btnExportPDF
            // 
            this.btnExportPDF.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExportPDF.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnExportPDF, "btnExportPDF");
            this.btnExportPDF.Name = "btnExportPDF";
            this.btnExportPDF.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnExportPDF.Click += new System.EventHandler(this.btnExportPDF_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // btnPrint
            // 
            this.btnPrint.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPrint.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPrint.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // m_cad
            // 
            this.m_cad.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_cad, "m_cad");
            this.m_cad.Name = "m_cad";
            this.m_cad.ShowLayoutPopupMenu = true;
            // 
            // FormPrintEntity
            // 
            this.AcceptButton = this.btnPrint;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.m_cad);
            this.Controls.Add(this.pnlButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPrintEntity";
            this.pnlButton.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        void FormPrintEntity_Load(object sender, EventArgs e)
        {
            TitleText = ml.ml_string(1284, "Stampa Planimetria");

            m_cad.BaseControl.ActiveDocument.ActionLayout.BkColorEx = Color.FromArgb(171, 171, 171);
            m_cad.BaseControl.ActiveDocument.Model.ShowUCSAxis = false;

            // Disabling the base control blocks user input on the preview, and with tab and
            // scrollbars hidden only the sheet shows.
            m_cad.BaseControl.Enabled = false;
            m_cad.SetShowLayoutTab(false);
            m_cad.SetShowVscroll(false);
            m_cad.SetShowHscroll(false);

            m_cad.BaseControl.ActiveDocument.FileProperties.DoublePrecision = 12;
            LoadDXFPreview();
        }

        private void LoadDXFPreview()
        {
            string path = Path.Combine(MainForm.ApplicationPath, "dwg//StampaPlanimetria.dxf");
            vdBlock datas;

            // Loads the template as a block definition; a null result skips all drawing and leaves
            // the preview empty.
            datas = m_cad.BaseControl.ActiveDocument.Blocks.AddFromFile(path, true);

            if (datas != null)
            {
                // Inserts one reference at the origin with scale 1 and no rotation; the new insert
                // is then expected to be the last entity of the layout.
                if (m_cad.BaseControl.ActiveDocument.CommandAction.CmdInsert(datas.Name, new gPoint(0, 0, 0), 1.0, 1.0, 0.0))
                {
                    vdInsert   ins = m_cad.BaseControl.ActiveDocument.ActiveLayOut.Entities[m_cad.BaseControl.ActiveDocument.ActiveLayOut.Entities.Count - 1] as vdInsert;
                    if(ins!=null)
                    {
                        // The count is taken before exploding, so the loop below visits only
                        // entities added by the explode, not those already in the layout.
                        int cnt = m_cad.BaseControl.ActiveDocument.ActiveLayOut.Entities.Count;
                        if (m_cad.BaseControl.ActiveDocument.CommandAction.CmdExplode(ins))
                        {
                            /* Inserimento della planimetria */
                            for (int i = cnt; i < m_cad.BaseControl.ActiveDocument.ActiveLayOut.Entities.Count; i++)
                            {
                                if (m_cad.BaseControl.ActiveDocument.ActiveLayOut.Entities[i] is vdMText)
                                {
                                    vdMText mtxt = m_cad.BaseControl.ActiveDocument.ActiveLayOut.Entities[i] as vdMText;
                                    // Tokens are matched case-insensitively anywhere in the text;
                                    // a text holding both tokens gets the perimeter only, because
                                    // that check comes first.
                                    if (mtxt.TextString.ToUpper().IndexOf("$PERIMETRO$") >= 0)
                                        SetPerimeterValue(mtxt);
                                    else if (mtxt.TextString.ToUpper().IndexOf("$AREA$") >= 0)
                                        SetAreaValue(mtxt);
                                }
                                else if (m_cad.BaseControl.ActiveDocument.ActiveLayOut.Entities[i] is vdPolyline)
                                {
                                    // Each polyline on this layer triggers its own paste, so a
                                    // template with two such polylines gets two pasted copies.
                                    if (m_cad.BaseControl.ActiveDocument.ActiveLayOut.Entities[i].Layer.Name == "AreaPerlustrazioneRegion")
                                    {
                                        SetEntity(m_cad.BaseControl.ActiveDocument.ActiveLayOut.Entities[i]);
                                    }
                                }
                            }
                        }
                        else
                            m_cad.BaseControl.ActiveDocument.ActiveLayOut.Entities.RemoveItem(ins);
                    }

                }

                // The block definition is dropped after use, so the template block does not remain
                // in the document's block list.
                m_cad.BaseControl.ActiveDocument.Blocks.RemoveItem(datas);

                m_cad.BaseControl.ActiveDocument.Redraw(false);
                m_cad.BaseControl.ActiveDocument.ZoomExtents();
            }
        }

        /// <summary>
        /// Returns the uniform factor that fits obj inside objParent's box while keeping
        /// proportions. If obj has the smaller width/height ratio, height limits the fit; otherwise
        /// width does. Example: parent 200 by 100 (ratio 2), obj 50 by 50 (ratio 1): 1 &lt; 2, so
        /// sF = 100 / 50 = 2 and obj becomes 100 by 100. A zero size on the chosen side keeps sF at
        /// 1.
        /// </summary>
        private double GetScaleFactor(vdFigure objParent, vdFigure obj)
        {
            double sF = 1;

            double aRatio = objParent.BoundingBox.Width / objParent.BoundingBox.Height;
            double bRatio = obj.BoundingBox.Width / obj.BoundingBox.Height;

            if (bRatio < aRatio)
            {
                if (obj.BoundingBox.Height != 0)
                    sF = (objParent.BoundingBox.Height / obj.BoundingBox.Height);
            }
            else
            {
                if (obj.BoundingBox.Width != 0)
                    sF = (objParent.BoundingBox.Width / obj.BoundingBox.Width);
            }

            return sF;
        }

        private void SetEntity(vdFigure region)
        {
            // The region's midpoint is used both as the paste point and as the base point of the
            // scale.
            gPoint ptBase = region.BoundingBox.MidPoint;

            if (m_cad.BaseControl.ActiveDocument.CommandAction.CmdClipPaste(ptBase))
            {
                // The pasted content is taken to be the last layout entity; if the paste adds
                // several entities, only that last one is scaled.
                vdFigure fig = m_cad.BaseControl.ActiveDocument.ActiveLayOut.Entities[m_cad.BaseControl.ActiveDocument.ActiveLayOut.Entities.Count - 1];
                double sF = GetScaleFactor(region, fig);

                m_cad.BaseControl.ActiveDocument.CommandAction.CmdScale(fig, ptBase, sF);
            }
        }

        /// <summary>
        /// Scrive la lunghezza dell'entità associata
        /// </summary>
        /// <param name="label">attributo testo del blocco perimetro</param>
        private void SetPerimeterValue(vdMText label)
        {
            // Only polyline, line, arc and circle are measured; for any other figure type the
            // label keeps its placeholder text.
            if (m_entity is vdPolyline)
                label.TextString = m_settings.DistanceToString((double)((vdPolyline)m_entity).Length());
            else if (m_entity is vdLine)
                label.TextString = m_settings.DistanceToString((double)((vdLine)m_entity).Length());
            else if (m_entity is vdArc)
                label.TextString = m_settings.DistanceToString((double)((vdArc)m_entity).Length());
            else if (m_entity is vdCircle)
                label.TextString = m_settings.DistanceToString((double)((vdCircle)m_entity).Length());
        }

        /// <summary>
        /// Scrive l'area dell'entità associata
        /// </summary>
        /// <param name="label">attributo testo del blocco area</param>
        private void SetAreaValue(VectorDraw.Professional.vdFigures.vdMText label)
        {
            // This preset message remains for figure types without an area and for polylines that
            // are not closed.
            label.TextString = "Area non disponibile";
            if (m_entity is vdPolyline)
            {
                Boolean isClosed = false;
                if (m_entity is vdPolyline)
                {
                    // Closure is decided by CADFunctions.IsPolylineClosed, and Math.Abs below
                    // makes a negative signed area print as positive.
                    isClosed = CADFunctions.IsPolylineClosed((vdPolyline)m_entity);
                }

                if (isClosed)
                    label.TextString = m_settings.AreaToString(Math.Abs((double)((vdPolyline)m_entity).Area()));

            }
            else if (m_entity is vdCircle)
                label.TextString = m_settings.AreaToString((double)((vdCircle)m_entity).Area());
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Opens the print manager on the preview document; because btnPrint carries
            // DialogResult OK, a modally shown form closes after this handler returns.
            DialogResult result = VectorDraw.Professional.Dialogs.frmLayoutPrintManager.Show(m_cad.BaseControl.ActiveDocument, true, true, true, "");
        }

        private void btnExportPDF_Click(object sender, EventArgs e)
        {
            // The export button has no DialogResult, so the form stays open after exporting.
            Methods.PDFExport(m_cad.BaseControl.ActiveDocument);
        }
    }
}
