/*
 * Connects the form's survey data, popups and command line to the events of the active CAD
 * document. Document events feed shared fields. OnFilterFigure records the hovered figure in
 * m_currentFigure and restarts tmPopup, whose tick shows a popup for that figure. Erase and
 * visibility events keep the active survey's points and measures in step with the drawing.
 * SetActionDrawArc arms m_actionType and m_actionFirstPos for the arc preview drawn in
 * OnActionDraw, and ResetAction turns it off again. Command-line names that have no default
 * implementation are matched against resource strings and routed to survey, import, export and
 * settings routines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Actions;
using VectorDraw.Professional.ActionUtilities.ActionInputModes;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdCommandLine;
using VectorDraw.Professional.vdEventArgs;
using VectorDraw.Render;
using ValbeRel.Document.Survey;
using ValbeRel.Document.CAD;
using LorleTor;

namespace ValbeRel
{
    public partial class FormDocument : DevComponents.DotNetBar.Office2007Form
    {


        #region CAD

        #region Events

        /// <summary>
        /// Draws the figure itself and then one filled square per grip point, each GripSize pixels
        /// wide in drawing units. Setting cancel stops the document's own grips from being drawn.
        /// For example, PixelSize 0.5 and GripSize 10 give squares 5 units wide, placed 2.5 units
        /// left of and below each grip so that they are centred on it.
        /// </summary>
        void ActiveDocument_OnFigureDrawGrips(Object sender, vdRender render, ref bool cancel)
        {
            if (sender == null)
                return;
            vdFigure fig = sender as vdFigure;
            if (fig == null)
                return;

            // The pen style and matrix are copied before anything is drawn, so both can be
            // restored after the try block however it ends.
            vdGdiPenStyle savePen = new vdGdiPenStyle(render.PenStyle);
            Matrix savematrix = new Matrix(render.CurrentMatrix);
            render.PushToViewMatrix();
            try
            {
                // The figure is drawn with GDI highlighting turned off. The filter is popped
                // straight after, so the grip squares are drawn without that filter.
                render.PushHighLightFilter(vdRender.HighLightFilter.NoHighLightGdi);
                fig.Draw(render);
                render.PopHighLightFilter();

                // One rectangle is set up once and moved to each grip, rather than a new entity
                // being built for every point.
                vdRect aGrip = new vdRect();

                aGrip.SetUnRegisterDocument(m_cadMain.ActiveDocument);
                aGrip.setDocumentDefaults();
                aGrip.PenColor = new vdColor(System.Drawing.Color.DarkBlue);
                aGrip.HatchProperties = new vdHatchProperties(VdConstFill.vdFillModeSolid);
                aGrip.Width = render.PixelSize * render.GlobalProperties.GripSize;
                aGrip.Height = render.PixelSize * render.GlobalProperties.GripSize;
                aGrip.HatchProperties.FillColor.SystemColor = System.Drawing.Color.FromArgb(0, 127, 255);
                // Update runs after the fill colour is set so the hatch uses the new colour when
                // the rectangle is drawn.
                aGrip.HatchProperties.Update();

                gPoints grips = fig.GetGripPoints();

                gPoint P = new gPoint();
                foreach (gPoint p in grips)
                {
                    // Each grip point is mapped through the matrix that was saved before
                    // PushToViewMatrix.
                    P = savematrix.Transform(p);
                    aGrip.InsertionPoint.x = P.x - aGrip.Width / 2;
                    aGrip.InsertionPoint.y = P.y - aGrip.Height / 2;
                    aGrip.Draw(render);

                    aGrip.Update();
                }

                // Reached only when every step above succeeds. If anything throws, cancel keeps
                // its incoming value, and the matrix and pen are still restored below.
                cancel = true;
            }
            catch { }
            // Pairs with the PushToViewMatrix call before the try block.
            render.PopMatrix();
            render.PenStyle.CopyFrom(savePen);
        }
        /// <summary>
        /// Properties named measuretopoline or matrix, compared without regard to case, are kept
        /// out of the undo history. Any other property refreshes the main form's undo and redo
        /// buttons from the current stack lengths. This requires MdiParent to be a MainForm.
        /// </summary>
        private void ActiveDocument_OnUndoStoreValue(object sender, bool isRedo, object propObject, string propName, object value, ref bool Cancel)
        {
            if (propName.ToLower() == "measuretopoline" || propName.ToLower() == "matrix")
            {
                Cancel = true;
                return;
            }
            ((MainForm)this.MdiParent).UpdateUndoRedoButtons(m_cadMain.ActiveDocument.UndoHistory.UndoStackLength > 0,
                m_cadMain.ActiveDocument.UndoHistory.RedoStackLength > 0);
        }

        private void ActiveDocument_OnActionJobLoop(object sender, object action, ref bool cancel)
        {
            BaseAction pAction = action as BaseAction;

            // The branch is taken only when bit value 128 is set. For example, ValueTypeProp 130
            // gives 130 & 128 = 128 and enters the branch, while 127 gives 0 and skips it.
            if (((int)pAction.ValueTypeProp & 128) == 128)
            {
                vdDocument document = sender as vdDocument;
                bool ok = document.SendCommandActionString("v");

                // The selection is cleared and the action finished only if the document accepted
                // the sent input.
                if (ok == true)
                {
                    ClearSelection();
                    pAction.FinishAction(pAction);
                }
            }
        }

        /// <summary>
        /// Typed input that starts with '#' is read as a survey point name. For example, "#p12" is
        /// looked up as "P12".
        /// </summary>
        private void ActiveDocument_ActionParse(Object sender, String actionName, String parseString, ref bool cancel)
        {
            if(parseString.StartsWith("#"))
            {
                // cancel is set before the lookup, so a '#' entry never reaches the default
                // parser, even when no point matches.
                cancel = true;
                TopoPoint point;
                String name=parseString.Substring(1).ToUpper();
                if (m_document.ActiveSurvey.FindPointByName(name, true, true, out point) == true)
                {
                    gPoint origin = new gPoint(point.Origin);
                    // The point's origin is moved from world into user coordinates, then sent back
                    // as typed input. The running action therefore receives it as if the
                    // coordinates had been entered by hand.
                    origin = m_cadMain.ActiveDocument.World2UserMatrix.Transform(origin);
                    m_cadMain.ActiveDocument.SendCommandActionString(origin.ToString());
                }
            }
        }

        /// <summary>
        /// Turns off grips on every selected figure and then empties the selection. Each figure is
        /// invalidated both before and after ShowGrips changes, so its area is redrawn for the old
        /// state and for the new one.
        /// </summary>
        private void ClearSelection()
        {
            if (GetGripSelection(false) == null) return;
            vdSelection Sel = GetGripSelection(false);
            if (Sel != null)
            {
                foreach (vdFigure Fig in Sel)
                {
                    Fig.Invalidate();
                    Fig.ShowGrips = false;
                    Fig.Invalidate();
                }
                Sel.RemoveAll();
            }
        }

        private void ActiveDocument_OnAfterAddItem(object obj)
        {
        }

        private void ActiveDocument_OnAfterModifyObject(object sender, string propertyname)
        {
        }

        /// <summary>
        /// Only a change of "visibility" (any case) to false is acted on: a TopoPoint or Measure
        /// shown again (an erase undone) is passed back to the active survey. The change itself is never cancelled.
        /// </summary>
        private void ActiveDocument_OnBeforeModifyObject(object sender, string propertyname, object newvalue, ref bool cancel)
        {
            if (String.Compare(propertyname, "visibility",true) == 0)
            {
                // The survey call is made only when the new value is false, that is, when the
                // figure is being made invisible.
                if ((bool)newvalue == false)
                {
                    if (sender is TopoPoint)
                    {
                        m_document.ActiveSurvey.AddTopoPoint(sender as TopoPoint, false, false, false);
                    }
                    else if (sender is Measure)
                    {
                        m_document.ActiveSurvey.AddMeasure(sender as Measure, false, false);
                    }
                }
            }

        }

        /// <summary>
        /// Removes an erased TopoPoint or Measure from the active survey. The erase itself is never
        /// cancelled. While m_bDeleting is set, any erase event raised during the survey removal
        /// returns without doing anything, so the removal does not start itself again.
        /// </summary>
        private void ActiveDocument_OnEraseObject(object sender, ref Boolean cancel)
        {
            if (!m_bDeleting)
            {
                m_bDeleting = true;
                TopoPoint point = sender as TopoPoint;
                if (point != null)
                    m_document.ActiveSurvey.RemovePoint(point);
                else
                {
                    Measure measure = sender as Measure;
                    if (measure != null)
                        m_document.ActiveSurvey.RemoveMeasure(measure);
                }
                m_bDeleting = false;
            }

        }

        private void ActiveDocument_OnFilterFigure(object sender, VdConstFilterFig JobId, vdFigure fig, ref bool cancel)
        {
            // Hover tracking is active only when no command loop is open, so popups do not
            // interrupt a running command.
            if (m_cadMain.ActiveDocument.CommandAction.OpenLoops == 0)
            {
                if (fig != null && m_currentFigure != fig)
                {
                    // Toggling Enabled off and on restarts the timer's interval. A popup therefore
                    // appears only after the cursor has rested on the same figure for a full
                    // interval.
                    tmPopup.Enabled = false;
                    tmPopup.Enabled = true;
                    m_currentFigure = fig;
                }
            }
        }

        void ActiveDocument_OnFilterOsnap(object sender, FilterOsnapEventArgs args)
        {
            // Reset on every call, so a snap onto anything other than a TopoPoint leaves
            // m_osnapFigure null instead of holding an earlier point.
            m_osnapFigure = null;

            OsnapPoint osnap = args.ObjectSnap;
            if (osnap == null) return;

            vdFigure fig = osnap.ObjectSnap as vdFigure;
            if (fig == null) return;

            if (fig is TopoPoint)
                m_osnapFigure = fig;
        }

        private void ActiveDocument_OnPrompt(object sender, ref string promptstr)
        {
            if (m_document.DocumentSettings.PromptOnCursor)
            {
                if (m_cadMain.ActiveDocument == null)
                    return;

                // The idle "Command:" prompt clears the cursor tooltip. Any other prompt is shown
                // as the tooltip.
                if (promptstr == "Command:")
                    m_cadMain.ActiveDocument.ToolTipText = "";
                else
                    m_cadMain.ActiveDocument.ToolTipText = promptstr;
            }
        }

        /// <summary>
        /// While Arc mode is on, draws a preview of a line and an arc around the action's reference
        /// point. The line points toward m_actionFirstPos, and both have a radius equal to the
        /// distance from the reference point to the cursor. Both are temporary entities built on
        /// every draw and drawn with colour index 6.
        /// </summary>
        private void ActiveDocument_OnActionDraw(object sender, object action, Boolean isHideMode, ref bool cancel)
        {
            if (m_actionType == CADActionType.None)
                return;

            if (m_actionType == CADActionType.Arc)
            {
                BaseAction pAction = action as BaseAction;
                gPoint refPoint = pAction.ReferencePoint;
                gPoint p = pAction.OrthoPoint;

                vdLine Entity = new vdLine();
                Entity.SetUnRegisterDocument(m_cadMain.ActiveDocument);
                Entity.setDocumentDefaults();

                Entity.StartPoint = new gPoint(refPoint);
                // Example: reference point (0,0), first point (10,0) and cursor (0,5) give a line
                // ending at (5,0), on the first point's direction at the cursor's distance.
                Entity.EndPoint = refPoint.Polar(refPoint.GetAngle(m_actionFirstPos), refPoint.Distance3D(p));

                Entity.PenColor.ColorIndex = 6;

                vdRender.DrawStatus s = Entity.Draw(pAction.Render);

                double x0 = 0, y0 = 0, xp = 0, yp = 0;
                Maths.XY2DistSq(refPoint.x, refPoint.y, m_actionFirstPos.x, m_actionFirstPos.y, p.x, p.y, out x0, out y0, out xp, out yp);

                vdArc Arc = new vdArc();
                Arc.SetUnRegisterDocument(m_cadMain.ActiveDocument);
                Arc.setDocumentDefaults();

                Arc.Radius = refPoint.Distance3D(p);
                Arc.Center = new gPoint(refPoint);
                // The sign of yp from XY2DistSq decides which end the arc starts from. For
                // example, yp = -3 starts the arc at the first point's angle and ends it at the
                // cursor's angle, while yp = 0 or more swaps them.
                if (Math.Sign(yp) < 0)
                {
                    Arc.StartAngle = Globals.GetAngle(refPoint, m_actionFirstPos);
                    Arc.EndAngle = Globals.GetAngle(refPoint, p);
                }
                else
                {
                    Arc.EndAngle = Globals.GetAngle(refPoint, m_actionFirstPos);
                    Arc.StartAngle = Globals.GetAngle(refPoint, p);
                }

                Arc.PenColor.ColorIndex = 6;
                vdRender.DrawStatus s1 = Arc.Draw(pAction.Render);
            }
        }
        #endregion

        #region CAD Functions

        /// <summary>
        /// Turns on the arc preview in ActiveDocument_OnActionDraw, with pos as the fixed first
        /// point. It stays on until ResetAction is called.
        /// </summary>
        public void SetActionDrawArc(gPoint pos)
        {
            m_actionType = CADActionType.Arc;
            m_actionFirstPos = pos;
        }

        /// <summary>
        /// Only the mode is cleared. m_actionFirstPos keeps its last value until the next
        /// SetActionDrawArc.
        /// </summary>
        public void ResetAction()
        {
            m_actionType = CADActionType.None;
        }

        #endregion

        #region CoreInterface

        /// <summary>
        /// Records every command name, then handles only names that have no default implementation.
        /// Each name is compared without regard to case with localized resource strings. Most
        /// branches cancel any running command before starting their routine and then set success.
        /// The ADDPARCEL and SURVEYELABORATION branches leave success unchanged.
        /// </summary>
        private void m_cadCmdLine_CommandExecute(string commandname, bool isDefaultImplemented, ref bool success)
        {
            m_sLastCommand = commandname;

            if (isDefaultImplemented == false)
            {
                if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_ADDTOPOPOINT, true) == 0 ||
                    String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_ADDTOPOPOINTRIF, true) == 0)
                {
                    CancelCommand();
                    // The matching point grid's popup menu is disabled while the point is added
                    // and enabled again afterward. The third argument to AddTopoPoint is true only
                    // for the RIF command.
                    if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_ADDTOPOPOINTRIF, true) == 0)
                        m_ucTablePointRif.grdPoint.DisablePopupMenu();
                    else
                        m_ucTablePoint.grdPoint.DisablePopupMenu();
                    SurveyFunctions.AddTopoPoint(m_cadMain.ActiveDocument, this, String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_ADDTOPOPOINTRIF, true) == 0, false);
                    if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_ADDTOPOPOINTRIF, true) == 0)
                        m_ucTablePointRif.grdPoint.EnablePopupMenu();
                    else
                        m_ucTablePoint.grdPoint.EnablePopupMenu();
                    success = true;
                    return;
                }
                if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_ADDTOPOPOINT_FREESTATION, true) == 0)
                {
                    CancelCommand();
                    // The free-station variant passes false for the RIF flag and true for the last
                    // argument.
                    SurveyFunctions.AddTopoPoint(m_cadMain.ActiveDocument, this, false, true);
                    success = true;
                    return;
                }
                if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_DOCUMENT_SETTINGS, true) == 0)
                {
                    CancelCommand();
                    DocSettings();
                    success = true;
                    return;
                }
                if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_SURVEYSETTINGS, true) == 0)
                {
                    CancelCommand();
                    SurveySettings(false);
                    success = true;
                    return;
                }
                else if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_INSTRUMENTSETTINGS, true) == 0)
                {
                    CancelCommand();
                    SurveySettings(true);
                    success = true;
                    return;
                }
                else if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_IMPORT_SURVEY, true) == 0)
                {
                    CancelCommand();
                    ExecuteImport(0);
                    success = true;
                    return;
                }
                if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_EXPORT_DATCAT, true) == 0)
                {
                    CancelCommand();
                    ExecuteExport(3);
                    success = true;
                    return;
                }
                else if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_IMPORT_POINTSXYZ, true) == 0)
                {
                    CancelCommand();
                    ExecuteImport(1);
                    success = true;
                    return;
                }
                else if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_IMPORT_POINTSCSV, true) == 0)
                {
                    CancelCommand();
                    ExecuteImport(2);
                    success = true;
                    return;
                }
                if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_IMPORT_INSTRUMENTFORMAT, true) == 0 ||
                   String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_IMPORT_INSTRUMENTFORMAT_NOGPS, true) == 0)
                {
                    CancelCommand();
                    // Passes true only for the NOGPS command name.
                    ImportInstrumentFormat((String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_IMPORT_INSTRUMENTFORMAT_NOGPS, true) == 0));
                    success = true;
                    // A regen is requested after the import so the drawing is redrawn with the
                    // imported data.
                    ExecuteCommand("-regen");
                }
                else if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_IMPORT_DATCAT, true) == 0)
                {
                    CancelCommand();
                    // The dialog is shown modally, then closed and disposed once it returns.
                    Document.Catasto.DialogDatStat frmDatCat=new ValbeRel.Document.Catasto.DialogDatStat(m_document);
                    DialogResult dr=frmDatCat.ShowDialog();
                    frmDatCat.Close();
                    frmDatCat.Dispose();
                    success = true;
                }
                // The distance, angle and ID commands do not cancel the current command first.
                // Distance passes true only for the point-distance command.
                if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_DISTANCE, true) == 0)
                {
                    CADFunctions.Distance(false, m_cadMain.ActiveDocument, this, null);
                    success = true;
                }
                if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_POINTDISTANCE, true) == 0)
                {
                    CADFunctions.Distance(true, m_cadMain.ActiveDocument, this, null);
                    success = true;
                }
                if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_ANGLE, true) == 0)
                {
                    CADFunctions.Angle(m_cadMain.ActiveDocument, this);
                    success = true;
                }
                else if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_ADDID, true) == 0)
                {
                    CADFunctions.ID(m_cadMain.ActiveDocument, this);
                    success = true;
                }
                else if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_AADAREA, true) == 0)
                {
                    CancelCommand();
                    CADFunctions.Area(m_cadMain.ActiveDocument, this);
                    success = true;
                }
                else if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_OSNAP_SETTINGS, true) == 0)
                {
                    // Osnap and grid settings both open the snap/grid page. The general settings
                    // open polar tracking, and ORTHOMODE opens the osnap page.
                    CADSettings(DialogCADSettings.PAGE_SNAPGRID);
                    success = true;
                }
                else if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_GRID_SETTINGS, true) == 0)
                {
                    CADSettings(DialogCADSettings.PAGE_SNAPGRID);
                    success = true;
                }
                else if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_SETTINGS, true) == 0)
                {
                    CADSettings(DialogCADSettings.PAGE_POLARTRACK);
                    success = true;
                }
                else if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_ORTHOMODE, true) == 0)
                {
                    CADSettings(DialogCADSettings.PAGE_OSNAP);
                    success = true;
                }
                else if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_VIEW_OBS, true) == 0)
                {
                    CancelCommand();
                    SetObsView();
                    success = true;
                }
                else if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_VIEW_MAP, true) == 0)
                {
                    CancelCommand();
                    SetMapView();
                    success = true;
                }
                else if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_EXPORT_DXF, true) == 0)
                {
                    CancelCommand();
                    ExecuteExport(4);
                    success = true;
                }
                else if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_EXPORT_INSTRUMENTFORMAT, true) == 0 ||
                    String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_EXPORT_INSTRUMENTFORMAT_NOGPS, true) == 0 ||
                    commandname.StartsWith(MIRITIAOfficeResources.Resources.CAD_MENU_EXPORT_MOBILE, StringComparison.OrdinalIgnoreCase))
                {
                    CancelCommand();
                    // The argument is false only for an exact match with
                    // CAD_MENU_EXPORT_INSTRUMENTFORMAT. It is true for the NOGPS command and for
                    // any name beginning with the mobile-export prefix.
                    ExportInstrumentFormat(String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_EXPORT_INSTRUMENTFORMAT, true) != 0);
                    success = true;
                }
                else if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_EXPORT_DATA, true) == 0)
                {
                    CancelCommand();
                    ExecuteExport(5);
                    success = true;
                }
                else if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_ADDPARCEL, true) == 0)
                {
                    CancelCommand();
                    SurveyFunctions.AddParcel(m_cadMain.ActiveDocument, this);
                }
                else if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_SURVEYELABORATION, true) == 0)
                {
                    CancelCommand();
                    SurveyFunctions.CalculateSurvey(m_cadMain.ActiveDocument, this);
                }
                else if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_IMPORT_GPS, true) == 0)
                {
                    CancelCommand();
                    // Each controller-type import is followed by a regen, the same as the
                    // file-based instrument import.
                    ImportFromTPS(MIRITIA.MobileDeviceSync.ControllerType.GPS9500);
                    success = true;
                    ExecuteCommand("-regen");
                }
                else if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_IMPORT_V60GPS, true) == 0)
                {
                    CancelCommand();
                    ImportFromTPS(MIRITIA.MobileDeviceSync.ControllerType.V60GPS);
                    success = true;
                    ExecuteCommand("-regen");
                }
                else if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_IMPORT_V65GPS, true) == 0)
                {
                    CancelCommand();
                    ImportFromTPS(MIRITIA.MobileDeviceSync.ControllerType.V65GPS);
                    success = true;
                    ExecuteCommand("-regen");
                }
                else if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_IMPORT_MX50, true) == 0)
                {
                    CancelCommand();
                    ImportFromTPS(MIRITIA.MobileDeviceSync.ControllerType.MX50);
                    success = true;
                    ExecuteCommand("-regen");
                }
                else if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_IMPORT_X30, true) == 0)
                {
                    CancelCommand();
                    ImportFromTPS(MIRITIA.MobileDeviceSync.ControllerType.X30);
                    success = true;
                    ExecuteCommand("-regen");
                }
                else if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_EXPORTREMOTEGS, true) == 0)
                {
                    CancelCommand();
                    ExportToTPS();
                    success = true;
                }
                else if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_ADDMEASURES_FIXEDY, true) == 0)
                {
                    CancelCommand();
                    // FIXEDY passes true and FIXEDX passes false.
                    SurveyFunctions.AddMeasures(m_cadMain.ActiveDocument, this, true);
                    success = true;
                }
                else if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_ADDMEASURES_FIXEDX, true) == 0)
                {
                    CancelCommand();
                    SurveyFunctions.AddMeasures(m_cadMain.ActiveDocument, this, false);
                    success = true;
                }
                else if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_ADDMEASURES_FIXEDX, true) == 0)
                {
                    CancelCommand();
                    SurveyFunctions.AddMeasures(m_cadMain.ActiveDocument, this, false);
                    success = true;
                }
                else if (String.Compare(commandname, MIRITIAOfficeResources.Resources.CAD_MENU_SHIFT_BASE_GPS, true) == 0)
                {
                    CancelCommand();
                    ShiftBaseGPS();
                    success = true;
                }
            }
        }

        public void ExecuteCommand(string sCommand)
        {
            // Hands the command to the command-line control. ExecuteOption, by contrast, feeds its
            // string to the current action as typed input.
            m_cadCmdLine.PostExecuteCommand(sCommand);
        }

        public void ExecuteOption(string sCommand)
        {
            m_cadMain.ActiveDocument.SendCommandActionString(sCommand);
        }

        public void CancelCommand()
        {
            m_cadMain.ActiveDocument.CommandAction.Cancel();
        }

        #endregion

        #region Popup

        private void tmPopup_Tick(object sender, EventArgs e)
        {
            // The timer stops itself on every tick, so each hover change set by OnFilterFigure
            // produces at most one tick.
            tmPopup.Enabled = false;
            if (m_cadMain.ActiveDocument.CommandAction.OpenLoops == 0)
            {
                if (MainForm.AppMainForm.ApplicationActive == true)
                {
                    Point p = Cursor.Position; // mouse position in screen coords
                    p = m_cadMain.PointToClient(p);
                    // The cursor is converted from screen to control coordinates, then picked with
                    // the render's pick size. A popup opens only if the figure found is still the
                    // one recorded when the timer was started.
                    vdFigure fig = m_cadMain.ActiveDocument.ActiveLayOut.GetEntityFromPoint(p, (short)m_cadMain.ActiveDocument.ActiveLayOut.Render.GlobalProperties.PickSize , false);
                    if ((fig != null) && (m_currentFigure == fig))
                    {
                        DevComponents.DotNetBar.ButtonItem m_popupGrid;
                        if (fig is TopoPoint)
                        {
                            m_popupGrid = popupTopoPoint;
                            // The figure is stored in the popup's Tag, so popup handlers can reach
                            // the figure it describes.
                            popupTopoPoint.Tag = fig;
                        }
                        else if (fig is Measure)
                        {
                            m_popupGrid = popupMeasure;
                            popupMeasure.Tag = fig;
                        }
                        else
                        {
                            m_popupGrid = popupEntityData;
                            popupEntityData.Tag = fig;
                        }

                        m_popupCurrentPos = Cursor.Position;

                        // The panel tool appears only when m_FileReport is set and the figure is a
                        // circle, polyline, line or arc.
                        popupEntityDataPanelTool.Visible = m_FileReport && (fig is vdCircle || fig is vdPolyline || fig is vdLine || fig is vdArc);

                        List<PopupLineMessage> lst= PopupMessage.FillPopupEntityDataList(m_document.DocumentSettings, fig);
                        PopupMessage.ShowInfoMessage(m_popupGrid, m_popupCurrentPos, lst);
                        m_popupCurrent = m_popupGrid;
                        return;
                    }
                    else
                        m_currentFigure = null;
                    if (m_popupCurrent != null)
                    {
                        m_popupCurrent.ClosePopup();
                        m_popupCurrent = null;
                    }
                    return;
                }
            }
            // Reached when a command loop is open or the application is not active. Tracking is
            // reset and any open popup is closed.
            m_currentFigure = null;
            if (m_popupCurrent != null)
            {
                m_popupCurrent.ClosePopup();
                m_popupCurrent = null;
            }
        }

        private void popupEntityData_PopupClose(object sender, EventArgs e)
        {
            // Does nothing when no popup is recorded as current.
            if (m_popupCurrent == null)
                return;
            m_popupCurrent = null;
            m_currentFigure = null;
            // The timer is stopped so a pending tick cannot reopen a popup just after it has been
            // closed.
            tmPopup.Enabled = false;
        }

        private void popupInfoMessage_PopupClose(object sender, EventArgs e)
        {
            if (m_popupCurrent == null)
                return;
            // The figure stored by ShowInfoMessagePopUp is hidden, redrawn, removed from the
            // overlay list and detached from the popup. This way it disappears together with its
            // message.
            if (m_popupCurrent.Tag != null)
            {
                vdFigure fig = (vdFigure)m_popupCurrent.Tag;
                fig.visibility = vdFigure.VisibilityEnum.Invisible;
                fig.Invalidate();
                m_overlayLst.Remove(fig);
                m_popupCurrent.Tag = null;
            }
            m_popupCurrent = null;
        }

        /// <summary>
        /// Shows the info popup at the cursor and stores the figure in its Tag.
        /// popupInfoMessage_PopupClose hides that figure when the popup closes.
        /// </summary>
        public void ShowInfoMessagePopUp(List<PopupLineMessage> lst, vdFigure figure)
        {
            DevComponents.DotNetBar.ButtonItem m_popupGrid = popupInfoMessage;
            m_popupGrid.Tag = figure;

            m_popupCurrentPos = Cursor.Position;
            PopupMessage.ShowInfoMessage(m_popupGrid, m_popupCurrentPos, lst);
            m_popupCurrent = m_popupGrid;
        }

        public void AddOverlayFigure(vdFigure figure)
        {
            // Figures kept in m_overlayLst are removed from it by popupInfoMessage_PopupClose when
            // they are the figure of the closing info popup.
            m_overlayLst.Add(figure);
        }

        #endregion 

        #endregion

    }
}
