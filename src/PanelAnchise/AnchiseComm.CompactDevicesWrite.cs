/*
 * Writes one compact panel's peripheral configuration to the device as a chain of write steps,
 * each gated by the shared flag scrittura, so that the first failure skips all later steps. Nodes
 * that are not panels get only the Hornet write. PRAESIDIA models skip the PSU, LED and
 * extinguishing writes, and the dialer writes run only for an enrolled dialer. The communicator
 * steps run only when LeggiSriviCloud accepts the firmware signature. FTP-based failures are
 * recorded in _SP_RAM.ReadWriteByFTP, not in the returned flag.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using Ionic.Zip;
using MetroFramework.Controls;
using static PanelAnchise.AnchiseComm;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        /// <summary>
        /// Returns true only when every write that was attempted succeeded. An exception anywhere,
        /// such as an out-of-range Cluster or Panel index, also gives false.
        /// </summary>
        public bool WritePerifericheCompact(int Address, ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, ref MetroProgressBar _pb,
                  byte start, byte stop, byte Cabinet, byte Cluster, byte Panel, byte Gateway, ref Label _label)
        {
            bool scrittura = true;
            try
            {
                // An IsPanel value of 0 ends the method after the Hornet write, with that write's
                // result.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Flag.IsPanel == 0)
                {
                    if (scrittura)
                        scrittura = ScriviHornet(ref _SP_RAM, 0, 1, Cluster, Panel, false, _SP_RAM.LanCluster[Cluster].CanaleNodo[Panel].hornetGateway, Gateway);
                    return scrittura;
                }

                if (scrittura)
                    scrittura = ScriviHornet(ref _SP_RAM, 0, 1, Cluster, Panel, false, _SP_RAM.LanCluster[Cluster].CanaleNodo[Panel].hornetGateway, Gateway);

                // The model check is an exact, case-sensitive string comparison, so a value
                // differing only in case still gets the PSU write.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")
                {
                    if (scrittura)
                        scrittura = ScriviPsu(ref _SP_RAM, 0, 1, Cluster, Panel, false, _SP_RAM.LanCluster[Cluster].CanaleNodo[Panel].hornetGateway, Gateway);
                }


                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")
                {
                    if (scrittura)
                        scrittura = ScriviLed(ref _SP_RAM, 0, 1, Cluster, Panel, false, _SP_RAM.LanCluster[Cluster].CanaleNodo[Panel].hornetGateway, Gateway);
                }


				if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")
				{
					if (scrittura)
						scrittura = ScriviEstinzione(ref _SP_RAM, 0, 1, Cluster, Panel, false, _SP_RAM.LanCluster[Cluster].CanaleNodo[Panel].hornetGateway, Gateway);
				}

				// Only the exact value 1 counts as enrolled. The dialer, action-label and contact
				// writes then run in that order, each only if the previous one succeeded.
				if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.Enrolled == 1)
                {
                    if (scrittura)
                        scrittura = ScriviDialer(ref _SP_RAM, 0, 1, Cluster, Panel, false, _SP_RAM.LanCluster[Cluster].CanaleNodo[Panel].hornetGateway, Gateway);
                    if (scrittura)
                        scrittura = ScriviLabelAction(ref _SP_RAM, 0, 1, Cluster, Panel, false, _SP_RAM.LanCluster[Cluster].CanaleNodo[Panel].hornetGateway, Gateway);
                    if (scrittura)
                        scrittura = ScriviLabelContact(ref _SP_RAM, 0, 1, Cluster, Panel, false, _SP_RAM.LanCluster[Cluster].CanaleNodo[Panel].hornetGateway, Gateway);
                }

                if (scrittura)
                    scrittura = ScriviModuloLoop(ref _SP_RAM, 0, 1, Cluster, Panel, false, _SP_RAM.LanCluster[Cluster].CanaleNodo[Panel].hornetGateway, Gateway);
                if (scrittura)
                    scrittura = ScriviNac(ref _SP_RAM, 0, 1, Cluster, Panel, false, _SP_RAM.LanCluster[Cluster].CanaleNodo[Panel].hornetGateway, Gateway);
                if (scrittura)
                    scrittura = ScriviRele(ref _SP_RAM, 0, 1, Cluster, Panel, false, _SP_RAM.LanCluster[Cluster].CanaleNodo[Panel].hornetGateway, Gateway);


                // The firmware version fields of Repeater[0] decide whether any communicator step
                // runs. When the check fails, the method returns the result of the earlier writes
                // unchanged.
                if (LeggiSriviCloud(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion,
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion,
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO))
                {
                    // The communicator write runs only when all the earlier steps succeeded.
                    if (scrittura)
                        scrittura = ScriviCCCom(ref _SP_RAM, 0, stop, Cluster, Panel, false, _SP_RAM.LanCluster[Cluster].CanaleNodo[Panel].hornetGateway, Gateway);
                    if (scrittura)
                    {
                        // With Presence equal to 3, the FTP writes follow. Their failures only add
                        // "falseCCom" to ReadWriteByFTP and never change scrittura, so the method
                        // can return true while that list reports a failure.
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.CCOMLocalPrg.Presence == 3)
                        {
                            if (!ScriviCComFtp(ref _SP_RAM, 0, stop, Cluster, Panel, false, _SP_RAM.LanCluster[Cluster].CanaleNodo[Panel].hornetGateway, Gateway))
                                _SP_RAM.ReadWriteByFTP.Add("falseCCom");

                            // Each later FTP step runs only while ReadWriteByFTP is empty. One
                            // entry, whether added here or already present on entry, skips all of
                            // the remaining steps. The result of ScriviLanMap is not checked.
                            if (_SP_RAM.ReadWriteByFTP.Count == 0)
                                ScriviLanMap(ref _SP_RAM, Cluster, Panel);

                            if (_SP_RAM.ReadWriteByFTP.Count == 0)
                                if (!ScriviXmlCamera(ref _SP_RAM, _DatiGlobali, false, Convert.ToByte(Cluster), Convert.ToByte(Panel)))
                                    _SP_RAM.ReadWriteByFTP.Add("falseCCom");
                            if (_SP_RAM.ReadWriteByFTP.Count == 0)
                                if (!ScriviBacnet(ref _SP_RAM, _DatiGlobali, false, Convert.ToByte(Cluster), Convert.ToByte(Panel)))
                                    _SP_RAM.ReadWriteByFTP.Add("falseCCom");

                        }
                    }
                }
            }
            catch (Exception)
            {
                // Failures raised by any of the write calls are reported the same way as a false
                // return from a step.
                scrittura = false;
            }

            return scrittura;
        }
    }
}
