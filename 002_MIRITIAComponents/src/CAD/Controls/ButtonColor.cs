/*
 * Paints a small colour swatch on a button item after the base button has drawn itself. The colour
 * comes from the assigned layer's pen colour when a layer is set, and otherwise from the colour
 * passed in. The layer constructor turns centring on, so layer swatches sit in the middle of the
 * button while colour swatches sit at the left edge. Changing Centered or Layer invalidates the
 * item so it repaints.
 */
namespace MIRITIA.Components.CAD.Controls
{
    #region

    using System.Drawing;

    using DevComponents.DotNetBar;

    using VectorDraw.Professional.vdPrimaries;

    #endregion

    internal class ButtonColor : ButtonItem
    {
        #region Fields

        private vdLayer m_Layer;

        private Color m_Color;

        private bool m_Centerd;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// The default colour is Color.Empty, whose alpha is zero, so the fill draws nothing
        /// visible until a layer is assigned.
        /// </summary>
        public ButtonColor()
        {
            this.m_Layer = null;
            this.m_Color = new Color();
            this.m_Centerd = false;
        }

        public ButtonColor(Color color)
        {
            this.m_Color = color;
            this.m_Layer = null;
            this.m_Centerd = false;
        }

        public ButtonColor(vdLayer layer)
        {
            this.m_Layer = layer;
            this.m_Color = new Color();
            this.m_Centerd = true;
        }

        #endregion

        #region Public Properties

        public bool Centered
        {
            get
            {
                return this.m_Centerd;
            }

            set
            {
                this.m_Centerd = value;
                this.Invalidate();
            }
        }

        public vdLayer Layer
        {
            get
            {
                return this.m_Layer;
            }

            set
            {
                if (this.m_Layer != value)
                {
                    this.m_Layer = value;
                    this.Invalidate();
                }
            }
        }

        #endregion

        #region Public Methods

        public override void Paint(ItemPaintArgs p)
        {
            base.Paint(p);

            // The swatch is drawn only when the clip region is at least as tall as the item, so
            // partial repaints of a thinner strip skip it.
            if (p.Graphics.ClipBounds.Height >= this.Size.Height)
            {
                var gp = new Pen(Color.Black);
                var gb = new SolidBrush(Color.Transparent);
                if (this.m_Layer != null)
                {
                    gb = new SolidBrush(
                        Color.FromArgb(
                            this.m_Layer.PenColor.Red, this.m_Layer.PenColor.Green, this.m_Layer.PenColor.Blue));
                }
                else
                {
                    gb = new SolidBrush(this.m_Color);
                }

                var offsetY = 0;
                if (this.m_Centerd)
                {
                    // For a 24x24 button (24-16)/2+1 = 5, so the 13x13 black outline starts 5
                    // pixels in, and the 11x11 fill, one pixel further in, sits just inside it.
                    p.Graphics.DrawRectangle(
                        gp, 
                        p.Graphics.ClipBounds.X + (this.Size.Width - 16) / 2 + 1, 
                        p.Graphics.ClipBounds.Y + (this.Size.Height - 16) / 2 + 1, 
                        13, 
                        13);
                    p.Graphics.FillRectangle(
                        gb, 
                        p.Graphics.ClipBounds.X + (this.Size.Width - 16) / 2 + 2, 
                        p.Graphics.ClipBounds.Y + (this.Size.Height - 16) / 2 + 2, 
                        11, 
                        11);
                }
                else
                {
                    // Uncentred swatches are centred only vertically: at height 22 offsetY is 3,
                    // which puts the outline at y+4 and the fill at y+5.
                    offsetY = (this.Size.Height - 16) / 2;

                    p.Graphics.DrawRectangle(
                        gp, p.Graphics.ClipBounds.X + 2, p.Graphics.ClipBounds.Y + offsetY + 1, 13, 13);
                    p.Graphics.FillRectangle(gb, p.Graphics.ClipBounds.X + 3, p.Graphics.ClipBounds.Y + offsetY + 2, 11, 11);
                }
            }
        }

        #endregion
    }
}
