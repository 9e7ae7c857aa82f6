/*
 * Sets up and runs the CAD document window. On load it configures the drawing control and command
 * line, attaches handlers for document, mouse and keyboard events, and fills the layers, project
 * and survey panels. SetDefaultCADSettings applies view, unit and snap defaults inside an
 * undo-disabled block, and runs again after a new or opened document. The mouse and key handlers
 * share the m_bUpdateCoords and m_bCtrl flags, which drive status-bar coordinates, popup closing
 * and the Ctrl+right-click snap menu. Closing asks whether to save, and OnClosed then closes the
 * model document and disposes the CAD objects.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using DevComponents.Editors;
using DevComponents.Tree;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdCommandLine;
using VectorDraw.Geometry;
using VectorDraw.Render;
using VectorDraw.Actions;
using VectorDraw.Professional.Control;
using Microsoft.Win32;
using ValbeRel.Misc;
using ValbeRel.Document;

namespace ValbeRel
{
    public partial class FormDocument : DevComponents.DotNetBar.Office2007Form
    {

        /// <summary>
        /// Plain accessor over m_osnapFigure. Neither the getter nor the setter adds checks, so
        /// null is stored and returned as given.
        /// </summary>
        public vdFigure LastOsnapFigure
        {
            get
            {
                return m_osnapFigure;
            }
            set
            {
                m_osnapFigure = value;
            }
        }

        /// <summary>
        /// Runs once when the form loads. CAD defaults are applied before any document handler is
        /// attached, the panels are filled after the command line is ready, and the report flag is
        /// set last.
        /// </summary>
        private void frmDocument_Load(object sender, EventArgs e)
        {
            btnProject.Checked = true;
            btnMapDisplayMode.Checked = true;

            lblTitleOsnap.BackColor = StyleManager.MetroColorGeneratorParameters.BaseColor;
            lblTitleOsnap.ForeColor = Color.White;

            SetDefaultCADSettings();

            m_cad.SetShowLayoutTab(false);
            m_cad.SetShowVscroll(false);
            m_cad.SetShowHscroll(false);

            // Registers the ParcelVertex type in the active document's ProxyClasses collection
            // before any other document setup.
            m_cadMain.ActiveDocument.ProxyClasses.Add(typeof(ValbeRel.Document.Survey.ParcelVertex));

            //Metto a 12 le decimali della precisione x,y,z
            m_cadMain.ActiveDocument.FileProperties.DoublePrecision = 12;

            // Handlers are attached to the ActiveDocument object present at load time.
            // OnAfterOpenDocument later reapplies settings but does not attach them again.
            m_cadMain.ActiveDocument.OnAfterNewDocument += ActiveDocument_OnAfterNewDocument;
            m_cadMain.ActiveDocument.OnAfterOpenDocument += ActiveDocument_OnAfterOpenDocument;
            m_cadMain.ActiveDocument.OnDraw += ActiveDocument_OnDraw;
            m_cadMain.ActiveDocument.OnDrawAfter += ActiveDocument_OnDrawAfter;
            m_cadMain.ActiveDocument.OnEraseObject += ActiveDocument_OnEraseObject;
            m_cadMain.ActiveDocument.OnBeforeModifyObject += ActiveDocument_OnBeforeModifyObject;
            m_cadMain.ActiveDocument.OnAfterModifyObject += ActiveDocument_OnAfterModifyObject;
            m_cadMain.ActiveDocument.OnAfterAddItem += ActiveDocument_OnAfterAddItem;
            m_cadMain.ActiveDocument.OnActionJobLoop += ActiveDocument_OnActionJobLoop;
            m_cadMain.ActiveDocument.OnFilterFigure += ActiveDocument_OnFilterFigure;
            m_cadMain.ActiveDocument.OnFilterOsnap += ActiveDocument_OnFilterOsnap;
            m_cadMain.ActiveDocument.OnPrompt += ActiveDocument_OnPrompt;
            m_cadMain.ActiveDocument.OnActionDraw += ActiveDocument_OnActionDraw;
            m_cadMain.ActiveDocument.ActionParse += new vdDocument.ActionParseEventHandler(ActiveDocument_ActionParse);
            m_cadMain.ActiveDocument.OnFigureDrawGrips += ActiveDocument_OnFigureDrawGrips;
            m_cadMain.ActiveDocument.OnUndoStoreValue += new vdDocument.UndoStoreValueEventHandler(ActiveDocument_OnUndoStoreValue);
            m_cadMain.ActiveDocument.OnDrawBackground += new vdDocument.DrawBackgroundEventHandler(ActiveDocument_OnDrawBackground);

            // Enter and leave set m_bUpdateCoords, which MouseMoveAfter reads. Key down and key up
            // maintain m_bCtrl, which vdMouseDown reads for the Ctrl+right-click menu.
            m_cadMain.vdKeyDown += m_cadMain_vdKeyDown;
            m_cadMain.vdKeyUp += m_cadMain_vdKeyUp;
            m_cadMain.vdMouseDown += m_cadMain_vdMouseDown;
            m_cadMain.MouseMoveAfter += m_cadMain_MouseMoveAfter;
            m_cadMain.vdMouseEnter += m_cadMain_vdMouseEnter;
            m_cadMain.vdMouseLeave += m_cadMain_vdMouseLeave;

            // The command line is bound to the active document before its commands are loaded, so
            // the loaded commands act on that document. The command file name comes from resources
            // and is resolved against the application folder.
            m_cadCmdLine.SelectDocument(m_cadMain.ActiveDocument);
            bool bRetCode = m_cadCmdLine.LoadCommands(MainForm.ApplicationPath, global::ValbeRel.Resources.MULTILANG_XML);
            m_cadCmdLine.CommandExecute += new VectorDraw.Professional.vdCommandLine.CommandExecuteEventHandler(m_cadCmdLine_CommandExecute);

            //Stile dei titoli delle tabelle
            elementStyle6.BackColor = StyleManager.MetroColorGeneratorParameters.BaseColor;
            elementStyle6.TextColor = Color.Black;

            //Layer dei questi documenti
            treeLayersControl.BackgroundStyle.BackColor = Color.White;

            // Reapplies localized header resources to the four layer-tree columns, looked up by
            // the resource keys given.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDocument));
            resources.ApplyResources(this.treeLayersControl.ColumnLayerName, "columnLayerName");
            resources.ApplyResources(this.treeLayersControl.ColumnLayerVis, "columnLayerVisible");
            resources.ApplyResources(this.treeLayersControl.ColumnLayerLock, "columnLayerLocked");
            resources.ApplyResources(this.treeLayersControl.ColumnLayerColor, "columnLayerColor");

            treeLayersControl.AllowUserToResizeColumns = false;
            treeLayersControl.Width += 1;

            //Project Manager
            treePrjMan.BackgroundStyle.BackColor = Color.White;
            treePrjMan.DragDropEnabled = false;
            treePrjMan.DragDropNodeCopyEnabled = false;

            // Panels are filled only after the CAD document, its handlers and the command line are
            // set up.
            UpdateLayersList();
            UpdateProjectManager();
            UpdateSurveySettings();

            // m_FileReport is true only if the report file exists in the application folder when
            // the form loads. It is not checked again later.
            m_FileReport = File.Exists(Path.Combine(MainForm.ApplicationPath, global::ValbeRel.Resources.VALBEREL_REPORT_ETON));
        }
        /// <summary>
        /// Enables the document menu items. FormDeactivated is the counterpart, and the Closed
        /// handler calls it.
        /// </summary>
        public void FormActivated()
        {
            EnableDocMenuItems();
        }
        /// <summary>
        /// Every activation refreshes the main layers combo, the drawing settings and the survey
        /// settings from this window's document.
        /// </summary>
        private void frmDocument_Activated(object sender, EventArgs e)
        {
            UpdateMainLayersCombo();
            UpdateDrawingSettings();
            UpdateSurveySettings();
        }
        public void FormDeactivated()
        {
            DisableDocMenuItems();
        }
        private void frmDocument_Closed(object sender, EventArgs e)
        {
            FormDeactivated();
        }
        /// <summary>
        /// Three-way prompt. Cancel keeps the form open. Yes saves, and a failed save also cancels
        /// the close. No deletes the document and lets the close go on.
        /// </summary>
        private void frmDocument_Closing(object sender, CancelEventArgs e)
        {
            // The prompt joins fixed text, localized string 780 and the window title.
            DialogResult rs = MessageBoxEx.Show(this, "documents2" + " " + MultiLang.ml.ml_string(780, "Salvare") + " " + this.Text + " " + "prima di chiudere?", MainForm.OFFICE_SOFTWARE_NAME, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (rs == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            if (rs == DialogResult.Yes)
            {
                //Salvo il documento
                if (FileName == "")
                {
                    bool bRetCode = ((MainForm)this.MdiParent).SaveDocument(this);
                    e.Cancel = !bRetCode;
                    return;
                }
                else if (FileName != "")
                {
                    // A document with a name is saved in place. A false result keeps the window
                    // open.
                    if (!SaveDocument())
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            if (rs == DialogResult.No)
            {
                // Choosing No deletes the document and leaves e.Cancel false, so the form closes.
                DeleteDocument();
            }
        }
        /// <summary>
        /// base.OnClosed raises the Closed event first, so Closed handlers run before the model
        /// document is closed and the CAD document and control are disposed. Neither CAD object may
        /// be used after this method.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            bool bRetCode = m_document.CloseDocument();

            m_cadMain.ActiveDocument.Dispose();
            m_cadMain.Dispose();
        }
        private void tabControlTables_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {
            // Keeps the tables panel title equal to the text of the selected tab.
            pnlTables.TitleText = tabControlTables.SelectedTab.Text;
        }

        /// <summary>
        /// Creates the five survey layers and three label text styles only when no item with the
        /// configured name exists. Each new object is stored in DocumentSettings with its colour or
        /// font. When an item with that name already exists, the settings reference is not
        /// reassigned here. A null document is ignored.
        /// </summary>
        private void m_cadMain_InitializeDocument(vdDocument document)
        {
            if (document != null)
            {
                // Same font folder under the application path that SetDefaultCADSettings assigns
                // again later.
                document.SupportPath = MainForm.ApplicationPath + @"\Data\Fonts\";

                if (document.Layers.FindName(m_document.DocumentSettings.Layers.LayerPointsName) == null)
                {
                    m_document.DocumentSettings.Layers.LayerPoints = document.Layers.Add(m_document.DocumentSettings.Layers.LayerPointsName);
                    m_document.DocumentSettings.Layers.LayerPoints.PenColor.ColorIndex = 103;
                }

                if (document.Layers.FindName(m_document.DocumentSettings.Layers.LayerRefPointsName) == null)
                {
                    m_document.DocumentSettings.Layers.LayerRefPoints = document.Layers.Add(m_document.DocumentSettings.Layers.LayerRefPointsName);
                    m_document.DocumentSettings.Layers.LayerRefPoints.PenColor.FromSystemColor(Color.DarkBlue);
                }

                if (document.Layers.FindName(m_document.DocumentSettings.Layers.LayerStationsName) == null)
                {
                    m_document.DocumentSettings.Layers.LayerStations = document.Layers.Add(m_document.DocumentSettings.Layers.LayerStationsName);
                    m_document.DocumentSettings.Layers.LayerStations.PenColor.FromSystemColor(Color.Red);
                }

                if (document.Layers.FindName(m_document.DocumentSettings.Layers.LayerMeasuresName) == null)
                {
                    m_document.DocumentSettings.Layers.LayerMeasures = document.Layers.Add(m_document.DocumentSettings.Layers.LayerMeasuresName);
                    m_document.DocumentSettings.Layers.LayerMeasures.PenColor.ColorIndex = 251;
                    // The measures layer takes the document's "Continuous" line type, looked up by
                    // name.
                    m_document.DocumentSettings.Layers.LayerMeasures.LineType = document.LineTypes.FindName("Continuous");
                }

                if (document.Layers.FindName(m_document.DocumentSettings.Layers.LayerParcelsName) == null)
                {
                    m_document.DocumentSettings.Layers.LayerParcels = document.Layers.Add(m_document.DocumentSettings.Layers.LayerParcelsName);
                    m_document.DocumentSettings.Layers.LayerParcels.PenColor.ColorIndex = 0;
                }


                if (document.TextStyles.FindName(m_document.DocumentSettings.TextStyles.LabelPointsMapName) == null)
                {
                    m_document.DocumentSettings.TextStyles.LabelPointsMap = document.TextStyles.Add(m_document.DocumentSettings.TextStyles.LabelPointsMapName);
                    // The map label style is the only one of the three that calls Update() after
                    // its font file is set.
                    m_document.DocumentSettings.TextStyles.LabelPointsMap.FontFile = @"ariadne-cad.shx";
                    m_document.DocumentSettings.TextStyles.LabelPointsMap.Update();
                }

                if (document.TextStyles.FindName(m_document.DocumentSettings.TextStyles.LabelPointsObsName) == null)
                {
                    m_document.DocumentSettings.TextStyles.LabelPointsObs = document.TextStyles.Add(m_document.DocumentSettings.TextStyles.LabelPointsObsName);
                    m_document.DocumentSettings.TextStyles.LabelPointsObs.FontFile = @"Arial Unicode MS";
                }

                if (document.TextStyles.FindName(m_document.DocumentSettings.TextStyles.LabelParcelsName) == null)
                {
                    m_document.DocumentSettings.TextStyles.LabelParcels = document.TextStyles.Add(m_document.DocumentSettings.TextStyles.LabelParcelsName);
                    m_document.DocumentSettings.TextStyles.LabelParcels.FontFile = @"Arial Unicode MS";
                }

                // Selection preview is on for all cases, and picking skips frozen or locked
                // entities.
                document.GlobalRenderProperties.SelectionPreview = vdRenderGlobalProperties.SelectionPreviewFlags.preAll;
                document.EntitySelectMode = PickEntityMode.AllExceptFreezedOrLocked;
            }
        }

        private void m_cadMain_UnInitializeDocument(vdDocument document)
        {
        }

        /// <summary>
        /// After a file opens, defaults are reapplied, the command line is rebound to the active
        /// document and every panel is refreshed. Unlike a new document, the display mode is not
        /// reset, so SetDefaultCADSettings uses the mode held in the settings.
        /// </summary>
        private void ActiveDocument_OnAfterOpenDocument(object sender)
        {
            SetDefaultCADSettings();

            m_cadCmdLine.SelectDocument(m_cadMain.ActiveDocument);

            UpdateLayersList();
            UpdateDrawingSettings();
            UpdateProjectManager();
            UpdateSurveySettings();
        }

        /// <summary>
        /// All changes sit between UndoHistory.PushEnable(false) and PopEnable with no early
        /// return, so none of them is recorded for undo. Map mode gets a grey background and every
        /// other mode gets white. The demo brush is replaced only when it already exists. When it
        /// is null, OnDrawBackground creates it later with the same mode-based colours.
        /// </summary>
        private void SetDefaultCADSettings()
        {
            m_cadMain.ActiveDocument.UndoHistory.PushEnable(false);

            if (m_document.DocumentSettings.DisplayMode == TDisplayMode.Map)
            {
                m_cadMain.ActiveDocument.ActionLayout.BkColorEx = System.Drawing.Color.FromArgb(171, 171, 171);
                if (m_colorDEMO != null) m_colorDEMO = new SolidBrush(Color.FromArgb(150, 150, 150));
            }
            else
            {
                m_cadMain.ActiveDocument.ActionLayout.BkColorEx = System.Drawing.Color.FromArgb(255, 255, 255);
                if (m_colorDEMO != null) m_colorDEMO = new SolidBrush(Color.FromArgb(225, 225, 225));
            }

            m_cadMain.ActiveDocument.SupportPath = MainForm.ApplicationPath + @"\Data\Fonts\";
            m_cadMain.ActiveDocument.EnableAutoFocus = true;
            m_cadMain.ActiveDocument.EnableAutoGripOn = true;
            m_cadMain.ActiveDocument.OsnapModePreserve = true;
            m_cadMain.ActiveDocument.OsnapDialogKey = System.Windows.Forms.Keys.None;

            // Styles the ruler with the form's font and theme colour, but leaves it hidden.
            m_cad.RulerObject.TextSize = vdScrollableControl.vdScrollableControl.vdRuler.SizePercentage.Percentage75;
            m_cad.RulerObject.Width = 25;
            m_cad.RulerObject.BackColor = Color.FromArgb(127, 127, 127);
            m_cad.RulerObject.TextColor = Color.White;
            m_cad.RulerObject.TextFontFile = this.Font.Name;
            m_cad.RulerObject.Visible = false;
            m_cad.RulerObject.CursorColor = StyleManager.MetroColorGeneratorParameters.BaseColor;
            m_cad.RulerObject.ExponentialLimit = -1;

            //Colore della griglia, se il punto appartiene al piano della griglia            
            m_cadMain.ActiveDocument.GlobalRenderProperties.GridColor = Color.Black;

            //Impostazione Grid Measure
            //Disegno le coordinate della griglia
            m_cadMain.ActiveDocument.GridMeasure.Placement = (VectorDraw.Professional.vdObjects.GridMeasured.GridMeasuredValuesPlacementFlag.OuterLeft | VectorDraw.Professional.vdObjects.GridMeasured.GridMeasuredValuesPlacementFlag.OuterTop);
            //Imposto la dimensione del numero da visualizzare
            m_cadMain.ActiveDocument.GridMeasure.TextSize = 2;

            //Freeze the regen events of figures
            m_cadMain.ActiveDocument.FreezeEntityDrawEvents.Push(false);

            m_cadMain.ActiveDocument.ToolTipDispProps.BkColor = StyleManager.MetroColorGeneratorParameters.BaseColor;
            m_cadMain.ActiveDocument.ToolTipDispProps.TextColor = Color.White;
            m_cadMain.ActiveDocument.ToolTipDispProps.FrameColor = Color.FromArgb(64, 64, 64);
            m_cadMain.ActiveDocument.ToolTipDispProps.SetOffsetXY(8, -28);
            m_cadMain.ActiveDocument.ToolTipDispProps.FontStyle = this.Font;

            m_cadMain.ActiveDocument.PolarTrackDispProps.BkColor = StyleManager.MetroColorGeneratorParameters.BaseColor;
            m_cadMain.ActiveDocument.PolarTrackDispProps.FontStyle = this.Font;
            m_cadMain.ActiveDocument.PolarTrackDispProps.FrameColor = Color.FromArgb(64, 64, 64);
            m_cadMain.ActiveDocument.PolarTrackDispProps.SetOffsetXY(8, 28);
            m_cadMain.ActiveDocument.PolarTrackDispProps.TextColor = Color.White;

            // Default Osnap
            m_cadMain.ActiveDocument.osnapMode = OsnapMode.End | OsnapMode.Nearest;
            // Angles are shown in gradians, with zero at a base of π/2 and increasing clockwise. A
            // direction a quarter turn clockwise from the base therefore reads 100.
            m_cadMain.ActiveDocument.aunits.UType = AUnits.AUnitType.Gradians;
            m_cadMain.ActiveDocument.aunits.AngleBase = Math.PI / 2.0;
            m_cadMain.ActiveDocument.aunits.Direction = AUnits.AngleDirection.ClockWise;

            //LineTypeScale
            m_cadMain.ActiveDocument.LineTypeScale = 10;

            m_cadMain.ActiveDocument.UndoHistory.PopEnable();
        }

        /// <summary>
        /// A new document is forced into Map mode before defaults are applied, so it starts with
        /// the map background. The two mode buttons are then synced, which leaves Map checked and
        /// Observation unchecked.
        /// </summary>
        private void ActiveDocument_OnAfterNewDocument(object sender)
        {
            if (m_cadMain.ActiveDocument != null)
            {
                m_document.DocumentSettings.DisplayMode = ValbeRel.Document.TDisplayMode.Map;

                SetDefaultCADSettings();

                btnMapDisplayMode.Checked = m_document.DocumentSettings.DisplayMode == ValbeRel.Document.TDisplayMode.Map;
                btnObsDisplayMode.Checked = m_document.DocumentSettings.DisplayMode == ValbeRel.Document.TDisplayMode.Observation;
            }
        }

        private void ActiveDocument_OnDraw(object sender, vdRender render, ref bool cancel)
        {
            if (m_document.ActiveSurvey != null)
            {
                BindingList<gPoint> pts = m_document.ActiveSurvey.DrawTriangoloFiduciale();
                if (pts != null)
                {
                    if (pts.Count >= 6)
                    {
                        render.PushPenstyle(Color.DarkGreen, 3.0 * render.PixelSize);

                        int i = 0;
                        while (i < pts.Count)
                        {
                            m_cadMain.ActiveDocument.ActivePenColor.ColorIndex = 0;
                            render.DrawLine(null, pts[i], pts[i + 1]);
                            i += 2;
                        }
                        render.PopPenstyle();
                    }
                }
            }

            // On every draw, with or without a survey, the popup timer stops and m_currentFigure
            // is cleared. cancel is never set, so normal drawing continues.
            tmPopup.Enabled = false;
            m_currentFigure = null;
        }
        /// <summary>
        /// Draws the m_overlayLst figures after the scene, in list order. Leaders first get
        /// ArrowSize = 30 × PixelSize and an Update, so the arrowhead stays about 30 pixels at any
        /// zoom. For example, a PixelSize of 0.02 gives an ArrowSize of 0.6.
        /// </summary>
        private void ActiveDocument_OnDrawAfter(object sender, vdRender render)
        {
            if (m_overlayLst != null)
            {
                for (int i = 0; i < m_overlayLst.Count; i++)
                {
                    vdFigure ent = m_overlayLst[i];

                    vdLeader leader = m_overlayLst[i] as vdLeader;
                    if (leader != null)
                    {
                        leader.ArrowSize = render.PixelSize * 30;

                        leader.Update();
                        vdRender.DrawStatus status = leader.Draw(render);
                    }
                    else
                    {
                        vdRender.DrawStatus status = ent.Draw(render);
                    }
                }
            }
        }
        /// <summary>
        /// Only when the demo feature is present, the background is replaced by the centred logo
        /// text. When it is absent, normal background drawing is left alone.
        /// </summary>
        private void ActiveDocument_OnDrawBackground(object sender, vdRender render, ref bool cancel)
        {
            //Se la versione è DEMO oppure è stata forzata la versione DEMO            
            if (ValbeRel.Misc.LicenseManager.Manager.CryptoEngine.IsFeaturePresentEx(ValbeRel.Misc.LicenseManager.OFFICE_MODULE_DEMO))
            {
                Graphics gr = render.graphics;
                // Without a Graphics object the method returns with cancel false, so the default
                // background is drawn.
                if (gr == null) return;

                // The font, the measured text size and the brush are created on first use and then
                // kept. The brush colour depends on the display mode at that moment.
                if (m_fontDEMO == null)
                {
                    m_fontDEMO = new Font("Arial Unicode MS", 96.0f, FontStyle.Bold);
                    m_sizeDEMO = gr.MeasureString(Resources.MSG_LOGO_LIMIT, m_fontDEMO);

                    if (m_document.DocumentSettings.DisplayMode == TDisplayMode.Map)
                        m_colorDEMO = new SolidBrush(Color.FromArgb(150, 150, 150));
                    else
                        m_colorDEMO = new SolidBrush(Color.FromArgb(225, 225, 225));
                }

                // Direct GDI drawing happens between UnLock and Lock of the render. The text is
                // centred: with a width of 1000 and a text width of 600, x = 500 − 300 = 200.
                render.UnLock();
                gr.Clear(render.BkColor);
                gr.DrawString(Resources.MSG_LOGO_LIMIT, m_fontDEMO, m_colorDEMO, render.Width / 2 - m_sizeDEMO.Width / 2, render.Height / 2 - m_sizeDEMO.Height / 2);
                render.Lock();

                // Setting cancel tells the control not to draw its own background over the demo
                // text.
                cancel = true;
            }
        }
        /// <summary>
        /// Leaving the drawing area stops coordinate updates and clears the status-bar coordinates.
        /// </summary>
        private void m_cadMain_vdMouseLeave(EventArgs e, ref bool cancel)
        {
            m_bUpdateCoords = false;
            MainForm frm = this.MdiParent as MainForm;
            frm.UpdateCoords("");
        }
        private void m_cadMain_vdMouseEnter(EventArgs e, ref bool cancel)
        {
            m_bUpdateCoords = true;
        }
        /// <summary>
        /// While the cursor is inside the drawing area, the status bar shows the cursor position in
        /// the order set by CoordOrderXY. When an inner action waits for a point that has a
        /// reference point, the status bar shows the distance and angle from that point instead. It
        /// also closes popups once the cursor has moved away from where they opened.
        /// </summary>
        private void m_cadMain_MouseMoveAfter(MouseEventArgs e)
        {
            MainForm frm = this.MdiParent as MainForm;

            if (m_bUpdateCoords)
            {
                // CCS_CursorPos gives the cursor in the current coordinate system. The reference
                // point is transformed with World2UserMatrix below so both points use the same
                // frame.
                gPoint pt = m_cadMain.ActiveDocument.CCS_CursorPos();

                double X = pt.x;
                double Y = pt.y;

                if (frm != null)
                {
                    String sCoord;
                    if (m_document.DocumentSettings.Coordinates.CoordOrderXY)
                        sCoord = m_document.DocumentSettings.CoordinateToString(X) + "   " + m_document.DocumentSettings.CoordinateToString(Y);
                    else
                        sCoord = m_document.DocumentSettings.CoordinateToString(Y) + "   " + m_document.DocumentSettings.CoordinateToString(X);

                    // More than one overall active action means a command action is running. Only
                    // then can the distance/angle readout replace the coordinates.
                    if (m_cadMain.ActiveDocument.ActiveLayOut.OverAllActiveActions.Count > 1)
                    {
                        BaseAction action = m_cadMain.ActiveDocument.ActiveLayOut.OverAllActiveAction;
                        if (action.WaitingPoint)
                        {
                            if (action.ReferencePoint != null)
                            {
                                if ((action.ValueTypeProp & ActionValueFlag.point) == ActionValueFlag.point)
                                {
                                    gPoint pt1 = m_cadMain.ActiveDocument.World2UserMatrix.Transform(action.ReferencePoint);
                                    double ang = Globals.GetAngle(pt1, pt);
                                    // For example, a reference at (0,0) and a cursor at (3,4) give
                                    // a distance of 5, formatted by DistanceToString.
                                    double dis = pt.Distance3D(pt1);

                                    sCoord = m_document.DocumentSettings.DistanceToString(dis) + "   " + m_document.DocumentSettings.AngleToString(ang);
                                }
                            }
                        }
                    }

                    frm.UpdateCoords(sCoord);
                    // A popup closes once the cursor moves more than 50 screen pixels from
                    // m_popupCurrentPos on either axis.
                    if (m_popupCurrent != null)
                    {
                        Point CPos = Cursor.Position;
                        if (m_popupCurrent == popupEntityData || m_popupCurrent == popupTopoPoint || m_popupCurrent == popupMeasure)
                        {
                            if (Math.Abs(m_popupCurrentPos.X - CPos.X) > (50) || Math.Abs(m_popupCurrentPos.Y - CPos.Y) > (50))
                            {
                                m_popupCurrent.ClosePopup();
                                m_popupCurrent = null;
                            }
                        }
                        else
                        {
                            // Any other popup that the cursor is still within 50 pixels of is
                            // replaced by popupInfoMessage at the cursor, and its Tag moves to the
                            // new popup. m_popupCurrentPos is not updated, so later moves are
                            // still measured from the original spot.
                            if (Math.Abs(m_popupCurrentPos.X - CPos.X) > (50) || Math.Abs(m_popupCurrentPos.Y - CPos.Y) > (50))
                            {
                                m_popupCurrent.ClosePopup();
                                m_popupCurrent = null;
                            }
                            else
                            {
                                object tag = m_popupCurrent.Tag;
                                m_popupCurrent.Tag = null;
                                m_popupCurrent.ClosePopup();

                                m_popupCurrent = popupInfoMessage;

                                m_popupCurrent.Popup(CPos);
                                m_popupCurrent.Tag = tag;
                            }
                        }
                    }
                }
            }
            else
            {
                // Outside the drawing area, every move clears the coordinates.
                frm.UpdateCoords("");
            }
        }
        /// <summary>
        /// Ctrl+right-click opens the snap popup at the cursor. The tooltip text is saved and
        /// blanked, and popupOsnap_PopupClose restores it. cancel stops the control from handling
        /// that click.
        /// </summary>
        private void m_cadMain_vdMouseDown(MouseEventArgs e, ref bool cancel)
        {
            if (m_bCtrl)
            {
                if (e.Button == MouseButtons.Right)
                {
                    m_saveToolTipText = m_cadMain.ActiveDocument.ToolTipText;
                    m_cadMain.ActiveDocument.ToolTipText = "";

                    popupOsnap.Popup(Cursor.Position);
                    cancel = true;
                    return;
                }
            }

            //Se non ho azioni in corso
            if (m_cadMain.ActiveDocument.CommandAction.OpenLoops == 0)
            {
                if (e.Button == MouseButtons.Right)
                {
                    m_cadCmdLine.PostExecuteCommand(m_sLastCommand);
                }
            }
        }

        private void popupOsnap_PopupClose(object sender, EventArgs e)
        {
            m_cadMain.ActiveDocument.ToolTipText = m_saveToolTipText;
        }

        /// <summary>
        /// m_bCtrl is refreshed on every key down. F3, F7, F8, F9 and F10 toggle osnap, grid,
        /// ortho, snap and polar tracking, and the key is still passed on below.
        /// </summary>
        private void m_cadMain_vdKeyDown(KeyEventArgs e, ref bool cancel)
        {
            m_bCtrl = e.Control;

            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.F3:
                    {
                        ToggleOsnap();
                        break;
                    }
                case System.Windows.Forms.Keys.F7:
                    {
                        ToggleGrid();
                        break;
                    }
                case System.Windows.Forms.Keys.F8:
                    {
                        ToggleOrtho();
                        break;
                    }
                case System.Windows.Forms.Keys.F9:
                    {
                        ToggleSnap();
                        break;
                    }
                case System.Windows.Forms.Keys.F10:
                    {
                        TogglePolarTrack();
                        break;
                    }
            }

            MainForm frm = this.MdiParent as MainForm;
            BaseAction action = m_cadMain.ActiveDocument.ActiveLayOut.OverAllActiveAction;

            //Se sono premuto il delete da tastiera
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                // This only checks that a grip selection named for this layout exists. It does not
                // create one or test whether it is empty.
                if (GetGripSelection(false) != null)
                {
                    // During text editing, Delete is left uncancelled so it reaches the text
                    // editor.
                    if (action is VectorDraw.Professional.CommandActions.ActionEditText)
                    {
                        return;
                    }
                    else
                    {
                        // Otherwise Delete runs the ERASE command and is consumed.
                        m_cadCmdLine.ExecuteCommand("ERASE");
                        cancel = true;
                        return;
                    }
                }
            }

            if (action != null)
            {
                // An active action that does not accept key events stops the key here, before it
                // is forwarded to the command line.
                if (action.SendKeyEvents == false) return;
            }

            if (frm != null)
            {
                vdCommandLine cad = m_cadCmdLine;
                if (cad.Visible)
                {
                    // When the command line is visible, Up and Down are not forwarded. Every other
                    // key is sent to the command line as a WM_KEYDOWN message, so typing in the
                    // drawing reaches it.
                    if (e.KeyCode == System.Windows.Forms.Keys.Up || e.KeyCode == System.Windows.Forms.Keys.Down) return;

                    Message Msg = new Message();
                    Msg.HWnd = cad.Handle;
                    Msg.Msg = 256;//WM_KEYDOWN
                    // WParam carries the key code as an int. LParam is left at zero.
                    Msg.WParam = (IntPtr)(int)e.KeyCode;
                    bool Cancel = cad.vdProcessKeyMessage(ref Msg);
                }
            }
        }
        /// <summary>
        /// Any key up without Ctrl clears m_bCtrl, so the Ctrl+right-click menu works only while
        /// Ctrl is held down.
        /// </summary>
        private void m_cadMain_vdKeyUp(KeyEventArgs e, ref bool cancel)
        {
            // Releasing Ctrl itself reports no Ctrl modifier any more.
            if (!e.Control)
            {
                m_bCtrl = false;
            }
        }

        /// <summary>
        /// The grip-edit selection name combines a fixed prefix, the active layout's handle and,
        /// when there is one, the active viewport's handle, so each layout/viewport pair has its
        /// own selection. With Create false it only looks the name up and may return null. With
        /// Create true it adds the selection when it is missing.
        /// </summary>
        private vdSelection GetGripSelection(bool Create)
        {
            String SelName = "==GRIPEDIT==";
            SelName = SelName + ((vdObject)m_cadMain.ActiveDocument.ActiveLayOut).Handle.ToStringValue();
            // With no active viewport, nothing is appended, so the name depends on the layout
            // handle alone.
            SelName = SelName + ((m_cadMain.ActiveDocument.ActiveLayOut.ActiveViewPort == null) ? "" : ((vdObject)m_cadMain.ActiveDocument.ActiveLayOut.ActiveViewPort).Handle.ToStringValue());

            vdSelection sel;
            sel = ((vdBaseObject)m_cadMain.ActiveDocument.ActiveLayOut).Document.Selections.FindName(SelName);
            if (Create && sel == null)
                sel = ((vdBaseObject)m_cadMain.ActiveDocument.ActiveLayOut).Document.Selections.Add(SelName);

            return sel;
        }
    }
}
