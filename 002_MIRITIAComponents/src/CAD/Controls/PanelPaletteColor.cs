/*
 * Paints a grid of colour swatches taken from a vdDocument palette and lets a left click choose
 * one. PaletteDrawType sets the layout and the index each cell shows: one row of indexes 0 to 8,
 * one row of 249 to 254, or 10 rows by 24 columns where the index is BaseIndexColor[row] + 10 ×
 * column. SetDimension turns the control size into cell size and margins. Painting, hit testing
 * and locating the selected cell each repeat the same cell-position formula, so all three must
 * change together. The selection is held as a palette index rather than a cell position, and a
 * click that changes it raises SelectedColorIndex.
 */
using System;
using DevComponents.DotNetBar;
using VectorDraw.Professional.vdObjects;
using System.Drawing;
using System.Windows.Forms;

namespace MIRITIA.Components.CAD.Controls
{
    /// <summary>
    /// <c>PanelPaletteColor</c> class define a container that can draw colors blocks and select a speciffic one
    /// </summary>
    public class PanelPaletteColor : PanelEx
    {
        #region Type Definition

        public enum PaletteType
        {
            ptBaseColor,
            ptGrayScaleColor,
            ptPaletteColor
        }

        #endregion

        #region Variables

        private vdDocument m_CADDocument; //Document to load colors from
        /// <summary>
        /// Starting palette index for each row of the ptPaletteColor grid, with column c adding 10
        /// × c, so row 0 column 2 is 17 + 20 = 37. It has one element per row, matching the 10 rows
        /// set for that layout.
        /// </summary>
        private byte[] BaseIndexColor = new byte[] { 17, 15, 13, 11, 9, 10, 12, 14, 16, 18 };
        private PaletteType m_PaletteType;
        /// <summary>
        /// Palette index of the selected colour, or -1 for none; it is not a cell position.
        /// </summary>
        private int m_SelectedIndex;
        /// <summary>
        /// When true, cells keep their own height and the grid is centred. When false, cells are
        /// square and start one pixel from the top-left corner.
        /// </summary>
        private bool m_Centered;
        /// <summary>
        /// Held as float so the size arithmetic in SetDimension is done in floating point. Both
        /// stay 0 until SetDimension first runs, so until then nothing is drawn and no click hits a
        /// cell.
        /// </summary>
        private float Cols; //Number of Cols
        private float Rows; //Number of rows
        /// <summary>
        /// Cell size in pixels. Cells sit with a 1-pixel gap between them, so column c starts at
        /// offsetX + c × PickWidth + c.
        /// </summary>
        private int PickWidth = 0;
        private int PickHeight = 0;
        private float offsetX;
        private float offsetY;
        #endregion
        #region Mehods

        #region Constructor

        //Constructor
        public PanelPaletteColor()
        {
            this.Text = ""; //Empty
            m_CADDocument = null;
            m_SelectedIndex = -1; //Not defined
            m_Centered = true;
            SelectedColorIndex = null;
            // SetDimension is not called here. The layout is first computed on a resize or when
            // PaletteDrawType or Centered is set.
            m_PaletteType = PaletteType.ptPaletteColor;
        }
        #endregion

        #region Drawing

        #region SetDimensions

        //Set the size parameter of the control based on the element to be drawn
        private void SetDimension()
        {
            //Calculate element size
            switch (m_PaletteType)
            {
                case PaletteType.ptBaseColor:
                    Cols = 9;
                    Rows = 1;
                    break;
                case PaletteType.ptGrayScaleColor:
                    Cols = 6;
                    Rows = 1;
                    break;
                case PaletteType.ptPaletteColor:
                    Cols = 24;
                    Rows = 10;
                    break;
            }

            // Divides by one more cell than needed, to leave room for margins. For example, a 250
            // × 30 control in ptBaseColor gives 25 and 15, reduced to 24 and 14 when centred. The
            // grid then spans 24 × 9 + 9 = 225 pixels, so offsetX is (250 − 225) / 2 = 12.5.
            PickWidth = (int)(this.Width / (Cols + 1));
            PickHeight = (int)(this.Height / (Rows + 1));
            if (m_Centered)
            {
                PickWidth--;
                PickHeight--;
                offsetX = (this.Width - (((PickWidth * Cols) + Cols))) / 2;
                offsetY = (this.Height - (((PickHeight * Rows) + Rows))) / 2;
            }
            else {
                // Square cells follow the width, so the grid height need not match the control
                // height.
                PickHeight = PickWidth;
                //Is better you can select the lase block
                offsetX = 1;
                offsetY = 1;
            }
        }
        #endregion

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Recomputes the cell size so the grid follows the new control size.
            SetDimension();
        }

