/*
 * Connects the document form's side panels, ribbon and context popups to the active VectorDraw
 * document (m_cadMain.ActiveDocument) and the project model (m_document). These cover sub-project
 * and entity visibility in the project tree, layers, drawing-mode toggles, object snap, the
 * survey-calculation report and actions on points, measures and figures. Most methods change the
 * document first and then report the new state to the MDI parent MainForm so its ribbon controls
 * match. Changes that should not be undoable are wrapped in UndoHistory.PushEnable(false) …
 * PopEnable(), and each push is paired with one pop in the same method. The osnap popup uses
 * popupOsnap.Tag as a loading flag that stops its switch handler from writing back while the
 * switches are being filled.
 */
namespace ValbeRel
{
    using DevComponents.AdvTree;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.SuperGrid;
    using DevComponents.DotNetBar.SuperGrid.Style;
    using MIRITIA.Components.CAD.Controls;
    using MIRITIA.Components.CAD.Dialogs;
    using Microsoft.Win32;
    using global::MultiLang;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using vdScrollableControl;
    using VectorDraw.Geometry;
    using VectorDraw.Professional.CommandLineObjects;
    using VectorDraw.Professional.Control;
    using VectorDraw.Professional.vdActions;
    using VectorDraw.Professional.vdCollections;
    using VectorDraw.Professional.vdFigures;
    using VectorDraw.Professional.vdPrimaries;
    using VectorDraw.Professional.vdTables;
    using VectorDraw.Render;
    using ValbeRel.Document;
    using ValbeRel.Document.CAD;
    using ValbeRel.Document.Drawing;
    using ValbeRel.Document.Survey;

    public partial class FormDocument : Office2007Form
    {
        /// <summary>
        /// Shows or hides a whole sub-project node. The node's second cell shows image 0 for
        /// visible and 1 for hidden. Tag can be a SurveyDocument or a DrawingDocument; any other
        /// tag changes only the icon. With bInvalidate false, a caller can change several nodes and
        /// repaint once.
        /// </summary>
        private void SetSubPrjVisibility(Node node, bool bVisible, bool bInvalidate)
        {
            // Visibility is a view setting, so undo recording is off until the PopEnable at the
            // end of the method.
            m_cadMain.ActiveDocument.UndoHistory.PushEnable(false);
            if (bVisible)
                node.Cells[1].Images.ImageIndex = 0;
            else
                node.Cells[1].Images.ImageIndex = 1;
            SurveyDocument tag = node.Tag as SurveyDocument;
            if (tag != null)
            {
                // A repaint happens only if the value really changes, so setting a node to its
                // current state costs nothing.
                if (tag.Visible != bVisible)
                {
                    tag.Visible = bVisible;
                    if (bInvalidate)
                        m_cadMain.ActiveDocument.Invalidate();
                }
            }
            else
            {
                DrawingDocument drawing = node.Tag as DrawingDocument;
                if ((drawing != null) && (drawing.Visible != bVisible))
                {
                    drawing.Visible = bVisible;
                    if (bInvalidate)
                        m_cadMain.ActiveDocument.Invalidate();
                }
            }
            m_cadMain.ActiveDocument.UndoHistory.PopEnable();
        }

