/*
 * Reads report data from a panel node into the shared _Ram_Globale structure, and clears the
 * buffers that hold that data. LeggiDati opens an AnchiseComm link, using channel settings copied
 * from the node's channel entry. For each selected module it sends a command with Write, then
 * polls Read until the module's PassingCmd Status reaches 0x02 or 0x03, showing progress on
 * _Main's pbbReW bar and lblReW label. ClearValueRead zeroes the ByDirty data for one module/loop
 * pair or for every pair. Dispose releases the designer components.
 */
using System;

using System.Net.NetworkInformation;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using NLog;
using PanelAnchise;

namespace PanelAnchise
{
    public partial class ucReport : UserControl
    {
        /// <summary>
        /// Zeroes PassingCmd[].Bytes.ByDirty.Data for the node chosen by _A[0] (LanCluster index)
        /// and _A[1] (Nodo index). indexCommonLine encodes the module as value / 2 and the loop as
        /// value % 2.
        /// </summary>
        private void ClearValueRead(int indexCommonLine)
        {
            byte tMin = 0;
            byte tMin1 = 0;
            byte tMax = 8;
            byte tMax1 = 2;

            // Values 1 to 254 select a single pair. For example, 5 gives tMin 2, tMin1 1, tMax 3
            // and tMax1 2, so only LoopModulePrg[2].PassingCmd[1] is cleared. Zero, 255 and
            // negative values take the else branch and clear all 8 × 2 pairs. Values above 255
            // make Convert.ToByte throw OverflowException.
            if (indexCommonLine != 255 && indexCommonLine > 0)
            {
                tMin = System.Convert.ToByte(System.Convert.ToByte(indexCommonLine) / 2);
                tMin1 = System.Convert.ToByte(System.Convert.ToByte(indexCommonLine) % 2);

                tMax = System.Convert.ToByte(tMin + 1);
                tMax1 = System.Convert.ToByte(tMin1 + 1);

            }
            else
            {
                tMin = 0;
                tMin1 = 0;
                tMax = 8;
                tMax1 = 2;

            }

            for (int t = tMin; t < tMax; t++)
            {
                for (int tt = tMin1; tt < tMax1; tt++)
                {
                    // Clears entries 0 to 240, which is 241 values and the same count passed to
                    // NumDevice in LeggiDati. Entries from 241 upward keep their contents, and the
                    // existing array is zeroed in place rather than replaced.
                    for (int tData = 0; tData < 241; tData++)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[t].PassingCmd[tt].Bytes.ByDirty.Data[tData] = 0;

                    }
                }
            }

        }
        /// <summary>
        /// tipoLettura picks the switch branch. TipoReport matters only in the contamination
        /// branch, where "4" selects command 103 instead of 101. Results are written into
        /// _Ram_Globale by the Write/Read calls, which receive it by ref. Any exception restores
        /// the cursor, closes the link, hides the progress controls and returns false.
        /// </summary>
        public bool LeggiDati(string TipoReport,string tipoLettura)
        {
            bool retval = false;
            try
            {
                // The wait cursor is reset both at the end of the try block and in the catch, so
                // the control is not left busy on either path.
                Cursor = Cursors.WaitCursor;

                _Comm = new AnchiseComm(this._Canale);
                // With hornetGateway set on the node's channel, the connection settings are taken
                // from the cluster's indexCanaleNodo channel instead of the node's own channel.
                // The hornetGateway flag itself still comes from the node's channel.
                if (_Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway == true)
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


                _Comm._myCanale.MaxTent = 3;



                // Nothing is read unless open returns a non-negative value. Otherwise no command
                // is sent and the progress controls are left as they were.
                if (_Comm.open() >= 0)
                {
                    bool done = false;

                    // The bar is reset and shown before any command, because every Write and Read
                    // below receives pbbReW and lblReW by ref to report on.
                    _Main.pbbReW.Value = 0;
                    _Main.pbbReW.Visible = true;
                    _Main.pbbReW.Refresh();

                    _Main.lblReW.Visible = true;
                    _Main.lblReW.Refresh();

                    // A null selection or "-1" skips all reads, although the link is still opened
                    // and closed.
                    if (cmbModuloD.SelectedValue != null && cmbModuloD.SelectedValue.ToString() != "-1")
                    {
                        // A selected value that is not a number from 0 to 255 makes Convert.ToByte
                        // throw, which ends in the catch block.
                        byte dev = System.Convert.ToByte(cmbModuloD.SelectedValue.ToString());
                        byte tMin = 0;
                        byte tMax = 0;
                        // Only the module part of the combo value is used, so both loops of that
                        // module are read. For example, dev 5 gives tMin 2 and tMax 3, so only
                        // device 2 is read; 255 reads devices 0 to 7.
                        if (dev != 255)
                        {
                            tMin = System.Convert.ToByte(System.Convert.ToByte(dev) / 2);
                            tMax = System.Convert.ToByte(tMin + 1);
                        }
                        else
                        {
                            tMin = 0;
                            tMax = 8;
                        }


                        for (byte device = tMin; device < tMax; device++)
                        {
                            // A continue inside this switch moves to the next device, not to the
                            // next case.
                            switch (tipoLettura)
                            {

                                case READ_TYPE_CONTAMINAZIONE:
                                    // A module whose Enrolled flag is 0 is skipped entirely,
                                    // moving on to the next device.
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[device].BoardCfg.BoardCfg_Flags.Enrolled == 0)
                                        continue; //Anomalia di un modulo.

                                    for (byte loop = 0; loop < 2; loop++)
                                    {
                                        // Loops for which NumDevice finds no devices in the range
                                        // 0 to 241 get no request.
                                        if (NumDevice(device, loop, 0, 241) <= 0) continue;

                                        // Status is cleared before the request, so a 0x02 or 0x03
                                        // left by an earlier read cannot end the polling loop
                                        // below on its first pass.
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[device].PassingCmd[loop].Status = 0;


                                        if (TipoReport == "4")
                                        {
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[device].PassingCmd[loop].Command = 103;
                                        }
                                        else
                                        {
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[device].PassingCmd[loop].Command = 101;

                                        }

                                        // Bit 0 of PassingOptions.Loop carries the loop index: set
                                        // for loop 1, cleared for loop 0.
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[device].PassingCmd[loop].PassingOptions.Loop = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[device].PassingCmd[loop].PassingOptions.Loop, 0, System.Convert.ToBoolean(loop));

                                        // Write sends the prepared PassingCmd with 0x1E. If it
                                        // fails, this loop is skipped and no reads are attempted.
                                        done = _Comm.Write(0x1E, ref _Ram_Globale, ref _Main.pbbReW, device, loop, 0, System.Convert.ToByte(_A[0]), System.Convert.ToByte(_A[1]), 0, ref _Main.lblReW);
                                        if (!done) continue;

                                        bool readData = true;
                                        int readNum = 0;
                                        // Polling stops when Read sets Status to 0x02 or 0x03,
                                        // when a Read fails, or after MAX_NUM_READ attempts. In
                                        // the last case Status keeps whatever the final Read left
                                        // there.
                                        while (readData && done && readNum < MAX_NUM_READ)
                                        {
                                            done = _Comm.Read(0x1D, ref _Ram_Globale, ref _Main.pbbReW, device, loop, 0, System.Convert.ToByte(_A[0]), System.Convert.ToByte(_A[1]), 0, ref _Main.lblReW);
                                            if (done && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[device].PassingCmd[loop].Status == 0x02 || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[device].PassingCmd[loop].Status == 0x03))
                                            { readData = false; }

                                            readNum++;
                                        }


                                    }

                                    break;
                                // Same sequence as the contamination branch, with the fixed
                                // command 102. The decimal codes 30 and 29 equal 0x1E and 0x1D.
                                case READ_TYPE_POWER:
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[device].BoardCfg.BoardCfg_Flags.Enrolled == 0) continue; //Anomalia di un modulo.

                                    for (byte loop = 0; loop < 2; loop++)
                                    {
                                        if (NumDevice(device, loop, 0, 241) <= 0) continue;

                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[device].PassingCmd[loop].Status = 0;

                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[device].PassingCmd[loop].Command = 102;

                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[device].PassingCmd[loop].PassingOptions.Loop = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[device].PassingCmd[loop].PassingOptions.Loop, 0, System.Convert.ToBoolean(loop));
                                        //'--Clear array

                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[device].PassingCmd[loop].Bytes.ByDirty.Data = new ushort[256];
                                        // The data buffer was just replaced with a new 256-entry
                                        // array of zeros, so entries this read does not fill stay
                                        // zero. This differs from ClearValueRead, which zeroes the
                                        // existing array in place.
                                        done = _Comm.Write(30, ref _Ram_Globale, ref _Main.pbbReW, device, loop, 0, System.Convert.ToByte(_A[0]), System.Convert.ToByte(_A[1]), 0, ref _Main.lblReW);
                                        if (!done) continue;

                                        bool readData = true;
                                        int readNum = 0;
                                        while (readData && done && readNum < MAX_NUM_READ)
                                        {
                                            done = _Comm.Read(29, ref _Ram_Globale, ref _Main.pbbReW, device, loop, 0, System.Convert.ToByte(_A[0]), System.Convert.ToByte(_A[1]), 0, ref _Main.lblReW);
                                            if (done && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[device].PassingCmd[loop].Status == 0x02 || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[device].PassingCmd[loop].Status == 0x03))
                                            { readData = false; }
                                            readNum++;
                                        }


                                    }

