/*
 * Event handlers and helpers for the common-line editing control, split out as part of the
 * ucCommonLinePrg class. pollaPoint builds a one-off AnchiseComm from the channel data held in
 * _Ram_Globale and pushes one real-time reading into the ucSoglie child. The button handlers
 * locate the current point in _Ram_Globale through the entries of _A and the _tipoCline switch.
 * They write the selection into _Main.pubCommnLine or into the device records, then open a dialog
 * or ask _Main to show another view. The "Apply all" and cancel handlers end a multi-selection by
 * clearing the highlight that SetSelectedStyle draws and raising onClearSelected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NLog;
using Newtonsoft.Json;
using MetroFramework.Controls;

namespace PanelAnchise
{
	public partial class ucCommonLinePrg : UserControl
    {
        //Legge la punto
        public bool pollaPoint()
        {

            // Builds a throwaway communication object for this single read. Its _myCanale is
            // filled in below rather than taken from the settings object, and nothing here is kept
            // once the method returns.
            AnchiseSerialTcpSetting myTemp = new AnchiseSerialTcpSetting();
            AnchiseComm myAnchiseAcquisition = new AnchiseComm(myTemp);
            // Stays false unless the open succeeds. Once the open succeeds it becomes true even if
            // the real-time read then fails, so the result reports connection success, not that a
            // value was shown.
            bool ret = false;

            // With hornetGateway set, the address, port, communication type, serial settings and
            // firmware come from the channel at indexCanaleNodo. Only the hornetGateway flag
            // itself is read from the _A[1] channel. Without it, every field comes from the _A[1]
            // channel.
            if (_Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway == true)
            {

                myAnchiseAcquisition._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].IPAddress;
                myAnchiseAcquisition._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
                myAnchiseAcquisition._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;
                myAnchiseAcquisition._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].TipoComm;
                // SerialeLocale is replaced by the source object after NumPorta was copied into
                // the old one. What the channel ends up with is the source's own SerialeLocale and
                // its port number.
                myAnchiseAcquisition._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale;
                myAnchiseAcquisition._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].FirmwareVer;
            }
            else
            {
                myAnchiseAcquisition._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].IPAddress;
                myAnchiseAcquisition._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].SerialeLocale.NumPorta;
                myAnchiseAcquisition._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;
                myAnchiseAcquisition._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].TipoComm;
                myAnchiseAcquisition._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].SerialeLocale;
                myAnchiseAcquisition._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].FirmwareVer;
            }

            // Sets MaxTent to 3 for this read, whatever the stored channel holds.
            myAnchiseAcquisition._myCanale.MaxTent = 3;
            // The channel has to be built after TipoComm and the other fields are copied, because
            // it takes both the type and the filled _myCanale. Token, ClientID, ID_Panel and
            // Tunneling are copied onto it before the open.
            myAnchiseAcquisition.channel = new AnchiseChannel(myAnchiseAcquisition._myCanale.TipoComm, myAnchiseAcquisition._myCanale);
            myAnchiseAcquisition.channel.Token = _Ram_Globale.Token;
            myAnchiseAcquisition.channel.ClientID = _Ram_Globale.ClientID;
            myAnchiseAcquisition.channel.ID_Panel = _Ram_Globale.ID_Panel;
            myAnchiseAcquisition.channel.Tunneling = _Ram_Globale.Tunneling;

            // The channel is closed only if the open succeeded. If the direct cloud open fails,
            // the channel is closed before the method returns false.
            if (myAnchiseAcquisition.openSenzaClose() >= 0)
            {


                // A TipoComm of 4 needs a second step after the open: MyCloud.DirectOpen fills
                // channel.Handle by ref. Any non-zero result aborts the read.
                if (myAnchiseAcquisition._myCanale.TipoComm == 4)
                {
                    MyCloud InitDirectCloud = new MyCloud();
                    if (InitDirectCloud.DirectOpen(AnchiseGeneral.Url_Direct_Cloud(), myAnchiseAcquisition.channel.ClientID, myAnchiseAcquisition.channel.Token, myAnchiseAcquisition.channel.ID_Panel, ref myAnchiseAcquisition.channel.Handle) != 0)
                    {
                        myAnchiseAcquisition.close();
                        return false;
                    }
                }

                byte Modulo, Punto, Tipo;
                byte[] rBufType = new byte[18];


                // The module byte is AnchiseFunction.BLOCK_NAC_MODULE_BASE plus _A[3], and the
                // point is _A[5]. Convert.ToByte throws OverflowException if either sum goes
                // outside 0..255.
                Modulo = Convert.ToByte(AnchiseFunction.BLOCK_NAC_MODULE_BASE + _A[3]);
                Punto = Convert.ToByte(_A[5]);
                // Reads the stored type of the NAC point, taking the NacsModule record from _A[3]
                // and the NacPrg entry from Punto.
                Tipo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[Punto].CommonLinePrg.Type;
                ret = true;

                //METODO SMART
                if (myAnchiseAcquisition.LeggiRealTimePoint(ref _Ram_Globale, ref rBufType, Convert.ToByte(_A[3]), Modulo, Punto, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), false, myAnchiseAcquisition._myCanale.hornetGateway, 0) == true)
                {

                    int valore=0;
                    // Byte 9 of the reply is scaled by the type chosen in cmbType, not by the
                    // stored type. For any type but 7, a reading of 25 gives 100 * 25 = 2500. For
                    // type 7 it gives 25 / 10 = 2, because integer division drops the remainder.
                    if (Convert.ToByte(cmbType.SelectedValue.ToString()) != 7) { valore = Convert.ToInt32(100 * rBufType[9]); } else { valore = Convert.ToInt32(rBufType[9]/10); ;}
                    
                    // The value goes only to a ucSoglie named "Soglie" found anywhere under
                    // pnlSoglie. If no such control exists, the reading is dropped, though the
                    // method still returns true.
                    if (pnlSoglie.Controls.Find("Soglie", true).Length != 0)
                    {
                        ucSoglie loop = (ucSoglie)pnlSoglie.Controls.Find("Soglie", true)[0];
                        // Turns on real-time mode and sets valueRt before Refresh, so the repaint
                        // shows the new reading.
                        loop.realtime = true;
                        loop.valueRt = valore;
                        loop.Refresh();
                    }

                }
                // The channel is closed here on every path after a successful open, whether or not
                // the read succeeded.
                myAnchiseAcquisition.close();
            }
            return ret;
        }
        /// <summary>
        /// Copies the current point's location and type into _Main.pubCommnLine and then opens the
        /// action-list dialog for that point. FormActionList is expected to read pubCommnLine while
        /// it is open.
        /// </summary>
        private void btnListActivation_Click(object sender, EventArgs e)
        {


            // Passed as ListaDiPuntati to the dialog; this handler always uses 4.
            int forParameter = 4;
            // Each case sets the same seven pubCommnLine fields from a different module table.
            // tipo is 1 to 5 for loop, NAC, relay, 16-line I/O and PSU. Only the loop case fills
            // loopOnModulo and protocollo from the loop record; the others write 0. A _tipoCline
            // outside 0..4 leaves pubCommnLine holding whatever an earlier call stored.
            switch (_tipoCline)
            {
                //LOOP_RAW
                case 0:

                    _Main.pubCommnLine.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].BoardCfg.SLot;
                    _Main.pubCommnLine.loopModulo = _A[3];
                    _Main.pubCommnLine.loopOnModulo = _A[4];
                    _Main.pubCommnLine.indice = _A[5];
                    _Main.pubCommnLine.tipo = 1;
                    _Main.pubCommnLine.protocollo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type;
                    _Main.pubCommnLine.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type;
                    break;
                //NACS_MODULE
                case 1:
                    _Main.pubCommnLine.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].BoardCfg.SLot;
                    _Main.pubCommnLine.loopModulo = _A[3];
                    _Main.pubCommnLine.loopOnModulo = 0;
                    _Main.pubCommnLine.indice = _A[5];
                    _Main.pubCommnLine.tipo = 2;
                    _Main.pubCommnLine.protocollo = 0;
                    _Main.pubCommnLine.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.Type;
                    break;
                //RELAY_MODULE
                case 2:
                    _Main.pubCommnLine.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].BoardCfg.SLot;
                    _Main.pubCommnLine.loopModulo = _A[3];
                    _Main.pubCommnLine.loopOnModulo = 0;
                    _Main.pubCommnLine.indice = _A[5];
                    _Main.pubCommnLine.tipo = 3;
                    _Main.pubCommnLine.protocollo = 0;
                    _Main.pubCommnLine.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].RelePrg[_A[5]].Type;
                    break;
                ///IO_MODULE_16
                case 3:
                    _Main.pubCommnLine.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].BoardCfg.SLot;
                    _Main.pubCommnLine.loopModulo = _A[3];
                    _Main.pubCommnLine.loopOnModulo = 0;
                    _Main.pubCommnLine.indice = _A[5];
                    _Main.pubCommnLine.tipo = 4;
                    _Main.pubCommnLine.protocollo = 0;
                    _Main.pubCommnLine.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].Type;
                    break;
                ///PRESIDIA LOOP INBUILD
                case 4:
                    {
                        //PRESIDIA 
                        if (_Main.panelMainDock.Tag.ToString() == "ucPsu1000")
                        {
                            // Whichever view is docked, this case reads the slot and device type
                            // from the PSUModule table.
                            _Main.pubCommnLine.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].BoardCfg.SLot;
                            _Main.pubCommnLine.loopModulo = _A[3];
                            _Main.pubCommnLine.loopOnModulo = 0;
                            _Main.pubCommnLine.indice = _A[5];
                            _Main.pubCommnLine.tipo = 5;
                            _Main.pubCommnLine.protocollo = 0;
                            _Main.pubCommnLine.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.Type;
                        }
                        //PANTALEONE - PSU COMPACT
                        else
                        {
                            _Main.pubCommnLine.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].BoardCfg.SLot;
                            _Main.pubCommnLine.loopModulo = _A[3];
                            _Main.pubCommnLine.loopOnModulo = 0;
                            _Main.pubCommnLine.indice = _A[5];
                            _Main.pubCommnLine.tipo = 5;
                            _Main.pubCommnLine.protocollo = 0;
                            _Main.pubCommnLine.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.Type;
                        }
                    }
                    break;
            }

            // _A[5] is passed both as the constructor argument and, inside _A, as a shared array
            // reference. The dialog sees any later changes to _A.
            FormActionList formLA = new FormActionList(_Ram_Globale, _DatiGlobali, _A[5], _Main);
            formLA._A = _A;
            formLA.OnOff = 0;
            formLA.ListaDiPuntati = forParameter;
            formLA.IndexRepeater = 0;
            // Places the dialog at the button's Left/Top. Those values are relative to the
            // button's parent, but the form uses them as its own Location.
            formLA.Location = new Point(btnListActivation.Left, btnListActivation.Top);
            // ShowDialog blocks until the dialog closes. Nothing from it is read back here.
            formLA.ShowDialog();
        }
        /// <summary>
        /// Works only for loop devices (_tipoCline 0). It fills pubCommnLine as btnListActivation
        /// does, then opens FormPhisical and applies what the dialog reports once it has closed.
        /// </summary>
        private void btnLogicSwap_Click(object sender, EventArgs e)
        {
            if (_tipoCline == 0)
            {
                _Main.pubCommnLine.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].BoardCfg.SLot;
                _Main.pubCommnLine.loopModulo = _A[3];
                _Main.pubCommnLine.loopOnModulo = _A[4];
                _Main.pubCommnLine.indice = _A[5];
                _Main.pubCommnLine.tipo = 1;
                _Main.pubCommnLine.protocollo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type;
                _Main.pubCommnLine.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type;

                // _Ram_Globale is passed by ref, so the dialog can change the shared data before
                // the flags below are checked.
                FormPhisical f = new FormPhisical(ref _Ram_Globale, _DatiGlobali, _A, Convert.ToByte(_A[5]));
                f.ShowDialog();

                // A new father is stored only on loop type LOOP_INBUILD and only when the dialog
                // set setLogicFather. If cmbFather has no selected value, 255 is stored.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type == (byte)LOOP_LIST.LOOP_INBUILD)
                {
                    if (f.setLogicFather == true)
                    {
                        if (f.cmbFather.SelectedValue != null)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Father = Convert.ToByte(f.cmbFather.SelectedValue);
                        else
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Father = 255;
                    }
                }
                // After a logical-address change, indice is replaced by f.LogicAdd and
                // onUpdateLogico is raised. onUpdateLogico is invoked directly, so a handler must
                // be attached.
                if (f.setLogicAdd == true)
                {
                    if (f.address.Length == 1)
                    {
                        _Main.pubCommnLine.indice = f.LogicAdd;
                        onUpdateLogico(this, EventArgs.Empty);
                        pnlLogicSwap.Visible = true;
                    }
                    else
                    {
                        // Any address length other than 1 copies the first two entries of
                        // f.address into _Main._args before the update. A shorter array would
                        // throw IndexOutOfRangeException here.
                        _Main._args = new string[2];
                        _Main._args[0] = f.address[0].ToString();
                        _Main._args[1] = f.address[1].ToString();
                        _Main.pubCommnLine.indice = f.LogicAdd;
                        onUpdateLogico(this, EventArgs.Empty);
                        pnlLogicSwap.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the numeric box and the track bar in step. Each setter raises the other control's
        /// ValueChanged only when the value actually changes, so the pair settles after one round.
        /// The two controls' Minimum and Maximum must agree, because NumericUpDown.Value and
        /// TrackBar.Value throw ArgumentOutOfRangeException outside their range.
        /// </summary>
        private void nudDimming_ValueChanged(object sender, EventArgs e)
        {
            tcbDimming.Value = Convert.ToInt32(nudDimming.Value);
        }

        private void tcbDimming_ValueChanged(object sender, EventArgs e)
        {
            nudDimming.Value = tcbDimming.Value;
        }

        private void mtcInOut_ControlRemoved(object sender, ControlEventArgs e)
        {
            // Reports the name of every control removed from mtcInOut in a message box.
            MessageBox.Show("Remove:" + e.Control.Name.ToString());
        }

        /// <summary>
        /// Links the device chosen in cmbMimic to the current loop device, and treats 255 as no
        /// choice. An INPUT device is paired in place with another loop device. A BESS device with
        /// bit 2 of MoreInfo set is linked to a BessPrg entry. Any other device is linked to a
        /// MimicPrg entry; the last two cases then navigate to the matching editor.
        /// </summary>
        private void btnMimic_Click(object sender, EventArgs e)
        {
            byte valore = Convert.ToByte(cmbMimic.SelectedValue);

            if (valore != 255)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type == (byte)DEVICE_LIST.INPUT)
                {
                    // If the input already has a split partner, the old partner is un-enrolled
                    // before the new one is set. This keeps a single device enrolled as the
                    // partner.
                    if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].ExtendedDataIndex != 255) &&
                                        (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.Split == 1))
                    {

                        byte index_mimic = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].ExtendedDataIndex;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[index_mimic].CommonLinePrg.Flags.Enrolled = 0;
                    }

                    // The chosen loop device becomes a MIMIC child of the current one, with Father
                    // set to _A[5]. It is marked Split and its own ExtendedDataIndex is set to
                    // 255. The current device then points to it through ExtendedDataIndex and is
                    // marked Split too.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[valore].CommonLinePrg.Type = (byte)DEVICE_LIST.MIMIC;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[valore].CommonLinePrg.Flags.Enrolled = (byte)ENROLLED_TYPE.ENROLLED_LOOP ;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[valore].Father = (byte)_A[5];
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[valore].Options.Split = 1;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[valore].ExtendedDataIndex = 255;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].ExtendedDataIndex = valore;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].Options.Split = 1;
                    // Rebuilds the ucLoop view so that it shows the new type of the paired device.
                    _Main.AggiungiControl("ucLoop", "ucLoop", _A, false);
                }
                else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type == (byte)DEVICE_LIST.BESS && (((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.MoreInfo >> 2) & 1) == 1))
                {
                    // Writes the BESS link into _Ram_Globale before the view changes, so the next
                    // editor opens on updated data.
                    formToStructBESS();

                    int back_elements = 0;
                    // Pushes the tag of the current view onto _Main.percorso before navigating.
                    _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
                    _A[8] = 0;
                    // The chosen index travels to the next view in _A[9], with _A[8] cleared.
                    // _Main.A then holds the same array reference, not a copy.
                    _A[9] = valore;
                    _Main.A = _A;
                    _Main.backElements = back_elements;
                    _Main.OnOff = 0;
                    //AGGIORNAMENTO GRUPPI ED ASSEGNAMENTO
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        AnchiseFunction.CreaGrupList(ref _Ram_Globale, _A);
                    }
                    else
                        AnchiseFunction.CreaGrupList_COMPACT(ref _Ram_Globale, _A);

                    _Main.AggiungiControl("ucBess", "ucLoop", _A, false);
                }
                else
                {
                    // Same navigation steps as the BESS branch, but MimicPrg is updated and the
                    // view opened is ucMimic.
                    formToStructMIMIC();
                    int back_elements = 0;
                    _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
                    _A[8] = 0;
                    _A[9] = valore;
                    _Main.A = _A;
                    _Main.backElements = back_elements;
                    _Main.OnOff = 0;
                    _Main.AggiungiControl("ucMimic", "ucLoop", _A, false);
                }
            }
        }
        /// <summary>
        /// Moves the current device's BESS link to the entry chosen in cmbMimic. The previously
        /// linked BessPrg entry is marked not present, only when its index is 0..49. The new entry
        /// is marked present and takes txtLabel's text as its label.
        /// </summary>
        private void formToStructBESS()
        {
            byte valore = Convert.ToByte(cmbMimic.SelectedValue);

            if (valore != 255)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].ExtendedDataIndex != 255)
                {
                    byte acube_index = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].ExtendedDataIndex;
                    if (acube_index >= 0 && acube_index < 50)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[acube_index].IsPresent = (byte)GALLEREX_BESS_IS_PRESENT.IS_NOT_PRESENT;
                    }
                }
                // The new index is used on BessPrg without the 0..49 check applied to the old one,
                // so it relies on cmbMimic offering only valid entries.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].ExtendedDataIndex = valore;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[valore].IsPresent = (byte)GALLEREX_BESS_IS_PRESENT.IS_PRESENT;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[valore].Label = txtLabel.Text;
                
            }
            else
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].ExtendedDataIndex = 255;
                if (valore != 255)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[valore].IsPresent = (byte)GALLEREX_BESS_IS_PRESENT.IS_NOT_PRESENT;
            }
        }
        /// <summary>
        /// Does for MimicPrg what formToStructBESS does for BessPrg, with 0..63 as the range
        /// checked for the old entry. It copies no label, and it reuses the
        /// GALLEREX_BESS_IS_PRESENT values for the present flag.
        /// </summary>
        private void formToStructMIMIC()
        {
            byte valore = Convert.ToByte(cmbMimic.SelectedValue);

            if (valore != 255)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].ExtendedDataIndex != 255)
                {
                    byte mimic_index = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].ExtendedDataIndex;
                    if (mimic_index >= 0 && mimic_index < 64)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[mimic_index].IsPresent = (byte)GALLEREX_BESS_IS_PRESENT.IS_NOT_PRESENT;
                    }
                }
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].ExtendedDataIndex = valore;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[valore].IsPresent = (byte)GALLEREX_BESS_IS_PRESENT.IS_PRESENT;

            }
            else
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].ExtendedDataIndex = 255;
                if (valore != 255)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[valore].IsPresent = (byte)GALLEREX_BESS_IS_PRESENT.IS_NOT_PRESENT;
            }
        }
        private void cmbMimic_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Enables btnMimic once a value other than "255" is committed. This handler never
            // disables it, so choosing "255" afterwards leaves the button as it was.
            if (cmbMimic.SelectedValue.ToString() != "255")
            {
                btnMimic.Enabled = true;
            }
        }
        /// <summary>
        /// Opens the zone-assignment view for the zone chosen in cmbZona, with "65535" treated as
        /// no zone. The zone number is stored both in _A[9] and in _Main.backElements before the
        /// view is shown.
        /// </summary>
        private void btnZone_Click(object sender, EventArgs e)
        {
            if (cmbZona.SelectedValue.ToString() != "65535")
            {
                int valore = Convert.ToInt32(cmbZona.SelectedValue.ToString());
                _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
                _A[9] = valore;
                _Main.A = _A;
                _Main.backElements = valore;
                _Main.OnOff = 0;
                _Main.AggiungiControl("ucAssegnaZone", "ucModuleLoop", _A, false);
            }
        }
        private void btnAdvancedView1_Click(object sender, EventArgs e)
        {
            // Exceptions from either switch are caught and dropped, including a missing Tag or an
            // unselected cmbType. When that happens, the toggle may have flipped without the
            // refresh that follows.
            try
            {
                Button button = (Button)sender;
                string tag = button.Tag.ToString();

                // The button's Tag chooses which panel's visibility flag to flip. A tag not listed
                // below flips adv_visible.
                switch (tag)
                {
                    case "_filter":
                        filter_visible = !filter_visible; // Invertire lo stato
                        break;
                    case "_opt":
                        opt_visible = !opt_visible; // Invertire lo stato
                        break;
                    case "_sens":
                        sens_visible = !sens_visible; // Invertire lo stato
                        break;
                    case "_outadv":
                        outadv_visible = !outadv_visible; // Invertire lo stato
                        break;
                    case "_sounder":
                        sounder_visible = !sounder_visible; // Invertire lo stato
                        break;
                    default:
                        adv_visible = !adv_visible; // Invertire lo stato
                        break;
                }

                // After the flip, the section is redrawn by calling the refresh method that
                // matches _tipoCline. A value outside 0..4 does nothing more.
                switch (_tipoCline)
                {
                    //LOOP_RAW
                    case 0:
                        // The device class comes from the device record and its loop's Type.
                        // commnlineDevice uses it to lay out the controls.
                        byte classe = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]], _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type);

                        //Applico il tipo in multiprogram
                        if (MultiProgram == 1)
                        {

                            // With multiprogramming on, the current device is processed with
                            // MultiProgram cleared and the flag is then restored to 1. Each index
                            // in list is then processed with the flag still 1, each with its own
                            // class.
                            MultiProgram = 0;
                            commnlineDevice(classe);
                            MultiProgram = 1;

                            foreach (int item in list)
                            {
                                classe = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[item], _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type);
                                commnlineDevice(classe);
                            }
                        }
                        else
                            commnlineDevice(classe);
                        break;
                    //NACS_MODULE
                    case 1:
                        commnlineNac(false);
                        // For a NAC module with Arbitraggio 1, a cmbType of "1" sets up the
                        // output-audio controls and "5" the input-audio controls. Any other type
                        // adds nothing.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].Arbitraggio == 1)//Inutile per tutti, solo per nac e in-out-audio da settare PRE tecnico
                        {
                            if (cmbType.SelectedValue.ToString() == "1")
                            {
                                ImpostaCLOutAudio();
                            }
                            else if (cmbType.SelectedValue.ToString() == "5")
                            {
                                ImpostaCLInAudio();
                            }
                        }

                        break;
                    //IO_MODULE_16
                    case 3:
                        commnlineNac(false);
                        // The 16-line I/O case chooses output or input audio by the
                        // is_output_device and is_input_device flags, checking output first, not
                        // by cmbType.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].Arbitraggio == 1)//Inutile per tutti, solo per nac e in-out-audio da settare PRE tecnico
                        {
                            if (is_output_device)
                            {
                                ImpostaCLOutAudio();
                            }
                            else if (is_input_device)
                            {
                                ImpostaCLInAudio();
                            }
                        }

                        break;
                    //RELAY_MODULE
                    case 2:
                        commnlineRele();
                        // Relay and PSU modules with Arbitraggio 1 set up only the input-audio
                        // controls.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].Arbitraggio == 1)
                        {
                            ImpostaCLInAudio();

                        }

                        break;

                    ///PSU MODULE
                    case 4:

                        // Both branches run the same NAC refresh and the same PSUModule
                        // Arbitraggio check, whichever view is docked.
                        if (_Main.panelMainDock.Tag.ToString() == "ucPsu")
                        {
                            commnlineNac(false);
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].Arbitraggio == 1)
                            {
                                ImpostaCLInAudio();
                            }
                        }
                        else
                        {
                            commnlineNac(false);
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].Arbitraggio == 1)
                            {
                                ImpostaCLInAudio();
                            }
                        }

                        break;
                }

            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// The form is first written into the current device's CommonLinePrg and device record. The
        /// Apply All calls then copy from that record, so the order matters: reversing it would
        /// spread values saved earlier instead of what the form shows.
        /// </summary>
        private void btnApplyAll_Click(object sender, EventArgs e)
        {
            FormToStruct(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg);
            DeviceToStruct();
            ApplyAllCommonLine(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg);
            ApplyAllDevice(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]]);

            // Once applied, the highlight is cleared, the confirm panel hidden and onClearSelected
            // raised so that the owner can drop its selection.
            ResetSelected();
            // Nascondi la pnlConfirm
            pnlConfirm.Visible = false;
            onClearSelected(this, EventArgs.Empty);
        }
        /// <summary>
        /// Ends a multi-selection without writing anything: it clears the highlight and raises
        /// onClearSelected.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            ResetSelected();
            onClearSelected(this, EventArgs.Empty);
        }
        /// <summary>
        /// Sets the highlight by background color. MetroRadioButton controls return to Transparent
        /// when cleared; every other control returns to White.
        /// </summary>
        private void SetSelectedStyle(Control ctrl, bool selected)
        {
            if (ctrl is MetroRadioButton) ctrl.BackColor = selected ? selected_color : Color.Transparent;

            else ctrl.BackColor = selected ? selected_color : Color.White;
        }
        /// <summary>
        /// Clears the highlight on each control that can be marked as selected. A new control that
        /// can be highlighted has to be added here, or it keeps its color after Apply All or
        /// Cancel.
        /// </summary>
        public void ResetSelected()
        {
            //tabCommonLinePrg
            SetSelectedStyle(ckbNoIncRemoteNum, false);
            //tabCommonLineDev
            SetSelectedStyle(ckbRemoteBlink, false);
            SetSelectedStyle(ckbLedBlink, false);
            SetSelectedStyle(ckbLedAutoDrived, false);
            SetSelectedStyle(ckbRepeatitionOutput, false);
            SetSelectedStyle(ckbFollowGuarded, false);
            SetSelectedStyle(ckbFollowTimer, false);
            SetSelectedStyle(cmbTimerIdx, false);
            SetSelectedStyle(cmbSmokeSens, false);
            SetSelectedStyle(cmbSmokeSens2, false);
            SetSelectedStyle(cmbModeSens, false);
            SetSelectedStyle(cmbModeSens2, false);
            SetSelectedStyle(cmbHeatSens, false);
            SetSelectedStyle(cmbHeatSens2, false);
            SetSelectedStyle(ckbOutNoSupervision, false);
            //tabInOut-tabDeviceDetails
            SetSelectedStyle(cmbMode, false);
            SetSelectedStyle(cmbZona, false);
            SetSelectedStyle(cmbOnActionID, false);
            SetSelectedStyle(cmbOffActionID, false);
            SetSelectedStyle(cmbSigForStdby, false);
            SetSelectedStyle(cmbSigForEW, false);
            SetSelectedStyle(cmbSigForPreal, false);
            SetSelectedStyle(cmbSigForAll, false);
            //tabDeviceAdvanced
            SetSelectedStyle(cmbOutputType, false);
            SetSelectedStyle(cmbPreactiveMode, false);
            SetSelectedStyle(cmbOutDisableMode, false);
            SetSelectedStyle(ckbUnlatching, false);
            SetSelectedStyle(ckbEvaluateAlert, false);
            SetSelectedStyle(ckbAlertToSupervise, false);
            SetSelectedStyle(ckbUndisabledByZone, false);
            SetSelectedStyle(cmbMoreInfo, false);

            SetSelectedStyle(ckbTacitabile, false);
            SetSelectedStyle(ckbLogOutActivation, false);
            SetSelectedStyle(ckbPostResetFiltered, false);
            SetSelectedStyle(ckbFiltered, false);
            SetSelectedStyle(ckbNoFiltro, false);
            SetSelectedStyle(ckbUseVerify, false);
            SetSelectedStyle(ckbNoSupervision, false);
            SetSelectedStyle(ckbOutIgnoreReset, false);
            SetSelectedStyle(ckbInverted, false);
            SetSelectedStyle(ckbNoSupervision, false);
            SetSelectedStyle(ckbOutputLatched, false);

            SetSelectedStyle(ckbLowVolume, false);
            SetSelectedStyle(ckbLowLight, false);
            SetSelectedStyle(ckbIndicateSilenced, false);

            //tabSounder
            SetSelectedStyle(ckbNotSynchronized, false);
            SetSelectedStyle(ckbEW, false);
            SetSelectedStyle(ckbPreA, false);
            SetSelectedStyle(ckbA, false);
            SetSelectedStyle(nudEWSensitivity, false);
            SetSelectedStyle(nudEW2Sensitivity, false);
            SetSelectedStyle(nudEndurance, false);
            SetSelectedStyle(nudDelay, false);
            SetSelectedStyle(nudFilterTime, false);
            SetSelectedStyle(nudVericationOffTime, false);
            SetSelectedStyle(nudVericationChekTime, false);
            // The label is reset with the same call, so when cleared it goes back to a White
            // background like the other non-radio controls.
            SetSelectedStyle(lblAudioZone, false);
        }
    }
}
