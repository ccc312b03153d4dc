/*
 * Reports whether the node picked by _A[0] and _A[1] has both custom image data and a present
 * display bitmap, returning 1 or 0.
 */
using static PanelAnchise.AnchiseGeneral;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Linq;
using MetroFramework.Controls;
using KnobControl;
using System.Security.Policy;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using Ionic.Zip;
using ColorSlider;

using System.Windows.Forms.DataVisualization.Charting;


namespace PanelAnchise
{
    public partial class ucPanelCompact : UserControl
    {
        public int CheckImageCustom()
        {
            int X = 0;

            // Scans descriptors 0 to 99 of Img[0]; the break stops at the first nonzero lenImg, so
            // X is at most 1.
            for (int i = 0; i < 100; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[0].Descrittore[i].lenImg != 0)
                {
                    X++;
                    break;
                }
            }
            if (X > 0)
            {
                // Resetting X makes the bitmap scan decide the result: an image found but no
                // present bitmap in slots 0 to 9 returns 0.
                X = 0;
                for (int i = 0; i < 10; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[0].Bitmap[i].isPresente == true)
                    {
                        X++; 
                        break;
                    }
                }
            }

            return X;
        }
    }
}
