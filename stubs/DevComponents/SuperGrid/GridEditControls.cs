// Stand-in for DevComponents DotNetBar SuperGrid, written from the program's callers: IGridCellEditControl and the cell edit controls.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid.Style;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;

namespace DevComponents.DotNetBar.SuperGrid
{
    /// <summary>What the grid needs from a control that edits (and renders) a cell.</summary>
    public interface IGridCellEditControl
    {
        /// <summary>
        /// This stub declares only these members. SuperGrid's IGridCellEditControl has more,
        /// EditorPanel among them, which callers of this stub cannot use.
        /// </summary>
        GridCell EditorCell { get; set; }
        object EditorValue { get; set; }
        bool EditorValueChanged { get; set; }
        string EditorFormattedValue { get; }
        Type EditorValueType { get; }
        void InitializeContext(GridCell cell, CellVisualStyle style);
        bool BeginEdit(bool selectAll);
        bool EndEdit();
        bool CancelEdit();
        void CellRender(Graphics g);
    }

    public class EditorPanel : Control
    {
    }

    /// <summary>Shared state of the edit controls: the cell, the value-changed flag and programmatic loads that are not user edits.</summary>
    internal sealed class EditorCore
    {
        private readonly IGridCellEditControl _Owner;
        private readonly Func<object> _Get;
        private readonly Action<object> _Set;
        private bool _Loading;
        public GridCell Cell;
        public bool Changed;

        public EditorCore(IGridCellEditControl owner, Func<object> get, Action<object> set)
        {
            _Owner = owner;
            _Get = get;
            _Set = set;
        }

        public void Edited(object sender, EventArgs e)
        {
            if (_Loading || Cell == null || !((Control)_Owner).Visible) return;
            Changed = true;
            Cell.SetEditorDirty(_Owner);
        }

        public object Value
        {
            get { return _Get(); }
            set
            {
                _Loading = true;
                try { _Set(value); }
                finally { _Loading = false; }
            }
        }

        public void Init(GridCell cell, CellVisualStyle style)
        {
            Cell = cell;
            Value = cell.Value;
            Control c = (Control)_Owner;
            if (style != null && style.Font != null) c.Font = style.Font;
            Changed = false;
        }

