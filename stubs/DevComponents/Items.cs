// Stand-in for DevComponents DotNetBar, written from the program's callers: items, commands and item collections.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ItemPaintArgs
    {
        internal ItemPaintArgs(Graphics g) { Graphics = g; }
        public Graphics Graphics { get; private set; }
    }

    public class PopupOpenEventArgs : EventArgs
    {
    }

    public class DotNetBarManager : Component
    {
        public delegate void LocalizeStringEventHandler(object sender, LocalizeEventArgs e);
        public delegate void PopupOpenEventHandler(object sender, PopupOpenEventArgs e);
    }

    /// <summary>Base of every item: keeps its state and tells its views when that changes.</summary>
    [ToolboxItem(false)]
    public class BaseItem : Component
    {
        private string m_text = "";
        private bool m_visible = true, m_enabled = true;
        private Command m_command;

        public BaseItem() { SubItems = new SubItemsCollection(this); }
        public BaseItem(string name) : this() { Name = name; }
        public BaseItem(string name, string text) : this(name) { m_text = text ?? ""; }

        internal event EventHandler Changed;
        internal SubItemsCollection OwnerCollection;
        internal string SuperTooltipText;
        internal Control View;

        public string Name { get; set; }
        public object Tag { get; set; }
        public bool BeginGroup { get; set; }
        public string Tooltip { get; set; }
        public bool GlobalItem { get; set; }
        public string KeyTips { get; set; }
        public SubItemsCollection SubItems { get; private set; }
        internal BaseItem Parent { get { return OwnerCollection?.Owner as BaseItem; } }

        /// <summary>The control that shows the item, or its nearest container's one.</summary>
        internal Control ContainerControl
        {
            get
            {
                for (SubItemsCollection c = OwnerCollection; c != null;)
                {
                    if (c.Owner is Control) return (Control)c.Owner;
                    BaseItem p = c.Owner as BaseItem;
                    if (p == null) return null;
                    c = p.OwnerCollection;
                }
                return null;
            }
        }

        public virtual string Text
        {
            get { return m_text; }
            set { if (m_text != value) { m_text = value ?? ""; OnChanged(); } }
        }

        public virtual bool Visible
        {
            get { return m_visible; }
            set { if (m_visible != value) { m_visible = value; OnChanged(); } }
        }

        public virtual bool Enabled
        {
            get { return m_enabled; }
            set { if (m_enabled != value) { m_enabled = value; OnChanged(); } }
        }

        public Command Command
        {
            get { return m_command; }
            set
            {
                if (m_command == value) return;
                m_command?.Items.Remove(this);
                m_command = value;
                if (m_command != null) { m_command.Items.Add(this); m_command.ApplyTo(this); }
            }
        }

        public event EventHandler Click;
        public event EventHandler GotFocus;
        public event EventHandler LostFocus;

        /// <summary>Size of the item as shown.</summary>
        public virtual Size Size
        {
            // The size is taken from the hosting View control when there is one that is not
            // disposed. Otherwise it is DefaultSize: 24 by 24 for a plain item, or a button's
            // FixedSize when that is set. DotNetBar instead measures each item from its text,
            // image and style.
            get
            {
                if (View != null && !View.IsDisposed) return View.Size;
                return DefaultSize;
            }
        }

        internal virtual Size DefaultSize { get { return new Size(24, 24); } }

        /// <summary>
        /// Paint has an empty body in this stub, so no item draws anything through it. In
        /// DotNetBar, items render their own appearance in Paint.
        /// </summary>
        public virtual void Paint(ItemPaintArgs p) { }

        public void Focus() { if (View != null && View.CanFocus) View.Focus(); }

        public void Invalidate() { View?.Invalidate(); }

        public void Refresh() { OnChanged(); View?.Refresh(); }

        /// <summary>Closes the popups of the item and of all its sub-items.</summary>
        public static void CollapseAll(BaseItem item)
        {
            if (item == null) return;
            ButtonItem b = item as ButtonItem;
            if (b != null) b.ClosePopup();
            foreach (BaseItem s in item.SubItems) CollapseAll(s);
        }

        /// <summary>Clicks the item as the user would: toggles check state, raises Click and runs the command.</summary>
        internal void RaiseClick()
        {
            if (!Enabled) return;
            OnClick();
        }

        protected virtual void OnClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            m_command?.Execute(this);
            (ContainerControl as ItemControl)?.OnItemClick(this);
        }

        internal void RaiseGotFocus() { GotFocus?.Invoke(this, EventArgs.Empty); }
        internal void RaiseLostFocus() { LostFocus?.Invoke(this, EventArgs.Empty); }

        protected internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        /// <summary>The items that share the top-level collection with this item, at any depth.</summary>
        internal IEnumerable<BaseItem> RootItems()
        {
            SubItemsCollection c = OwnerCollection;
            if (c == null) yield break;
            while (c.Owner is BaseItem && ((BaseItem)c.Owner).OwnerCollection != null) c = ((BaseItem)c.Owner).OwnerCollection;
            foreach (BaseItem i in c.Flatten()) yield return i;
        }

        internal virtual BaseItem CopyItem()
        {
            BaseItem b = (BaseItem)Activator.CreateInstance(GetType());
            CopyTo(b);
            return b;
        }

        protected virtual void CopyTo(BaseItem b)
        {
            b.m_text = m_text; b.m_visible = m_visible; b.m_enabled = m_enabled; b.Tag = Tag; b.Name = Name;
            b.BeginGroup = BeginGroup; b.Tooltip = Tooltip; b.Command = Command;
        }

        public override string ToString() { return string.IsNullOrEmpty(Text) ? (Name ?? GetType().Name) : Text; }
    }

    public class SubItemsCollection : CollectionBase
    {
        private List<BaseItem> m_clearing;
        internal SubItemsCollection(object owner) { Owner = owner; }
        internal object Owner { get; private set; }
        internal event EventHandler CollectionChanged;
        private int m_suspend;

        public BaseItem this[int index] { get { return (BaseItem)List[index]; } set { List[index] = value; } }

        public BaseItem this[string name]
        {
            get
            {
                foreach (BaseItem i in List) if (i.Name == name) return i;
                return null;
            }
        }

        public int Add(BaseItem item) { return List.Add(item); }

        public void AddRange(BaseItem[] items)
        {
            m_suspend++;
            try { foreach (BaseItem i in items) List.Add(i); }
            finally { m_suspend--; }
            Raise();
        }

        public void Insert(int index, BaseItem item) { List.Insert(index, item); }
        public void Remove(BaseItem item) { if (List.Contains(item)) List.Remove(item); }

        public void RemoveRange(BaseItem[] items)
        {
            m_suspend++;
            try { foreach (BaseItem i in items) Remove(i); }
            finally { m_suspend--; }
            Raise();
        }

        public int IndexOf(BaseItem item) { return List.IndexOf(item); }
        internal bool Contains(BaseItem item) { return List.Contains(item); }

        internal IEnumerable<BaseItem> Flatten()
        {
            foreach (BaseItem i in List)
            {
                yield return i;
                foreach (BaseItem s in i.SubItems.Flatten()) yield return s;
            }
        }

        protected override void OnInsertComplete(int index, object value)
        {
            BaseItem item = (BaseItem)value;
            if (item.OwnerCollection != null && item.OwnerCollection != this) item.OwnerCollection.Remove(item);
            item.OwnerCollection = this;
            Raise();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            BaseItem item = (BaseItem)value;
            if (item.OwnerCollection == this) item.OwnerCollection = null;
            Raise();
        }

        protected override void OnSetComplete(int index, object oldValue, object newValue)
        {
            OnRemoveComplete(index, oldValue);
            OnInsertComplete(index, newValue);
        }

        protected override void OnClear() { m_clearing = new List<BaseItem>(); foreach (BaseItem i in List) m_clearing.Add(i); }

        protected override void OnClearComplete()
        {
            if (m_clearing != null) foreach (BaseItem i in m_clearing) if (i.OwnerCollection == this) i.OwnerCollection = null;
            m_clearing = null;
            Raise();
        }

        protected override void OnValidate(object value)
        {
            if (!(value is BaseItem)) throw new ArgumentException("Only BaseItem objects can be added.");
        }

        private void Raise()
        {
            if (m_suspend > 0) return;
            CollectionChanged?.Invoke(this, EventArgs.Empty);
            (Owner as BaseItem)?.OnChanged();
        }
    }

    /// <summary>A command shared by items: its state goes to every item, and Executed runs with the clicked item as sender.</summary>
    public class Command : Component
    {
        private bool m_checked, m_enabled = true, m_visible = true;
        private string m_text;
        internal readonly List<BaseItem> Items = new List<BaseItem>();
        internal readonly List<Control> Controls = new List<Control>();

        public Command() { }
        public Command(IContainer container) { container?.Add(this); }

        public string Name { get; set; }
        public event EventHandler Executed;

        public string Text
        {
            get { return m_text; }
            set { m_text = value; foreach (BaseItem i in Items.ToArray()) i.Text = value; foreach (Control c in Controls) c.Text = value; }
        }

        public bool Checked
        {
            get { return m_checked; }
            set
            {
                m_checked = value;
                foreach (BaseItem i in Items.ToArray()) { ButtonItem b = i as ButtonItem; if (b != null) b.Checked = value; }
            }
        }

        public bool Enabled
        {
            get { return m_enabled; }
            set { m_enabled = value; foreach (BaseItem i in Items.ToArray()) i.Enabled = value; foreach (Control c in Controls) c.Enabled = value; }
        }

        public bool Visible
        {
            get { return m_visible; }
            set { m_visible = value; foreach (BaseItem i in Items.ToArray()) i.Visible = value; foreach (Control c in Controls) c.Visible = value; }
        }

        internal void ApplyTo(BaseItem item)
        {
            if (m_text != null) item.Text = m_text;
            item.Enabled = m_enabled;
            if (!m_visible) item.Visible = false;
        }

        internal void Execute(object sender) { Executed?.Invoke(sender, EventArgs.Empty); }
    }

    public class ShortcutsCollection : List<eShortcut> { }

    public class ButtonItem : BaseItem
    {
        private bool m_checked;
        private Image m_image;
        private ContextMenuStrip m_popup;

        public ButtonItem() { }
        public ButtonItem(string name) : base(name) { }
        public ButtonItem(string name, string text) : base(name, text) { }

        public bool AutoCheckOnClick { get; set; }
        public bool AutoExpandOnClick { get; set; }
        private eButtonStyle m_style;
        private Size m_fixedSize;
        private bool m_bold;
        private Color m_fore = Color.Empty;
        public eButtonStyle ButtonStyle { get { return m_style; } set { m_style = value; OnChanged(); } }
        public eButtonColor ColorTable { get; set; }
        public Size FixedSize { get { return m_fixedSize; } set { m_fixedSize = value; OnChanged(); } }
        public bool FontBold { get { return m_bold; } set { m_bold = value; OnChanged(); } }
        public bool HotFontBold { get; set; }
        public Color ForeColor { get { return m_fore; } set { m_fore = value; OnChanged(); } }
        public Size ImageFixedSize { get; set; }
        public int ImageIndex { get; set; } = -1;
        public eButtonImageListSelection ImageListSizeSelection { get; set; }
        public int ImagePaddingHorizontal { get; set; }
        public int ImagePaddingVertical { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public eItemAlignment ItemAlignment { get; set; }
        public eMenuVisibility MenuVisibility { get; set; }
        public string OptionGroup { get; set; }
        public Point PopupOffset { get; set; }
        public int PulseSpeed { get; set; }
        public ShapeDescriptor Shape { get; set; }
        public ShortcutsCollection Shortcuts { get; } = new ShortcutsCollection();
        public bool ShowSubItems { get; set; } = true;
        public bool SplitButton { get; set; }
        public bool Stretch { get; set; }
        public int SubItemsExpandWidth { get; set; }
        internal bool IsPulsing { get; private set; }

        public event EventHandler CheckedChanged;
        public event EventHandler PopupClose;
        public event DotNetBarManager.PopupOpenEventHandler PopupOpen;

        internal override Size DefaultSize { get { return FixedSize.IsEmpty ? new Size(24, 24) : FixedSize; } }

        public Image Image
        {
            get { return m_image; }
            set { m_image = value; OnChanged(); }
        }

        public virtual bool Checked
        {
            get { return m_checked; }
            set
            {
                if (m_checked == value) return;
                m_checked = value;
                if (value && !string.IsNullOrEmpty(OptionGroup))
                {
                    foreach (BaseItem i in RootItems())
                    {
                        ButtonItem b = i as ButtonItem;
                        if (b != null && b != this && b.Checked && b.OptionGroup == OptionGroup) b.Checked = false;
                    }
                }
                OnChanged();
                OnCheckedChanged(EventArgs.Empty);
                (ContainerControl as ItemControl)?.OnItemCheckedChanged(this);
            }
        }

        protected virtual void OnCheckedChanged(EventArgs e) { CheckedChanged?.Invoke(this, e); }

        protected override void OnClick()
        {
            if (AutoCheckOnClick || !string.IsNullOrEmpty(OptionGroup))
            {
                if (!string.IsNullOrEmpty(OptionGroup)) Checked = true;
                else Checked = !Checked;
            }
            base.OnClick();
        }

        /// <summary>True while the popup of the sub-items is shown.</summary>
        public virtual bool Expanded
        {
            get { return m_popup != null && m_popup.Visible; }
            set
            {
                if (value == Expanded) return;
                if (value)
                {
                    Control c = View ?? ContainerControl;
                    if (c != null && !c.IsDisposed) Popup(c.PointToScreen(new Point(0, c.Height)));
                }
                else ClosePopup();
            }
        }

        internal bool HasVisibleSubItems
        {
            get { foreach (BaseItem i in SubItems) if (i.Visible) return true; return false; }
        }

        /// <summary>Shows the sub-items as a popup menu at the screen point.</summary>
        public void Popup(Point screenPoint)
        {
            // This stub builds the popup as a plain WinForms ContextMenuStrip filled from the
            // sub-items, not a DotNetBar popup menu. PopupOpen is raised before that menu exists.
            // If the menu ends up with no entries, PopupClose is raised straight away and nothing
            // is shown.
            PopupOpen?.Invoke(this, new PopupOpenEventArgs());
            ClosePopup();
            m_popup?.Dispose();
            m_popup = new ContextMenuStrip();
            ItemMenu.Fill(m_popup.Items, SubItems);
            m_popup.Closed += (s, a) => { PopupClose?.Invoke(this, EventArgs.Empty); };
            if (m_popup.Items.Count == 0) { PopupClose?.Invoke(this, EventArgs.Empty); return; }
            m_popup.Show(new Point(screenPoint.X + PopupOffset.X, screenPoint.Y + PopupOffset.Y));
        }

        public void ClosePopup()
        {
            if (m_popup != null && m_popup.Visible) m_popup.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { m_popup?.Dispose(); m_popup = null; }
            base.Dispose(disposing);
        }

        /// <summary>Pulse draws attention to the button: its view flashes until StopPulse.</summary>
        public void Pulse() { IsPulsing = true; OnChanged(); }
        /// <summary>
        /// Pulse and StopPulse here only set IsPulsing and raise Changed. This stub has no timer or
        /// animation, and PulseSpeed is only stored, so any flashing depends on a view reading
        /// IsPulsing. In DotNetBar the button itself animates the pulse.
        /// </summary>
        public void StopPulse() { IsPulsing = false; OnChanged(); }

        protected override void CopyTo(BaseItem b)
        {
            base.CopyTo(b);
            ButtonItem t = (ButtonItem)b;
            t.m_image = m_image; t.ImageIndex = ImageIndex; t.ButtonStyle = ButtonStyle; t.ImagePosition = ImagePosition;
            t.OptionGroup = OptionGroup; t.AutoCheckOnClick = AutoCheckOnClick; t.FixedSize = FixedSize; t.ColorTable = ColorTable;
            t.ForeColor = ForeColor; t.FontBold = FontBold; t.Shape = Shape;
        }
    }

    public class LabelItem : BaseItem
    {
        private Image m_image;
        public LabelItem() { }
        public LabelItem(string name) : base(name) { }
        public LabelItem(string name, string text) : base(name, text) { }

        public Color BackColor { get; set; } = Color.Empty;
        public eBorderSide BorderSide { get; set; }
        public eBorderType BorderType { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; } = Color.Empty;
        public int Height { get; set; }
        public int Width { get; set; }
        public int PaddingBottom { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingTop { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public string PlainText { get { return MarkupText.Strip(Text); } }

        public Image Image
        {
            get { return m_image; }
            set { m_image = value; OnChanged(); }
        }
    }

    /// <summary>
    /// This ItemContainer only stores its layout settings (orientation, alignment, spacing,
    /// MultiLine, ResizeItemsToFit and the styles) and arranges nothing itself. DotNetBar's
    /// ItemContainer lays out its sub-items according to these settings.
    /// </summary>
    public class ItemContainer : BaseItem
    {
        public ItemContainer() { }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();
        public string TitleText { get; set; }
        public Size FixedSize { get; set; }
        public eHorizontalItemsAlignment HorizontalItemAlignment { get; set; }
        public eVerticalItemsAlignment VerticalItemAlignment { get; set; }
        public int ItemSpacing { get; set; }
        public eOrientation LayoutOrientation { get; set; }
        public bool MultiLine { get; set; }
        public bool ResizeItemsToFit { get; set; }
    }

    public class ControlContainerItem : BaseItem
    {
        public bool AllowItemResize { get; set; }
        public Control Control { get; set; }
        public eMenuVisibility MenuVisibility { get; set; }
    }

    public class ComboBoxItem : BaseItem
    {
        public ComboBoxItem() { ComboBoxEx = new Controls.ComboBoxEx(); ComboBoxEx.DropDownStyle = ComboBoxStyle.DropDownList; ComboBoxEx.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, e); }
        public ComboBoxItem(string name) : this() { Name = name; }
        internal Controls.ComboBoxEx ComboBoxEx { get; private set; }
        public int ComboWidth { get { return ComboBoxEx.Width; } set { ComboBoxEx.Width = value; } }
        public int DropDownHeight { get { return ComboBoxEx.DropDownHeight; } set { if (value > 0) ComboBoxEx.DropDownHeight = value; } }
        public int ItemHeight { get { return ComboBoxEx.ItemHeight; } set { if (value > 0) ComboBoxEx.ItemHeight = value; } }
        public ComboBox.ObjectCollection Items { get { return ComboBoxEx.Items; } }
        public int SelectedIndex { get { return ComboBoxEx.SelectedIndex; } set { ComboBoxEx.SelectedIndex = value; } }
        public event EventHandler SelectedIndexChanged;
    }

    public class TextBoxItem : BaseItem
    {
        public TextBoxItem() : this(null) { }
        public TextBoxItem(string name) : base(name)
        {
            TextBox = new Controls.TextBoxX();
            TextBox.Width = 100;
            TextBox.GotFocus += (s, e) => RaiseGotFocus();
            TextBox.LostFocus += (s, e) => RaiseLostFocus();
            TextBox.KeyDown += (s, e) => KeyDown?.Invoke(this, e);
            TextBox.KeyPress += (s, e) => KeyPress?.Invoke(this, e);
        }

        public Controls.TextBoxX TextBox { get; private set; }
        public override string Text { get { return TextBox.Text; } set { TextBox.Text = value ?? ""; } }
        public DevComponents.Editors.InputButtonSettings ButtonCustom { get { return TextBox.ButtonCustom; } }
        public int SelectionStart { get { return TextBox.SelectionStart; } set { TextBox.SelectionStart = value; } }
        public HorizontalAlignment TextAlign { get { return TextBox.TextAlign; } set { TextBox.TextAlign = value; } }
        public int TextBoxWidth { get { return TextBox.Width; } set { TextBox.Width = value; } }
        public Color WatermarkColor { get { return TextBox.WatermarkColor; } set { TextBox.WatermarkColor = value; } }
        public event KeyEventHandler KeyDown;
        public event KeyPressEventHandler KeyPress;
    }

    public class SwitchButtonItem : BaseItem
    {
        private bool m_value;
        public SwitchButtonItem() { }
        public SwitchButtonItem(string name) : base(name) { }
        public int ButtonHeight { get; set; }
        public int ButtonWidth { get; set; }
        public int SwitchWidth { get; set; }
        public eItemAlignment ItemAlignment { get; set; }
        public Padding Margin { get; } = new Padding();
        public event EventHandler ValueChanged;

        public bool Value
        {
            get { return m_value; }
            set
            {
                if (m_value == value) return;
                m_value = value;
                OnChanged();
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnClick()
        {
            Value = !Value;
            base.OnClick();
        }
    }

    public class SliderItem : BaseItem
    {
        private int m_value, m_min, m_max = 100;
        public SliderItem() { }
        public SliderItem(string name) : base(name) { }
        public int LabelWidth { get; set; }
        internal int Width = 136;
        public event EventHandler ValueChanged;
        /// <summary>
        /// Minimum has no setter in this stub and stays 0, so Value is clamped to the range 0 to
        /// Maximum. In DotNetBar, SliderItem's Minimum can be set.
        /// </summary>
        internal int Minimum { get { return m_min; } }
        public int Maximum { get { return m_max; } set { m_max = value; if (m_value > value) m_value = value; OnChanged(); } }

        public int Value
        {
            get { return m_value; }
            set
            {
                value = Math.Max(m_min, Math.Min(m_max, value));
                if (m_value == value) return;
                m_value = value;
                OnChanged();
                ValueChanged?.Invoke(this, EventArgs.Empty);
                Command?.Execute(this);
            }
        }
    }

    public class RadialMenuContainer : BaseItem
    {
        public int Diameter { get; set; }
    }

    public class RadialMenuItem : BaseItem
    {
        public string Symbol { get; set; }
    }

    public class QatCustomizeItem : BaseItem { }

    public class BindingDef
    {
        public BindingDef(string propertyName, string dataMember) { PropertyName = propertyName; DataMember = dataMember; }
        internal string PropertyName { get; private set; }
        internal string DataMember { get; private set; }
    }

    public class BindingDefCollection : List<BindingDef> { }
}
