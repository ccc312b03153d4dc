// Stand-in for the AVFader vertical fader (outside control, not served by any registry): a vertical TrackBar
// that also carries the tick colour the designer sets.
using System.Drawing;
using System.Windows.Forms;

namespace AVFader
{
    public class AVFader : TrackBar
    {
        public Color TickColor { get; set; }

        public AVFader()
        {
            Orientation = Orientation.Vertical;
        }
    }
}
