/*
 * Runs loop-module commands from a user control. commandToLoopAggiorna opens a channel to the node
 * selected through _A, checks module firmware when needed, sends a passing command for one device,
 * polls it until it ends, and then reads and rewrites the loop address data kept in _Ram_Globale.
 * clearRamLoopNewAggiorna and ripadrizzazione reconcile the loop's device table with the
 * TempLoop[0] points, matching them by logical index and by serial number. CreateLoopMatrix turns
 * the Father links of enrolled devices into a branch matrix, and CheckOrderLoop uses that matrix,
 * the Father values and ControlloBranchPrg to set the loop-order indicator. The cloud helpers fill
 * a DataSet with a solution list, download a solution on a background task, and extract only zip
 * entries that stay inside a target folder. Every loop method indexes _Ram_Globale with _A[0],
 * _A[1], _A[3] and _A[4], so those must address an existing cluster, node, loop module and loop
 * before any call.
 */
#define CENTRALI
#define CLASS
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Threading.Tasks;
using System.IO;
using System.Net;
using Ionic.Zip;
using NLog;

namespace PanelAnchise
{
    public partial class ucLoop : UserControl
    {

        #region flag command
        /// <summary>
        /// Returns true only when the polled command ends with Status 3 and the follow-up read or
        /// write for the chosen tipoLettura also succeeds, because each later call overwrites bres.
        /// For 104 and 106, block 99 is read and FW_MODULO is checked first. For 105, block 99 is
        /// written first when AddresVarius is non-zero. point selects the Device whose SerialNumber
        /// and index go into the command. reindirizza only matters for 104 and Restore only for
        /// 105. If open fails, nothing is sent and false is returned.
        /// </summary>
        public bool commandToLoopAggiorna(UInt16 tipoLettura, byte point, bool Restore, bool acquisisci, bool reindirizza)
        {
            // bres carries the overall result. aperto records a successful open so the catch block
            // closes only a channel that was actually opened.
            bool bres = false;
            bool aperto = false;
            // Declared outside the try so the catch block can close a progress window that is
            // still showing.
            FormProgres FP = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // A fresh AnchiseComm is built on every call, and its _myCanale settings are then
                // overwritten from the node tables below.
                _Comm = new AnchiseComm(_Canale);
                // Behind a hornet gateway, address, port, type and firmware come from the
                // cluster's indexCanaleNodo entry and Panel is 0. Otherwise they come from node
                // _A[1], and Panel is that node's Hornet.Address.
                if (_Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway)
                {
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].FirmwareVer;
                    //Panel in aspetto
                    _Comm._myCanale.Panel = 0;
                }
                else
                {
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].FirmwareVer;
                    _Comm._myCanale.Panel = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.Address;
                }