        /// <summary>
        /// Toggles one entity category of a survey; the child node's position picks the flag: 0
        /// points, 1 reference points, 2 GPS measures, 3 TPS measures, 4 parcels. The node's Tag is
        /// expected to be the SurveyDocument itself.
        /// </summary>
        private void SetSubPrjEntityVisibility(Node node, bool bVisible, bool bInvalidate)
        {
            m_cadMain.ActiveDocument.UndoHistory.PushEnable(false);
            if (bVisible)
                node.Cells[1].Images.ImageIndex = 0;
            else
                node.Cells[1].Images.ImageIndex = 1;
            SurveyDocument tag = node.Tag as SurveyDocument;
            if (tag != null)
            {
                SurveyDocumentVisibleEntities entities1 = SurveyDocumentVisibleEntities.None;
                // An index above 4 leaves None, so the OR / AND-NOT below leave VisibleEntities
                // unchanged, but the repaint still runs.
                if (node.Index == 0)
                    entities1 = SurveyDocumentVisibleEntities.Points;
                else if (node.Index == 1)
                    entities1 = SurveyDocumentVisibleEntities.ReferencePoints;
                else if (node.Index == 2)
                    entities1 = SurveyDocumentVisibleEntities.MeasureGPS;
                else if (node.Index == 3)
                    entities1 = SurveyDocumentVisibleEntities.MeasureTPS;
                else if (node.Index == 4)
                    entities1 = SurveyDocumentVisibleEntities.Parcels;
                // Example: VisibleEntities = Points|Parcels; hiding node 4 clears Parcels and
                // leaves Points; showing node 1 adds ReferencePoints.
                if (bVisible)
                    tag.VisibleEntities = tag.VisibleEntities | entities1;
                else
                    tag.VisibleEntities &= ~entities1;
                if (bInvalidate)
                    m_cadMain.ActiveDocument.Invalidate();
            }
            m_cadMain.ActiveDocument.UndoHistory.PopEnable();
        }

        /// <summary>
        /// Toggles one point-label part on the survey's settings: index 0 name, 1 elevation, 2
        /// code. Any other index changes nothing and does not redraw.
        /// </summary>
        private void SetSubPrjPointLabelsVisibility(Node node, bool bVisible, bool bInvalidate)
        {
            m_cadMain.ActiveDocument.UndoHistory.PushEnable(false);
            if (bVisible)
                node.Cells[1].Images.ImageIndex = 0;
            else
                node.Cells[1].Images.ImageIndex = 1;
            SurveyDocument tag = node.Tag as SurveyDocument;
            if (tag != null)
            {
                TTopoPointDisplayLabel topoPointDisplayLabel = TTopoPointDisplayLabel.None;
                if (node.Index == 0)
                    topoPointDisplayLabel = TTopoPointDisplayLabel.PointName;
                else if (node.Index == 1)
                    topoPointDisplayLabel = TTopoPointDisplayLabel.PointElev;
                else if (node.Index == 2)
                    topoPointDisplayLabel = TTopoPointDisplayLabel.PointCode;
                if (topoPointDisplayLabel != TTopoPointDisplayLabel.None)
                {
                    if (bVisible)
                        tag.SurveySettings.TopoPointDisplayLabel |= topoPointDisplayLabel;
                    else
                        tag.SurveySettings.TopoPointDisplayLabel &= ~topoPointDisplayLabel;
                    // Unlike the two setters above, this one calls RegenAll instead of Invalidate.
                    if (bInvalidate)
                        m_cadMain.ActiveDocument.CommandAction.RegenAll();
                }
            }
            m_cadMain.ActiveDocument.UndoHistory.PopEnable();
        }

        private void treePrjMan_Resize(object sender, EventArgs e)
        {
            this.treePrjMan.InvalidateNodesSize();
        }
        
        /// <summary>
        /// The layer tree is refreshed by handing it the active document again, for example after a
        /// layer has been added.
        /// </summary>
        private void UpdateLayersList()
        {
            this.treeLayersControl.CADDocument = this.m_cadMain.ActiveDocument;
        }

        public void UpdateMainLayersCombo()
        {
            // The ribbon's combo lists the layers in document order, so an item's index is the
            // layer's index in Layers (and in the layer tree), with the active layer selected.
            ComboBoxItem cbLayers = ((MainForm)this.MdiParent).GetLayersCombo();
            // The combo is cleared before refilling, so repeated calls do not duplicate entries.
            cbLayers.Items.Clear();
            for (int i = 0; i < m_cadMain.ActiveDocument.Layers.Count; i++)
            {
                cbLayers.Items.Add(m_cadMain.ActiveDocument.Layers[i].Name);
                if (m_cadMain.ActiveDocument.Layers[i] == m_cadMain.ActiveDocument.ActiveLayer)
                    cbLayers.SelectedIndex = i;
            }
        }

