/*
 * Checks that a run of Hornet module records can be read over the current channel, returning true
 * only if every read gives back its full 20 bytes. It first points the channel at the given
 * cluster and panel. It then works out the module range and reads each record in turn from the
 * mapped program area.
 */
using System;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;
using NLog;


namespace PanelAnchise
{
    using static PanelAnchise.AnchiseGeneral;
    public partial class AnchiseComm
    {
        public bool LeggiHornetSoloConnection(ref Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(0, 28, Cluster, Panel, _SP_RAM, 0);

                bool risp = true;
                // Zero is treated as one module.
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;
                byte[] buffer = new byte[20];
                byte HORNET_E_NEM = 0;
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                // byte.MaxValue reads every module from FromPanel up to 19. Otherwise FromPanel 3
                // with HowManyPanel 2 reads modules 3 and 4.
                if (HowManyPanel == byte.MaxValue)
                {
                    HORNET_E_NEM = 20;
                }
                else
                {
                    HORNET_E_NEM = (byte)(FromPanel + HowManyPanel);
                }
                uint APP_START = 0;
                int err = 0;

                for (int APP_IAST = FromPanel; APP_IAST < HORNET_E_NEM; APP_IAST++)
                {
                    // Each module record lies HORNETMODULESTRUCT_SIZE bytes after the previous
                    // one, starting at MappaRam.HornetModulePrg.
                    APP_START = (uint)(MappaRam.HornetModulePrg + APP_IAST * AnchiseGeneral.HORNETMODULESTRUCT_SIZE);
                    err = LeggiPacketStruct(ref buffer, APP_START, 20, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                    // A read shorter than 20 bytes ends the whole check with false.
                    if (err < buffer.Length)
                    {
                        return false;
                    }
                }
                return risp;
            }
            catch (Exception ex)
            {
                // Any exception is shown to the user and reported as false.
                MessageBox.Show(ex.Message);
                return false;
            }
        }
    }
}
