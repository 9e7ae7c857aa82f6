/*
 * Gives a group panel a fixed Office 2007 look. It uses a 9-point regular body font and a bold
 * 9-point caption font in the same family, solid 1-pixel borders on all four sides, rounded
 * corners of diameter 4, and caption text aligned near the top left.
 */
namespace MIRITIA.Components
{
    #region

    using System.Drawing;

    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;

    #endregion

    public class PanelGroup : GroupPanel
    {
        #region Constructors and Destructors

        public PanelGroup()
        {
            this.Font = new Font(this.Font.FontFamily, 9, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ColorSchemeStyle = eDotNetBarStyle.Office2007;

            this.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            // The 90-degree angle makes the background a vertical gradient between the panel
            // background colour and the second background colour, both taken from the colour
            // scheme.
            this.Style.BackColorGradientAngle = 90;
            this.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.Style.BorderBottom = eStyleBorderType.Solid;
            this.Style.BorderBottomWidth = 1;
            this.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.Style.BorderLeft = eStyleBorderType.Solid;
            this.Style.BorderLeftWidth = 1;
            this.Style.BorderRight = eStyleBorderType.Solid;
            this.Style.BorderRightWidth = 1;
            this.Style.BorderTop = eStyleBorderType.Solid;
            this.Style.BorderTopWidth = 1;
            this.Style.CornerDiameter = 4;
            this.Style.CornerType = eCornerType.Rounded;
            this.Style.Font = new Font(this.Font.FontFamily, 9, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Style.TextAlignment = eStyleTextAlignment.Near;
            this.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.Style.TextLineAlignment = eStyleTextAlignment.Near;
        }
        #endregion
    }
}