        public void ActivateLayer(int iLayerIndex)
        {
            // As a double click in the layer tree: the layer at that index becomes active, kept
            // out of the undo history; -1 only repaints.
            m_cadMain.ActiveDocument.UndoHistory.PushEnable(false);
            this.treeLayersControl.Update(iLayerIndex);
            m_cadMain.ActiveDocument.UndoHistory.PopEnable();
        }

        private void treeLayersControl_Resize(object sender, EventArgs e)
        {
            this.treeLayersControl.InvalidateNodesSize();
        }

        /// <summary>
        /// Only the Color command button is handled here, and only when a layer is active.
        /// </summary>
        private void treeLayersControl_CommandButtonClick(object sender, EventArgs e, vdLayer activeLayer, List<vdLayer> layers, LayerButton button)
        {
            if ((button == LayerButton.Color) && (activeLayer != null))
                this.FormLayerColor(activeLayer, layers);
        }

        /// <summary>
        /// The dialog starts on the active layer's pen color. On OK the chosen color goes to every
        /// layer in the list (the selection), and both the tree and the drawing are repainted.
        /// Cancel changes nothing. The color change is kept out of the undo history.
        /// </summary>
        public void FormLayerColor(vdLayer activeLayer, List<vdLayer> layers)
        {
            this.m_cadMain.ActiveDocument.UndoHistory.PushEnable(false);
            PickColorDialog dialog = new PickColorDialog(PickColorDialogType.Full);
            dialog.CADDocument = this.m_cadMain.ActiveDocument;
            dialog.SelectedColor = activeLayer.PenColor;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                for (int i = 0; i < layers.Count; i++)
                    layers[i].PenColor = dialog.SelectedColor;
                this.treeLayersControl.Invalidate();
                this.m_cadMain.ActiveDocument.Invalidate();
            }
            // The dialog is disposed whatever the result.
            dialog.Dispose();
            this.m_cadMain.ActiveDocument.UndoHistory.PopEnable();
        }

        private void btnLayerNew_Click(object sender, EventArgs e)
        {
            // The new layer takes the first free name Layer1, Layer2, ... and is listed in the
            // layer tree and in the ribbon's combo.
            int i = 1;
            // Example: with Layer1 and Layer2 present the loop stops at 3; if only Layer2 exists,
            // the name Layer1 is reused.
            while (m_cadMain.ActiveDocument.Layers.FindName("Layer" + i) != null)
                i++;
            m_cadMain.ActiveDocument.Layers.Add("Layer" + i);
            UpdateLayersList();
            UpdateMainLayersCombo();
        }

