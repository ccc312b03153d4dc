/*
 * Runs one loop command on a panel and polls it to completion, reorders and logs the panel's
 * temporary loop point table, and drives the zone pairing panel and row moves in the readdressing
 * grids. commandToLoopAggiorna builds a connection from the channel settings in _Ram_Globale,
 * writes a command into PassingCmd[j] of the selected node, then reads status and counter back
 * until an end status, a stalled counter or a cancel. Its results land in _Ram_Globale and
 * AddresVarius, and AddLogTemp writes TempLoop[0] to a text file afterwards. RiempiZone must run
 * before AccoppiaZone: it creates the numbered cmbRam/cmbApp combos that AccoppiaZone reads back
 * by name, and it reapplies the saved ZoneRamDefinite/ZoneAppDefinite choices when the panel is
 * reopened.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace PanelAnchise
{
    public partial class FormReaddressFromApp : Form
    {
        /// <summary>
        /// Command code compared against tipoLettura. When they match, commandToLoopAggiorna also
        /// reads the connection first, applies the firmware gate, reads the counter at the end,
        /// fills AddresVarius and writes the temp log.
        /// </summary>
        private const ushort CMD_LETTURA_AUTOINDIRIZZAMENTO = 107;

        /// <summary>
        /// Returns true only if polling ended with an END_TIMEOUT status. For
        /// CMD_LETTURA_AUTOINDIRIZZAMENTO the result is then replaced by the outcome of the final
        /// counter read. point selects the device whose serial number becomes the command address
        /// and is also sent as the command's data byte. Restore, acquisisci and reindirizza are not
        /// read here.
        /// </summary>
        public bool commandToLoopAggiorna(UInt16 tipoLettura, byte point, bool Restore, bool acquisisci, bool reindirizza)
        {
            bool ris = false;
            // Records a successful open() so that the catch block closes the connection only when
            // it was actually opened.
            bool aperto = false;
            FormProgres formProgres = null;

            try
            {
                // The wait cursor is set back to Default on every exit path below, including the
                // early returns and the catch.
                Cursor = Cursors.WaitCursor;

                _Comm = new AnchiseComm(_Canale);
                // For a gateway node, the address, port, type, serial settings and firmware come
                // from the cluster's indexCanaleNodo channel, while the hornetGateway flag still
                // comes from channel _A[1]. Otherwise every value comes from channel _A[1].
                if (_Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway)
                {
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;

                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].FirmwareVer;
                }
                else
                {
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;

                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].FirmwareVer;
                }

                // The channel object is built only after _myCanale is fully filled, so the
                // AnchiseChannel constructor receives the final communication type and settings.
                // Session credentials from _Ram_Globale are then copied onto it.
                _Comm._myCanale.MaxTent = 3;
                _Comm.channel = new AnchiseChannel(_Comm._myCanale.TipoComm, _Comm._myCanale);
                _Comm.channel.Token = _Ram_Globale.Token;
                _Comm.channel.ClientID = _Ram_Globale.ClientID;
                _Comm.channel.ID_Panel = _Ram_Globale.ID_Panel;
                _Comm.channel.Tunneling = _Ram_Globale.Tunneling;
                _Comm._DatiGlobali = _DatiGlobali;

                // A negative result from open() skips the whole command. ris stays false, and the
                // method resets the cursor and returns false.
                if (_Comm.open() >= 0)
                {
                    aperto = true;
                    // For TipoComm 4, a direct cloud session is also opened and its handle is
                    // written into channel.Handle. Any nonzero result from DirectOpen aborts with
                    // false.
                    if (_Comm._myCanale.TipoComm == 4)
                    {
                        MyCloud myCloud = new MyCloud();
                        if (myCloud.DirectOpen(AnchiseGeneral.Url_Direct_Cloud(), _Comm.channel.ClientID, _Comm.channel.Token, _Comm.channel.ID_Panel, ref _Comm.channel.Handle) != 0)
                        {
                            Cursor = Cursors.Default;

                            return false;
                        }
                    }

                    // Module and loop indices taken from _A[3] and _A[4]. Convert.ToByte throws
                    // for values above 255, and the catch block turns that into a false result.
                    byte i = Convert.ToByte(_A[3]);
                    byte j = Convert.ToByte(_A[4]);

                    bool res1 = false;

                    if (tipoLettura == CMD_LETTURA_AUTOINDIRIZZAMENTO)
                    {
                        // Connection read that refreshes the node's MODELLO and FW_MODULO before
                        // they are checked below. A failed read closes the connection and returns
                        // false.
                        ris = _Comm.ReadAggiorna((ushort)eCmd.CONNESSIONE, ref _Ram_Globale, ref _Main.pbbReW, i, j, 0,
                        Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), 0, ref _Main.lblReW);

                        if (ris == false)
                        {
                            Cursor = Cursors.Default;
                            _Comm.close();

                            return false;
                        }
                        // FW_MODULO is split on dots and the first three parts are read as bytes.
                        // A version with fewer than three parts, or a non-numeric part, throws and
                        // ends in the catch with false.
                        string[] k = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FW_MODULO.Split('.');
                        // The nested checks reject only versions with a major of 1 or less, a
                        // minor of 0 and a third part below 17 for the two PRAESIDIA models, or
                        // below 14 for other models. For example, 1.0.16 on a PRAESIDIA shows the
                        // error and returns false, while 1.0.17 and 2.0.3 pass.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            if (Convert.ToByte(k[0]) <= 1)
                            {
                                if (Convert.ToByte(k[1]) <= 0)
                                {
                                    if (Convert.ToByte(k[2]) < 17)
                                    {
                                        FormDialogMessage formDialogMessage = new FormDialogMessage(StringheFunct.CercaStringa((int)eStG.IO_GENERICO_ERROR, _DatiGlobali.StringheGlobali, (int)eStG.AUTORADDRESSING_INFO_FW_NON_RICONOSCIUTO, true), FormDialogMessage.DGType.DG_ERROR);
                                        formDialogMessage.ShowDialog();
                                        Cursor = Cursors.Default;
                                        _Comm.close();
                                        return false;

                                    }
                                }
                            }
                        }
                        else
                        {
                            if (Convert.ToByte(k[0]) <= 1)
                            {
                                if (Convert.ToByte(k[1]) <= 0)
                                {
                                    if (Convert.ToByte(k[2]) < 14)
                                    {
                                        FormDialogMessage formDialogMessage = new FormDialogMessage(StringheFunct.CercaStringa((int)eStG.IO_GENERICO_ERROR, _DatiGlobali.StringheGlobali, (int)eStG.AUTORADDRESSING_INFO_NEW_FW_FOR_THIS_PANEL, true), FormDialogMessage.DGType.DG_ERROR);
                                        formDialogMessage.ShowDialog();
                                        Cursor = Cursors.Default;
                                        _Comm.close();
                                        return false;

                                    }
                                }
                            }


                        }
                    }
                    // Prepares the shared PassingCmd[j] block that WriteAggiorna sends. Status is
                    // cleared and the command code is stored. Bit LOOP_NUM_0 is cleared for j = 0
                    // and set for any other j.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].PassingCmd[j].Status = 0;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].PassingCmd[j].Command = tipoLettura;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].PassingCmd[j].PassingOptions.Loop = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].PassingCmd[j].PassingOptions.Loop, (int)ByteBitDefine.LOOP_NUM_0, Convert.ToBoolean(j));
                    // FIRMWARE_3_16 is set only for models other than the two PRAESIDIA variants.
                    // It is never cleared here, so a value left from an earlier call stays in
                    // place.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-ULTRA")
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].PassingCmd[j].PassingOptions.Loop = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].PassingCmd[j].PassingOptions.Loop, (int)ByteBitDefine.FIRMWARE_3_16, true);
                    // The command's four address bytes come from the serial number of device point
                    // on loop j. point itself goes into both the loop-command data byte and the
                    // memory address field.
                    AnchiseFunction.AddressUiToByte(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].PassingCmd[j].Address, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[j].Device[point].SerialNumber);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].PassingCmd[j].Bytes.ByLoopCmd.Data[0] = point;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].PassingCmd[j].Bytes.ByMemory.Address = point;
                    res1 = _Comm.WriteAggiorna((int)eCmd.LOOP_SCRITTURA, ref _Ram_Globale, ref _Main.pbbReW, i, j, 0,
                   Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), 0, ref _Main.lblReW);
                    // Polling runs only when the write succeeded. Otherwise ris stays false and
                    // the method closes the connection and returns it.
                    if (res1 == true)
                    {
                        bool aspetta = true;
                        int conta1 = 0;
                        int conta2 = 0;
                        int conta3 = 0;
                        ris = false;
                        // The progress form is modeless and the loop runs on the UI thread with
                        // Thread.Sleep, so the explicit Refresh calls are what repaint the bar and
                        // label between polls.
                        formProgres = new FormProgres(StringheFunct.CercaStringa((int)eStG.MAIN_STATUS, _DatiGlobali.StringheGlobali, (int)eStG.FINALE, true), 0, 200, false, _DatiGlobali);
                        formProgres.Show();
                        formProgres.pbbReW.Refresh();
                        formProgres.lblStato.Refresh();
                        while (aspetta && res1)
                        {
                            // Each pass reads the loop data and then the counter. res1 keeps only
                            // the counter read's result, and a failed counter read ends the while
                            // loop without the sleep.
                            res1 = _Comm.ReadAggiorna((int)eCmd.LOOP_LETTURA, ref _Ram_Globale, ref _Main.pbbReW, i, j, 0,
                                            Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), 0, ref _Main.lblReW);
                            res1 = _Comm.ReadAggiorna((ushort)eCmd.LOOP_LETTURA_CONTATORE, ref _Ram_Globale, ref _Main.pbbReW, i, j, 0,
                                            Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), 0, ref _Main.lblReW);
                            conta3++;
                            if (res1)
                            {
                                // conta2 counts polls where a nonzero ByteCounter equals the
                                // previous one, and it is never reset. Ten such stalled polls stop
                                // the wait even when they are not consecutive, for example
                                // counters 5, 5, 6, 6 add two.
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].PassingCmd[j].ByteCounter != 0)
                                {
                                    if (conta1 != _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].PassingCmd[j].ByteCounter)
                                        conta1 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].PassingCmd[j].ByteCounter;
                                    else
                                        conta2++;
                                }
                                // Either end status stops the wait, but only END_TIMEOUT sets ris
                                // to true. An END_ELABORATING finish therefore leaves the method's
                                // result false.
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].PassingCmd[j].Status == (uint)PassingCmd.END_ELABORATING ||
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].PassingCmd[j].Status == (uint)PassingCmd.END_TIMEOUT)
                                {
                                    aspetta = false;

                                }
                                if (conta2 == 10) aspetta = false;
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].PassingCmd[j].Status == (uint)PassingCmd.END_TIMEOUT) ris = true;


                                // conta3 restarts past the bar maximum, so the bar cycles instead of
                                // growing without limit.
                                if ((conta3) > formProgres.pbbReW.Maximum | ris)
                                {
                                    conta3 = 0;

                                }
                                // continua false on the progress form means the user cancelled.
                                // The loop is left at once, and ris keeps whatever value it has at
                                // that point.
                                if (formProgres.continua == false)
                                {
                                    aspetta = false;
                                    break;
                                }

                                formProgres.pbbReW.Value = conta3;
                                formProgres.pbbReW.Refresh();
                                formProgres.lblStato.Refresh();
                                // Roughly 750 ms between polls. Ten stalled counters therefore
                                // take at least about 7.5 seconds.
                                Thread.Sleep(750);
                                formProgres.pbbReW.Refresh();
                                formProgres.lblStato.Refresh();
                                formProgres.Refresh();
                            }
                        }
                        formProgres.Close();
                    }
                    if (ris)
                    {
                        //leggo il contatore address
                        if (tipoLettura == CMD_LETTURA_AUTOINDIRIZZAMENTO)
                        {
                            // Reads the counter once more so that PassingCmd[j].Address holds the
                            // value the panel returned.
                            ris = _Comm.ReadAggiorna((ushort)eCmd.LOOP_LETTURA_CONTATORE, ref _Ram_Globale, ref _Main.pbbReW, i, j, 0,
                                              Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), 0, ref _Main.lblReW);
                            // The four address bytes are joined with Address[3] as the most
                            // significant byte. For example, bytes {4, 3, 2, 1} give
                            // ((1*256+2)*256+3)*256+4 = 16909060 (0x01020304).
                            AddresVarius = ((Convert.ToUInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].PassingCmd[j].Address[3]) * 256 +
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].PassingCmd[j].Address[2]) * 256 +
                                           _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].PassingCmd[j].Address[1]) * 256 +
                                          _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].PassingCmd[j].Address[0];
                            // Logs TempLoop[0] regardless of the indices used for the command.
                            AddLogTemp(0, 0, CMD_LETTURA_AUTOINDIRIZZAMENTO);

                        }
                    }
                    _Comm.close();
                }
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Cleanup for any exception: closes the progress form if it is still open, closes
                // the connection only if open() succeeded, and always reports false.
                if (formProgres != null && !formProgres.IsDisposed) formProgres.Close();
                if (aperto) _Comm.close();
                Cursor = Cursors.Default;
                return false;
            }

            return ris;
        }

        /// <summary>
        /// Sorts TempLoop[nCent].Tpoint by Logical. Slot i receives the first point whose Logical
        /// equals i, for i from 0 to 240. Points with any other Logical value, such as 255, and
        /// later duplicates are dropped. Every empty slot is reset to Logical 255, Father 255 and
        /// zeroed fields. nLoop is not read.
        /// </summary>
        public void OrdinaTemp(byte nLoop, byte nCent)
        {
            // Scratch table that gets its own four-byte Address arrays, so the copies below never
            // share arrays with the source points.
            AnchiseGeneral.T_tppoint[] _temp = new AnchiseGeneral.T_tppoint[241];
            for (int j = 0; j < 241; j++)
            {
                _temp[j].Logical = 255;
                _temp[j].Type = 0;
                _temp[j].Address = new byte[4];
                _temp[j].Address[0] = 0;
                _temp[j].Address[1] = 0;
                _temp[j].Address[2] = 0;
                _temp[j].Address[3] = 0;
                _temp[j].Father = 255;
                _temp[j].disegnato = false;
                _temp[j].SerialNumeber = 0;
                _temp[j].byByte= 0;

            }
            // Linear search per logical number, about 241 × 241 comparisons. For example, points
            // with Logical 5 at position 0 and Logical 2 at position 1 end up in slots 5 and 2.
            for (int i = 0; i < 241; i++)
            {
                for (int j = 0; j < 241; j++)
                {
                    if (_Ram_Globale.TempLoop[nCent].Tpoint[j].Logical == i)
                    {
                        _temp[i].Logical = _Ram_Globale.TempLoop[nCent].Tpoint[j].Logical;
                        _temp[i].Type = _Ram_Globale.TempLoop[nCent].Tpoint[j].Type;
                        _temp[i].Address[0] = _Ram_Globale.TempLoop[nCent].Tpoint[j].Address[0];
                        _temp[i].Address[1] = _Ram_Globale.TempLoop[nCent].Tpoint[j].Address[1];
                        _temp[i].Address[2] = _Ram_Globale.TempLoop[nCent].Tpoint[j].Address[2];
                        _temp[i].Address[3] = _Ram_Globale.TempLoop[nCent].Tpoint[j].Address[3];
                        _temp[i].Father = _Ram_Globale.TempLoop[nCent].Tpoint[j].Father;
                        _temp[i].disegnato = _Ram_Globale.TempLoop[nCent].Tpoint[j].disegnato;
                        _temp[i].SerialNumeber = _Ram_Globale.TempLoop[nCent].Tpoint[j].SerialNumeber;
                        _temp[i].byByte = _Ram_Globale.TempLoop[nCent].Tpoint[j].byByte;
                        break;
                    }
                }
            }
            // The source is wiped in place before the write-back. The existing Address arrays of
            // Tpoint are reused, so each one must already exist with four elements.
            for (int j = 0; j < 241; j++)
            {
                _Ram_Globale.TempLoop[nCent].Tpoint[j].Logical = 255;
                _Ram_Globale.TempLoop[nCent].Tpoint[j].Type = 0;
                _Ram_Globale.TempLoop[nCent].Tpoint[j].Address[0] = 0;
                _Ram_Globale.TempLoop[nCent].Tpoint[j].Address[1] = 0;
                _Ram_Globale.TempLoop[nCent].Tpoint[j].Address[2] = 0;
                _Ram_Globale.TempLoop[nCent].Tpoint[j].Address[3] = 0;
                _Ram_Globale.TempLoop[nCent].Tpoint[j].Father = 255;
                _Ram_Globale.TempLoop[nCent].Tpoint[j].disegnato = false;
                _Ram_Globale.TempLoop[nCent].Tpoint[j].SerialNumeber = 0;
                _Ram_Globale.TempLoop[nCent].Tpoint[j].byByte= 0;
            }

            for (int i = 0; i < 241; i++)
            {
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Logical = _temp[i].Logical;
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Type = _temp[i].Type;
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[0] = _temp[i].Address[0];
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[1] = _temp[i].Address[1];
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[2] = _temp[i].Address[2];
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[3] = _temp[i].Address[3];
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Father = _temp[i].Father;
                _Ram_Globale.TempLoop[nCent].Tpoint[i].disegnato = _temp[i].disegnato;
                _Ram_Globale.TempLoop[nCent].Tpoint[i].SerialNumeber = _temp[i].SerialNumeber;
                _Ram_Globale.TempLoop[nCent].Tpoint[i].byByte = _temp[i].byByte;
                // A Logical of 0 is stored as 255, so slot 0 always ends with Logical 255 while
                // its other copied fields stay.
                if (_Ram_Globale.TempLoop[nCent].Tpoint[i].Logical == 0) _Ram_Globale.TempLoop[nCent].Tpoint[i].Logical = 255;
            }
        }

        /// <summary>
        /// Writes one line per point of TempLoop[nCent] whose Type is nonzero, with eight fields
        /// each followed by '|': Logical, Type, Address[0] to Address[3], the serial number passed
        /// through ConvertAny2Any with 10 and 16, and Father. Any exception is swallowed, so
        /// logging failures are silent. nLoop is not read.
        /// </summary>
        public void AddLogTemp(byte nCent, byte nLoop, ushort type)
        {
            try
            {
                // The file name is built from type, the long date and the short time with ':'
                // replaced by '_'. Two calls in the same minute produce the same name, and
                // File.WriteAllText overwrites the first file.
                String pathLog = Application.StartupPath + "\\\\" + "Temp_" + type + "_" +
                                 DateTime.Now.ToLongDateString() + DateTime.Now.ToShortTimeString().Replace(":", "_") + ".log";
                string xmlOut = "";

                for (int j = 0; j < 241; j++)
                {
                    if (_Ram_Globale.TempLoop[nCent].Tpoint[j].Type != 0)
                    {
                        xmlOut = xmlOut + _Ram_Globale.TempLoop[nCent].Tpoint[j].Logical.ToString() + "|";
                        xmlOut = xmlOut + _Ram_Globale.TempLoop[nCent].Tpoint[j].Type.ToString() + "|";
                        xmlOut = xmlOut + _Ram_Globale.TempLoop[nCent].Tpoint[j].Address[0].ToString() + "|";
                        xmlOut = xmlOut + _Ram_Globale.TempLoop[nCent].Tpoint[j].Address[1].ToString() + "|";
                        xmlOut = xmlOut + _Ram_Globale.TempLoop[nCent].Tpoint[j].Address[2].ToString() + "|";
                        xmlOut = xmlOut + _Ram_Globale.TempLoop[nCent].Tpoint[j].Address[3].ToString() + "|";
                        xmlOut = xmlOut + AnchiseFunction.ConvertAny2Any(Convert.ToString(_Ram_Globale.TempLoop[nCent].Tpoint[j].SerialNumeber), 10, 16) + "|";
                        xmlOut = xmlOut + _Ram_Globale.TempLoop[nCent].Tpoint[j].Father.ToString() + "|";
                        xmlOut += System.Environment.NewLine;
                    }
                }
                System.IO.File.WriteAllText(pathLog, xmlOut);
            }
            catch (Exception)
            {

            }
        }
        #region Zone Procedure

        /// <summary>
        /// Swaps the first selected row with the row above it across every column except column 1,
        /// so column 1 stays with its row position. Then the moved row is reselected and the
        /// difference check runs. The top row (index 0) and an empty selection are ignored, and
        /// exceptions are swallowed.
        /// </summary>
        private void btnUpProcedure_Click(object sender, EventArgs e)
        {
            try
            {
                int index = -1;
                foreach (DataGridViewRow row in dgLoopFromProcedure.SelectedRows)
                {
                    index = row.Index;
                    break;
                }
                if (index > 0)
                {
                    object[] moneyFormat = new object[dgLoopFromProcedure.ColumnCount];

                    for (int i = 0; i < dgLoopFromProcedure.ColumnCount; i++)
                    {
                        if (i != 1)
                            moneyFormat[i] = dgLoopFromProcedure.Rows[index - 1].Cells[i].Value;
                    }
                    for (int i = 0; i < dgLoopFromProcedure.ColumnCount; i++)
                    {
                        if (i != 1)
                            dgLoopFromProcedure.Rows[index - 1].Cells[i].Value = dgLoopFromProcedure.Rows[index].Cells[i].Value;
                    }
                    for (int i = 0; i < dgLoopFromProcedure.ColumnCount; i++)
                    {
                        if (i != 1)
                            dgLoopFromProcedure.Rows[index].Cells[i].Value = moneyFormat[i];

                    }
                    dgLoopFromProcedure.ClearSelection();
                    dgLoopFromProcedure.Rows[index - 1].Selected = true;
                    controllaDifferenzaRamProcedure();
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Mirror of the up button: the selected row swaps contents with the row below. The last
        /// row cannot move down. This handler has no try/catch, unlike the up button.
        /// </summary>
        private void btnDownProcedure_Click(object sender, EventArgs e)
        {
            int index = -1;
            foreach (DataGridViewRow row in dgLoopFromProcedure.SelectedRows)
            {
                index = row.Index;
                break;

            }
            if (index >= 0 && index < dgLoopFromProcedure.RowCount - 1)
            {

                object[] moneyFormat = new object[dgLoopFromProcedure.ColumnCount];

                for (int i = 0; i < dgLoopFromProcedure.ColumnCount; i++)
                {
                    if (i != 1)
                        moneyFormat[i] = dgLoopFromProcedure.Rows[index + 1].Cells[i].Value;
                }
                for (int i = 0; i < dgLoopFromProcedure.ColumnCount; i++)
                {
                    if (i != 1)
                        dgLoopFromProcedure.Rows[index + 1].Cells[i].Value = dgLoopFromProcedure.Rows[index].Cells[i].Value;
                }
                for (int i = 0; i < dgLoopFromProcedure.ColumnCount; i++)
                {
                    if (i != 1)
                        dgLoopFromProcedure.Rows[index].Cells[i].Value = moneyFormat[i];
                }
                dgLoopFromProcedure.ClearSelection();
                dgLoopFromProcedure.Rows[index + 1].Selected = true;
                controllaDifferenzaRamProcedure();
            }
        }

        #region Zone App
        /// <summary>
        /// With no saved pairing, the user is asked before one is built. Answering No keeps both
        /// lists as they are. The button turns green when both saved lists have the same length and
        /// gold otherwise, so two empty lists also give green.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            pnlZone.Visible = false;
            if (ZoneRamDefinite.Count != 0)
            {
                AccoppiaZone();
            }
            else if (DialogResult.Yes == MessageBox.Show(StringheFunct.CercaStringa((int)eStG.IO_GENERICO_ERROR, _DatiGlobali.StringheGlobali, (int)eStG.AUTORADDRESSING_INFO_CONFIGURAZIONE_NOT_DEFINED, true), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                AccoppiaZone();
            }
            if (ZoneRamDefinite.Count == ZoneAppDefinite.Count)
                btnZoneConfig.BackColor = Color.Green;
            else
                btnZoneConfig.BackColor = Color.Gold;
        }

        /// <summary>
        /// Rebuilds both lists from scratch, reading combos by name. The loop bound is the number
        /// of controls in flwPanelZone, which is twice the row count because each row adds a combo
        /// and a label. Indices with no matching combo are skipped because Find returns an empty
        /// array. Position i in both lists therefore belongs to row i.
        /// </summary>
        private void AccoppiaZone()
        {
            ZoneRamDefinite = new List<int>();
            ZoneAppDefinite = new List<int>();
            for (int i = 0; i < flwPanelZone.Controls.Count; i++)
            {

                if (flwPanelZone.Controls.Find("cmbRam" + i.ToString(), true).Length != 0)
                {
                    ComboBox cmb = (ComboBox)flwPanelZone.Controls.Find("cmbRam" + i.ToString(), true)[0];
                    ZoneRamDefinite.Add(Convert.ToInt32(cmb.SelectedValue));

                }
                if (flwPanelZoneApp.Controls.Find("cmbApp" + i.ToString(), true).Length != 0)
                {
                    ComboBox cmb = (ComboBox)flwPanelZoneApp.Controls.Find("cmbApp" + i.ToString(), true)[0];
                    ZoneAppDefinite.Add(Convert.ToInt32(cmb.SelectedValue));
                }
            }
        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            pnlZone.Visible = false;
        }

        private void btnZoneConfig_Click(object sender, EventArgs e)
        {
            RiempiZone();
            pnlZone.Visible = true;
        }
        /// <summary>
        /// Tag holds the row number and selects the matching label. For a panel combo, the shown
        /// number is the zero-based N° plus one, so N° "4" displays "(5)". For an app combo, the
        /// app index is shown as is.
        /// </summary>
        private void cmb_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            if (cmb.Name.Contains("cmbRam"))
            {
                Label lblTemp = (Label)pnlZone.Controls.Find("lblRam" + cmb.Tag.ToString(), true)[0];
                lblTemp.Text = "(" + Convert.ToInt32(Convert.ToInt32(cmb.SelectedValue.ToString()) + 1) + ")";
            }
            else if (cmb.Name.Contains("cmbApp"))
            {
                Label lblTemp = (Label)pnlZone.Controls.Find("lblApp" + cmb.Tag.ToString(), true)[0];
                lblTemp.Text = "(" + Convert.ToInt32(Convert.ToInt32(cmb.SelectedValue.ToString())) + ")";
            }
        }

        /// <summary>
        /// Builds the side-by-side zone pairing. Table 0 lists the node's 1000 zones with N° 0 to
        /// 999. Table 1 lists the app zones of the current loop's panel whose index is not "0". For
        /// each app zone, one row adds a panel combo and label to flwPanelZone and an app combo and
        /// label to flwPanelZoneApp.
        /// </summary>
        public void RiempiZone()
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn N1 = new DataColumn("N°", System.Type.GetType("System.String"));
            DataColumn des1 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(N1);
            ds.Tables[0].Columns.Add(des1);

            DataColumn N2 = new DataColumn("N°", System.Type.GetType("System.String"));
            DataColumn des2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables.Add();
            ds.Tables[1].Columns.Add(N2);
            ds.Tables[1].Columns.Add(des2);
            List<string> ramSelected = new List<string>();
            for (int i = 0; i < 1000; i++)
            {
                object[] rowValue = new object[] { i, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[i].Label };
                ds.Tables[0].Rows.Add(rowValue);
                ramSelected.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[i].Label);
            }
            // Maps each app zone label to the first app index carrying it. Later duplicates of a
            // label are not added, because Dictionary.Add would throw on a repeated key.
            Dictionary<string, int> uyt = new Dictionary<string, int>();
            for (int i = 0; i < _currentSys.zones.Count; i++)
            {
                if (_currentSys.zones[i].index != "0")
                {
                    if (_currentSys.zones[i].panel == Convert.ToString(_currentLoop.panel))
                    {
                        object[] rowValue = new object[] { _currentSys.zones[i].index.ToString(), _currentSys.zones[i].label.ToString() };
                        ds.Tables[1].Rows.Add(rowValue);
                        if (uyt.ContainsKey(_currentSys.zones[i].label.ToString()) == false)
                        {
                            uyt.Add(_currentSys.zones[i].label.ToString(), Convert.ToInt32(_currentSys.zones[i].index.ToString()));
                        }
                    }

                }
            }

            int contatore = 0;

            flwPanelZone.Controls.Clear();
            flwPanelZoneApp.Controls.Clear();
            for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
            {
                ComboBox cmb = new ComboBox();
                cmb.DropDownStyle = ComboBoxStyle.DropDownList;
                // Every combo gets its own BindingContext. Combos bound to the same table would
                // otherwise share one current position and change selection together.
                cmb.DataSource = ds.Tables[0];
                cmb.BindingContext = new BindingContext();
                cmb.DisplayMember = "Descrizione";
                cmb.ValueMember = "N°";
                // Default panel zone is the app index minus one. For example, app zone "7"
                // preselects panel zone N° "6" and the label reads "(7)".
                string o1 = (Convert.ToInt32(ds.Tables[1].Rows[i][0].ToString()) - 1).ToString();
                cmb.SelectedValue = o1;
                cmb.Tag = i;
                cmb.Name = "cmbRam" + i.ToString();
                cmb.SelectionChangeCommitted += new System.EventHandler(this.cmb_SelectionChangeCommitted);
                Label lblTemp = new Label();
                lblTemp.Name = "lblRam" + i.ToString();
                lblTemp.Tag = i;
                lblTemp.Text = "(" + Convert.ToInt32(Convert.ToInt32(o1) + 1) + ")";
                // Overrides the preselection with the first remaining panel zone whose label
                // belongs to this row's app zone. A taken zone is blanked in place, so each list
                // position stays its panel zone number; the break right after keeps the foreach
                // from continuing on a changed list.
                foreach (string o in ramSelected)
                {
                    if (o != null && uyt.ContainsKey(o.Trim()) && uyt[o.Trim()] == Convert.ToInt32(ds.Tables[1].Rows[i][0].ToString()))
                    {
                        cmb.SelectedValue = ramSelected.IndexOf(o).ToString();
                        contatore++;
                        ramSelected[ramSelected.IndexOf(o)] = null;
                        break;
                    }
                }
                flwPanelZone.Controls.Add(cmb);
                flwPanelZone.Controls.Add(lblTemp);


                ComboBox cmb1 = new ComboBox();
                cmb1.DropDownStyle = ComboBoxStyle.DropDownList;
                cmb1.DataSource = ds.Tables[1];
                cmb1.BindingContext = new BindingContext();
                cmb1.DisplayMember = "Descrizione";
                cmb1.ValueMember = "N°";
                int o2 = Convert.ToInt32(ds.Tables[1].Rows[i][0].ToString());
                cmb1.SelectedValue = o2;
                cmb1.Tag = i;
                cmb1.Name = "cmbApp" + i.ToString();
                cmb1.SelectionChangeCommitted += new System.EventHandler(this.cmb_SelectionChangeCommitted);
                flwPanelZoneApp.Controls.Add(cmb1);

                Label lblTemp1 = new Label();
                lblTemp1.Name = "lblApp" + i.ToString();
                lblTemp1.Tag = i;
                lblTemp1.Text = "(" + Convert.ToInt32(Convert.ToInt32(o2)) + ")";
                flwPanelZoneApp.Controls.Add(lblTemp1);

            }
            // Green only when every app zone row found a panel zone through its label.
            if (contatore == ds.Tables[1].Rows.Count)
                btnZoneConfig.BackColor = Color.Green;
            else
                btnZoneConfig.BackColor = Color.Gold;
            // Saved choices from an earlier OK replace the automatic ones. This expects at least
            // as many rows as saved entries, because Find(...)[0] throws when a combo is missing.
            if (ZoneRamDefinite.Count != 0)
            {
                for (int i = 0; i < ZoneRamDefinite.Count; i++)
                {
                    ComboBox cmb = (ComboBox)flwPanelZone.Controls.Find("cmbRam" + i.ToString(), true)[0];
                    cmb.SelectedValue = ZoneRamDefinite[i];
                    ComboBox cm1 = (ComboBox)flwPanelZoneApp.Controls.Find("cmbApp" + i.ToString(), true)[0];
                    cm1.SelectedValue = ZoneAppDefinite[i];
                }
            }
        }
        #endregion

        #endregion
        /// <summary>
        /// Keeps the app column scrolled in step with the panel column so that row i of both panels
        /// stays side by side.
        /// </summary>
        private void flwPanelZone_Scroll(object sender, ScrollEventArgs e)
        {
            flwPanelZoneApp.VerticalScroll.Value = flwPanelZone.VerticalScroll.Value;
        }

        /// <summary>
        /// Toggles the RAM panel. The app grid, its label and its move buttons shift right to make
        /// room when the panel is shown and return when it is hidden. The splitter image is swapped
        /// to match.
        /// </summary>
        private void btnSensView_Click(object sender, EventArgs e)
        {
            view_DgRam = !view_DgRam;
            pnlRam.Visible = view_DgRam;
            if (view_DgRam)
            {
                lblFromApp.Left = dgFromApp.Left = 69 + 348;
                btnUpApp.Left = btnDownApp.Left = 670 + 349;
                Image newImage = PanelAnchise.Properties.Resources.splitter__settings_closed_green;
                btnViewRam.BackgroundImage = newImage;

            }
            else
            {
                lblFromApp.Left = dgFromApp.Left = 69;
                btnUpApp.Left = btnDownApp.Left = 670;
                Image newImage = PanelAnchise.Properties.Resources.splitter__settings_open_green;
                btnViewRam.BackgroundImage = newImage;
            }
            btnViewRam.Refresh();
        }

        /// <summary>
        /// Column 1 shows each row's three-digit position, and typing a target position there swaps
        /// the row with that one. For example, typing "5" in row 2 swaps the other columns of rows
        /// 2 and 5, resets row 2 to "002" and selects row 5. Empty, non-numeric or out-of-range
        /// input only restores the row's own number. Typing the row's own number swaps the row with
        /// itself, so nothing changes.
        /// </summary>
        private void dgFromApp_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {

                int index;
                object valore = dgFromApp.Rows[e.RowIndex].Cells[1].Value;
                if (valore == null || !int.TryParse(valore.ToString(), out index) || index < 1 || index > dgFromApp.RowCount)
                {
                    dgFromApp.Rows[e.RowIndex].Cells[1].Value = (e.RowIndex + 1).ToString("000");
                    return;
                }
                object[] moneyFormat = new object[dgFromApp.ColumnCount];
                for (int i = 0; i < dgFromApp.ColumnCount; i++)
                {
                    if (i != 1)
                        moneyFormat[i] = dgFromApp.Rows[e.RowIndex].Cells[i].Value;
                }
                for (int i = 0; i < dgFromApp.ColumnCount; i++)
                {
                    if (i != 1)
                        dgFromApp.Rows[e.RowIndex].Cells[i].Value = dgFromApp.Rows[index - 1].Cells[i].Value;
                }
                for (int i = 0; i < dgFromApp.ColumnCount; i++)
                {
                    if (i != 1)
                        dgFromApp.Rows[index - 1].Cells[i].Value = moneyFormat[i];

                }
                dgFromApp.Rows[e.RowIndex].Cells[1].Value = (e.RowIndex + 1).ToString("000");
                dgFromApp.ClearSelection();
                dgFromApp.Rows[index - 1].Selected = true;
                controllaDifferenzaRam_App();
            }
        }
    }
}