        //Draw the color blocks and the frame of the selected color
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            float posx = 0;
            float posy = 0;
            int ColorIndex = 0;
            SolidBrush fillColor;
            for (int r = 0; r < Rows; r++)
            {
                for (int c = 0; c < Cols; c++)
                {
                    // Without a document every cell is painted dark grey, and the selection frame
                    // is still drawn.
                    if (m_CADDocument != null)
                    {
                        switch (m_PaletteType)
                        {
                            case PaletteType.ptBaseColor:
                                ColorIndex = c;
                                break;
                            case PaletteType.ptGrayScaleColor:
                                ColorIndex = 249 + c;
                                break;
                            case PaletteType.ptPaletteColor:
                                ColorIndex = (BaseIndexColor[r] + (c * 10));
                                break;
                        }

                        // ColorIndex must lie within the document palette. The three layouts
                        // produce indexes 0 to 8, 249 to 254, or 9 to 248.
                        fillColor = new SolidBrush(Color.FromArgb(m_CADDocument.Palette[ColorIndex].Red,
                            m_CADDocument.Palette[ColorIndex].Green, m_CADDocument.Palette[ColorIndex].Blue));
                    }
                    else 
                        fillColor = new SolidBrush(Color.DarkGray);

                    posx = (offsetX + (c * PickWidth) + c);
                    posy = (offsetY + (r * PickHeight) + r);
                    e.Graphics.FillRectangle(fillColor, posx, posy, PickWidth, PickHeight);

                }
            }
            // The selected cell is drawn over the grid as three 1-pixel outlines (grey, white,
            // grey), then filled with an enlarged swatch reaching 4 pixels past the cell on each
            // side.
            if (m_SelectedIndex > -1)
            {
                // Bounds are found from the palette index. An index that is not in the current
                // layout gives an empty rectangle at the origin.
                RectangleF b = GetSelectedColorBounds();

                Pen p = new Pen(Color.FromArgb(127, 127, 127), 1);
                e.Graphics.DrawRectangle(p, b.Left - 7, b.Top - 7, b.Width + 13, b.Height + 13);
                p = new Pen(Color.White, 1);
                e.Graphics.DrawRectangle(p, b.Left - 6, b.Top - 6, b.Width + 11, b.Height + 11);
                p = new Pen(Color.FromArgb(127, 127, 127), 1);
                e.Graphics.DrawRectangle(p, b.Left - 5, b.Top - 5, b.Width + 9, b.Height + 9);

                if (m_CADDocument != null)
                    fillColor = new SolidBrush(Color.FromArgb(
                        m_CADDocument.Palette[m_SelectedIndex].Red, m_CADDocument.Palette[m_SelectedIndex].Green,
                        m_CADDocument.Palette[m_SelectedIndex].Blue));
                else
                    fillColor = new SolidBrush(System.Drawing.Color.DarkGray);

                e.Graphics.FillRectangle(fillColor, (int)b.Left - 4,
                    (int)b.Top - 4, (int)b.Width + 8, (int)b.Height + 8);
            }
        }
        #endregion



        /// <summary>
        /// Scans every cell using the same position formula as OnPaint. Cell edges are inclusive,
        /// and the 1-pixel gaps keep neighbouring cells from overlapping. A point in a gap or
        /// margin returns the current m_SelectedIndex, so the click changes nothing.
        /// </summary>
        private int GetSelectedColor(int x, int y)
        {
            // Get the color index at the given point
            float posx = 0;
            float posy = 0;
            int ColorIndex = m_SelectedIndex;
            for (int r = 0; r < Rows; r++)
            {
                for (int c = 0; c < Cols; c++)
                {
                    posx = (offsetX + (c * PickWidth) + c);
                    posy = (offsetY + (r * PickHeight) + r);

                    if (x >= posx && x <= (posx + PickWidth) &&
                        y >= posy && y <= (posy + PickHeight)) {
                        switch (m_PaletteType)
                        {
                            case PaletteType.ptBaseColor:
                                ColorIndex = c;
                                break;
                            case PaletteType.ptGrayScaleColor:
                                ColorIndex = 249 + c;
                                break;
                            case PaletteType.ptPaletteColor:
                                ColorIndex = (BaseIndexColor[r] + (c * 10));
                                break;
                        }
                    }
                }
            }
            return ColorIndex;
        }
        /// <summary>
        /// Get the color bounds 
        /// </summary>
        private RectangleF GetSelectedColorBounds()
        {
            // Get the item bounds
            float posx = 0;
            float posy = 0;
            // The break leaves only the column loop and the row loop keeps scanning. Every cell in
            // a layout has a different index, so at most one cell matches.
            RectangleF pos = new RectangleF();
            int ColorIndex = 0;
            for (int r = 0; r < Rows; r++)
            {
                for (int c = 0; c < Cols; c++)
                {
                    posx = offsetX + (c * PickWidth) + c;
                    posy = offsetY + (r* PickHeight) + r;
                    switch (m_PaletteType)
                    {
                        case PaletteType.ptBaseColor:
                            ColorIndex = c;
                            break;
                        case PaletteType.ptGrayScaleColor:
                            ColorIndex = 249 + c;
                            break;
                        case PaletteType.ptPaletteColor:
                            ColorIndex = (BaseIndexColor[r] + (c * 10));
                            break;
                    }
                    
                    //Select Color
                    if (ColorIndex == m_SelectedIndex)
                    { 
                        pos = new RectangleF(posx, posy, PickWidth, PickHeight);
                        break;
                    }
                }
            }
            return pos;
        }
        #region Mouse Events
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                
                // Only the left button selects. The repaint is requested before SelectedColorIndex
                // is raised, and the event carries no index, so handlers read ColorIndex.
                int selectedItem = GetSelectedColor(e.X, e.Y);
                    
                if (selectedItem != m_SelectedIndex)
                {
                    m_SelectedIndex = selectedItem;
                    Invalidate();
                    if (SelectedColorIndex != null)
                    {
                        SelectedColorIndex(this, EventArgs.Empty);
                    }
                }
            }
            base.OnMouseClick(e);
        }
        #endregion

        #endregion
        #region Events
        public event EventHandler SelectedColorIndex;
        #endregion

        #region Properties
        public PaletteType PaletteDrawType {
            get { return m_PaletteType; }
            set { 
                // Changing the layout recomputes cell sizes and repaints but keeps
                // m_SelectedIndex, which may not appear in the new grid.
                m_PaletteType = value;
                SetDimension();
                Invalidate();
            }
        }
        public bool Centered
        {
            get { return m_Centered; }
            set {
                m_Centered = value;
                SetDimension();
                Invalidate();
            }
        }
        /// <summary>
        /// Sets the selection as a palette index and repaints, without raising SelectedColorIndex.
        /// </summary>
        public int ColorIndex {get { return m_SelectedIndex; } set { m_SelectedIndex = value; Invalidate(); }}
        public vdDocument CADDocument
        {
            get { return m_CADDocument;}
            set {
                // Assigning a document only repaints. The layout stays the same because cell sizes
                // do not depend on the palette.
                if (m_CADDocument != value)
                {
                    m_CADDocument = value;
                }
                Invalidate();
            }
        }

        #endregion
    }
}
