/*
 * Polls one point in real time over a connection built from the global cluster and node
 * configuration, then reads a 23-byte reply and sends the decoded values to the threshold plot in
 * pnlSoglie, either raw or mapped linearly onto the configured current range. The event handlers
 * keep the terminal program in _Ram_Globale in step with edits to the gas-scale checkbox, the
 * max/min numerics, the unit combo and the open-fault button, and then redraw the thresholds. Both
 * parts rely on _A and indiceCommonline already pointing at a valid cluster, node and terminal,
 * because every access indexes through them.
 */
using System;
using System.Windows.Forms;
using NLog;



namespace PanelAnchise
{
    public partial class ucTerminaliPrg : UserControl
    {
        #region POLLING
        /// <summary>
        /// Returns true only when the connection opens (openSenzaClose at zero or above) and, for a
        /// cloud socket, DirectOpen returns zero. Answ is set before the read, so a failed read
        /// still returns true and leaves the plot unchanged.
        /// </summary>
        public bool pollaPoint()
        {
            // A new settings object and connection are built on each call, so nothing from an
            // earlier poll is reused.
            AnchiseSerialTcpSetting _com = new AnchiseSerialTcpSetting();
            AnchiseComm _Connection = new AnchiseComm(_com);
            bool Answ = false;


            //---------------------------------------------
            // SET CANALE PER POLLING REAL TIME  POINT
            //---------------------------------------------
            if (_Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway == true)
            {
                // With hornetGateway set, the address, port, type, serial settings and firmware
                // come from the cluster's channel at indexCanaleNodo, not from _A[1]. The
                // hornetGateway flag itself is still read from _A[1].
                _Connection._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].IPAddress;
                _Connection._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
                _Connection._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;

                _Connection._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].TipoComm;
                _Connection._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale;
                _Connection._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].FirmwareVer;
            }
            else
            {
                _Connection._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].IPAddress;
                _Connection._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].SerialeLocale.NumPorta;
                _Connection._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;

                _Connection._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].TipoComm;
                _Connection._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].SerialeLocale;
                _Connection._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].FirmwareVer;
            }
            // Allows up to three attempts for each exchange on this connection.
            _Connection._myCanale.MaxTent = 3;

            // The channel is created only after _myCanale is filled, because it takes the comm
            // type and the channel settings when it is built. The token, client, panel and
            // tunneling values are then copied from the global state.
            _Connection.channel = new AnchiseChannel(_Connection._myCanale.TipoComm, _Connection._myCanale);
            _Connection.channel.Token = _Ram_Globale.Token;
            _Connection.channel.ClientID = _Ram_Globale.ClientID;
            _Connection.channel.ID_Panel = _Ram_Globale.ID_Panel;
            _Connection.channel.Tunneling = _Ram_Globale.Tunneling;


            // close() runs only on this branch, after a successful open.
            if (_Connection.openSenzaClose() >= 0)
            {

                // An INTERNET_SOCKET channel first needs a direct cloud open, which fills
                // channel.Handle by ref. A nonzero result returns false at once.
                if (_Connection._myCanale.TipoComm == (int)AnchiseConst.CommType.INTERNET_SOCKET) // In Cloud bisogna fare prima una connect
                {
                    MyCloud Cloud = new MyCloud();
                    if (Cloud.DirectOpen(AnchiseGeneral.Url_Direct_Cloud(), _Connection.channel.ClientID, _Connection.channel.Token, _Connection.channel.ID_Panel, ref _Connection.channel.Handle) != 0) return false;
                }

                // By default the block is BLOCK_L_TERM and the address is indiceCommonline itself.
                // IsLine, IsTerminal and IsIO are tried in that order, and the first match picks
                // the block and replaces the address with the number returned by ref.
                // Convert.ToByte throws OverflowException if indiceCommonline is outside 0–255.
                int blocco = Convert.ToByte(AnchiseFunction.BLOCK_L_TERM);
                byte IndirizzoPolling = Convert.ToByte(indiceCommonline);
                int numero = -1;

                if (AnchiseFunction.IsLine(Convert.ToByte(indiceCommonline), ref numero))
                {
                    blocco = Convert.ToByte(AnchiseFunction.BLOCK_L_TERM);
                    IndirizzoPolling = Convert.ToByte(numero);
                }
                else if (AnchiseFunction.IsTerminal(Convert.ToByte(indiceCommonline), ref numero))
                {
                    blocco = Convert.ToByte(AnchiseFunction.BLOCK_T_TERM);
                    IndirizzoPolling = Convert.ToByte(numero);
                }
                else if (AnchiseFunction.IsIO(Convert.ToByte(indiceCommonline), ref numero))
                {
                    blocco = Convert.ToByte(AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                    IndirizzoPolling = Convert.ToByte(numero);
                }
                Answ = true;

                // The reply buffer is passed by ref. Only bytes 9–20 are decoded below.
                byte[] risposta = new byte[23];

                if (_Connection.LeggiRealTimePoint(ref _Ram_Globale, ref risposta, Convert.ToByte(_A[3]), Convert.ToByte(blocco), Convert.ToByte(IndirizzoPolling), Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), false, _Connection._myCanale.hornetGateway, 0))
                {

                    //valori da plottare...
                    Decimal ValueInPPM = 0;
                    Decimal _ValueRtTwa1 = 0;
                    Decimal _ValueRtTwa2 = 0;
                    Decimal _ValueRtTwa3 = 0;


                    // Each value is 16-bit with the high byte first. For example, risposta[9]=1
                    // and risposta[10]=44 give 1*256+44 = 300.
                    ValueInPPM = (ushort)(risposta[10] + (risposta[9] * 256));

                    // The three further readings sit in the byte pairs 15–16, 17–18 and 19–20,
                    // with the same byte order.
                    _ValueRtTwa1 = (ushort)(risposta[16] + (risposta[15] * 256));
                    _ValueRtTwa2 = (ushort)(risposta[18] + (risposta[17] * 256));
                    _ValueRtTwa3 = (ushort)(risposta[20] + (risposta[19] * 256));

                    // CONVERTO INVECE IN MA A PARTIRE DAI PPM
                    if (pnlSoglie.Controls.Find("Soglie", true).Length > 0)
                    {
                        // Controls.Find searches child controls recursively, and the first control
                        // named "Soglie" is cast and used.
                        ucSoglieTerminali Plot = (ucSoglieTerminali)pnlSoglie.Controls.Find("Soglie", true)[0];
                        Plot.realtime = true;
                        // When checked, the raw readings go to the plot unchanged. When unchecked,
                        // each reading is converted to the Current range first.
                        if (ckbGasScale.Checked)
                        {
                            Plot.valueRt = ValueInPPM;

                            Plot.valueRtTwa1 = _ValueRtTwa1;
                            Plot.valueRtTwa2 = _ValueRtTwa2;
                            Plot.valueRtTwa3 = _ValueRtTwa3;
                        }
                        else
                        {
                            // A zero clean-air or full-scale current is replaced with 4000 or
                            // 20000 and written back into the global terminal program, so the
                            // default stays after this call.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.CleanAirCurrent == 0)
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.CleanAirCurrent = 4000;
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.FullScaleCurrent == 0)
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.FullScaleCurrent = 20000;

                            Decimal clean = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.CleanAirCurrent;
                            Decimal fullscale = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.FullScaleCurrent;
                            Decimal max = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.Current.MaxValue;
                            Decimal min = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.Current.MinValue;

                            decimal value = ValueInPPM;
                            // Linear map in which clean maps to min and fullscale maps to max. For
                            // example, clean 4000, fullscale 20000, min 0, max 100 and value 12000
                            // give 0 + 8000*100/16000 = 50. Readings below clean give results
                            // below min. If clean equals fullscale, the decimal division throws
                            // DivideByZeroException.
                            decimal MA = Convert.ToDecimal(min + ((value - clean) * (max - min)) / (fullscale - clean));
                            value = _ValueRtTwa1;
                            decimal _MATwa1 = Convert.ToDecimal(min + ((value - clean) * (max - min)) / (fullscale - clean));
                            value = _ValueRtTwa2;
                            decimal _MATwa2 = Convert.ToDecimal(min + ((value - clean) * (max - min)) / (fullscale - clean));
                            value = _ValueRtTwa3;
                            decimal _MATwa3 = Convert.ToDecimal(min + ((value - clean) * (max - min)) / (fullscale - clean));

                            Plot.valueRt = MA;
                            Plot.valueRtTwa1 = _MATwa1;
                            Plot.valueRtTwa2 = _MATwa2;
                            Plot.valueRtTwa3 = _MATwa3;
                        }
                        // Refresh forces the plot to repaint at once with the new values.
                        Plot.Refresh();
                    }
                }
                _Connection.close();
            }

            return Answ;
        }
        #endregion

        #region CKB_GAS_SCALE
        /// <summary>
        /// The form's thresholds are first stored into the struct for the selected mode, so the
        /// values entered under the old scale are kept. The redraw and the NowInPPm reset are
        /// skipped while resetToggle is set.
        /// </summary>
        private void ckbGasScale_CheckedChanged(object sender, EventArgs e)
        {
            Soglie_ToStruct(Convert.ToByte(cmbMode.SelectedValue), false);

            if (!resetToggle)
            {
                SetUcSoglie_ThresholdToForm(Convert.ToByte(cmbMode.SelectedValue.ToString()), true);
                NowInPPm = false;
            }
        }

        private void rdbNoGasScale_CheckedChanged(object sender, EventArgs e)
        {

        }
        #endregion

        #region NUD
        /// <summary>
        /// Either limit is written together with the other, so the struct always holds the pair
        /// shown on the form. Convert.ToUInt16 rounds fractions and throws if a value is negative
        /// or above 65535.
        /// </summary>
        private void nudMaxValue_ValueChanged(object sender, EventArgs e)
        {
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.Current.MaxValue = Convert.ToUInt16(nudMaxValue.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg.Current.MinValue = Convert.ToUInt16(nudMinValue.Value);

            // A redraw happens only without gas scale, because only the current scale uses these
            // limits.
            if (!ckbGasScale.Checked)
                SetUcSoglie_ThresholdToForm(Convert.ToByte(cmbMode.SelectedValue.ToString()), true);
        }
        #endregion

        #region CMBUNIT
        private void cmbUnit_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The unit label follows the chosen unit text.
            lblNoGasScale.Text = cmbUnit.Text;
        }
        #endregion

        #region BTNBOSEC
        /// <summary>
        /// Only a Yes answer changes anything: 4100 goes both to the control's Soglia5 and to
        /// Threshold[0] of the terminal program, and then the thresholds are redrawn.
        /// </summary>
        private void btnBosec_Click(object sender, EventArgs e)
        {
            string msg = "WARNING! OPEN FAULT THRESHOLD WILL BE SET TO A VALUE VERY CLOSE TO End Of Line, PLEASE VERIFY CABLE AND JUNCTION RESISTANCE";
            FormDialogQuestion DlgQuestion = new FormDialogQuestion(msg, "YES", "NO");
            DlgQuestion.ShowDialog();
            if (DlgQuestion.DialogResult == DialogResult.Yes)
            {
                uc_soglie.Soglia5 = 4100;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Threshold[0] = 4100;
                SetUcSoglie_ThresholdToForm(Convert.ToByte(cmbMode.SelectedValue.ToString()), true);
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer components only on an explicit dispose, then lets the base control
        /// release its own resources.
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