                _Comm._myCanale.MaxTent = 3;
                // All _myCanale settings must be in place here, because the AnchiseChannel is
                // constructed from them.
                _Comm.channel = new AnchiseChannel(_Comm._myCanale.TipoComm, _Comm._myCanale);
                // The session values copied onto the channel are the ones passed to DirectOpen for
                // cloud channels.
                _Comm.channel.Token = _Ram_Globale.Token;
                _Comm.channel.ClientID = _Ram_Globale.ClientID;
                _Comm.channel.ID_Panel = _Ram_Globale.ID_Panel;
                _Comm.channel.Tunneling = _Ram_Globale.Tunneling;
                _Comm._DatiGlobali = _DatiGlobali;
                // A negative result from open skips the whole command sequence and leaves bres
                // false.
                if (_Comm.open() >= 0)
                {
                    aperto = true;
                    if (_Comm._myCanale.TipoComm == MyTypeComm.Cloud)
                    {
                        MyCloud cc = new MyCloud();
                        // Cloud channels also need a direct session; its handle is written into
                        // channel.Handle by ref, and any non-zero result aborts with false.
                        if (cc.DirectOpen(AnchiseGeneral.Url_Direct_Cloud(), _Comm.channel.ClientID, _Comm.channel.Token, _Comm.channel.ID_Panel, ref _Comm.channel.Handle) != 0)
                        {
                            this.Cursor = Cursors.Default;
                            return false;
                        }
                    }
                    // _A[3] and _A[4] become the loop module and loop line passed to every
                    // ReadAggiorna and WriteAggiorna call, together with cluster _A[0] and node
                    // _A[1].
                    byte nLoop = Convert.ToByte(_A[3]);
                    byte nCanale = Convert.ToByte(_A[4]);
                    bool bck = false;
                    //esegui comand
                    if (tipoLettura == 104 || tipoLettura == 106)
                    {
                        //prima leggo il firmware
                        bres = _Comm.ReadAggiorna(99, ref _Ram_Globale, ref _Main.pbbReW, nLoop, nCanale, 0, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), 0, ref _Main.lblReW);
                        //controllo il firmware leggo il firmware del modulo loop
                        if (!bres)
                        {
                            this.Cursor = Cursors.Default;
                            _Comm.close();
                            return false;
                        }
                        else
                        {
                            // The block 99 read fills FW_MODULO, which is split on dots. A missing
                            // part or a non-numeric part throws only when that part is reached,
                            // and the catch block then returns false.
                            string[] sr = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FW_MODULO.Split('.');
                            // For PRAESIDIA models, anything below 1.0.10 is rejected. Tracing the
                            // tests: major 0 fails, major 1 with minor above 0 passes, and major 1
                            // minor 0 needs a build of at least 10, so "1.0.9" fails and both
                            // "1.0.10" and "1.1.0" pass.
                            if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA"))
                            {
                                if (!(Convert.ToByte(sr[0]) > 1))
                                {
                                    if (Convert.ToByte(sr[0]) < 1 || !(Convert.ToByte(sr[1]) > 0))
                                    {
                                        if (Convert.ToByte(sr[0]) < 1 || Convert.ToByte(sr[2]) < 10)
                                        {
                                            // Shows localized string 147, closes the channel and
                                            // aborts before any passing command is written.
                                            FormDialogMessage FM = new FormDialogMessage(StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 147, true), 0);
                                            FM.ShowDialog();
                                            this.Cursor = Cursors.Default;
                                            _Comm.close();
                                            return false;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Other models use the same test with a build threshold of 4, so
                                // "1.0.3" is rejected and "1.0.4" passes.
                                if (!(Convert.ToByte(sr[0]) > 1))
                                {
                                    if (Convert.ToByte(sr[0]) < 1 || !(Convert.ToByte(sr[1]) > 0))
                                    {
                                        if (Convert.ToByte(sr[0]) < 1 || Convert.ToByte(sr[2]) < 4)
                                        {
                                            FormDialogMessage FM = new FormDialogMessage(StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 148, true), 0);
                                            FM.ShowDialog();
                                            this.Cursor = Cursors.Default;
                                            _Comm.close();
                                            return false;
                                        }
                                    }
                                }
                            }

                        }
                    }
                    else if (tipoLettura == 105)
                    {
                        //preparazione indirizzamento
                        if (AddresVarius != 0)
                        {
                            // AddresVarius is assigned in the 104 and 106 paths of this method.
                            // While it is 0, this preparatory write of block 99 is skipped.
                            bres = _Comm.WriteAggiorna(99, ref _Ram_Globale, ref _Main.pbbReW, nLoop, nCanale, 0, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), 0, ref _Main.lblReW);
                        }
                    }
                    //reset stato e comando passanti sul loop
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[nLoop].PassingCmd[nCanale].Status = 0;
                    // Status was just cleared so that polling cannot stop on a 2 or 3 left over
                    // from a previous command. Command carries tipoLettura itself.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[nLoop].PassingCmd[nCanale].Command = tipoLettura;
                    // Bit 0 of PassingOptions.Loop is set when nCanale is non-zero and cleared
                    // when it is 0.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[nLoop].PassingCmd[nCanale].PassingOptions.Loop = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[nLoop].PassingCmd[nCanale].PassingOptions.Loop, 0, Convert.ToBoolean(nCanale));
                    // Bit 1 is forced on for models other than PRAESIDIA and PRAESIDIA-ULTRA; for
                    // those two models it is left as it is.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-ULTRA")
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[nLoop].PassingCmd[nCanale].PassingOptions.Loop = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[nLoop].PassingCmd[nCanale].PassingOptions.Loop, 1, true);
                    // The target device's 32-bit SerialNumber is stored as four bytes in the
                    // command Address.
                    AnchiseFunction.AddressUiToByte(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[nLoop].PassingCmd[nCanale].Address, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[nLoop].LoopPrg[nCanale].Device[point].SerialNumber);
                    // The device index point is sent both as loop-command data byte 0 and as the
                    // memory address.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[nLoop].PassingCmd[nCanale].Bytes.ByLoopCmd.Data[0] = point;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[nLoop].PassingCmd[nCanale].Bytes.ByMemory.Address = point;
                    // Writing block 30 sends the prepared command. The module is polled only if
                    // this write succeeds.
                    bck=_Comm.WriteAggiorna(30, ref _Ram_Globale, ref _Main.pbbReW, nLoop, nCanale, 0, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), 0, ref _Main.lblReW);
                    if (bck)
                    {
                        // lastratio keeps the last non-zero ByteCounter, retrId counts polls where
                        // it did not change, and it drives the progress bar.
                        bool bContinue = true;
                        int lastratio = 0;
                        int retrId = 0;
                        int it = 0;
                        bres = false;
                        // The progress window runs from 0 to 200 and is shown modelessly, so the
                        // loop below has to refresh it by hand.
                        FP = new FormProgres(StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 144, true), 0, 200, false, _DatiGlobali);
                        FP.Show();
                        FP.pbbReW.Refresh();
                        FP.lblStato.Refresh();
                        // Polling ends on a failed read, on Status 2 or 3, after ten stalled
                        // polls, or when the window's continua flag turns false.
                        while (bContinue & bck)
                        {
                            bck = _Comm.ReadAggiorna(29, ref _Ram_Globale, ref _Main.pbbReW, nLoop, nCanale, 0, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), 0, ref _Main.lblReW);
                            //leggi indirizzo corrente dove è arrivato il comando
                            bck = _Comm.ReadAggiorna(100, ref _Ram_Globale, ref _Main.pbbReW, nLoop, nCanale, 0, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), 0, ref _Main.lblReW);
                            it++;
                            if (bck)
                            {
                                // A ByteCounter of zero is ignored. Each poll that repeats the
                                // last non-zero value adds one to retrId, so the reads 12, 12, 12
                                // count two stalls. retrId is not reset when the value moves, so
                                // ten repeats in total stop polling.
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[nLoop].PassingCmd[nCanale].ByteCounter != 0)
                                {
                                    if (lastratio == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[nLoop].PassingCmd[nCanale].ByteCounter)
                                        retrId++;
                                    else
                                        lastratio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[nLoop].PassingCmd[nCanale].ByteCounter;
                                }
                                // Status 2 and 3 both end polling, but only Status 3 sets bres, so
                                // Status 2 ends the command as a failure.
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[nLoop].PassingCmd[nCanale].Status == 2 || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[nLoop].PassingCmd[nCanale].Status == 3) //finito
                                {
                                    bContinue = false;
                                }
                                if (retrId == 10) bContinue = false;
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[nLoop].PassingCmd[nCanale].Status == 3) bres = true;
                                // The bar value wraps to 0 once it passes Maximum (200), so it
                                // keeps cycling on long operations. The non-short-circuit |
                                // evaluates both operands.
                                if (it > FP.pbbReW.Maximum | bres)
                                {
                                    it = 0;

                                }
                                // Leaving with break skips the remaining refresh and sleep, and
                                // bres keeps whatever value it had.
                                if (!FP.continua) { bContinue = false; break; }
                                FP.pbbReW.Value = it;
                                FP.pbbReW.Refresh();
                                FP.lblStato.Refresh();
                                // Each poll waits 750 ms on the UI thread, so one pass of the
                                // 200-step bar takes at least 150 s.
                                System.Threading.Thread.Sleep(750);
                                FP.pbbReW.Refresh();
                                FP.lblStato.Refresh();
                                FP.Refresh();
                            }
                        }
                        FP.Close();
                    }
                    // The address follow-up runs only when polling saw Status 3.
                    if (bres)
                    {
                        if (tipoLettura == 104)
                        {
                            //acquisisco indirizzi in loop se c' è ne sono o no
                            bres = _Comm.ReadAggiorna(100, ref _Ram_Globale, ref _Main.pbbReW, nLoop, nCanale, 0, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), 0, ref _Main.lblReW);
                            // Rebuilds the address with Address[3] as the most significant byte.
                            // For example, Address {0x04,0x03,0x02,0x01} gives 0x01020304.
                            AddresVarius = Convert.ToUInt32(((((Convert.ToUInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[nLoop].PassingCmd[nCanale].Address[3]) * 256) + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[nLoop].PassingCmd[nCanale].Address[2]) * 256 + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[nLoop].PassingCmd[nCanale].Address[1]) * 256) + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[nLoop].PassingCmd[nCanale].Address[0]);
                            // For 104, the RAM loop is rewritten to block 100 only when
                            // reindirizza is set. Otherwise only AddresVarius is updated.
                            if (reindirizza)
                            {
                                AddLogTemp(0, 0, 104);
                                OrdinaTemp(0, 0);
                                if (tipoLettura == 106) clearRamLoop_ACQUIRE_FROM_VARIUS(); ///acquire
                                else if (tipoLettura == 104) clearRamLoop_READDRESS_FROM_VARIUS();
                                bres = _Comm.WriteAggiorna(100, ref _Ram_Globale, ref _Main.pbbReW, nLoop, nCanale, 0, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), 0, ref _Main.lblReW);
                            }
                        }
                        // For 106, the read, the AddresVarius rebuild, the RAM clearing and the
                        // block 100 write always run, whatever reindirizza is.
                        if (tipoLettura == 106)
                        {
                            //acquisisco indirizzi in loop se c' è ne sono o no
                            bres = _Comm.ReadAggiorna(100, ref _Ram_Globale, ref _Main.pbbReW, nLoop, nCanale, 0, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), 0, ref _Main.lblReW);
                            AddresVarius = Convert.ToUInt32(((((Convert.ToUInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[nLoop].PassingCmd[nCanale].Address[3]) * 256) + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[nLoop].PassingCmd[nCanale].Address[2]) * 256 + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[nLoop].PassingCmd[nCanale].Address[1]) * 256) + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[nLoop].PassingCmd[nCanale].Address[0]);
                            AddLogTemp(0, 0, 104);
                            OrdinaTemp(0, 0);
                            if (tipoLettura == 106) clearRamLoop_ACQUIRE_FROM_VARIUS(); ///acquire
                            else if (tipoLettura == 104) clearRamLoop_READDRESS_FROM_VARIUS();
                            bres = _Comm.WriteAggiorna(100, ref _Ram_Globale, ref _Main.pbbReW, nLoop, nCanale, 0, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), 0, ref _Main.lblReW);
                        }
                        else if (tipoLettura == 105)
                        {
                            // Without Restore, the RAM loop is rebuilt around AddresVarius before
                            // it is written. With Restore, the current RAM content is written as
                            // it stands.
                            if (!Restore)
                            {
                                //con aggiorna comand prima acquisisci indirizzo poi riposto in sw tutti gli indirizzi
                                byte[] i = new byte[4];
                                //modifica comando di scrittura con il valore precedentemente acquisito
                                AnchiseFunction.AddressUiToByte(ref i, AddresVarius); //convert in addres uint to byte
                                // i[z] goes into Address[3 - z], which reverses the byte order
                                // that AddressUiToByte produced.
                                int j = 3;
                                for (byte z = 0; z < i.Length; z++)
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[nLoop].PassingCmd[nCanale].Address[j] = i[z];
                                    j -= 1;
                                }
                                bres = _Comm.ReadAggiorna(100, ref _Ram_Globale, ref _Main.pbbReW, nLoop, nCanale, 0, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), 0, ref _Main.lblReW);


                                // Order matters here: clearRamLoopNewAggiorna first resets the
                                // devices with no matching TempLoop[0] point, then ripadrizzazione
                                // copies Father links onto devices found by serial, and only then
                                // is block 100 written.
                                AddLogTemp(0, 0, 105);
                                clearRamLoopNewAggiorna();
                                ripadrizzazione();
                                //riscrivi tutto indirizzamento vario + indirizzi già in ram
                                bres = _Comm.WriteAggiorna(100, ref _Ram_Globale, ref _Main.pbbReW, nLoop, nCanale, 0, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), 0, ref _Main.lblReW); //riprogramma area dati
                            }
                            else
                            {
                                //riscrivi tutto indirizzamento vario + indirizzi già in ram
                                bres = _Comm.WriteAggiorna(100, ref _Ram_Globale, ref _Main.pbbReW, nLoop, nCanale, 0, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), 0, ref _Main.lblReW);
                            }
                        }
                    }
                    // Normal exit closes the channel. The earlier return paths each close it
                    // themselves.
                    _Comm.close();
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception W)
            {
                // Any exception is logged as a warning, closes the progress window if it is still
                // open, closes the channel if it was opened, restores the cursor and returns
                // false.
                logger.Warn(W.Message);
                if (FP != null && !FP.IsDisposed) FP.Close();
                if (aperto) _Comm.close();
                this.Cursor = Cursors.Default;
                return false;
            }
            return bres;
        }
        #endregion

        #region readdress from varius spare device
        /// <summary>
        /// Walks all 241 device slots of the selected loop. A slot is kept only if Enrolled is
        /// exactly 0x10 and some TempLoop[0] point has Logical equal to the slot index. Otherwise
        /// Enrolled is set to 0, Label is emptied and inizializzaDeviceLoop is called with 4. For
        /// example, slot 7 enrolled with 0x10 but with no point whose Logical is 7 is reset. The
        /// worst case is 241 × 241 comparisons.
        /// </summary>
        public void clearRamLoopNewAggiorna()
        {
            // A byte counter is enough because the bound 241 is below 256, so i cannot wrap.
            for (byte i = 0; i < 241; i++)
            {
                bool found = false;
                for (int j = 0; j < 241; j++)
                {
                    if (_Ram_Globale.TempLoop[0].Tpoint[j].Logical == i)
                    {
                        found = true;
                        break;
                    }
                }
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled != 0x10 || !found)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled = 0;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Label = "";
                    AnchiseGeneral.inizializzaDeviceLoop(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i], 4);
                }
            }
        }

        /// <summary>
        /// For each TempLoop[0] point whose Logical is not 0xFF, rebuilds its serial number and
        /// copies its Father to the first loop device with that SerialNumber. Points with no
        /// matching device are ignored, and devices with no matching point keep their Father.
        /// </summary>
        public void ripadrizzazione()
        {
            for (byte i = 0; i < 241; i++)
            {
                if (_Ram_Globale.TempLoop[0].Tpoint[i].Logical != 0xff)//non vuoto
                {
                    // Here Address[0] is the most significant byte, so {0x01,0x02,0x03,0x04} gives
                    // 0x01020304. This is the reverse of the PassingCmd.Address conversion in
                    // commandToLoopAggiorna.
                    UInt32 x = Convert.ToUInt32(((((Convert.ToUInt32(_Ram_Globale.TempLoop[0].Tpoint[i].Address[0]) * 256) + _Ram_Globale.TempLoop[0].Tpoint[i].Address[1]) * 256 + _Ram_Globale.TempLoop[0].Tpoint[i].Address[2]) * 256) + _Ram_Globale.TempLoop[0].Tpoint[i].Address[3]); //da 4 byte ad Uint32
                    for (byte n = 0; n < 241; n++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[n].SerialNumber == x)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[n].Father = _Ram_Globale.TempLoop[0].Tpoint[i].Father;
                            break;
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Depth-first walk over devices whose Enrolled bit 4 is set, following Father links. j is
        /// the current parent, n the scan index, m the depth column, i the row, and f marks a
        /// backtrack. Example: device 0 with Father 0xFF and devices 1 and 2 with Father 0 give
        /// Map[0,0]=0, Map[0,1]=1 and Map[1,1]=2. Each new branch starts a row and keeps the column
        /// of its depth. The method returns once a full scan finds nothing under the root 0xFF.
        /// </summary>
        public void CreateLoopMatrix(byte nCent, byte nLoop, ref byte[,] Map)
        {
            // The caller's array is replaced by a new 241×241 array, so anything passed in through
            // Map is discarded.
            Map = new byte[241, 241];
            byte n;
            byte i, j, m, f;
            byte[] H = new byte[241];

            // Starting with j = 0xFF makes the first scan look for devices whose Father is 0xFF,
            // which are the roots.
            j = 0xff;
            i = 0;
            m = 0;
            n = 0;
            f = 0;
            while (true)
            {
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[n].CommonLinePrg.Flags.Enrolled, 4))
                {
                    // H marks devices already placed, so a device is never placed twice even
                    // though the scan restarts from 0 after every placement.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[n].Father == j && H[n] == 0)
                    {
                        H[n] = 1;
                        // After a backtrack, the next child found starts a new row, so sibling
                        // branches appear on separate rows.
                        if (f != 0)
                        {
                            f = 0;
                            i++;
                        }
                        Map[i, m] = n;
                        m++;
                        j = n;
                        n = 0;
                    }
                    else
                    {
                        n++;
                    }
                }
                else
                {
                    n++;
                }
                // When a scan finds no more children, the walk climbs to the parent's Father and
                // goes back one column.
                if (n >= 241)
                {
                    if (j == 0xff) return;
                    j = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[j].Father;
                    n = 0;
                    m--;
                    f = 1;
                }
            }
        }

        /// <summary>
        /// Sets the indicator to OK (string 120), then downgrades it to WARNING (119) for order
        /// problems and to FAIL (118) when ControlloBranchPrg reports one. FAIL is applied last, so
        /// it wins over WARNING. With no device enrolled as 0x10, the button and label are hidden
        /// and false is returned; otherwise the result is true.
        /// </summary>
        private bool CheckOrderLoop(ref System.Windows.Forms.Button btnCheckLoop)
        {
            bool bres = true;
            btnCheckLoop.BackgroundImage = imgLoopOrder.Images[((int)StatusBranchOrder.BRANCHOK)];
            ttMenuButton.SetToolTip(btnCheckLoop, StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 120, true));
            lblCheckLoop.Text = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 120, true);

            byte[,] Map = new byte[241, 241];
            CreateLoopMatrix(0, 0, ref Map);

            int j = 0;
            List<int> moduleF = new List<int>();
            for (int i = 0; i < 241; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled == 0x10)
                {
                    j += 1;
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Father != 0XFF)
                        moduleF.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Father);
                }
            }
            if (j == 0)
            {
                btnCheckLoop.Visible = false;
                lblCheckLoop.Visible = false;
                return false; //cosi non mi connetto e non effettuo il refresh
            }
            for (int i = 0; i < 241; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled == 0x10)
                {
                    // j enrolled devices packed from slot 0 occupy slots 0 to j-1. For example,
                    // three devices in slots 0, 1 and 4 trip the warning because 4 > 3.
                    if (i > j)
                    {
                        btnCheckLoop.BackgroundImage = imgLoopOrder.Images[((int)StatusBranchOrder.BRANCHWARNING)];
                        ttMenuButton.SetToolTip(btnCheckLoop, StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 119, true));
                        lblCheckLoop.Text = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 119, true);
                        break;
                    }
                }
            }
            // moduleF holds the Father values in slot order, and any value smaller than the one
            // before it raises the warning. For example, Fathers 0, 0, 2, 1 do.
            for (int i = moduleF.Count - 1; i >= 1; i--)
            {
                if (moduleF[i] < moduleF[i - 1])
                {
                    btnCheckLoop.BackgroundImage = imgLoopOrder.Images[((int)StatusBranchOrder.BRANCHWARNING)];
                    ttMenuButton.SetToolTip(btnCheckLoop, StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 119, true));
                    lblCheckLoop.Text = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 119, true);
                    break;
                }
            }
            if(ControlloBranchPrg(0, 0, Map))
            {
                btnCheckLoop.BackgroundImage = imgLoopOrder.Images[((int)StatusBranchOrder.BRANCHFAIL)];
                ttMenuButton.SetToolTip(btnCheckLoop, StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 118, true));
                lblCheckLoop.Text = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 118, true);
            }
            btnCheckLoop.Refresh();
            return bres;
        }

        /// <summary>
        /// For each device enrolled as 0x10, calls trovaFigli with that device's Father and the
        /// shared list figli. Returns true as soon as the list holds more than one entry. figli is
        /// not cleared between calls, so its count builds up across iterations.
        /// </summary>
        public bool ControlloBranchPrg(byte nCent, byte nLoop, byte[,] Map)
        {
            bool RetVal = false;
            List<int> figli = new List<int>();
            for (int i = 0; i < 241; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled == 0x10)
                {
                    trovaFigli(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Father, 0, 0, figli);
                    if (figli.Count > 1)
                    {
                        RetVal = true; break;
                    }
                }
            }
            return RetVal;

        }

        #region Esporta PDF
        /// <summary>
        /// Resets pageIndex to 0 when the preview dialog is clicked.
        /// </summary>
        private void printPreviewDialog1_Click(object sender, EventArgs e)
        {
            pageIndex = 0;
        }

        #endregion

        #region CLOUD
        /// <summary>
        /// Appends one row of Id and Name per solution to the first table of ds. That table must
        /// already have two compatible columns, and an empty array adds nothing.
        /// </summary>
        private void ScriviFileClass_Cloud(MyCloud_CFG.Lista_Soluzioni_PATH[] ListaSol, ref DataSet ds)
        {
            for (int i = 0; i < ListaSol.Length; i++)
            {
                ds.Tables[0].Rows.Add(new object[] { ListaSol[i].Id, ListaSol[i].Name });
            }
        }

        /// <summary>
        /// Opens the zip at sPathSol and extracts only the entries whose names resolve inside
        /// sPathDir. A same-named file under the startup folder is deleted before extraction.
        /// Entries are first collected and then extracted, so the archive is not changed while it
        /// is being enumerated. SolNome ends up holding the last kept entry's name and is left
        /// unchanged if no entry passes.
        /// </summary>
        private void DecompattaSoluzioneDaFileZIP(string sPathDir, string sPathSol, ref string SolNome)
        {
            // Specify what to delete in folder path

            using (ZipFile zip = ZipFile.Read(sPathSol))
            {
                List<ZipEntry> entries = new List<ZipEntry>();
                foreach (ZipEntry entry in zip.Entries)
                {
                    string onlyName = entry.FileName;
                    if (!IsInsideFolder(sPathDir, onlyName)) continue;
                    if (IsInsideFolder(Application.StartupPath, onlyName) && File.Exists(Application.StartupPath + "\\" + onlyName))
                    {
                        //cancella file se esiste già nella cartella
                        File.Delete(Application.StartupPath + "\\" + onlyName);
                    }
                    SolNome = onlyName;
                    entries.Add(entry);
                }
                foreach (ZipEntry entry in entries)
                {
                    entry.Extract(sPathDir);
                }
            }
        }

        /// <summary>
        /// Resolves both paths to full form and checks the prefix without regard to case. Appending
        /// a separator keeps "C:\data" from matching "C:\database\x". A name such as "..\x.cfg"
        /// resolves outside and gives false. An empty baseDir means the current directory, and any
        /// exception from path handling also gives false.
        /// </summary>
        private static bool IsInsideFolder(string baseDir, string name)
        {
            try
            {
                string root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
                if (!root.EndsWith(Path.DirectorySeparatorChar.ToString())) root += Path.DirectorySeparatorChar;
                string full = Path.GetFullPath(Path.Combine(root, name));
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// Downloads solution ID into the startup folder under the name Descrizione and returns the
        /// full path, or an empty string after an error message box. An existing file is deleted
        /// first, and a non-numeric ID throws from Convert.ToInt32.
        /// </summary>
        private string ImportaFileDaCloud(string ID, string Descrizione)
        {
            int bres = 0, SolId = 0, ii = 0;
            string SolNome, sPathSol, sPathCloudDLDir;
            SolNome = Descrizione;
            sPathSol = Application.StartupPath + "\\" + SolNome;
            sPathCloudDLDir = Application.StartupPath;
            string sNullPath = "";
            MyCloud_CFG myD = new MyCloud_CFG();
            Cursor = Cursors.WaitCursor;
            if (File.Exists(sPathSol)) File.Delete(sPathSol);
            SolId = Convert.ToInt32(ID);
            // GetConfiguration runs on a worker task, and its return code is stored in bres. 0
            // means success.
            Task t = Task.Factory.StartNew(() =>
            {
                bres = myD.GetConfiguration(AnchiseGeneral.Url_Direct_Cloud(), _Ram_Globale.ID_Panel, _Ram_Globale.ClientID, _Ram_Globale.Token, SolId, sPathSol);
            });
            // The UI thread pumps messages while it waits, so the window stays responsive. This
            // also lets other UI events run before the download has finished.
            while (!t.IsCompleted)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(1);
            }
            if (bres == 0)
            {
                try
                {
                    return Application.StartupPath + "\\" + SolNome;
                }
                catch (Exception)
                {
                    
                }
            }
            else MessageBox.Show("_Errore download soluzione!");
            myD = null;
            return sNullPath;

        }
        #endregion
    }
}