        /// <summary>
        /// Sends the document's mode flags and display settings to the ribbon. Osnap counts as on
        /// when the None bit is clear. Undo and redo are enabled from the lengths of their stacks.
        /// The form's own ruler and display-mode buttons are set here as well.
        /// </summary>
        private void UpdateDrawingSettings()
        {
            ((MainForm)this.MdiParent).UpdateDrawingProperties(m_cadMain.ActiveDocument.SnapMode, m_cadMain.ActiveDocument.GridMode, m_cadMain.ActiveDocument.OrthoMode, m_cadMain.ActiveDocument.PolarTrack, !((m_cadMain.ActiveDocument.osnapMode & OsnapMode.None) == OsnapMode.None), m_cadMain.ActiveDocument.LineWeightDisplay, m_document.DocumentSettings.DisplayRuler, m_document.DocumentSettings.PromptOnCursor, m_document.DocumentSettings.Scale);
            // The coordinate label joins the two axis names in the configured order: East then
            // North when CoordOrderXY is set, otherwise North then East.
            if (this.m_document.DocumentSettings.Coordinates.CoordOrderXY)
                ((MainForm)this.MdiParent).SetCoordsLabel(this.m_document.DocumentSettings.Coordinates.EastName + this.m_document.DocumentSettings.Coordinates.NorthName);
            else 
                ((MainForm)this.MdiParent).SetCoordsLabel(this.m_document.DocumentSettings.Coordinates.NorthName + this.m_document.DocumentSettings.Coordinates.EastName);
            this.m_cad.RulerObject.Visible = this.m_document.DocumentSettings.DisplayRuler;
            this.btnMapDisplayMode.Checked = this.m_document.DocumentSettings.DisplayMode == TDisplayMode.Map;
            this.btnObsDisplayMode.Checked = this.m_document.DocumentSettings.DisplayMode == TDisplayMode.Observation;
            ((MainForm)this.MdiParent).UpdateUndoRedoButtons(m_cadMain.ActiveDocument.UndoHistory.UndoStackLength > 0, m_cadMain.ActiveDocument.UndoHistory.RedoStackLength > 0);
        }

        /// <summary>
        /// Each Toggle reads the document's current flag and goes through the matching Set, so the
        /// ribbon and the document are always updated together.
        /// </summary>
        public void ToggleSnap()
        {
            this.SetSnap(!this.m_cadMain.ActiveDocument.SnapMode);
        }

        /// <summary>
        /// The Set methods update the ribbon button first and then the document flag.
        /// </summary>
        public void SetSnap(bool bValue)
        {
            ((MainForm)this.MdiParent).SetSnap(bValue);
            this.m_cadMain.ActiveDocument.SnapMode = bValue;
        }

        public void ToggleGrid()
        {
            this.SetGrid(!this.m_cadMain.ActiveDocument.GridMode);
        }

        public void SetGrid(bool bValue)
        {
            ((MainForm)this.MdiParent).SetGrid(bValue);
            this.m_cadMain.ActiveDocument.GridMode = bValue;
        }

        public void ToggleOrtho()
        {
            this.SetOrtho(!this.m_cadMain.ActiveDocument.OrthoMode);
        }

        public void SetOrtho(bool bValue)
        {
            ((MainForm)this.MdiParent).SetOrtho(bValue);
            this.m_cadMain.ActiveDocument.OrthoMode = bValue;
        }

        public void TogglePolarTrack()
        {
            this.SetPolarTrack(!this.m_cadMain.ActiveDocument.PolarTrack);
        }

        public void SetPolarTrack(bool bValue)
        {
            ((MainForm)this.MdiParent).SetPolarTrack(bValue);
            this.m_cadMain.ActiveDocument.PolarTrack = bValue;
        }

        /// <summary>
        /// Osnap has no boolean of its own: the None bit set means off. Toggling touches only that
        /// bit, so the chosen snap modes survive an off/on cycle.
        /// </summary>
        public void ToggleOsnap()
        {
            if ((this.m_cadMain.ActiveDocument.osnapMode & OsnapMode.None) == OsnapMode.None)
                this.SetOsnap(true);
            else
                this.SetOsnap(false);
        }

        /// <summary>
        /// Example: Node|Middle|None with true gives Node|Middle; false puts None back and keeps
        /// Node|Middle.
        /// </summary>
        public void SetOsnap(bool bValue)
        {
            if (bValue)
                this.m_cadMain.ActiveDocument.osnapMode &= ~OsnapMode.None;
            else
                this.m_cadMain.ActiveDocument.osnapMode |= OsnapMode.None;
            ((MainForm)this.MdiParent).SetOsnap(bValue);
        }

        /// <summary>
        /// Unlike the other setters, this changes only the document and does not call the ribbon.
        /// </summary>
        public void SetLineweight(bool bValue)
        {
            this.m_cadMain.ActiveDocument.LineWeightDisplay = bValue;
        }

