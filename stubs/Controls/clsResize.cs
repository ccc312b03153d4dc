// Stand-in for the clsResize form-resize helper (outside code, not served by any registry): remembers the
// bounds of a container's controls and, on _resize(), scales them to the container's current size.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    public class clsResize
    {
        private readonly Control _container;
        private readonly Size _initialSize;
        private readonly Dictionary<Control, Rectangle> _initialBounds = new Dictionary<Control, Rectangle>();

        public clsResize(Control container)
        {
            _container = container;
            _initialSize = container.ClientSize;
            Store(container);
        }

        private void Store(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                _initialBounds[c] = c.Bounds;
                Store(c);
            }
        }

        public void _resize()
        {
            if (_initialSize.Width == 0 || _initialSize.Height == 0) return;
            float x = (float)_container.ClientSize.Width / _initialSize.Width;
            float y = (float)_container.ClientSize.Height / _initialSize.Height;
            foreach (KeyValuePair<Control, Rectangle> b in _initialBounds)
                b.Key.Bounds = new Rectangle((int)(b.Value.X * x), (int)(b.Value.Y * y), (int)(b.Value.Width * x), (int)(b.Value.Height * y));
        }
    }
}
