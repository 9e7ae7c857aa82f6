namespace MIRITIA.Components.CAD.Controls
{
    internal partial class ListLayer
    {
        /// <summary>
        /// Sets up the panel; in drop-down mode the row buttons come before the layer name.
        /// </summary>
        private void InitializeComponent(bool dropdownMode)
        {
            m_IsDropDownMode = dropdownMode;
            m_ItemHeight = 17;
            m_SelectedItemIndex = -1;
            m_CADDocument = null;
            this.SuspendLayout();
            this.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.BackgroundStyle.BorderBottomWidth = 1;
            this.BackgroundStyle.BorderLeftWidth = 1;
            this.BackgroundStyle.BorderRightWidth = 1;
            this.BackgroundStyle.BorderTopWidth = 1;
            this.BackColor = System.Drawing.Color.White;
            this.ContainerControlProcessDialogKey = true;
            this.ForeColor = System.Drawing.Color.Black;
            this.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.ScrollBarAppearance = DevComponents.DotNetBar.eScrollBarAppearance.Default;
            this.AutoScroll = true;
            this.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.MouseHover += new System.EventHandler(this.panelLayer_MouseHover);
            this.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.ResumeLayout(false);
        }
    }
}
