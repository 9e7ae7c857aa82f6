/*
 * Paints a horizontal sample line on a button item to show a line weight, after the base button
 * has drawn itself. The weight comes from the assigned layer when one is set, and otherwise from
 * the weight passed in. The pen widens as the weight grows. Changing Centered or Layer invalidates
 * the item so the sample redraws.
 */
namespace MIRITIA.Components.CAD.Controls
{
    #region

    using System.Drawing;

    using DevComponents.DotNetBar;

    using VectorDraw.Professional.Constants;
    using VectorDraw.Professional.vdPrimaries;

    #endregion

    internal class ButtonLineWeigth : ButtonItem
    {
        #region Fields

        private VdConstLineWeight m_LineWeight;

        private bool m_Centerd;

        private vdLayer m_Layer;

        #endregion

        #region Constructors and Destructors

        public ButtonLineWeigth()
        {
            this.m_LineWeight = (VdConstLineWeight)(-3);
            this.m_Centerd = false;
            this.m_Layer = null;
        }

        public ButtonLineWeigth(VdConstLineWeight lineWeight)
        {
            this.m_LineWeight = lineWeight;
            this.m_Centerd = false;
            this.m_Layer = null;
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

            // The sample is drawn only when the clip region is exactly as tall as the item, so a
            // repaint with any other clip height skips it.
            if (p.Graphics.ClipBounds.Height == this.Size.Height)
            {
                var gp = new Pen(Color.Black);
                if (this.m_Layer != null)
                {
                    // The weight's integer value is divided by 100 and one pixel is added, so 0
                    // gives a 1-pixel pen and 50 gives 1.5 pixels.
                    gp.Width = ((int)this.m_Layer.LineWeight / 100.0f) + 1;
                }
                else
                {
                    gp.Width = ((int)this.m_LineWeight / 100.0f) + 1;
                }

                var gb = new SolidBrush(Color.Transparent);
                var offsetY = 0;
                if (this.m_Centerd)
                {
                    // Centred mode lays out a 40-pixel cell and draws a 29-pixel line inside it:
                    // for a 60-pixel-wide button (60-40)/2 = 10, so the line runs from x+11 to
                    // x+40.
                    p.Graphics.DrawLine(
                        gp, 
                        p.Graphics.ClipBounds.X + (this.Size.Width - 40) / 2 + 1, 
                        p.Graphics.ClipBounds.Y + (this.Size.Height - 16) / 2 + 1, 
                        p.Graphics.ClipBounds.X + ((this.Size.Width - 40) / 2) + 30, 
                        p.Graphics.ClipBounds.Y + (this.Size.Height - 16) / 2 + 1);
                }
                else
                {
                    // Otherwise the line runs 30 pixels, from x+4 to x+34, at half the item's
                    // height.
                    offsetY = this.Size.Height / 2;

                    p.Graphics.DrawLine(gp, p.Graphics.ClipBounds.X + 4, p.Graphics.ClipBounds.Y + offsetY, p.Graphics.ClipBounds.X + 34, p.Graphics.ClipBounds.Y + offsetY);
                }
            }
        }

        #endregion
    }
}
