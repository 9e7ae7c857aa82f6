using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevComponents.DotNetBar;

namespace MIRITIA.Components.CAD.Controls
{
    /// <summary>
    /// Fills its visible area with a vertical white, red, black gradient.
    /// </summary>
    public class ColorSlider : PanelEx
    {
        public ColorSlider()
        {
            this.Text = "";
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The start and end colours given here are replaced by the blend below. The gradient
            // follows the client rectangle, so a partial repaint draws only its own part of the
            // full blend.
            LinearGradientBrush b = new LinearGradientBrush(this.ClientRectangle, Color.Red, Color.Black, LinearGradientMode.Vertical);
            ColorBlend cb = new ColorBlend();
            cb.Colors = new Color[3] { Color.White, Color.Red, Color.Black };
            cb.Positions = new float[3] { 0, 0.5f, 1 };
            b.InterpolationColors = cb;
            e.Graphics.FillRectangle(b, e.ClipRectangle);
        }
    }
}
