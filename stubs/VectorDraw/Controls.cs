// Stand-in for the VectorDraw CAD engine (controls, command line, user actions), written from the program's callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Render;

namespace VectorDraw.Actions
{
    public enum StatusCode { Success = 0, Normal = Success, Cancel = 1 }
    public enum ActionValueFlag { point = 1, distance = 2, entity = 4 }

    /// <summary>The user input an ActionUtility call is waiting for.</summary>
    public class BaseAction
    {
        private readonly vdDocument m_doc;

        protected BaseAction() { }

        internal BaseAction(vdDocument doc, gPoint reference, ActionValueFlag kind)
        {
            m_doc = doc;
            ReferencePoint = reference;
            ValueTypeProp = kind;
        }

        public gPoint ReferencePoint { get; private set; }
        public ActionValueFlag ValueTypeProp { get; private set; }
        public bool WaitingPoint { get { return ValueTypeProp == ActionValueFlag.point; } }
        public bool SendKeyEvents { get { return true; } }
        public vdRender Render { get { return m_doc == null ? null : m_doc.Model.Render; } }

        internal gPoint CursorPoint = new gPoint();

        /// <summary>The cursor point, held to the nearest axis through the reference point when OrthoMode is on.</summary>
        public gPoint OrthoPoint
        {
            get
            {
                if (m_doc == null || !m_doc.OrthoMode || ReferencePoint == null) return new gPoint(CursorPoint);
                double dx = Math.Abs(CursorPoint.x - ReferencePoint.x), dy = Math.Abs(CursorPoint.y - ReferencePoint.y);
                return dx >= dy ? new gPoint(CursorPoint.x, ReferencePoint.y, ReferencePoint.z) : new gPoint(ReferencePoint.x, CursorPoint.y, ReferencePoint.z);
            }
        }

        public void FinishAction(BaseAction action) { if (m_doc != null) m_doc.ActionUtility.TakeEnd(); }
    }
}

namespace VectorDraw.Professional.CommandActions
{
    public class ActionEditText : VectorDraw.Actions.BaseAction { }
}

namespace VectorDraw.Professional.Components
{
    public class vdDocumentComponent : System.ComponentModel.Component
    {
        public vdDocument Document { get; } = new vdDocument();
    }
}

namespace VectorDraw.Professional.Control
{
    public delegate void InitializeDocumentEventHandler(vdDocument document);
    public delegate void UnInitializeDocumentEventHandler(vdDocument document);

    /// <summary>The drawing view: shows the document's lines and points, and turns clicks into picked points.</summary>
    public class VectorDrawBaseControl : UserControl
    {
        public delegate void vdKeyEventHandler(KeyEventArgs e, ref bool cancel);
        public delegate void vdMouseEventHandler(MouseEventArgs e, ref bool cancel);
        public delegate void MouseMoveAfterEventHandler(MouseEventArgs e);
        public delegate void vdEventHandler(System.EventArgs e, ref bool cancel);

        private InitializeDocumentEventHandler m_initialize;
        private readonly vdDocument m_document;

        public VectorDrawBaseControl()
        {
            DoubleBuffered = true;
            m_document = new vdDocument();
            m_document.m_control = this;
        }

        public vdDocument ActiveDocument { get { return m_document; } }

        /// <summary>Raised for the document as soon as a handler is attached, and again after each new or loaded document.</summary>
        public event InitializeDocumentEventHandler InitializeDocument
        {
            add { m_initialize += value; if (value != null) value(m_document); }
            remove { m_initialize -= value; }
        }

        public event UnInitializeDocumentEventHandler UnInitializeDocument;
        public event vdKeyEventHandler vdKeyDown, vdKeyUp;
        public event vdMouseEventHandler vdMouseDown;
        public event MouseMoveAfterEventHandler MouseMoveAfter;
        public event vdEventHandler vdMouseEnter, vdMouseLeave;

        internal void RaiseInitialize() { if (m_initialize != null) m_initialize(m_document); }

