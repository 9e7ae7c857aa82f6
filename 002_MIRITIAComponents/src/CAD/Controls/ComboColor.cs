/*
 * Provides a drop-down color picker for a VectorDraw document. ComboColor hosts a ListColor as its
 * popup, hides its inner text box, and paints the selected entry itself as a swatch followed by
 * the entry's name. When the list reports a selection or a click on its select-color button,
 * ComboColor's handlers close the popup and re-raise ChangeItemIndex or SelectColorButtonClick to
 * outside subscribers. Setting CADDocument hands the document to the list and calls Refresh, which
 * moves the list's selection to match the document's active pen color. ColorItem pairs a display
 * name with a vdColor, and the painted name is read from the list's ColorItems at the selected
 * index.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using VectorDraw.Professional.vdObjects;

namespace MIRITIA.Components.CAD.Controls
{
    /// <summary>
    /// Holds one name and color pair; the parameterless constructor starts with an empty name and a
    /// new vdColor, so neither property is null.
    /// </summary>
    public class ColorItem
    {
        private string m_TextColor;
        private vdColor m_Color;

        public ColorItem()
        {
            this.m_TextColor = "";
            this.m_Color = new vdColor();
        }

        public ColorItem(string colorName, vdColor value)
        {
            this.m_TextColor = colorName;
            this.m_Color = value;
        }

        public string ColorName
        {
            get
            {
                return this.m_TextColor;
            }
            set
            {
                this.m_TextColor = value;
            }
        }

        public vdColor Value
        {
            get
            {
                return this.m_Color;
            }
            set
            {
                this.m_Color = value;
            }
        }
    }

    /// <summary>
    /// Keeps no selection state of its own, so ItemIndex, ByLayer, ByBlock and SelectedColor are
    /// always read from m_ColorControl.
    /// </summary>
    public class ComboColor : TextBoxDropDown
    {
        private int m_DropDownHeight;
        private int m_ItemHeight;
        private ListColor m_ColorControl;
        private vdDocument m_CADDocument;
        private EventHandler m_SelectColorButtonClick;
        private EventHandler_OnChangeItemIndex m_ChangeItemIndex;

        /// <summary>
        /// The add and remove accessors are synchronized, so changing handlers locks on this
        /// instance. The event is raised from m_ColorControl_SelectColorButtonClick after the popup
        /// has closed.
        /// </summary>
        public event EventHandler SelectColorButtonClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_SelectColorButtonClick += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_SelectColorButtonClick -= value;
            }
        }

        /// <summary>
        /// Raised with the list's sender and the new item index, after the popup has closed and the
        /// control has been invalidated.
        /// </summary>
        public event EventHandler_OnChangeItemIndex ChangeItemIndex
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_ChangeItemIndex += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_ChangeItemIndex -= value;
            }
        }

        /// <summary>
        /// ReadOnly is set and the text box hidden because OnPaint draws the selection directly.
        /// The list's events are hooked before the list becomes the DropDownControl.
        /// </summary>
        public ComboColor()
        {
            base.ReadOnly = true;
            base.Size = new Size(0, 0x15);
            base.TextBox.Hide();
            base.Tag = 0;
            this.m_DropDownHeight = 100;
            this.m_ItemHeight = 0x11;
            this.m_CADDocument = null;
            this.m_SelectColorButtonClick = null;
            this.m_ChangeItemIndex = null;
            this.m_ColorControl = new ListColor(true);
            this.m_ColorControl.SelectColorButtonClick += new EventHandler(this.m_ColorControl_SelectColorButtonClick);
            this.m_ColorControl.ChangeItemIndex += new EventHandler_OnChangeItemIndex(this.m_ColorControl_ChangeItemIndex);
            base.DropDownControl = this.m_ColorControl;
            base.BeforePopupOpen += new System.ComponentModel.CancelEventHandler(this.ComboLayer_BeforePopupOpen);
            this.MouseClick += new MouseEventHandler(this.DoMouseClick);
        }

        /// <summary>
        /// Opens the popup on a click anywhere except the rightmost 16 pixels. For example, with
        /// Width 120, clicks at X 0 to 103 call ShowDropDown, and clicks at X 104 or more return
        /// without opening it. The type test matches ComboColor exactly, so a subclass instance as
        /// sender gets no handling here.
        /// </summary>
        private void DoMouseClick(object sender, MouseEventArgs e)
        {
            if (sender.GetType() == typeof(ComboColor) && (e.X >= 0))
            {
                int dropDownButtonLeft = base.Width - 0x10;
                if (e.X >= dropDownButtonLeft)
                {
                    return;
                }
                else
                {
                    base.ShowDropDown();
                    return;
                }
            }
        }

        /// <summary>
        /// Makes the list 6 pixels narrower than the control. It scrolls the selected item into
        /// view only when the index lies inside ColorItems. It then moves the popup's X to the
        /// control's Left and keeps its current Y.
        /// </summary>
        private void ComboLayer_BeforePopupOpen(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.m_ColorControl.Width = base.Width - 6;
            if (this.m_ColorControl.SelectedItemIndex > -1)
            {
                if (this.m_ColorControl.SelectedItemIndex < this.m_ColorControl.ColorItems.Count)
                {
                    this.m_ColorControl.EnsureVisible(this.m_ColorControl.SelectedItemIndex);
                }
            }
            base.DropDownControl.Location = new Point(base.Left, base.DropDownControl.Location.Y);
        }

        private void m_ColorControl_ChangeItemIndex(object sender, EventArgs e, int itemIndex)
        {
            // The popup is closed and the control invalidated before forwarding, so the swatch is
            // repainted for the new index. The sender given by the list is passed on unchanged.
            base.CloseDropDown();
            base.Invalidate();
            if (this.m_ChangeItemIndex != null)
            {
                this.m_ChangeItemIndex(sender, e, itemIndex);
            }
        }

        private void m_ColorControl_SelectColorButtonClick(object sender, EventArgs e)
        {
            base.CloseDropDown();
            if (this.m_SelectColorButtonClick != null)
            {
                this.m_SelectColorButtonClick(sender, e);
            }
        }

        /// <summary>
        /// Draws nothing extra while no item is selected (index -1). The swatch is a 13x13 outline
        /// with a 12x12 fill one pixel inside, centred vertically. For Height 21, (21 - 14) / 2 =
        /// 3, which puts the outline at y 3 and the fill at y 4.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.m_ColorControl.SelectedItemIndex > -1)
            {
                Pen pen = new Pen(Color.Black);
                Color color = Color.FromArgb(this.m_ColorControl.SelectedColor.Red, this.m_ColorControl.SelectedColor.Green, this.m_ColorControl.SelectedColor.Blue);
                SolidBrush brush = new SolidBrush(color);
                // A color given by palette index takes its RGB from the document's palette.
                // Without a document, the color's own Red, Green and Blue are kept.
                if (this.m_ColorControl.SelectedColor.ByColorIndex && (this.m_CADDocument != null))
                {
                    color = Color.FromArgb(this.m_CADDocument.Palette[this.m_ColorControl.SelectedColor.ColorIndex].Red, this.m_CADDocument.Palette[this.m_ColorControl.SelectedColor.ColorIndex].Green, this.m_CADDocument.Palette[this.m_ColorControl.SelectedColor.ColorIndex].Blue);
                    brush = new SolidBrush(color);
                }
                e.Graphics.DrawRectangle(pen, base.ClientRectangle.Left + 6, base.ClientRectangle.Top + ((base.Height - 14) / 2), 13, 13);
                e.Graphics.FillRectangle(brush, base.ClientRectangle.Left + 7, base.ClientRectangle.Top + (((base.Height - 14) / 2) + 1), 12, 12);
                SizeF ef = e.Graphics.MeasureString(this.m_ColorControl.ColorItems[this.m_ColorControl.SelectedItemIndex].ColorName, this.Font);
                Rectangle clientRectangle = base.ClientRectangle;
                // The text starts 24 pixels (0x12 plus 6) right of the control's left edge, just
                // past the swatch.
                PointF point = new PointF((float) (((clientRectangle.Left + 0x12) + 6)), ((float) clientRectangle.Top) + ((((float) (base.Height - ef.Height)) / 2f)));
                e.Graphics.DrawString(this.m_ColorControl.ColorItems[this.m_ColorControl.SelectedItemIndex].ColorName, this.Font, new SolidBrush(Color.Black), point);
            }
        }

        /// <summary>
        /// Maps the document's active pen color onto the list. By-layer selects item 0, by-block
        /// selects item 1, and an indexed color is located through SelectColorByColorIndex. Any
        /// other kind leaves the selection as it is. Without a document, only the repaint and
        /// RefreshItems run.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            if (this.m_CADDocument != null)
            {
                if (this.m_CADDocument.ActivePenColor.ByLayer)
                {
                    this.m_ColorControl.SelectedItemIndex = 0;
                }
                else if (this.m_CADDocument.ActivePenColor.ByBlock)
                {
                    this.m_ColorControl.SelectedItemIndex = 1;
                }
                else if (this.m_CADDocument.ActivePenColor.ByColorIndex)
                {
                    this.m_ColorControl.SelectColorByColorIndex(this.m_CADDocument.ActivePenColor.ColorIndex);
                }
            }
            base.Invalidate();
            this.m_ColorControl.RefreshItems();
        }

        public void AddItem(vdColor color)
        {
            this.m_ColorControl.AddItem(color);
        }

        public int ItemIndex
        {
            get
            {
                return this.m_ColorControl.SelectedItemIndex;
            }
            set
            {
                this.m_ColorControl.SelectedItemIndex = value;
                base.Invalidate();
            }
        }

        /// <summary>
        /// Index 0 is treated as the by-layer entry, the same slot Refresh selects for a by-layer
        /// pen color; ByBlock likewise uses index 1.
        /// </summary>
        public bool ByLayer
        {
            get
            {
                return (this.m_ColorControl.SelectedItemIndex == 0);
            }
        }

        public bool ByBlock
        {
            get
            {
                return (this.m_ColorControl.SelectedItemIndex == 1);
            }
        }

        /// <summary>
        /// The setter forwards the value to the list's Height only when it differs from the stored
        /// one.
        /// </summary>
        public int DropDownHeight
        {
            get
            {
                return this.m_DropDownHeight;
            }
            set
            {
                if (this.m_DropDownHeight != value)
                {
                    this.m_DropDownHeight = value;
                    this.m_ColorControl.Height = value;
                }
            }
        }

        public int ItemHeight
        {
            get
            {
                return this.m_ItemHeight;
            }
            set
            {
                if (this.m_ItemHeight != value)
                {
                    this.m_ItemHeight = value;
                    this.m_ColorControl.ItemHeight = this.m_ItemHeight;
                }
            }
        }

        public vdDocument CADDocument
        {
            get
            {
                return this.m_CADDocument;
            }
            // Refresh runs even when the same document is assigned again, so reassigning re-syncs
            // the selection with the current active pen color.
            set
            {
                if ((object)this.m_CADDocument != (object)value)
                {
                    this.m_CADDocument = value;
                    this.m_ColorControl.CADDocument = this.m_CADDocument;
                }
                this.Refresh();
            }
        }

        public vdColor SelectedColor
        {
            get
            {
                return this.m_ColorControl.SelectedColor;
            }
        }
    }
}
