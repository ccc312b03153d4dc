/*
 * Loads channel settings into the connection controls, copies report header data and the cluster
 * read/write choice between the form and the shared `_Ram_Globale`, and runs connection tests. The
 * mode radios (serial, IP, cloud) share one handler that enables the matching controls and fills
 * them from `_Canale`, `_CanaleIAS` and the node chosen by `_A[0]` (cluster) and `_A[1]` (node).
 * The test buttons build a temporary `AnchiseSerialTcpSetting`, open an `AnchiseComm` on it, call
 * `NewTestConnection` and close it, then show the result in a dialog. Only the cloud test
 * reconfigures the form's shared `_Comm`, after a reachability test and a login that returns a
 * token. Shown messages are looked up through `StringheFunct.CercaStringa`.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.Net;
using System.Management;
using System.Net.NetworkInformation;
using System.IO;
using System.IO.Ports;

using NLog;
using static PanelAnchise.AnchiseGeneral;
using Microsoft.Win32;

namespace PanelAnchise
{
    public partial class FormSetting : Form
    {
        /// <summary>
        /// Fills the IAS connection controls from the given channel. The gateway flag takes
        /// priority over `TipoComm`; 1 selects serial and 2 selects IP, and any other value only
        /// leaves the cleared text boxes. The whole body is wrapped in a catch that swallows every
        /// exception, so a failure stops the filling partway and shows no message.
        /// </summary>
        private void CanaleToFormIAS(AnchiseSerialTcpSetting _CanaleIAS)
        {
            try
            {
                // Clears first so a serial or gateway channel does not keep the address and port
                // of a previously shown channel.
                txtIP1_IAS.Text = "";
                txtPortIAS.Text = "";
                if (_CanaleIAS.hornetGateway)
                {
                    rdbGatewayIAS.Checked = true;
                }
                else
                {
                    if (_CanaleIAS.TipoComm == 1)
                    {
                        // The lists are reloaded before their selections are set, because a
                        // selection can only match an item already in the list.
                        CaricaCombo("PARI", ref cmbParita, -1);
                        CaricaCombo("STBT", ref cmbStopBit, -1);
                        CaricaCombo("DataBit", ref cmbDataBit, -1);
                        CaricaCombo("BaudRate", ref cmbBaudRate, -1);
                        cmbSerialeIAS.Text = "";
                        // The port name can only become the selection if it is one of the loaded
                        // items. `Text` is cleared just before, so a name that is not listed
                        // leaves the box empty.
                        cmbSerialeIAS.SelectedItem = _CanaleIAS.SerialeLocale.NumPorta;
                        cbComPort.Text = "";
                        cbComPort.SelectedItem = _CanaleIAS.SerialeLocale.NumPorta;
                        cmbStopBit.SelectedValue = StopBitsToForm(_Canale.SerialeLocale.StopBit);
                        cmbParita.SelectedValue = ParityToForm(_Canale.SerialeLocale.Parity);
                        cmbDataBit.SelectedText = Convert.ToString(_Canale.SerialeLocale.DataBits);
                        cmbBaudRate.SelectedText = Convert.ToString(_Canale.SerialeLocale.BaudRate);
                        rdbSerialeIAS.Checked = true;
                    }
                    else if (_CanaleIAS.TipoComm == 2)
                    {
                        rdbIP_IAS.Checked = true;
                        // Fills the IAS address boxes from the stored address string.
                        stringToIP_IAS(_CanaleIAS.IPAddress);
                        // For IP channels the TCP port is kept in `NumPorta`, the same field that
                        // holds the port name for serial channels.
                        txtPortIAS.Text = _CanaleIAS.SerialeLocale.NumPorta;
                    }
                }
                // Reads a node-level flag from the cluster and node selected by `_A`. A value of 1
                // ticks the checkbox, and any other value selects the gateway radio and disables
                // `pnlCom`. The checkbox is only ever set to true here, never cleared.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FPMCPU_canale == 1)
                {
                    ckbFPMCPU_canale.Checked = true;
                }
                else
                {
                    rdbGateway.Checked = true;
                    pnlCom.Enabled = false;
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Copies the five header text boxes into the global report header as plain strings, with
        /// no checks; an empty box becomes an empty string. `StructToIntestazione` performs the
        /// reverse copy.
        /// </summary>
        private void IntestazioneToStruct()
        {
            _Ram_Globale.Report_Int.Int1 = txtInt1.Text;
            _Ram_Globale.Report_Int.Int2 = txtInt2.Text;
            _Ram_Globale.Report_Int.Int3 = txtInt3.Text;
            _Ram_Globale.Report_Int.Int4 = txtInt4.Text;
            _Ram_Globale.Report_Int.Int5 = txtInt5.Text;
        }
        /// <summary>
        /// Fills the header boxes and related options from the globals. The image is rebuilt from
        /// the stored bytes. Each option flag ticks its checkbox only when it equals "1"; any other
        /// value leaves the checkbox as it was instead of clearing it. The numeric timeouts and
        /// packet length are shown as text.
        /// </summary>
        private void StructToIntestazione()
        {
            txtInt1.Text = _Ram_Globale.Report_Int.Int1;
            txtInt2.Text = _Ram_Globale.Report_Int.Int2;
            txtInt3.Text = _Ram_Globale.Report_Int.Int3;
            txtInt4.Text = _Ram_Globale.Report_Int.Int4;
            txtInt5.Text = _Ram_Globale.Report_Int.Int5;
            pcbImg.Image = AnchiseFunction.byteArrayToImage(_Ram_Globale.Report_Int.File);
            if (_Ram_Globale.RequestSaveDB == "1") ckbRequestSaveDB.Checked = true;
            if (_Ram_Globale.AutoUpdate == "1") ckbAutoUpdate.Checked = true;
            txtTimeOutSerial.Text = Convert.ToString(_Ram_Globale.TimeOUTSeriale);
            txtTimeOutIp.Text = Convert.ToString(_Ram_Globale.TimeOutIP);
            txtPacchettoLen.Text = Convert.ToString(_Ram_Globale.LenPacket);
        }
        /// <summary>
        /// Selects the first cluster whose `RW_Totale` flag is set and stops there. For example,
        /// flags false, true, true give `SelectedValue` 1. If no flag is set, the combo is left
        /// untouched.
        /// </summary>
        public void StructToFormImpiato()
        {
            for (int i = 0; i < _Ram_Globale.LanCluster.Length; i++)
            {
                if (_Ram_Globale.LanCluster[i].RW_Totale)
                {
                    cmbSettingRW.SelectedValue = i;
                    return;
                }
            }
        }
        /// <summary>
        /// Writes the form back to the globals. All `RW_Totale` flags are cleared first, so at most
        /// one cluster ends up flagged.
        /// </summary>
        public void FormToStructImpiato()
        {
            for (int i = 0; i < _Ram_Globale.LanCluster.Length; i++)
            {
                _Ram_Globale.LanCluster[i].RW_Totale = false;
            }
            // A null selection, or the value "255", leaves every cluster unflagged. Any other
            // value is converted to a byte and used as the cluster index. Text that is not numeric
            // or is above 255 makes `Convert.ToByte` throw, and an index past the array end throws
            // as well.
            if (cmbSettingRW.SelectedValue != null)
            {
                if (cmbSettingRW.SelectedValue.ToString() != "255")
                {
                    _Ram_Globale.LanCluster[Convert.ToByte(cmbSettingRW.SelectedValue.ToString())].RW_Totale = true;
                }
            }
            // Both channel indexes are stored only on the current cluster `_A[0]`. A box with no
            // selection keeps the previous value.
            if (cmbIndexCanale.SelectedValue != null)
            {
                Byte idx_c = Convert.ToByte(cmbIndexCanale.SelectedValue);
                _Ram_Globale.LanCluster[_A[0]].indexCanaleNodo = idx_c;
            }
            if (cmbIndexCanaleIAS.SelectedValue != null)
            {
                Byte idx_c = Convert.ToByte(cmbIndexCanaleIAS.SelectedValue);
                _Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS = idx_c;
            }
            // Passing the array element by `ref` lets `FormToCanale` write into the stored element
            // of node `_A[1]` itself.
            FormToCanale(ref _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]]);
        }

        /// <summary>
        /// `TryLogin` returns a byte code, and 0 means success. The cloud panel controls follow the
        /// result on every click, so a failed login after a successful one disables them again.
        /// Codes 4 and 17 have their own messages, and every other non-zero code gets the generic
        /// failure text. In this file, the second dialog argument is 2 on success paths and 0 on
        /// failure paths.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            FormDialogMessage fm;
            bool loginOK = false;
            Byte rsl= TryLogin();
            if (rsl == 0) loginOK = true;
            cmbPanelCloud.Enabled = loginOK;
            lblPanelCloud.Enabled = loginOK;
            btnCheckConnectionCloud.Enabled = loginOK;
            btnAdvCloud.Visible = loginOK;
            if (loginOK) fm = new FormDialogMessage(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 149, true) + Environment.NewLine + StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 150, true), 2);
            else
            {
                if (rsl == 4) fm = new FormDialogMessage(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 154, true), 0);
                else if (rsl == 17) fm = new FormDialogMessage(StringheFunct.CercaStringa(219, _DatiGlobali.StringheGlobali, 110, true), 0);
                else fm = new FormDialogMessage(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 146, true), 0);
            }
            fm.ShowDialog();
        }
        /// <summary>
        /// Tests whichever mode radio is checked: IP, serial or cloud. In IP mode an empty address
        /// does nothing at all. Otherwise a ping must succeed before a TCP open is attempted. Any
        /// exception from parsing, the ping, opening or the test reaches the outer catch, which
        /// shows the connection-failed message.
        /// </summary>
        private void btnCheckConnectionCloud_Click(object sender, EventArgs e)
        {
            Byte rsl;
            FormDialogMessage fm;
            try
            {
                string _IPCentrale = ipToString();
                if (rdbIP.Checked)
                {
                    if (_IPCentrale != "")
                    {
                        Ping pingSender = new Ping();
                        // `IPAddress.Parse` throws on malformed text, which sends control to the
                        // outer catch.
                        PingReply reply = pingSender.Send(IPAddress.Parse(_IPCentrale));
                        if (reply.Status == IPStatus.Success)
                        {
                            // A throwaway settings object is used, so `_Canale` is not changed by
                            // the test. `TipoComm` 2 means IP, as in `CanaleToFormIAS`, and the
                            // port text is passed as typed.
                            AnchiseSerialTcpSetting _SettingsCanaleReder = new AnchiseSerialTcpSetting();
                            _SettingsCanaleReder.TipoComm = 2;
                            _SettingsCanaleReder.IPAddress = _IPCentrale;
                            _SettingsCanaleReder.SerialeLocale.NumPorta = txtPort.Text;
                            AnchiseComm _Commreader = new AnchiseComm(_SettingsCanaleReder);
                            // A result of `open()` that is zero or greater counts as opened. A
                            // negative result skips the test and reports failure.
                            if (_Commreader.open() >= 0)
                            {
                                // The test receives the global RAM by `ref` together with the
                                // cluster and node indexes converted to bytes. It returns true
                                // when the connection answered.
                                if (_Commreader.NewTestConnection(ref _Ram_Globale, Convert.ToByte(_A[0]), Convert.ToByte(_A[1])))
                                    MessageBox.Show(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 126, true), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                else
                                    MessageBox.Show(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 127, true) + " " + _IPCentrale + " " + StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 128, true), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                _Commreader.close();
                            }
                            else
                            {
                                MessageBox.Show(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 127, true) + " " + _IPCentrale + " " + StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 128, true), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            MessageBox.Show(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 103, true) + " " + _IPCentrale + " " + StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 128, true), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else if (rdbSeriale.Checked)
                {
                    AnchiseSerialTcpSetting _SettingsCanaleReder = new AnchiseSerialTcpSetting();
                    _SettingsCanaleReder.TipoComm = 1;
                    _SettingsCanaleReder.IPAddress = _IPCentrale;
                    // The selected list item is preferred. Otherwise the typed text is used, so a
                    // port name missing from the list can still be tested.
                    if (cmbSeriale.SelectedIndex >= 0) _SettingsCanaleReder.SerialeLocale.NumPorta = cmbSeriale.Items[cmbSeriale.SelectedIndex].ToString();
                    else _SettingsCanaleReder.SerialeLocale.NumPorta = cmbSeriale.Text;
                    // The serial test uses fixed line settings and ignores the parity, stop-bit,
                    // data-bit and baud combos.
                    _SettingsCanaleReder.SerialeLocale.Parity = Parity.Even;
                    _SettingsCanaleReder.SerialeLocale.DataBits = 8;
                    _SettingsCanaleReder.SerialeLocale.StopBit = StopBits.One;
                    _SettingsCanaleReder.SerialeLocale.BaudRate = 115000;
                    _SettingsCanaleReder.hornetGateway = false;
                    AnchiseComm _Commreader = new AnchiseComm(_SettingsCanaleReder);
                    // The serial path opens with `openSenzaClose` instead of `open`, and its
                    // result is checked the same way, with zero or greater meaning opened.
                    if (_Commreader.openSenzaClose() >= 0)
                    {
                        if (_Commreader.NewTestConnection(ref _Ram_Globale, Convert.ToByte(_A[0]), Convert.ToByte(_A[1])))
                            MessageBox.Show(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 126, true), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        else
                            MessageBox.Show(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 127, true) + " " + _SettingsCanaleReder.SerialeLocale.NumPorta + " " + StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 128, true), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        _Commreader.close();
                    }
                    else
                    {
                        MessageBox.Show(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 127, true) + " " + _IPCentrale + " " + StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 128, true), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (rdbCloud.Checked)
                {
                    // Cloud mode first calls the test endpoint. Login is attempted only when that
                    // test returns 0.
                    MyCloud myCloud=new MyCloud();
                    rsl = myCloud.test(AnchiseGeneral.Url_Test_Cloud());
                    if(rsl == 0)
                    {
                        string token = "";
                        // The client identifier is the CPU id, then the MAC address, then the user
                        // name with special characters removed, joined in that order.
                        String clientID = AnchiseFunction.RemoveScpecialChar(Environment.UserName);
                        clientID = AnchiseFunction.CPU_ID() + AnchiseFunction.MAC_ADD() + clientID;
                        // On success (0), the session token is filled in through `ref`.
                        rsl = myCloud.Login(AnchiseGeneral.Url_Login_Cloud(), txtUser.Text,txtPwd.Text, clientID, ref token);
                        if (rsl != 0)
                        {
                            fm = new FormDialogMessage(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 146, true), 0);
                            fm.ShowDialog();
                        }
                        else
                        {
                            // Unlike the IP and serial tests, this reconfigures the form's shared
                            // `_Comm`, so the cloud channel stays set after the test. Channel type
                            // 4 is set in three places: the `AnchiseChannel` constructor,
                            // `opt.channel` and `_myCanale.TipoComm`.
                            AnchiseSerialTcpSetting _SettingsCanaleReder = new AnchiseSerialTcpSetting();
                            _Comm.channel = new AnchiseChannel(4, _SettingsCanaleReder);
                            _Comm.channel.Token = token;
                            _Comm.channel.ClientID = clientID;
                            // The panel id is copied to both the globals and the channel only when
                            // one is selected. Otherwise both keep their previous values.
                            if (cmbPanelCloud.SelectedValue != null)
                            {
                                _Ram_Globale.ID_Panel = cmbPanelCloud.SelectedValue.ToString();
                                _Comm.channel.ID_Panel = cmbPanelCloud.SelectedValue.ToString();
                            }
                            _Comm.channel.opt.channel = 4;
                            _Comm._myCanale.TipoComm = 4;
                            // The tunneling radio is stored as 1 or 0 and mirrored onto the
                            // channel.
                            _Ram_Globale.Tunneling = Convert.ToInt32(rdbTunneling.Checked);
                            _Comm.channel.Tunneling=_Ram_Globale.Tunneling;
                            // Logs only whether the token is set, never its value.
                            logger.Debug("DirectCloseAllHandles Token " + (string.IsNullOrEmpty(_Comm.channel.Token) ? "empty" : "set"));

                            int rsl1 = _Comm.open();
                            // Here only exactly 0 counts as opened, unlike the `>= 0` checks of
                            // the IP and serial paths.
                            if (rsl1 == 0)
                            {
                                // The token is assigned again after opening and before the test.
                                _Comm.channel.Token = token;
                                logger.Debug("DirectOpen Token " + (string.IsNullOrEmpty(_Comm.channel.Token) ? "empty" : "set"));
                                if (_Comm.NewTestConnection(ref _Ram_Globale, Convert.ToByte(_A[0]), Convert.ToByte(_A[1])))
                                {
                                    fm = new FormDialogMessage(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 147, true), 2);
                                    fm.ShowDialog();
                                }
                                else
                                {
                                    fm = new FormDialogMessage(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 148, true), 0);
                                    fm.ShowDialog();
                                }
                            }
                            else
                            {
                                fm = new FormDialogMessage(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 146, true), 0);
                                fm.ShowDialog();
                            }
                        }
                    }
                    else
                    {
                        fm = new FormDialogMessage(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 146, true), 0);
                        fm.ShowDialog();
                    }
                }
                // Runs after any mode finishes without an exception. The catch path leaves the
                // main form label as it was.
                _Main.lblReW.Visible = false;
            }
            catch (Exception)
            {
                MessageBox.Show(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 127, true) + " " + ipToString() + StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 128, true), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Index 0 is treated as "no panel": it clears the stored id and disables the test button.
        /// Any later index stores its value and enables the button.
        /// </summary>
        private void cmbPanelCloud_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbPanelCloud.SelectedIndex > 0)
            {
                _Ram_Globale.ID_Panel = cmbPanelCloud.SelectedValue.ToString();
                btnCheckConnectionCloud.Enabled = true;
            }
            else
            {
                _Ram_Globale.ID_Panel = "";
                btnCheckConnectionCloud.Enabled = false;
            }
        }
        private void txtPwd_KeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// The port list is rebuilt each time the drop-down opens, so it reflects the ports at that
        /// moment rather than at form load.
        /// </summary>
        private void cmbSeriale_DropDown(object sender, EventArgs e)
        {
            CaricaCombo("PORT", ref cmbSeriale, -1);
        }
        /// <summary>
        /// Shared by the mode radios, with the tag selecting the mode: "1" serial, "2" IP, "4"
        /// cloud. The cloud panel is hidden first, and only the tag "4" branch shows it again. A
        /// radio becoming unchecked, or any other tag, falls into the last branch, which disables
        /// the address, port and serial fields and hides the test button.
        /// </summary>
        public void rdbSeriale_CheckedChanged(object sender, EventArgs e)
        {
            pnlCloud.Visible = false;
            MetroFramework.Controls.MetroRadioButton rdb = (MetroFramework.Controls.MetroRadioButton)sender;
            if (rdb.Tag.ToString() == "1" && rdb.Checked)
            {
                String com = "";
                txtIP1.Enabled = false;
                txtIP2.Enabled = false;
                txtIP3.Enabled = false;
                txtIP4.Enabled = false;
                txtPort.Enabled = false;
                btnCheckConnection.Visible = true;
                cmbSeriale.Enabled = true;
                // The two constants are passed as lowercase hexadecimal text; for example, 0x1FC9
                // becomes "1fc9". Only whether the result is empty is used. The text written into
                // the combo is the saved port name, not the returned value.
                com = CheckComPort(Convert.ToString(0x1FC9, 16), Convert.ToString(0x2047, 16));
                if (com != "") cmbSeriale.SelectedText = _Canale.SerialeLocale.NumPorta;
                CaricaCombo("PARI", ref cmbParita, -1);
                CaricaCombo("STBT", ref cmbStopBit, -1);
                CaricaCombo("DataBit", ref cmbDataBit, -1);
                CaricaCombo("BaudRate", ref cmbBaudRate, -1);
            }
            else if (rdb.Tag.ToString() == "2" && rdb.Checked)
            {
                txtIP1.Enabled = true;
                txtIP2.Enabled = true;
                txtIP3.Enabled = true;
                txtIP4.Enabled = true;
                txtPort.Enabled = true;
                btnCheckConnection.Visible = true;
                cmbSeriale.Enabled = false;
                cmbSeriale.SelectedIndex = -1;
                // Shows the saved address, but a gateway channel replaces it with the node
                // program's `MyIP` converted from its integer form. Any failure in that conversion
                // is ignored and leaves the saved address shown.
                stringToIP(_Canale.IPAddress);
                if (_Canale.hornetGateway)
                {
                    try
                    {
                        string ip_str = "";
                        AnchiseFunction.IntToIp(_Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[1]].MyIP, ref ip_str);
                        stringToIP(ip_str);
                    }
                    catch (Exception) { }
                }
                int portA = 0;
                // `NumPorta` is parsed as an integer. "6002" gives 6002 and "0042" gives 42, while
                // "0" or text that cannot be parsed gives the default "6001".
                if (int.TryParse(_Canale.SerialeLocale.NumPorta, out portA))
                {
                    txtPort.Text = portA.ToString();
                    if (txtPort.Text == "0") txtPort.Text = "6001";
                }
                else txtPort.Text = "6001";
            }
            else
            {
                if (rdb.Tag.ToString() == "4")
                {
                    pnlCloud.Visible = true;
                    // Loads the saved cloud credentials into the boxes and rebuilds the panel
                    // combo and grid from the stored list of associated panels.
                    txtUser.Text=_Ram_Globale.UserCloud;
                    txtPwd.Text=_Ram_Globale.PassCloud;
                    cmbPanelCloud.Enabled = true;
                    lblPanelCloud.Enabled = true;
                    RiempiComboPanelCloud(ref cmbPanelCloud, _Ram_Globale.CentraliAssociateCloud);
                    RiempiGridClud(ref dgPanelCloud, _Ram_Globale.CentraliAssociateCloud);
                    // The test button is enabled only when the stored id is non-empty, the combo
                    // finds it, and the selection is not the "<select>" placeholder.
                    cmbPanelCloud.SelectedValue = _Ram_Globale.ID_Panel;
                    if (_Ram_Globale.ID_Panel != "")
                    {
                        if (cmbPanelCloud.SelectedValue != null)
                        {
                            if (cmbPanelCloud.SelectedValue.ToString() != "<select>") btnCheckConnectionCloud.Enabled = true;
                        }
                    }
                    // A stored value of 1 selects tunneling, and any other value selects the CAN
                    // radio.
                    if (_Ram_Globale.Tunneling == 1) rdbTunneling.Checked = true;
                    else rdbCan.Checked = true;
                    // For every caller except ucDialer, CPUBCK and MODULOCAN, a node whose
                    // `MODELLO` is not "PRAESIDIA" is forced to `Tunneling` 0 and both radios are
                    // locked. Nothing in this handler re-enables them, so the lock stays for the
                    // rest of this form's life.
                    if (chimante== "ucPanel" || chimante == "ucRepeater")
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA")
                        {
                            _Ram_Globale.Tunneling = 0;
                            rdbCan.Checked = true;
                            rdbTunneling.Enabled = false;
                            rdbCan.Enabled = false;
                        }
                    }
                    else if(chimante == "ucImpianto")
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA")
                        {
                            _Ram_Globale.Tunneling = 0;
                            rdbCan.Checked = true;
                            rdbTunneling.Enabled = false;
                            rdbCan.Enabled = false;
                        }
                    }
                    else
                    {
                        if(!(chimante == "ucDialer" || chimante == "CPUBCK" || chimante == "MODULOCAN"))
                        {
                            if(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO!="PRAESIDIA") {
                                _Ram_Globale.Tunneling = 0;
                                rdbCan.Checked = true;
                                rdbTunneling.Enabled = false;
                                rdbCan.Enabled = false;
                            }
                        }
                    }
                }
                // Reached for cloud and for unchecked or other radios: none of the
                // direct-connection fields apply, so all are disabled.
                txtIP1.Enabled = false;
                txtIP2.Enabled = false;
                txtIP3.Enabled = false;
                txtIP4.Enabled = false;
                txtPort.Enabled = false;
                cmbSeriale.Enabled = false;
                btnCheckConnection.Visible = false;
            }
        }
        /// <summary>
        /// IAS counterpart of the mode handler, covering only tags "1" and "2". Any other tag, or
        /// an unchecked radio, changes nothing. It reloads the same parity, stop-bit, data-bit and
        /// baud combos used by the main channel.
        /// </summary>
        public void rdbSerialeIAS_CheckedChanged(object sender, EventArgs e)
        {
            MetroFramework.Controls.MetroRadioButton rdb = (MetroFramework.Controls.MetroRadioButton)sender;
            if (rdb.Tag.ToString() == "1" && rdb.Checked)
            {
                String com = "";
                txtIP1_IAS.Enabled = false;
                txtIP2_IAS.Enabled = false;
                txtIP3_IAS.Enabled = false;
                txtIP4_IAS.Enabled = false;
                txtPortIAS.Enabled = false;
                btnCheckConnIAS.Visible = true; 
                cmbSerialeIAS.Enabled = true;
                com = CheckComPort(Convert.ToString(0x1FC9, 16), Convert.ToString(0x2047, 16));
                if (com != "") cmbSerialeIAS.SelectedText = _CanaleIAS.SerialeLocale.NumPorta;
                CaricaCombo("PARI", ref cmbParita, -1);
                CaricaCombo("STBT", ref cmbStopBit, -1);
                CaricaCombo("DataBit", ref cmbDataBit, -1);
                CaricaCombo("BaudRate", ref cmbBaudRate, -1);
            }
            else if (rdb.Tag.ToString() == "2" && rdb.Checked)
            {
                txtIP1_IAS.Enabled = true;
                txtIP2_IAS.Enabled = true;
                txtIP3_IAS.Enabled = true;
                txtIP4_IAS.Enabled = true;
                txtPortIAS.Enabled = true;
                btnCheckConnIAS.Visible = true;
                cmbSerialeIAS.Enabled = false;
                cmbSerialeIAS.SelectedIndex = -1;
                stringToIP_IAS(_CanaleIAS.IPAddress);
                // The gateway override uses the node's IAS program address and is applied only
                // when that address is non-zero. No exception is caught here.
                if (_CanaleIAS.hornetGateway)
                {
                    string ip_str = "";
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NetWorkIASPrg.MyIP != 0) {
                        AnchiseFunction.IntToIp(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NetWorkIASPrg.MyIP, ref ip_str);
                        stringToIP_IAS(ip_str);
                    }

                }
                // Unparsable text gives "6001". Unlike the main handler, a parsed 0 is shown as
                // "0".
                int portA = 0;
                if (int.TryParse(_CanaleIAS.SerialeLocale.NumPorta, out portA))
                    txtPortIAS.Text = portA.ToString();
                else txtPortIAS.Text = "6001";
            }
        }
        /// <summary>
        /// Tests the direct IP or serial connection. The button is disabled while the test runs and
        /// re-enabled in `finally`, which also covers the early returns after a validation message.
        /// In any other mode, nothing happens.
        /// </summary>
        private void btnCheckConnection_Click(object sender, EventArgs e)
        {
            FormDialogMessage fm;
            Button btn= (Button)sender;
            btn.Enabled = false;
            try
            {
                if (rdbIP.Checked)
                {
                    // Validation runs first, so `IPAddress.Parse` below only receives an address
                    // that has passed `validateIPAddress`.
                    if (!validateIPAddress())
                    {
                        fm = new FormDialogMessage(StringheFunct.CercaStringa(304, _DatiGlobali.StringheGlobali, 108, true), 0);
                        fm.ShowDialog();
                        return;
                    }
                    Ping pingSender = new Ping();
                    PingReply reply = pingSender.Send(IPAddress.Parse(ipToString()));
                    if (reply.Status == IPStatus.Success)
                    {
                        AnchiseSerialTcpSetting _SettingsCanaleReder = new AnchiseSerialTcpSetting();
                        _SettingsCanaleReder.TipoComm = 2;
                        _SettingsCanaleReder.IPAddress = ipToString();
                        _SettingsCanaleReder.SerialeLocale.NumPorta = txtPort.Text;
                        AnchiseComm _commReader = new AnchiseComm(_SettingsCanaleReder);
                        // The test reader is given the form's `_DatiGlobali`.
                        _commReader._DatiGlobali = _DatiGlobali;
                        if (_commReader.open() >= 0)
                        {
                            if (_commReader.NewTestConnection(ref _Ram_Globale, Convert.ToByte(_A[0]), Convert.ToByte(_A[1])))
                                fm = new FormDialogMessage(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 126, true), 2);
                            else
                                fm = new FormDialogMessage(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 127, true) + " " + ipToString() + " " + StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 128, true), 0);
                            // On the IP path the dialog is shown before closing; the serial path
                            // below closes first and then shows the dialog.
                            fm.ShowDialog();
                            _commReader.close();
                        }
                        else
                        {
                            fm = new FormDialogMessage(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 127, true) + " " + ipToString() + " " + StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 128, true), 0);
                            fm.ShowDialog();
                        }
                    }
                    else
                    {
                        fm = new FormDialogMessage(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 103, true) + " " + ipToString() + " " + StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 128, true), 0);
                        fm.ShowDialog();
                    }
                }
                else if (rdbSeriale.Checked)
                {
                    // An empty port name stops the test with a message before any port is opened.
                    if (string.IsNullOrEmpty(cmbSeriale.Text))
                    {
                        fm = new FormDialogMessage(StringheFunct.CercaStringa(304, _DatiGlobali.StringheGlobali, 109, true), 0);
                        fm.ShowDialog();
                        return;
                    }
                    AnchiseSerialTcpSetting _SettingsCanaleReder = new AnchiseSerialTcpSetting();
                    _SettingsCanaleReder.TipoComm = 1;
                    // In serial mode the address fields are copied as well, though only the port
                    // name and the fixed line settings below describe the serial link.
                    _SettingsCanaleReder.IPAddress = ipToString();
                    if (cmbSeriale.SelectedIndex >= 0) _SettingsCanaleReder.SerialeLocale.NumPorta = cmbSeriale.Items[cmbSeriale.SelectedIndex].ToString();
                    else _SettingsCanaleReder.SerialeLocale.NumPorta = cmbSeriale.Text;
                    _SettingsCanaleReder.SerialeLocale.Parity = Parity.Even;
                    _SettingsCanaleReder.SerialeLocale.DataBits = 8;
                    _SettingsCanaleReder.SerialeLocale.StopBit = StopBits.One;
                    _SettingsCanaleReder.SerialeLocale.BaudRate = 115000;
                    _SettingsCanaleReder.hornetGateway = false;
                    AnchiseComm _Commreader = new AnchiseComm(_SettingsCanaleReder);
                    _Commreader._DatiGlobali = _DatiGlobali;
                    if (_Commreader.openSenzaClose() >= 0)
                    {
                        if (_Commreader.NewTestConnection(ref _Ram_Globale, Convert.ToByte(_A[0]), Convert.ToByte(_A[1])))
                            fm = new FormDialogMessage(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 126, true), 2);
                        else
                            fm = new FormDialogMessage(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 127, true) + " " + _SettingsCanaleReder.SerialeLocale.NumPorta + " " + StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 128, true), 0);
                        _Commreader.close();
                        fm.ShowDialog();
                    }
                    else
                    {
                        fm = new FormDialogMessage(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 127, true) + " " + ipToString() + " " + StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 128, true), 0);
                        fm.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs only the exception message, then shows the generic failure with the address
                // from the boxes.
                logger.Warn(ex.Message);
                fm = new FormDialogMessage(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 127, true) + " " + ipToString() + " " + StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 128, true), 0);
                fm.ShowDialog();
            }
            finally
            {
                btn.Enabled = true;
            }
        }
        /// <summary>
        /// Moves focus to the next control when a box holds more than two characters, or ends with
        /// a dot and is not just ".". A trailing dot is then removed. Typing "192" jumps at the
        /// third digit. "10." jumps and becomes "10", which retriggers this handler without jumping
        /// again. A lone "." becomes empty without jumping.
        /// </summary>
        private void txtIP_TextChanged(object sender, EventArgs e)
        {
            TextBox aTtx = (TextBox)sender;
            string atxt = aTtx.Text;
            if (aTtx.TextLength > 2 || (aTtx.TextLength > 0 && atxt.Substring(atxt.Length - 1, 1) == "." && atxt != "."))
            {
                this.SelectNextControl((Control)sender, true, true, true, true);
            }

            if (atxt.Length > 0)
            {
                if (atxt.Substring(atxt.Length - 1, 1) == ".")
                {
                    aTtx.Text = atxt.Substring(0, atxt.Length - 1);
                }
            }
        }
        /// <summary>
        /// Selecting all on entry lets typing replace the octet instead of appending to it.
        /// </summary>
        private void txtIP_Enter(object sender, EventArgs e)
        {
            TextBox aTtx = (TextBox)sender;
            aTtx.SelectAll();
        }
        /// <summary>
        /// Closes the form only; nothing is written back to the globals here.
        /// </summary>
        private void btnEsci_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