        protected override void Dispose(bool disposing)
        {
            if (disposing && UnInitializeDocument != null) UnInitializeDocument(m_document);
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            m_document.Model.Render.Paint(e.Graphics, m_document.Model.World2Pixel, ClientSize, true);
        }

        protected override void OnResize(System.EventArgs e) { base.OnResize(e); Invalidate(); }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            bool cancel = false;
            if (vdMouseDown != null) vdMouseDown(e, ref cancel);
            if (cancel) return;
            if (m_document.ActionUtility.Current == null) { if (e.Button == MouseButtons.Left) Grip(e.Location); }
            else if (e.Button == MouseButtons.Left) m_document.ActionUtility.TakeClick(m_document.Model.PixelToWorld(e.Location), e.Location);
            else if (e.Button == MouseButtons.Right) m_document.ActionUtility.TakeEnd();
        }

        /// <summary>A click outside any command adds the figure under the cursor to the layout's grip selection, or empties it.</summary>
        private void Grip(Point p)
        {
            string name = "==GRIPEDIT==" + m_document.Model.Handle.ToStringValue();
            var sel = m_document.Selections.FindName(name) ?? m_document.Selections.Add(name);
            var f = m_document.Model.GetEntityFromPoint(p, (short)m_document.GlobalRenderProperties.PickSize, false);
            gPoint w = m_document.Model.PixelToWorld(p);
            double tol = m_document.GlobalRenderProperties.GripSize * m_document.Model.PixelSize;
            foreach (var g in sel)
            {
                gPoints grips = g.GetGripPoints();
                for (int i = 0; grips != null && i < grips.Count; i++)
                    if (grips[i].Distance2D(w) <= tol) { m_drag = g; m_dragIndex = i; m_dragFrom = w; return; }
            }
            if (f == null) { foreach (var g in sel) g.ShowGrips = false; sel.RemoveAll(); }
            else if (!sel.Contains(f)) { f.ShowGrips = true; sel.Add(f); }
            ShowInPropertyGrids(FindForm(), sel.ToArray());
            Invalidate();
        }

        /// <summary>The property grids of the control's form show the selection, as VectorDraw's grid follows the document's.</summary>
        internal static void ShowInPropertyGrids(System.Windows.Forms.Control parent, object[] selection)
        {
            if (parent == null) return;
            foreach (System.Windows.Forms.Control c in parent.Controls)
            {
                if (c is vdPropertyGrid.vdPropertyGrid) ((vdPropertyGrid.vdPropertyGrid)c).SelectedObjects = selection;
                else ShowInPropertyGrids(c, selection);
            }
        }

        private VectorDraw.Professional.vdPrimaries.vdFigure m_drag;
        private int m_dragIndex;
        private gPoint m_dragFrom;

        /// <summary>Releasing a dragged grip moves it by the drag through the figure's MoveGripPointsAt.</summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (m_drag == null) return;
            gPoint to = m_document.Model.PixelToWorld(e.Location);
            if (to.Distance2D(m_dragFrom) > 0)
            {
                m_drag.MoveGripPointsAt(new Int32Array { m_dragIndex }, to.x - m_dragFrom.x, to.y - m_dragFrom.y, 0);
                m_drag.Update();
                Invalidate();
            }
            m_drag = null;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            BaseAction_Cursor(e.Location);
            if (m_document.CommandAction.OpenLoops == 0)
            {
                vdFigure_Hover(e.Location);
            }
            if (MouseMoveAfter != null) MouseMoveAfter(e);
        }

        private void BaseAction_Cursor(Point p)
        {
            VectorDraw.Actions.BaseAction a = m_document.ActionUtility.Current;
            if (a == null) return;
            a.CursorPoint = m_document.Model.PixelToWorld(p);
            Invalidate();
        }

        private void vdFigure_Hover(Point p)
        {
            var f = m_document.Model.GetEntityFromPoint(p, (short)m_document.GlobalRenderProperties.PickSize, false);
            if (f != null) m_document.RaiseFilterFigure(f);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            var layout = m_document.Model;
            gPoint at = layout.PixelToWorld(e.Location);
            double f = e.Delta > 0 ? 0.8 : 1.25;
            layout.ViewSize *= f;
            layout.ViewCenter = new gPoint(at.x + (layout.ViewCenter.x - at.x) * f, at.y + (layout.ViewCenter.y - at.y) * f, layout.ViewCenter.z);
            Invalidate();
        }

        protected override void OnMouseEnter(System.EventArgs e) { base.OnMouseEnter(e); bool c = false; if (vdMouseEnter != null) vdMouseEnter(e, ref c); }
        protected override void OnMouseLeave(System.EventArgs e) { base.OnMouseLeave(e); bool c = false; if (vdMouseLeave != null) vdMouseLeave(e, ref c); }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            bool cancel = false;
            if (vdKeyDown != null) vdKeyDown(e, ref cancel);
            if (!cancel && e.KeyCode == Keys.Escape) m_document.ActionUtility.CancelPending();
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            bool cancel = false;
            if (vdKeyUp != null) vdKeyUp(e, ref cancel);
        }

        protected override bool IsInputKey(Keys keyData) { return keyData == Keys.Escape || base.IsInputKey(keyData); }
    }
}