        /// <summary>
        /// The setting is stored so UpdateDrawingSettings restores it later, and the ruler is shown
        /// or hidden at once.
        /// </summary>
        public void SetRuler(bool bValue)
        {
            this.m_document.DocumentSettings.DisplayRuler = bValue;
            this.m_cad.RulerObject.Visible = bValue;
        }

        /// <summary>
        /// Turning the cursor prompt off also clears any tooltip text already shown, so it does not
        /// stay on screen.
        /// </summary>
        public void SetPromptOnCursor(bool bValue)
        {
            if (!bValue)
                this.m_cadMain.ActiveDocument.ToolTipText = "";
            this.m_document.DocumentSettings.PromptOnCursor = bValue;
        }

        /// <summary>
        /// Does nothing when there is no active survey. Otherwise it refreshes the calculation
        /// status and sends the survey's GPS, GPS-offset and TPS options to the ribbon. The report
        /// flag sent is the current visibility of the report tab.
        /// </summary>
        private void UpdateSurveySettings()
        {
            if (m_document.ActiveSurvey != null)
            {
                UpdateCalcSurveyStatus(m_document.ActiveSurvey.CalcSurveyStatus);
                bool calcGPS, calcGPSOffset, calcTPS;
                m_document.ActiveSurvey.GetCalcSurveyOptions(out calcGPS, out calcGPSOffset, out calcTPS);
                ((MainForm)MdiParent).UpdateCalcSurveyOptions(calcGPS, calcGPSOffset, calcTPS, tabitemSurvCalc.Visible);
            }
        }

        /// <summary>
        /// Expects an active survey. The options are stored on the survey, and the report tab is
        /// shown or hidden to match.
        /// </summary>
        public void SetCalcSurveyOptions(bool bCalcGPS, bool bCalcGPSOffset, bool bCalcTPS, bool bShowSurvCalcReport)
        {
            this.m_document.ActiveSurvey.SetCalcSurveyOptions(bCalcGPS, bCalcGPSOffset, bCalcTPS);
            this.MakeReportSurveyVisible(bShowSurvCalcReport);
        }

        /// <summary>
        /// Showing the tab selects it and reloads the report file each time. Hiding only hides it.
        /// The ribbon is told in both cases.
        /// </summary>
        public void MakeReportSurveyVisible(bool bVisible)
        {
            tabitemSurvCalc.Visible = bVisible;
            if (bVisible)
            {
                this.tabControlTables.SelectedTab = this.tabitemSurvCalc;
                LoadReportSurvey();
            }
            ((MainForm)MdiParent).ActivateReportSurvey(bVisible);
        }

        /// <summary>
        /// Fills the report grid with one row per text line of the calculation report file. The
        /// file name is DocumentPath joined directly to REPORT_CALC_FILE. If the file is missing,
        /// the grid is left empty. BeginUpdate/EndUpdate wrap the rebuild so the grid does not
        /// redraw for each row.
        /// </summary>
        private void LoadReportSurvey()
        {
            this.grdReportCalcSurvey.BeginUpdate();
            this.grdReportCalcSurvey.PrimaryGrid.Rows.Clear();
            string sFilename = this.m_document.DocumentPath + ValbeRel.Document.Survey.SurveyCalculation.REPORT_CALC_FILE;
            if (File.Exists(sFilename))
            {
                using (StreamReader reader = new StreamReader(sFilename))
                {
                    for (string line = reader.ReadLine(); line != null; line = reader.ReadLine())
                    {
                        GridRow row = new GridRow(line);
                        this.grdReportCalcSurvey.PrimaryGrid.Rows.Add(row);
                    }
                }
            }
            this.grdReportCalcSurvey.EndUpdate();
        }

