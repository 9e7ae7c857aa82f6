using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace MIRITIA.Components.Grid
{
    /// <summary>
    /// Audio clip control: a play and a stop button side by side.
    /// </summary>
    public class ClipControl : UserControl
    {
        internal ButtonX btnPlay;
        internal ButtonX btnStop;

        public ClipControl()
        {
            btnStop = new ButtonX();
            btnStop.Dock = DockStyle.Left;
            btnStop.Width = 24;
            btnStop.Text = "\u25A0";
            btnPlay = new ButtonX();
            btnPlay.Dock = DockStyle.Left;
            btnPlay.Width = 24;
            btnPlay.Text = "\u25B6";
            // The last control added is docked first, so play sits left of stop.
            Controls.Add(btnStop);
            Controls.Add(btnPlay);
        }
    }
}