namespace VectorDraw.Professional.vdCommandLine
{
    public delegate void CommandExecuteEventHandler(string commandname, bool isDefaultImplemented, ref bool success);

    /// <summary>A prompt and a text box: Enter runs the typed command, or answers the pick in progress; Escape cancels it.</summary>
    public class vdCommandLine : UserControl
    {
        private readonly Label m_prompt = new Label { Dock = DockStyle.Top, Height = 18, Text = "Command:" };
        private readonly TextBox m_text = new TextBox { Dock = DockStyle.Bottom, BorderStyle = BorderStyle.FixedSingle };
        private vdDocument m_doc;

        public vdCommandLine()
        {
            Height = 42;
            Controls.Add(m_text);
            Controls.Add(m_prompt);
            m_text.KeyDown += (s, e) => { if (TakeKey(e.KeyCode)) { e.Handled = true; e.SuppressKeyPress = true; } };
        }

        public event CommandExecuteEventHandler CommandExecute;
        public bool ProcessKeyMessages { get; set; }

        public void SelectDocument(vdDocument doc)
        {
            m_doc = doc;
            if (doc != null) doc.PromptSink = s => m_prompt.Text = s;
        }

        /// <summary>True when the commands file exists; the stand-in reads no command table and passes every name it does not run itself to CommandExecute.</summary>
        public bool LoadCommands(string path, string fileName)
        {
            return File.Exists(Path.Combine(path ?? "", fileName ?? ""));
        }

        /// <summary>Runs a built-in command, then raises CommandExecute(name, built-in?, ref success).</summary>
        public void ExecuteCommand(string command)
        {
            if (string.IsNullOrEmpty(command)) return;
            bool builtIn = m_doc != null && m_doc.RunBuiltInCommand(command);
            bool success = builtIn;
            if (CommandExecute != null) CommandExecute(command, builtIn, ref success);
        }

        /// <summary>Runs the command once the current message has been handled (at once when there is no window yet); an
        /// exception it raises goes to Application.ThreadException, which Mono does not do for BeginInvoke by itself.</summary>
        public void PostExecuteCommand(string command)
        {
            if (IsHandleCreated && !IsDisposed) BeginInvoke(new Action<string>(c => { try { ExecuteCommand(c); } catch (Exception ex) { Application.OnThreadException(ex); } }), command);
            else ExecuteCommand(command);
        }

        /// <summary>A WM_KEYDOWN (256) replayed from the drawing view; true when the line used it.</summary>
        public bool vdProcessKeyMessage(ref Message msg)
        {
            if (msg.Msg != 256) return false;
            Keys key = (Keys)(int)msg.WParam;
            if (TakeKey(key)) return true;
            char c = KeyChar(key);
            if (c == '\0') return false;
            m_text.AppendText(c.ToString());
            return true;
        }