        private void SetDocumentFormOsnap()
        {
            // A non-null Tag marks the switches as loading; btnOsnapNode_ValueChanged ignores
            // changes until the Tag is reset to null at the end.
            popupOsnap.Tag = 1;
            // Each switch keeps its OsnapMode bit in Tag, which the value-changed handler reads.
            // Its Value shows whether that bit is set in the document.
            btnOsnapNode.Tag = OsnapMode.Node;
            btnOsnapNode.Value = (this.m_cadMain.ActiveDocument.osnapMode & OsnapMode.Node) == OsnapMode.Node;

            btnOsnapExtreme.Tag = OsnapMode.Extreme;
            btnOsnapExtreme.Value = (this.m_cadMain.ActiveDocument.osnapMode & OsnapMode.Extreme) == OsnapMode.Extreme;

            btnOsnapMedium.Tag = OsnapMode.Middle;
            btnOsnapMedium.Value = (this.m_cadMain.ActiveDocument.osnapMode & OsnapMode.Middle) == OsnapMode.Middle;

            btnOsnapCenter.Tag = OsnapMode.Center;
            btnOsnapCenter.Value = (this.m_cadMain.ActiveDocument.osnapMode & OsnapMode.Center) == OsnapMode.Center;

            btnOsnapQuad.Tag = OsnapMode.Quadrant;
            btnOsnapQuad.Value = (this.m_cadMain.ActiveDocument.osnapMode & OsnapMode.Quadrant) == OsnapMode.Quadrant;

            btnOsnapInter.Tag = OsnapMode.Intersection;
            btnOsnapInter.Value = (this.m_cadMain.ActiveDocument.osnapMode & OsnapMode.Intersection) == OsnapMode.Intersection;

            btnOsnapExtend.Tag = OsnapMode.Extend;
            btnOsnapExtend.Value = (this.m_cadMain.ActiveDocument.osnapMode & OsnapMode.Extend) == OsnapMode.Extend;

            btnOsnapInsert.Tag = OsnapMode.Insertion;
            btnOsnapInsert.Value = (this.m_cadMain.ActiveDocument.osnapMode & OsnapMode.Insertion) == OsnapMode.Insertion;

            btnOsnapPerp.Tag = OsnapMode.Perpendicular;
            btnOsnapPerp.Value = (this.m_cadMain.ActiveDocument.osnapMode & OsnapMode.Perpendicular) == OsnapMode.Perpendicular;

            btnOsnapTang.Tag = OsnapMode.Tangient;
            btnOsnapTang.Value = (this.m_cadMain.ActiveDocument.osnapMode & OsnapMode.Tangient) == OsnapMode.Tangient;

            btnOsnapNear.Tag = OsnapMode.Nearest;
            btnOsnapNear.Value = (this.m_cadMain.ActiveDocument.osnapMode & OsnapMode.Nearest) == OsnapMode.Nearest;

            btnOsnapInterApp.Tag = OsnapMode.ApparetIntersection;
            btnOsnapInterApp.Value = (this.m_cadMain.ActiveDocument.osnapMode & OsnapMode.ApparetIntersection) == OsnapMode.ApparetIntersection;

            popupOsnap.Tag = null;
        }

        /// <summary>
        /// Handles a switch by its sender, so any switch whose Tag holds an OsnapMode works with
        /// it. Example: turning on the switch tagged Center ORs Center into osnapMode; turning it
        /// off clears only that bit.
        /// </summary>
        public void btnOsnapNode_ValueChanged(object sender, EventArgs e)
        {
            if (popupOsnap.Tag == null)
            {
                SwitchButtonItem item = sender as SwitchButtonItem;
                if (item != null)
                {
                    // The Tag cast relies on SetDocumentFormOsnap having run, which the popup's
                    // open handler ensures.
                    OsnapMode tag = (OsnapMode)item.Tag;
                    if (item.Value)
                        this.m_cadMain.ActiveDocument.osnapMode |= tag;
                    else
                        this.m_cadMain.ActiveDocument.osnapMode &= ~tag;
                }
            }
        }

