using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace MIRITIA.Components.Grid
{
    [ToolboxItem(false)]
    public class GridClipEditControl : ClipControl, IGridCellEditControl
    {
        private GridCell _Cell;
        private EditorPanel _EditorPanel;
        private Bitmap _EditorCellBitmap;
        private bool _ValueChanged;
        private bool _SuspendUpdate;
        private StretchBehavior _StretchBehavior = StretchBehavior.Both; 

        public GridClipEditControl() : base()
        {
            // The play button is kept from toggling or expanding on click, so a click only raises
            // Click and BtnPlayClick decides what happens.
            this.btnPlay.AutoCheckOnClick = false;
            this.btnPlay.AutoExpandOnClick = false;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnPlay.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnPlay.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            // Derived editors react through the virtual handlers below. The base handlers do
            // nothing.
            this.btnPlay.Click += new EventHandler(BtnPlayClick);
            this.btnStop.Click += new EventHandler(BtnStopClick); 
        }

        protected virtual void BtnPlayClick(object sender, EventArgs e)
        {
        }

        protected virtual void BtnStopClick(object sender, EventArgs e)
        {
        }

        

        /// <summary>
        /// This handler is not wired to any event here. A derived class has to attach it to an
        /// event itself.
        /// </summary>
        protected virtual void ContentDoubleClick(object sender, EventArgs e)
        {
           
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The background comes from the cell rather than from the control, so the editor
            // blends into the grid row. This requires the editor cell to be set before the first
            // paint, or _Cell is null.
            _Cell.PaintEditorBackground(e, this);
        }

        public virtual string GetValue(object value)
        {
            GridPanel panel = _Cell.GridPanel;
            // Both a null reference and DBNull.Value (when the panel's NullValue is DBNull)
            // display as an empty string, so a missing value never shows as text such as "null".
            if (value == null || (panel.NullValue == NullValue.DBNull && value == System.DBNull.Value))
                return "";

            // The cast to string assumes that an expression cell always holds its expression as a
            // string; any other value type would throw here.
            if (_Cell.IsValueExpression)
                value = _Cell.GetExpValue((string)value);

            return Convert.ToString(value);
        }

        private void SetValue(string s)
        {
            this.Text = s;
        }

        #region IGridCellEditControl Members
        /// <summary>
        /// Specifies whether the editor can be interrupted by the grid.
        /// </summary>
        public bool CanInterrupt
        {
            get
            {
                // The grid may end this editor at any time. No pending input is protected, because
                // edits report no changes.
                return true;
            }
        }

        /// <summary>
        /// Returns editing settings for cell.
        /// </summary>
        public CellEditMode CellEditMode
        {
            get { return CellEditMode.InPlace; }
        }

        /// <summary>
        /// Specifies the cell that editor is used for.
        /// </summary>
        public GridCell EditorCell
        {
            get
            {
                return _Cell;
            }
            set
            {
                _Cell = value;
            }
        }

        /// <summary>
        /// Gets or sets cached bitmap from the SuperGrid painting process so it can be painted around zoomed editor control.
        /// </summary>
        public Bitmap EditorCellBitmap
        {
            get
            {
                return _EditorCellBitmap;
            }
            set
            {
                // The previous cached bitmap is disposed before it is replaced. Assigning the same
                // instance again would dispose the bitmap that is being kept.
                if (_EditorCellBitmap != null)
                    _EditorCellBitmap.Dispose();
                _EditorCellBitmap = value;
            }
        }

        /// <summary>
        /// Returns the cell formatted value for the user interface.
        /// </summary>
        public virtual string EditorFormattedValue
        {
            get
            {
                return this.Text;
            }
        }

        /// <summary>
        /// Gets or sets the editor panel that hosts the editor. This property is set automatically by the grid.
        /// </summary>
        public EditorPanel EditorPanel
        {
            get
            {
                return _EditorPanel;
            }
            set
            {
                _EditorPanel = value;
            }
        }

        /// <summary>
        /// Gets or sets the current value for the editor.
        /// </summary>
        public virtual object EditorValue
        {
            get
            {
                return this.Text;
            }
            set
            {
                // The value is stored only as display text, so EditorValue returns a string even
                // when a non-string value was assigned.
                this.SetValue(this.GetValue(value));
            }
        }

        /// <summary>
        /// Gets or sets the flag indicating whether value in the control has been modified.
        /// </summary>
        public virtual bool EditorValueChanged
        {
            get
            {
                return _ValueChanged;
            }
            set
            {
                // The cell is marked dirty only on the false-to-true transition. Setting true
                // twice notifies once, and clearing the flag never notifies the cell.
                if(_ValueChanged!=value)
                {
                    _ValueChanged = value;
                    if (value)
                        this._Cell.SetEditorDirty(this);
                }
            }
        }
        
        /// <summary>
        /// Gets the type of the editor's EditorValue.
        /// </summary>
        public virtual Type EditorValueType
        {
            get
            {
                return typeof(string);
            }
        }

        /// <summary>
        /// Specifies how actual editor is sized to fit grid cell.
        /// </summary>
        public virtual StretchBehavior StretchBehavior
        {
            get { return _StretchBehavior; }
            set { _StretchBehavior = value; }
        }

        /// <summary>
        /// Set to true to suspend editor controls change notifications to the grid.
        /// </summary>
        public bool SuspendUpdate
        {
            get
            {
                return _SuspendUpdate;
            }
            set
            {
                _SuspendUpdate = value;
            }
        }

        /// <summary>
        /// Specifies how grid is notified about value change in the editor control.
        /// </summary>
        public virtual ValueChangeBehavior ValueChangeBehavior
        {
            get
            {
                // Value changes only invalidate the rendered cell and do not trigger re-layout.
                return ValueChangeBehavior.InvalidateRender;
            }
        }

        /// <summary>
        /// Initializes the editor control with the content for editing. Called from the grid automatically.
        /// </summary>
        /// <param name="cell">Specifies the cells that is being edited.</param>
        /// <param name="style"></param>
        public virtual void InitializeContext(GridCell cell, CellVisualStyle style)
        {
            _Cell = cell;
            this.SetValue(this.GetValue(_Cell.Value));
            // A read-only cell disables the whole control, including the play and stop buttons.
            this.Enabled = !_Cell.ReadOnly;
            this.Font = style.Font;
            this.ForeColor = style.TextColor;
            // The flag is reset through the field rather than the property. Reinitialising for a
            // new cell therefore never calls SetEditorDirty on it.
            _ValueChanged = false;
        }

        /// <summary>
        /// Gets the proposed visual control size for the given text and cell style when editing the cell.
        /// </summary>
        /// <param name="g">Graphics used by the grid control that can be used to measure target size.</param>
        /// <param name="cell">Specifies the cell that is being edited.</param>
        /// <param name="style">Cell style that should be used to measure target dimensions</param>
        /// <param name="constraintSize">The maxmium size editor can take.</param>
        public virtual Size GetProposedSize(Graphics g, GridCell cell, CellVisualStyle style, Size constraintSize)
        {
            // The editor keeps its own size and ignores the text, style and constraint size.
            // Fitting to the cell depends on StretchBehavior, which defaults to Both.
            return this.Size;
        }

        /// <summary>
        /// Begins the edit operation.
        /// </summary>
        /// <param name="selectAll">True if text in editor should be automatically selected on activation.</param>
        public virtual bool BeginEdit(bool selectAll)
        {
            // Returning false from BeginEdit, EndEdit and CancelEdit leaves the value text
            // unchanged by edit actions. Derived editors override these to take part in editing.
            return false;
        }

        /// <summary>
        /// Called to end the edit operation.
        /// </summary>
        public virtual bool EndEdit()
        {
            return false;
        }

        /// <summary>
        ///  Cancels edit operation.
        /// </summary>
        public virtual bool CancelEdit()
        {
            return false;
        }

        /// <summary>
        /// Called by the grid so the editor can render itself into provided Graphics. 
        /// </summary>
        public virtual void CellRender(Graphics g)
        {
            // Rendering is delegated to the cell, which draws this control into the grid's
            // Graphics when it is not live-hosted.
            _Cell.CellRender(this, g);
        }

        /// <summary>
        /// Called to notify the editor that key was pressed.
        /// </summary>
        /// <param name="e"></param>
        public virtual void CellKeyDown(KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        /// <summary>
        /// Returns true if this control wants the specified key, false otherwise.
        /// </summary>
        /// <param name="key">Key to check.</param>
        /// <param name="gridWantsKey">Specifies whether grid wants the key True or False.</param>
        /// <returns>True if control wants the key, otherwise false.</returns>
        public virtual bool WantsInputKey(Keys key, bool gridWantsKey)
        {
            // The control takes only the keys that the grid does not want, so grid navigation keys
            // always go to the grid.
            return !gridWantsKey;
        }

        /// <summary>
        /// Called when mouse is moved over the editor cell.
        /// </summary>
        /// <param name="e">Event args containing mouse coordinates.</param>
        public virtual void OnCellMouseMove(MouseEventArgs e)
        {
            this.OnMouseMove(e);
        }

        /// <summary>
        /// Called when mouse enters the bounds of the editor cell.
        /// </summary>
        /// <param name="e">Event args.</param>
        public virtual void OnCellMouseEnter(EventArgs e)
        {
            this.OnMouseEnter(e);
        }

        /// <summary>
        /// Called when mouse leaves the bounds of the editor cell.
        /// </summary>
        /// <param name="e">Event args.</param>
        public virtual void OnCellMouseLeave(EventArgs e)
        {
            // On mouse leave the control repaints instead of raising MouseLeave, which clears
            // hover visuals without notifying MouseLeave handlers.
            this.Refresh();
        }

        /// <summary>
        /// Called when mouse click occurs in the editor cell bounds or child cell controls bounds hosted by the editor cell.
        /// </summary>
        /// <param name="e">Event args containing mouse coordinates.</param>
        public virtual void OnCellMouseUp(MouseEventArgs e)
        {
            this.OnMouseUp(e);
        }

        /// <summary>
        /// Called when mouse down occurs in the editor cell bounds or child cell controls bounds hosted by the editor cell.
        /// </summary>
        /// <param name="e">Event args containing mouse coordinates.</param>
        public virtual void OnCellMouseDown(MouseEventArgs e)
        {
            this.OnMouseDown(e);
        }
        #endregion

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GridClipEditControl));
            this.SuspendLayout();
            // 
            // GridClipEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "GridClipEditControl";
            this.ResumeLayout(false);

        }
    }
}
