/*
 * Returns 1 only when the node selected by _A has an image descriptor with nonzero length and also
 * a present display bitmap; otherwise returns 0.
 */
using static PanelAnchise.AnchiseGeneral;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucPanelMicro : UserControl
    {
        public int CheckImageCustom()
        {
            int cFont = 0;

            for (int i = 0; i < 100; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[0].Descrittore[i].lenImg != 0)
                {
                    cFont++;
                    // Stopping at the first hit keeps the count at most 1.
                    break;
                }
            }

            if (cFont > 0)
            {
                // Reset so that a found descriptor still yields 0 when no bitmap is present.
                cFont = 0;

                for (int i = 0; i < 10; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[0].Bitmap[i].isPresente)
                    {
                        cFont++;
                        break;
                    }
                }
            }
            return cFont;
        }
    }
}