        private void popupOsnap_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            SetDocumentFormOsnap();
        }

        /// <summary>
        /// Returns 0 (no snap bits) when the CAD control or its active document is not available.
        /// </summary>
        public OsnapMode GetCurrentOsnap()
        {
            if (m_cadMain != null)
                if (m_cadMain.ActiveDocument != null)
                    return m_cadMain.ActiveDocument.osnapMode;
            return 0;
        }

        /// <summary>
        /// popupTopoPoint.Tag holds the point the popup was opened on; a tag of any other type is
        /// ignored. The finally block closes and disposes the edit dialog even if ShowDialog
        /// throws.
        /// </summary>
        private void btnEditTopoPoint_Click(object sender, EventArgs e)
        {
            if (popupTopoPoint.Tag != null)
            {
                TopoPoint tag = popupTopoPoint.Tag as TopoPoint;
                if (tag != null)
                {
                    FormEditTopoPoint point = new FormEditTopoPoint(this.m_document, tag);
                    try
                    {
                        point.ShowDialog();
                    }
                    finally
                    {
                        point.Close();
                        point.Dispose();
                    }
                }
            }
        }

        private void btnDelTopoPoint_Click(object sender, EventArgs e)
        {
            if (popupTopoPoint.Tag != null)
            {
                TopoPoint tag = popupTopoPoint.Tag as TopoPoint;
                if (tag != null)
                {
                    // The point is removed from the active survey and the drawing is redrawn so it
                    // disappears from the view.
                    this.m_document.ActiveSurvey.RemovePoint(tag);
                    this.m_cadMain.ActiveDocument.Redraw(false);
                }
            }
        }

        /// <summary>
        /// This one handler serves both distance buttons; whether the sender is btnDistObjTopoPoint
        /// becomes the first argument of CADFunctions.Distance. The point is stored in
        /// m_osnapFigure, and the measurement starts at its origin.
        /// </summary>
        private void btnDistTopoPoint_Click(object sender, EventArgs e)
        {
            if (popupTopoPoint.Tag != null)
            {
                TopoPoint tag = popupTopoPoint.Tag as TopoPoint;
                if (tag != null)
                {
                    m_osnapFigure = tag;
                    CADFunctions.Distance((sender == btnDistObjTopoPoint), m_cadMain.ActiveDocument, this, tag.Origin);
                }
            }
        }

        /// <summary>
        /// The name is trimmed and upper-cased before the search; a blank name does nothing. A
        /// missing point shows a localized message.
        /// </summary>
        public void FindTopoPoint(string sPoint, bool selectRow)
        {
            sPoint = sPoint.Trim();
            if (sPoint.Length > 0)
            {
                TopoPoint point;
                if (this.m_document.ActiveSurvey.FindPointByName(sPoint.ToUpper(),true, true, out point))
                {
                    // The point grid's popup menu is turned off while the view and row selection
                    // change, and turned back on afterwards.
                    m_ucTablePoint.grdPoint.DisablePopupMenu();
                    // zoom to point
                    double doubleTol = point.BoundingBox.Height;
                    // The window is a square centred on the point, with half-width equal to the
                    // point's bounding-box height. Example: origin (100, 200), height 2 gives (98,
                    // 198)–(102, 202).
                    this.m_cadMain.ActiveDocument.ZoomWindow(new gPoint(point.Origin.x - doubleTol, point.Origin.y - doubleTol), new gPoint(point.Origin.x + doubleTol, point.Origin.y + doubleTol));
                    this.m_cadMain.ActiveDocument.Redraw(true);
                    // select table row
                    int i = m_document.ActiveSurvey.TopoPoints.IndexOf(point);
                    if (i >= 0)
                    {
                        if (selectRow)
                        {
                            this.m_ucTablePoint.grdPoint.PrimaryGrid.Rows[i].EnsureVisible();
                            this.m_ucTablePoint.grdPoint.SelectRow(i);
                        }
                    }
                    m_ucTablePoint.grdPoint.EnablePopupMenu();
                }
                else
                {
                    DialogResult dialogResult = MessageBoxEx.Show(this, ml.ml_string(791, "Point not found"), MainForm.OFFICE_SOFTWARE_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Same search rule as FindTopoPoint (trimmed, upper-cased, blank ignored). A found parcel
        /// is zoomed to its bounding box corners; a missing one shows a localized message.
        /// </summary>
        public void FindParcel(string sParcel)
        {
            sParcel = sParcel.Trim();
            if (sParcel.Length > 0)
            {
                Parcel parcel;
                if (this.m_document.ActiveSurvey.FindParcelByName(sParcel.ToUpper(), out parcel))
                {
                    // zoom to parcel border
                    this.m_cadMain.ActiveDocument.ZoomWindow(parcel.BoundingBox.UpperLeft, parcel.BoundingBox.LowerRight);
                    this.m_cadMain.ActiveDocument.Redraw(true);
                }
                else
                {
                    DialogResult dialogResult = MessageBoxEx.Show(this, ml.ml_string(792, "Parcel not found"), MainForm.OFFICE_SOFTWARE_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Opens the measure editor for the measure stored in popupMeasure.Tag after
        /// PrepareForm(false). The dialog is closed and disposed after it returns.
        /// </summary>
        private void btnEditMeasure_Click(object sender, EventArgs e)
        {
            if (popupMeasure.Tag != null)
            {
                Measure tag = popupMeasure.Tag as Measure;
                if (tag != null)
                {
                    FormEditMeasure measure = new FormEditMeasure(this.m_document, tag);
                    measure.PrepareForm(false);
                    DialogResult result = measure.ShowDialog();
                    measure.Close();
                    measure.Dispose();
                }
            }
        }

        private void btnDelMeasure_Click(object sender, EventArgs e)
        {
            if (popupMeasure.Tag != null)
            {
                Measure tag = popupMeasure.Tag as Measure;
                if (tag != null)
                {
                    // The measure is removed from the active survey and the drawing is redrawn.
                    this.m_document.ActiveSurvey.RemoveMeasure(tag);
                    this.m_cadMain.ActiveDocument.Redraw(false);
                }
            }
        }

        /// <summary>
        /// Opens the GPS base-shift dialog modally on this document and disposes it afterwards.
        /// </summary>
        private void ShiftBaseGPS()
        {
            FormShiftBaseGPS gps = new FormShiftBaseGPS(this.m_document);
            DialogResult result = gps.ShowDialog();
            gps.Dispose();
        }

        /// <summary>
        /// Only file drops are accepted; for any other data the drag effect is left unchanged.
        /// </summary>
        private void FormDocument_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                e.Effect = DragDropEffects.All;
            }
        }

        /// <summary>
        /// The CAD control applies the same rule, so files can be dropped onto the drawing area
        /// too.
        /// </summary>
        private void m_cad_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                e.Effect = DragDropEffects.All;
            }
        }

        /// <summary>
        /// popupEntityData.Tag must hold a vdFigure; the cast fails otherwise. The figure is copied
        /// to the clipboard first, then the print dialog opens with the document settings. Undo
        /// stays off for both steps.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            this.m_cadMain.ActiveDocument.UndoHistory.PushEnable(false);
            bool clipboard = this.m_cadMain.ActiveDocument.CommandAction.CmdClipCopy((vdFigure)popupEntityData.Tag);
            FormPrintEntity entity = new FormPrintEntity((vdFigure)popupEntityData.Tag, m_document.DocumentSettings);
            DialogResult result = entity.ShowDialog();
            entity.Dispose();
            this.m_cadMain.ActiveDocument.UndoHistory.PopEnable();
        }
    }
}