                                    break;
                                // Each loop gets two requests with command 103: Address[0] = 0
                                // with polling, then Address[0] = 128 with a single read. The
                                // second request runs even when the first one's Write or Read
                                // failed, because done is simply overwritten.
                                case READ_TYPE_ALLARM:

                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[device].BoardCfg.BoardCfg_Flags.Enrolled == 0) continue; //Allarme del modulo.

                                    for (byte loop = 0; loop < 2; loop++)
                                    {
                                        if (NumDevice(device, loop, 0, 241) <= 0) continue;

                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[device].PassingCmd[loop].Status = 0;

                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[device].PassingCmd[loop].Command = 103;

                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[device].PassingCmd[loop].PassingOptions.Loop = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[device].PassingCmd[loop].PassingOptions.Loop, 0, System.Convert.ToBoolean(loop));

                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[device].PassingCmd[loop].Address[0] = 0;

                                        done = _Comm.Write(30, ref _Ram_Globale, ref _Main.pbbReW, device, loop, 0, System.Convert.ToByte(_A[0]), System.Convert.ToByte(_A[1]), 0, ref _Main.lblReW);

                                        if (done)
                                        {
                                            bool readData = true;
                                            int readNum = 0;
                                            while (readData && done && readNum < MAX_NUM_READ)
                                            {
                                                done = _Comm.Read(29, ref _Ram_Globale, ref _Main.pbbReW, device, loop, 0, System.Convert.ToByte(_A[0]), System.Convert.ToByte(_A[1]), 0, ref _Main.lblReW);
                                                if (done && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[device].PassingCmd[loop].Status == 0x02 || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[device].PassingCmd[loop].Status == 0x03))
                                                { readData = false; }

                                                readNum++;
                                            }
                                        }

                                        // Status, command and loop bit are set again before the
                                        // second request, so the Status seen afterwards belongs to
                                        // this request and not the first.
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[device].PassingCmd[loop].Status = 0;

                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[device].PassingCmd[loop].Command = 103;

                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[device].PassingCmd[loop].PassingOptions.Loop = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[device].PassingCmd[loop].PassingOptions.Loop, 0, System.Convert.ToBoolean(loop));

                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[device].PassingCmd[loop].Address[0] = 128;

                                        done = _Comm.Write(30, ref _Ram_Globale, ref _Main.pbbReW, device, loop, 0, System.Convert.ToByte(_A[0]), System.Convert.ToByte(_A[1]), 0, ref _Main.lblReW);

                                        if (done)
                                        {
                                            // Only one Read is made here, with no polling and no
                                            // Status check.
                                            done = _Comm.Read(29, ref _Ram_Globale, ref _Main.pbbReW, device, loop, 0, System.Convert.ToByte(_A[0]), System.Convert.ToByte(_A[1]), 0, ref _Main.lblReW);
                                        }

                                    }

                                    break;
                                // Unlike the other branches, this reads only modules whose
                                // Enrolled flag equals exactly 1. It sends no Write and prepares
                                // no command, issuing a single Read with code 0x1E on loop 0.
                                case READ_TYPE_ERROR:
                                    //-- Errore del modulo.
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[device].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                    {
                                        done = _Comm.Read(0x1E, ref _Ram_Globale, ref _Main.pbbReW, device, 0x00, 0, System.Convert.ToByte(_A[0]), System.Convert.ToByte(_A[1]), 0, ref _Main.lblReW);
                                    }
                                    break;


                            }
                        }
                    }

                    // The link is closed and the progress controls hidden only after every
                    // selected module has been processed.
                    _Comm.close();
                    _Main.pbbReW.Visible = false;
                    _Main.pbbReW.Refresh();

                    _Main.lblReW.Visible = false;
                    _Main.lblReW.Refresh();
                }
                Cursor = Cursors.Default;
            }
            catch (Exception)
            {
                // Mirrors the normal cleanup, so the link and progress controls are released
                // whichever call threw.
                Cursor = Cursors.Default;
                _Comm.close();
                _Main.pbbReW.Visible = false;
                _Main.pbbReW.Refresh();

                _Main.lblReW.Visible = false;
                _Main.lblReW.Refresh();
                return false;
            }
            return retval;
        }

        /// <summary>
        /// Disposes the designer's components container only when called with disposing true, then
        /// lets UserControl release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
