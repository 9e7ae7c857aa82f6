/*
 * Shows the active layer of a VectorDraw document in a read-only drop-down box, with a ListLayer
 * in drop-down mode as its popup. The text box is hidden, and OnPaint draws the active layer's
 * frozen and lock icons, a color swatch and its name. Setting CADDocument repaints the box and
 * hands the document to the list, which rebuilds its rows. The list's events come back through
 * private handlers that close the popup where needed and re-raise them to the owner. Choosing a
 * name reports only the row index; the box always paints from the document's ActiveLayer, not from
 * that index.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using VectorDraw.Professional.vdPrimaries;
using MIRITIA.Components.Properties;
using VectorDraw.Professional.vdObjects;

namespace MIRITIA.Components.CAD.Controls
{
    public class ComboLayer : DevComponents.DotNetBar.Controls.TextBoxDropDown
    {
        /// <summary>
        /// Matches ListLayer's delegate, so the list's frozen and lock clicks can be passed on with
        /// the layer and the button that was pressed.
        /// </summary>
        public delegate void EventHandler_OnCommandButtonClick(object sender, EventArgs e, vdLayer layer, LayerButton button);

        public event EventHandler_OnChangeItemIndex ChangeCurrentLayer;
        public event EventHandler_OnCommandButtonClick CommandButtonClick;
        public event EventHandler_OnColorButtonClick ColorButtonClick;

        private ListLayer m_LayerControl;
        private vdDocument m_CADDocument;
        /// <summary>
        /// Kept here and forwarded to the list only when a setter receives a different value; the
        /// constructor's 100 and 17 are only stored.
        /// </summary>
        private int m_DropDownHeight;
        private int m_ItemHeight;

        /// <summary>
        /// The box is read-only and its text box is hidden because OnPaint draws the content. The
        /// list is created in drop-down mode, and all three of its events are wired to handlers
        /// that forward them.
        /// </summary>
        public ComboLayer()
            : base()
        {
            this.ReadOnly = true;
            this.Size = new Size(0, 21);
            this.TextBox.Hide();
            this.Tag = 0;
            m_DropDownHeight = 100;
            m_ItemHeight = 17;

            m_LayerControl = new ListLayer(true);
            m_LayerControl.ChangeCurrentLayer += new EventHandler_OnChangeItemIndex(m_dropdownControl_ChangeSelectedItem);
            m_LayerControl.CommandButtonClick += new ListLayer.EventHandler_OnCommandButtonClick(m_LayerControl_CommandButtonClick);
            m_LayerControl.ColorButtonClick += new EventHandler_OnColorButtonClick(m_LayerControl_ColorButtonClick);
            m_CADDocument = null;
            this.DropDownControl = m_LayerControl;
            this.BeforePopupOpen += new System.ComponentModel.CancelEventHandler(ComboLayer_BeforePopupOpen);

            this.MouseClick += new MouseEventHandler(ComboLayer_MouseClick);
        }

        /// <summary>
        /// Opens the popup for a click anywhere except the rightmost 16 pixels, which are not
        /// handled here. With a width of 120, X from 0 to 103 opens it.
        /// </summary>
        private void ComboLayer_MouseClick(object sender, MouseEventArgs e)
        {
            if (sender.GetType() == typeof(ComboLayer))
            {
                if (e.X >= 0)
                {
                    if (e.X < (this.Width - 16 ) )
                    {
                        this.ShowDropDown();
                    }
                }
            }
        }

        /// <summary>
        /// Runs before each opening, so the list follows later resizes of the box: it is made 6
        /// pixels narrower than the box and moved to the box's left edge.
        /// </summary>
        private void ComboLayer_BeforePopupOpen(object sender, System.ComponentModel.CancelEventArgs e)
        {
            m_LayerControl.Width = this.Width - 6;
            this.DropDownControl.Location = new Point(this.Left, this.DropDownControl.Location.Y);
        }

        /// <summary>
        /// A name was chosen in the list. The handler closes the popup, repaints, then re-raises
        /// the event with this box as sender and the chosen index. The document's active layer is
        /// not changed here.
        /// </summary>
        private void m_dropdownControl_ChangeSelectedItem(object sender, EventArgs e, int itemIndex)
        {
            this.CloseDropDown();
            this.Invalidate();
            if (ChangeCurrentLayer != null)
                ChangeCurrentLayer(this, e, itemIndex);
        }

        /// <summary>
        /// Forwards a frozen or lock toggle with the original button as sender, and leaves the
        /// popup open.
        /// </summary>
        private void m_LayerControl_CommandButtonClick(object sender, EventArgs e, vdLayer layer , LayerButton button)
        {
            if (CommandButtonClick != null)
                CommandButtonClick(sender, e, layer, button);
        }

        /// <summary>
        /// The popup is closed before the event is re-raised with the color button as sender.
        /// </summary>
        private void m_LayerControl_ColorButtonClick(object sender, EventArgs e, vdLayer layer)
        {
            this.CloseDropDown();
            if (ColorButtonClick != null)
                ColorButtonClick(sender, e, layer);
        }

        /// <summary>
        /// From x = 4 rightward it draws the frozen icon, the lock icon at 22, a swatch outlined 14
        /// by 14 at 42 and filled 13 by 13 at 43 inside that border, and the name at 58. Each is
        /// centered vertically; with a height of 21 the swatch top is (21 - 14) / 2 = 3.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_CADDocument != null)
            {
                if (m_CADDocument.ActiveLayer != null)
                {
                    Bitmap needBitmap = null;
                    if (m_CADDocument.ActiveLayer.Frozen)
                    {
                        needBitmap = new Bitmap(Resources.Off16);
                    }
                    else
                    {
                        needBitmap = new Bitmap(Resources.On16);
                    }
                    e.Graphics.DrawImage(needBitmap, 4, ((this.Height - needBitmap.Height) / 2));
                    if (m_CADDocument.ActiveLayer.Lock)
                    {
                        needBitmap = new Bitmap(Resources.lock16);
                    }
                    else
                    {
                        needBitmap = new Bitmap(Resources.unlock16);
                    }
                    e.Graphics.DrawImage(needBitmap, 18 + 4, ((this.Height - needBitmap.Height) / 2));

                    Pen DrawPen = new Pen(Color.Black);
                    // The pen color is rebuilt from its red, green and blue parts only, so the
                    // swatch is filled fully opaque.
                    SolidBrush layerColorBrush = new SolidBrush(Color.FromArgb(m_CADDocument.ActiveLayer.PenColor.Red, m_CADDocument.ActiveLayer.PenColor.Green, m_CADDocument.ActiveLayer.PenColor.Blue));
                    e.Graphics.DrawRectangle(DrawPen, 38 + 4, ((this.Height - 14) / 2), 14, 14);
                    e.Graphics.FillRectangle(layerColorBrush, 39 + 4, ((this.Height - 14) / 2) + 1, 13, 13);

                    SizeF textSize = e.Graphics.MeasureString(m_CADDocument.ActiveLayer.Name, this.Font);
                    PointF drawPoint = new PointF((54 + 4), ((this.Height - textSize.Height) / 2));
                    e.Graphics.DrawString(m_CADDocument.ActiveLayer.Name, this.Font, new SolidBrush(Color.Black), drawPoint);
                }
            }
        }

        public void RefreshItems()
        {
            m_LayerControl.RefreshItems();
        }

        /// <summary>
        /// Reads and writes the list's selection. The list rebuilds only when the index changes,
        /// and the painted name still comes from the active layer.
        /// </summary>
        public int ItemIndex
        {
            get
            {
                return m_LayerControl.SelectedItemIndex;
            }
            set
            {
                m_LayerControl.SelectedItemIndex = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Always repaints and passes the document on, even when it is the same object, so
        /// reassigning it rebuilds the list's rows.
        /// </summary>
        public vdDocument CADDocument
        {
            get {return m_CADDocument;}
            set 
            {
                if (m_CADDocument != value)
                {
                    m_CADDocument = value;
                }
                this.Invalidate();
                m_LayerControl.CADDocument = m_CADDocument; 
            }
        }

        public int DropDownHeight
        {
            get
            {
                return m_DropDownHeight;
            }
            set
            {
                if (m_DropDownHeight != value)
                {
                    m_DropDownHeight = value;
                    m_LayerControl.Height = value;
                }
            }
        }

        /// <summary>
        /// A changed height is stored and handed to the list, which uses it for row and button
        /// sizes at its next rebuild.
        /// </summary>
        public int ItemHeight
        {
            get
            {
                return m_ItemHeight;
            }
            set
            {
                if (m_ItemHeight != value)
                {
                    m_ItemHeight = value;
                    m_LayerControl.ItemHeight = m_ItemHeight;
                }
            }
        }
    }
}