        public static bool TryParse(string s, out double v)
        {
            s = (s ?? "").Trim();
            return double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out v)
                || double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v);
        }

        public static bool IsNull(object v) { return v == null || v == DBNull.Value || (v is string && ((string)v).Length == 0); }
    }

    public class GridTextBoxXEditControl : TextBoxX, IGridCellEditControl
    {
        private readonly EditorCore _Core;

        public GridTextBoxXEditControl()
        {
            _Core = new EditorCore(this, () => Text, v => Text = Convert.ToString(v, CultureInfo.CurrentCulture));
            TextChanged += _Core.Edited;
        }

        public GridCell EditorCell { get { return _Core.Cell; } set { _Core.Cell = value; } }
        public virtual object EditorValue { get { return _Core.Value; } set { _Core.Value = value; } }
        public bool EditorValueChanged { get { return _Core.Changed; } set { _Core.Changed = value; } }
        public virtual string EditorFormattedValue { get { return Text; } }
        public virtual Type EditorValueType { get { return typeof(string); } }
        public virtual void InitializeContext(GridCell cell, CellVisualStyle style) { _Core.Init(cell, style); }
        public virtual bool BeginEdit(bool selectAll) { if (selectAll) SelectAll(); else Select(TextLength, 0); return true; }
        public virtual bool EndEdit() { return true; }
        public virtual bool CancelEdit() { return true; }
        public virtual void CellRender(Graphics g) { if (_Core.Cell != null) _Core.Cell.CellRender(this, g); }
    }

    public class GridLabelXEditControl : LabelX, IGridCellEditControl
    {
        private readonly EditorCore _Core;

        public GridLabelXEditControl()
        {
            _Core = new EditorCore(this, () => Text, v => Text = Convert.ToString(v, CultureInfo.CurrentCulture));
            WordWrap = true;
        }

        public GridCell EditorCell { get { return _Core.Cell; } set { _Core.Cell = value; } }
        public virtual object EditorValue { get { return _Core.Value; } set { _Core.Value = value; } }
        public bool EditorValueChanged { get { return _Core.Changed; } set { _Core.Changed = value; } }
        public virtual string EditorFormattedValue { get { return Text; } }
        public virtual Type EditorValueType { get { return typeof(string); } }
        public virtual void InitializeContext(GridCell cell, CellVisualStyle style) { _Core.Init(cell, style); }
        public virtual bool BeginEdit(bool selectAll) { return true; }
        public virtual bool EndEdit() { return true; }
        public virtual bool CancelEdit() { return true; }
        public virtual void CellRender(Graphics g) { if (_Core.Cell != null) _Core.Cell.CellRender(this, g); }
    }

    public class GridDoubleInputEditControl : DoubleInput, IGridCellEditControl
    {
        private readonly EditorCore _Core;
        private bool _Typed;

        public GridDoubleInputEditControl()
        {
            _Core = new EditorCore(this, GetValue, v => { _Typed = false; Value = EditorCore.IsNull(v) ? 0 : Convert.ToDouble(v, CultureInfo.CurrentCulture); });
            ValueChanged += (s, e) => { _Typed = false; _Core.Edited(s, e); };
            TextChanged += (s, e) => { if (Visible) _Typed = true; _Core.Edited(s, e); };
        }

        private object GetValue()
        {
            double v;
            if (_Typed && string.IsNullOrWhiteSpace(Text)) return 0d;
            if (_Typed && EditorCore.TryParse(Text, out v)) Value = v;
            _Typed = false;
            return Value;
        }

        public GridCell EditorCell { get { return _Core.Cell; } set { _Core.Cell = value; } }
        public virtual object EditorValue { get { return _Core.Value; } set { _Core.Value = value; } }
        public bool EditorValueChanged { get { return _Core.Changed; } set { _Core.Changed = value; } }
        public virtual string EditorFormattedValue { get { return Text; } }
        public virtual Type EditorValueType { get { return typeof(double); } }
        public virtual void InitializeContext(GridCell cell, CellVisualStyle style) { _Core.Init(cell, style); }
        public virtual bool BeginEdit(bool selectAll) { return true; }
        public virtual bool EndEdit() { return true; }
        public virtual bool CancelEdit() { return true; }
        public virtual void CellRender(Graphics g) { if (_Core.Cell != null) _Core.Cell.CellRender(this, g); }
    }

    public class GridIntegerInputEditControl : IntegerInput, IGridCellEditControl
    {
        private readonly EditorCore _Core;
        private bool _Typed;

        public GridIntegerInputEditControl()
        {
            _Core = new EditorCore(this, GetValue, v => { _Typed = false; Value = EditorCore.IsNull(v) ? 0 : Convert.ToInt32(v, CultureInfo.CurrentCulture); });
            ValueChanged += (s, e) => { _Typed = false; _Core.Edited(s, e); };
            TextChanged += (s, e) => { if (Visible) _Typed = true; _Core.Edited(s, e); };
        }

        private object GetValue()
        {
            double v;
            if (_Typed && EditorCore.TryParse(Text, out v)) Value = (int)Math.Round(Math.Max(int.MinValue, Math.Min(int.MaxValue, v)));
            _Typed = false;
            return Value;
        }

        public GridCell EditorCell { get { return _Core.Cell; } set { _Core.Cell = value; } }
        public virtual object EditorValue { get { return _Core.Value; } set { _Core.Value = value; } }
        public bool EditorValueChanged { get { return _Core.Changed; } set { _Core.Changed = value; } }
        public virtual string EditorFormattedValue { get { return Text; } }
        public virtual Type EditorValueType { get { return typeof(int); } }
        public virtual void InitializeContext(GridCell cell, CellVisualStyle style) { _Core.Init(cell, style); }
        public virtual bool BeginEdit(bool selectAll) { return true; }
        public virtual bool EndEdit() { return true; }
        public virtual bool CancelEdit() { return true; }
        public virtual void CellRender(Graphics g) { if (_Core.Cell != null) _Core.Cell.CellRender(this, g); }
    }

    public class GridCheckBoxXEditControl : CheckBoxX, IGridCellEditControl
    {
        private readonly EditorCore _Core;

        public GridCheckBoxXEditControl()
        {
            _Core = new EditorCore(this, () => Checked, v => Checked = v is bool ? (bool)v : !EditorCore.IsNull(v) && string.Equals(Convert.ToString(v, CultureInfo.InvariantCulture), "true", StringComparison.OrdinalIgnoreCase));
            CheckedChanged += _Core.Edited;
            Text = "";
        }

        public GridCell EditorCell { get { return _Core.Cell; } set { _Core.Cell = value; } }
        public virtual object EditorValue { get { return _Core.Value; } set { _Core.Value = value; } }
        public bool EditorValueChanged { get { return _Core.Changed; } set { _Core.Changed = value; } }
        public virtual string EditorFormattedValue { get { return Checked.ToString(); } }
        public virtual Type EditorValueType { get { return typeof(bool); } }
        public virtual void InitializeContext(GridCell cell, CellVisualStyle style) { _Core.Init(cell, style); BackColor = SystemColors.Window; }
        public virtual bool BeginEdit(bool selectAll) { return true; }
        public virtual bool EndEdit() { return true; }
        public virtual bool CancelEdit() { return true; }
        public virtual void CellRender(Graphics g) { if (_Core.Cell != null) _Core.Cell.CellRender(this, g); }
    }

    public class GridComboBoxExEditControl : ComboBoxEx, IGridCellEditControl
    {
        private readonly EditorCore _Core;

        public GridComboBoxExEditControl()
        {
            _Core = new EditorCore(this, GetValue, SetValue);
            TextChanged += _Core.Edited;
            SelectedIndexChanged += _Core.Edited;
        }

        public string DropDownColumns { get; set; }
        public string DropDownColumnsHeaders { get; set; }
        public bool EnablePopupResize { get; set; }
        public bool PopupCloseButtonVisible { get; set; }

        private object GetValue()
        {
            if (!string.IsNullOrEmpty(ValueMember) && SelectedIndex >= 0) return SelectedValue;
            if (DropDownStyle == ComboBoxStyle.DropDownList && SelectedItem != null && string.IsNullOrEmpty(DisplayMember) && DataSource == null) return SelectedItem;
            return Text;
        }

        private void SetValue(object v)
        {
            if (!string.IsNullOrEmpty(ValueMember) && !EditorCore.IsNull(v)) { SelectedValue = v; return; }
            string s = Convert.ToString(v, CultureInfo.CurrentCulture);
            int i = FindStringExact(s);
            if (i >= 0) SelectedIndex = i;
            else if (DropDownStyle != ComboBoxStyle.DropDownList) { SelectedIndex = -1; Text = s; }
        }

        public GridCell EditorCell { get { return _Core.Cell; } set { _Core.Cell = value; } }
        public virtual object EditorValue { get { return _Core.Value; } set { _Core.Value = value; } }
        public bool EditorValueChanged { get { return _Core.Changed; } set { _Core.Changed = value; } }
        public virtual string EditorFormattedValue { get { return Text; } }
        public virtual Type EditorValueType { get { return typeof(object); } }
        public virtual void InitializeContext(GridCell cell, CellVisualStyle style) { _Core.Init(cell, style); }
        public virtual bool BeginEdit(bool selectAll) { if (selectAll && DropDownStyle != ComboBoxStyle.DropDownList) SelectAll(); return true; }
        public virtual bool EndEdit() { return true; }
        public virtual bool CancelEdit() { return true; }
        public virtual void CellRender(Graphics g) { if (_Core.Cell != null) _Core.Cell.CellRender(this, g); }
    }

    public class GridDateTimeInputEditControl : DateTimeInput, IGridCellEditControl
    {
        private readonly EditorCore _Core;

        public GridDateTimeInputEditControl()
        {
            _Core = new EditorCore(this, () => Value, v => { if (v is DateTime) Value = (DateTime)v; });
            ValueChanged += _Core.Edited;
        }

        public GridCell EditorCell { get { return _Core.Cell; } set { _Core.Cell = value; } }
        public virtual object EditorValue { get { return _Core.Value; } set { _Core.Value = value; } }
        public bool EditorValueChanged { get { return _Core.Changed; } set { _Core.Changed = value; } }
        public virtual string EditorFormattedValue { get { return Text; } }
        public virtual Type EditorValueType { get { return typeof(DateTime); } }
        public virtual void InitializeContext(GridCell cell, CellVisualStyle style) { _Core.Init(cell, style); }
        public virtual bool BeginEdit(bool selectAll) { return true; }
        public virtual bool EndEdit() { return true; }
        public virtual bool CancelEdit() { return true; }
        public virtual void CellRender(Graphics g) { if (_Core.Cell != null) _Core.Cell.CellRender(this, g); }
    }

    public class GridDateTimePickerEditControl : DateTimePicker, IGridCellEditControl
    {
        private readonly EditorCore _Core;

        public GridDateTimePickerEditControl()
        {
            _Core = new EditorCore(this, () => Value, v => { if (v is DateTime) Value = (DateTime)v; });
            ValueChanged += _Core.Edited;
        }

        public GridCell EditorCell { get { return _Core.Cell; } set { _Core.Cell = value; } }
        public virtual object EditorValue { get { return _Core.Value; } set { _Core.Value = value; } }
        public bool EditorValueChanged { get { return _Core.Changed; } set { _Core.Changed = value; } }
        public virtual string EditorFormattedValue { get { return Text; } }
        public virtual Type EditorValueType { get { return typeof(DateTime); } }
        public virtual void InitializeContext(GridCell cell, CellVisualStyle style) { _Core.Init(cell, style); }
        public virtual bool BeginEdit(bool selectAll) { return true; }
        public virtual bool EndEdit() { return true; }
        public virtual bool CancelEdit() { return true; }
        public virtual void CellRender(Graphics g) { if (_Core.Cell != null) _Core.Cell.CellRender(this, g); }
    }

    public class GridNumericUpDownEditControl : NumericUpDown, IGridCellEditControl
    {
        private readonly EditorCore _Core;

        public GridNumericUpDownEditControl()
        {
            _Core = new EditorCore(this, () => Value, v => Value = Math.Max(Minimum, Math.Min(Maximum, EditorCore.IsNull(v) ? 0 : Convert.ToDecimal(v, CultureInfo.CurrentCulture))));
            ValueChanged += _Core.Edited;
        }

        public GridCell EditorCell { get { return _Core.Cell; } set { _Core.Cell = value; } }
        public virtual object EditorValue { get { return _Core.Value; } set { _Core.Value = value; } }
        public bool EditorValueChanged { get { return _Core.Changed; } set { _Core.Changed = value; } }
        public virtual string EditorFormattedValue { get { return Text; } }
        public virtual Type EditorValueType { get { return typeof(decimal); } }
        public virtual void InitializeContext(GridCell cell, CellVisualStyle style) { _Core.Init(cell, style); }
        public virtual bool BeginEdit(bool selectAll) { if (selectAll) Select(0, Text.Length); return true; }
        public virtual bool EndEdit() { return true; }
        public virtual bool CancelEdit() { return true; }
        public virtual void CellRender(Graphics g) { if (_Core.Cell != null) _Core.Cell.CellRender(this, g); }
    }

    public class GridSwitchButtonEditControl : SwitchButton, IGridCellEditControl
    {
        private readonly EditorCore _Core;

        public GridSwitchButtonEditControl()
        {
            _Core = new EditorCore(this, () => Value, v => Value = v is bool ? (bool)v : "Y".Equals(v) || string.Equals(Convert.ToString(v, CultureInfo.InvariantCulture), "true", StringComparison.OrdinalIgnoreCase));
            ValueChanged += _Core.Edited;
        }

        public GridCell EditorCell { get { return _Core.Cell; } set { _Core.Cell = value; } }
        public virtual object EditorValue { get { return _Core.Value; } set { _Core.Value = value; } }
        public bool EditorValueChanged { get { return _Core.Changed; } set { _Core.Changed = value; } }
        public virtual string EditorFormattedValue { get { return Value ? OnText : OffText; } }
        public virtual Type EditorValueType { get { return typeof(bool); } }
        public virtual void InitializeContext(GridCell cell, CellVisualStyle style) { _Core.Init(cell, style); }
        public virtual bool BeginEdit(bool selectAll) { return true; }
        public virtual bool EndEdit() { return true; }
        public virtual bool CancelEdit() { return true; }
        public virtual void CellRender(Graphics g) { if (_Core.Cell != null) _Core.Cell.CellRender(this, g); }
    }

    /// <summary>Shows an image (an Image value, or an index into ImageList); read-only.</summary>
    public class GridImageEditControl : Control, IGridCellEditControl
    {
        private readonly EditorCore _Core;
        private object _Value;

        public GridImageEditControl()
        {
            _Core = new EditorCore(this, () => _Value, v => { _Value = v; Invalidate(); });
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = SystemColors.Window;
        }

        public ImageList ImageList { get; set; }
        public ImageSizeMode ImageSizeMode { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            SuperGridControl.PaintImageValue(e.Graphics, this, _Value, ClientRectangle);
        }

        public GridCell EditorCell { get { return _Core.Cell; } set { _Core.Cell = value; } }
        public virtual object EditorValue { get { return _Core.Value; } set { _Core.Value = value; } }
        public bool EditorValueChanged { get { return _Core.Changed; } set { _Core.Changed = value; } }
        public virtual string EditorFormattedValue { get { return ""; } }
        public virtual Type EditorValueType { get { return typeof(Image); } }
        public virtual void InitializeContext(GridCell cell, CellVisualStyle style) { _Core.Init(cell, style); }
        public virtual bool BeginEdit(bool selectAll) { return true; }
        public virtual bool EndEdit() { return true; }
        public virtual bool CancelEdit() { return true; }
        public virtual void CellRender(Graphics g) { if (_Core.Cell != null) SuperGridControl.PaintImageValue(g, this, _Core.Cell.Value, _Core.Cell.Bounds); }
    }
}