        private static char KeyChar(Keys key)
        {
            if (key >= Keys.A && key <= Keys.Z) return (char)('A' + (key - Keys.A));
            if (key >= Keys.D0 && key <= Keys.D9) return (char)('0' + (key - Keys.D0));
            if (key >= Keys.NumPad0 && key <= Keys.NumPad9) return (char)('0' + (key - Keys.NumPad0));
            switch (key)
            {
                case Keys.Space: return ' ';
                case Keys.Oemcomma: return ',';
                case Keys.OemPeriod: case Keys.Decimal: return '.';
                case Keys.OemMinus: case Keys.Subtract: return '-';
            }
            return '\0';
        }

        private bool TakeKey(Keys key)
        {
            if (key == Keys.Escape)
            {
                m_text.Clear();
                if (m_doc != null) m_doc.ActionUtility.CancelPending();
                return true;
            }
            if (key == Keys.Back && m_text.TextLength > 0 && !m_text.Focused) { m_text.Text = m_text.Text.Substring(0, m_text.TextLength - 1); return true; }
            if (key != Keys.Enter) return false;
            string text = m_text.Text.Trim();
            m_text.Clear();
            if (m_doc != null && m_doc.CommandAction.OpenLoops > 0) m_doc.SendCommandActionString(text);
            else ExecuteCommand(text);
            return true;
        }
    }
}

namespace VectorDraw.Professional.Dialogs
{
    public class frmLayoutPrintManager
    {
        /// <summary>Prints the layout's extents fitted to the page chosen in the print dialog.</summary>
        public static DialogResult Show(vdDocument document, bool showPreview, bool a, bool b, string title)
        {
            // showPreview, a and b are ignored, and VectorDraw's print manager form never appears:
            // only the system print dialog is shown, and the layout prints at once on OK.
            using (PrintDocument pd = new PrintDocument())
            using (PrintDialog dlg = new PrintDialog { Document = pd, UseEXDialog = true })
            {
                pd.DocumentName = title ?? "";
                if (dlg.ShowDialog() != DialogResult.OK) return DialogResult.Cancel;
                pd.PrintPage += (s, e) =>
                    document.Model.RenderToGraphics(e.Graphics, null, e.MarginBounds.Width, e.MarginBounds.Height);
                pd.Print();
                return DialogResult.OK;
            }
        }
    }
}

namespace vdPropertyGrid
{
    public class vdPropertyGrid : PropertyGrid
    {
        public bool ReadOnly { get { return !Enabled; } set { Enabled = !value; } }
        /// <summary>
        /// Only stored: this grid is a plain PropertyGrid and shows no combo box of the selected
        /// items, whatever the value, unlike VectorDraw's grid.
        /// </summary>
        public bool ShowSelectedItemComboBox { get; set; }
    }
}

namespace vdScrollableControl
{
    using VectorDraw.Professional.Control;

    /// <summary>The drawing view wrapped with its rulers.</summary>
    public class vdScrollableControl : UserControl
    {
        /// <summary>
        /// The ruler settings are only stored: this stub draws no ruler around the view, while
        /// VectorDraw's scrollable control draws its rulers from these values.
        /// </summary>
        public class vdRuler
        {
            public enum SizePercentage { Percentage75 = 75 }
            public Color BackColor { get; set; }
            public Color CursorColor { get; set; }
            public Color TextColor { get; set; }
            public int ExponentialLimit { get; set; }
            public string TextFontFile { get; set; }
            public SizePercentage TextSize { get; set; }
            public bool Visible { get; set; }
            public int Width { get; set; }
        }

        public vdScrollableControl()
        {
            BaseControl = new VectorDrawBaseControl { Dock = DockStyle.Fill };
            Controls.Add(BaseControl);
        }

        public VectorDrawBaseControl BaseControl { get; private set; }
        public vdRuler RulerObject { get; } = new vdRuler();
        /// <summary>
        /// Only stored: no layout popup menu is shown in this stub, unlike VectorDraw's control,
        /// which shows one when this is on.
        /// </summary>
        public bool ShowLayoutPopupMenu { get; set; }

        /// <summary>The stand-in view has no scroll bars or layout tabs to show.</summary>
        public void SetShowHscroll(bool show) { }
        public void SetShowVscroll(bool show) { }
        public void SetShowLayoutTab(bool show) { }
    }
}
