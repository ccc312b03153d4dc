/*
 * Shows the Hornet module of one node, chosen by _A[0] as the LanCluster index and _A[1] as the
 * Nodo index, and lets the user poll its link counters. On Load the labels get their texts from
 * the string table, the position combo is filled, the structure is copied into the controls, and
 * the bit-rate text is adjusted according to MODELLO. When the window handle is destroyed, only
 * the presence filter is written back, and only while AggiornaStruttura is true. The refresh
 * button calls pollaPoint, which opens a channel, may read page 13 once, checks the firmware on
 * PRAESIDIA models, reads, and fills the two ACK labels.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace PanelAnchise
{
    public partial class ucHornet : UserControl
    {
        #region Public Variables

        // Variabili esterne
        public FormMain _Main;
        /// <summary>
        /// While true, as it is by default, OnHandleDestroyed calls FormToStruct. Setting it to
        /// false before the control closes drops any presence-filter change.
        /// </summary>
        public bool AggiornaStruttura = true;
        /// <summary>
        /// The constructor replaces this default with the caller's instance, whose StringheGlobali
        /// table feeds every text lookup here.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// Every read and write in this control goes through LanCluster[_A[0]].Nodo[_A[1]] of this
        /// structure.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Passed to a new AnchiseComm on each poll; pollaPoint then overwrites the channel fields
        /// from the node's CanaleNodo entry.
        /// </summary>
        public AnchiseSerialTcpSetting _Canale = new AnchiseSerialTcpSetting();

        /// <summary>
        /// Needs at least two entries: cluster index first, node index second. pollaPoint passes
        /// both through Convert.ToByte, so a value above 255 throws there and the poll returns
        /// false.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// Replaced by a new instance on every pollaPoint call.
        /// </summary>
        public AnchiseComm _Comm;

        #endregion

        #region Private Variables
        /// <summary>
        /// Stays false until the first successful open in pollaPoint, so the page 13 read runs at
        /// most once for each control instance.
        /// </summary>
        public bool FirstTime = false;
        #endregion

        #region Constructor
        /// <summary>
        /// InitializeComponent runs first so the controls exist; nothing is read from the stored
        /// references until the Load event.
        /// </summary>
        public ucHornet(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A, globaldatatype DatiGlobali)
        {
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _DatiGlobali = DatiGlobali;
            _A = A;
        }

        #endregion

        #region Functions

        /// <summary>
        /// Every text is looked up in StringheGlobali under group 0x8D: ids 100 to 105 for the
        /// titles, 107 for the refresh tooltip, and 108 to 111 for the link and ACK labels.
        /// </summary>
        private void ImpostaLingua()
        {
            //Titoli
            lblSn.Text = StringheFunct.CercaStringa(0x8D, _DatiGlobali.StringheGlobali, 100u, true);
            lblAddress.Text = StringheFunct.CercaStringa(0x8D, _DatiGlobali.StringheGlobali, 101u, true);
            lblBitRate.Text = StringheFunct.CercaStringa(0x8D, _DatiGlobali.StringheGlobali, 102u, true);
            lblInfo.Text = StringheFunct.CercaStringa(0x8D, _DatiGlobali.StringheGlobali, 103u, true);
            lblPresenceFilter.Text = StringheFunct.CercaStringa(0x8D, _DatiGlobali.StringheGlobali, 104u, true);
            lblHornetDiagnostic.Text = StringheFunct.CercaStringa(0x8D, _DatiGlobali.StringheGlobali, 105u, true);

            //ToolTip
            this.ttMenuButton.SetToolTip(this.btnRealtime,
                StringheFunct.CercaStringa(0x8D, _DatiGlobali.StringheGlobali, 107u, true));


            //Text
            lblLinkA.Text = StringheFunct.CercaStringa(0x8D, _DatiGlobali.StringheGlobali, 108u, true);
            lblLinkB.Text = StringheFunct.CercaStringa(0x8D, _DatiGlobali.StringheGlobali, 109u, true);
            lblAckA.Text = StringheFunct.CercaStringa(0x8D, _DatiGlobali.StringheGlobali, 110u, true);
            lblAckB.Text = StringheFunct.CercaStringa(0x8D, _DatiGlobali.StringheGlobali, 111u, true);

        }

        /// <summary>
        /// The write-back runs before base.OnHandleDestroyed, while the controls still hold the
        /// user's values.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (AggiornaStruttura)
            {
                FormToStruct();
            }

            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// The presence filter is the only editable value copied back; nudPresenceFilter allows 0
        /// to 5, so Convert.ToByte cannot overflow.
        /// </summary>
        public void FormToStruct()
        {
            //MODULO
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.PresenceFilter = Convert.ToByte(nudPresenceFilter.Value);
            
        }

        /// <summary>
        /// NumericUpDown.Value throws ArgumentOutOfRangeException outside its range, so CanChannel
        /// must be 0 to 255 and PresenceFilter 0 to 5, or Load fails at these assignments.
        /// </summary>
        public void StructToForm()
        {
            //MODULO
            txtSn.Text = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.BoardCfg.SerialNumber.ToString(), 0xA, 0x10);
            ckbEnrolled.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.BoardCfg.BoardCfg_Flags.Enrolled);
            nudCanChannel.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.CanChannel;
            cmbAddress.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.Address.ToString();
            // A provisional value; ucHornet_Load replaces or reformats it right after this method
            // returns.
            lblBitRateVal.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.BitRate.ToString();
    
            nudPresenceFilter.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.PresenceFilter;
        }

        #endregion

        /// <summary>
        /// The order matters: texts first, then the combo, then StructToForm, and last the
        /// model-specific bit-rate text, which overrides what StructToForm wrote.
        /// </summary>
        private void ucHornet_Load(object sender, EventArgs e)
        {
            ImpostaLingua();

            RiempiComboCabinetPosition(ref this.cmbPosition);
            StructToForm();

            // On PRAESIDIA models the byte-reversed BitRate is shown as it comes out. On other
            // models the presence filter row is shown, the serial and case image are hidden, and
            // the reversed value is mapped to a display rate.
            if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA") || (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA"))
            {
                Byte[] TEmpo = new byte[4];
                Byte[] Tempo = new byte[4];

                // The four bytes from AddressUiToByte are copied in reverse order before being
                // recombined, so BitRate is reread with the opposite byte order.
                AnchiseFunction.AddressUiToByte(ref TEmpo, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.BitRate);

                Tempo[0] = TEmpo[3];
                Tempo[1] = TEmpo[2];
                Tempo[2] = TEmpo[1];
                Tempo[3] = TEmpo[0];

                uint varAppoggio = AnchiseFunction.AddressByteToUi(Tempo);

                lblBitRateVal.Text = varAppoggio.ToString();
            }
            else
            {
                this.pnlPresenceFilter.Visible = true;
                this.lblSn.Visible = false;
                this.txtSn.Visible = false;
                this.pcbCase.Visible = false;
                // This raw, unreversed BitRate stays on screen whenever the reversed value matches
                // none of the switch cases below.
                this.lblBitRateVal.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.BitRate.ToString();

                Byte[] TEmpo = new byte[4];
                Byte[] Tempo = new byte[4];

                AnchiseFunction.AddressUiToByte(ref TEmpo, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.BitRate);

                Tempo[0] = TEmpo[3];
                Tempo[1] = TEmpo[2];
                Tempo[2] = TEmpo[1];
                Tempo[3] = TEmpo[0];

                uint varAppoggio = AnchiseFunction.AddressByteToUi(Tempo);

                // Maps four reversed values to display texts: for example 115384 shows "115200"
                // and 250000 shows "230400". Any other value leaves the text set a few lines
                // above.
                switch (varAppoggio)
                {
                    case 57692:
                        {
                            this.lblBitRateVal.Text = "57600";
                            break;
                        }
                    case 115384:
                        {
                            this.lblBitRateVal.Text = "115200";
                            break;
                        }
                    case 250000:
                        {
                            this.lblBitRateVal.Text = "230400";
                            break;
                        }
                    case 500000:
                        {
                            this.lblBitRateVal.Text = "460800";
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Builds a 49-row table whose Indice and Descrizione columns both hold "1" to "49", and
        /// binds it to the combo.
        /// </summary>
        private void RiempiComboAddress(ref ComboBox cmb)
        {
            DataSet cmboName = new DataSet();
            cmboName.Tables.Add();

            DataColumn dcol = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn dcol2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));

            cmboName.Tables[0].Columns.Add(dcol);
            cmboName.Tables[0].Columns.Add(dcol2);

            object[] o = new object[2];

            for (int c = 0; c < 49; c++)
            {
                o = new object[2];
                o[0] = Convert.ToString(c + 1);
                o[1] = Convert.ToString(c + 1);
                cmboName.Tables[0].Rows.Add(o);
            }

            cmb.DataSource = cmboName.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Indice";
        }

        /// <summary>
        /// Produces the same 49-row table as RiempiComboAddress.
        /// </summary>
        private void RiempiComboBitRate(ref ComboBox cmb)
        {
            DataSet cmboName = new DataSet();
            cmboName.Tables.Add();

            DataColumn dcol = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn dcol2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));

            cmboName.Tables[0].Columns.Add(dcol);
            cmboName.Tables[0].Columns.Add(dcol2);

            object[] o = new object[2];

            for (int c = 0; c < 49; c++)
            {
                o = new object[2];
                o[0] = Convert.ToString(c + 1);
                o[1] = Convert.ToString(c + 1);
                cmboName.Tables[0].Rows.Add(o);
            }

            cmb.DataSource = cmboName.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Indice";
        }

        /// <summary>
        /// Lists the module's current cabinet and position first, then every free slot. Each row's
        /// value is "cabinet#position" and its text is "_Position p _Cabinet c".
        /// </summary>
        public void RiempiComboCabinetPosition(ref ComboBox cb)
        {
            DataSet cmboName = new DataSet();
            cmboName.Tables.Add();

            DataColumn dcol = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn dcol2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));

            cmboName.Tables[0].Columns.Add(dcol);
            cmboName.Tables[0].Columns.Add(dcol2);

            object[] o = new object[2];
            // One entry for each of 32 slots, eight positions in each of four cabinets; entries
            // still equal to 0xFF after FindSlotPositionFree are offered as free.
            Byte[] perif = {255,255,255,255,255,255,255,255,
                            255,255,255,255,255,255,255,255,
                            255,255,255,255,255,255,255,255,
                            255,255,255,255,255,255,255,255,};

            for (byte i = 0; i < 32; i++) perif[i] = 255;

            _Main.FindSlotPositionFree(ref perif);

            Byte cabinet = 255;
            Byte position = 255;

            o = new object[2];
            // The current slot always goes in as row 0, even if it also shows up as free below, so
            // it can appear twice.
            o[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.BoardCfg.SLot.ToString() + "#" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.BoardCfg.Position.ToString();
            o[1] = "_Position " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.BoardCfg.Position.ToString() + " _Cabinet " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.BoardCfg.SLot.ToString();
            cmboName.Tables[0].Rows.Add(o);

            // Index c maps to cabinet c / 8 and position c % 8; for example, c = 13 becomes
            // cabinet 1, position 5, value "1#5".
            for (byte c = 0; c < perif.Length; c++)
            {
                if (perif[c] == 0xFF)
                {
                    if (c <= 7)
                    {
                        cabinet = 0;
                        position = c;
                        o = new object[2];
                        o[0] = cabinet.ToString() + "#" + position.ToString();
                        o[1] = "_Position " + position.ToString() + " _Cabinet " + cabinet.ToString();
                        cmboName.Tables[0].Rows.Add(o);

                    }
                    else if ((c > 7) && (c <= 15))
                    {
                        cabinet = 1;
                        position = Convert.ToByte(c - 8);
                        o = new object[2];
                        o[0] = cabinet.ToString() + "#" + position.ToString();
                        o[1] = "_Position " + position.ToString() + " _Cabinet " + cabinet.ToString();
                        cmboName.Tables[0].Rows.Add(o);
                    }
                    else if ((c > 15) && (c <= 23))
                    {
                        cabinet = 2;
                        position = Convert.ToByte(c - 16);
                        o = new object[2];
                        o[0] = cabinet.ToString() + "#" + position.ToString();
                        o[1] = "_Position " + position.ToString() + " _Cabinet " + cabinet.ToString();
                        cmboName.Tables[0].Rows.Add(o);
                    }
                    else if ((c > 23) && (c <= 31))
                    {
                        cabinet = 3;
                        position = Convert.ToByte(c - 24);
                        o = new object[2];
                        o[0] = cabinet.ToString() + "#" + position.ToString();
                        o[1] = "_Position " + position.ToString() + " _Cabinet " + cabinet.ToString();
                        cmboName.Tables[0].Rows.Add(o);
                    }
                }
            }

            cb.DataSource = cmboName.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            // Selects row 0, the module's current position.
            cb.SelectedIndex = 0;
        }

        private void pnlFill_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// The counters are reset to "0" before polling, so a failed poll leaves zeros rather than
        /// old values.
        /// </summary>
        private void btnRealtime_Click(object sender, EventArgs e)
        {
            lblValAckA.Text = "0";
            lblValAckB.Text = "0";

            pollaPoint();
        }

        /// <summary>
        /// Returns the result of the last read. It returns false when open fails, when the firmware
        /// is refused, or on any exception.
        /// </summary>
        public bool pollaPoint()
        {
            bool valore = false;

            try
            {
                Byte Visu = 0;
                _Comm = new AnchiseComm(_Canale);

                // Through a gateway, address, port, type and firmware come from the cluster's
                // CanaleNodo at indexCanaleNodo, while the gateway flag comes from this node's
                // entry and Panel is set to the Hornet address.
                if (_Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway == true)
                {
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].FirmwareVer;
                    _Comm._myCanale.Panel = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.Address;
                    Visu = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.Address;
                }
                else
                {
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].FirmwareVer;
                    Visu = 0;
                }
                // Sets 3 as the channel's MaxTent value.
                _Comm._myCanale.MaxTent = 3;

                // The channel is built only after _myCanale is filled, because its constructor
                // takes TipoComm and the settings; the session fields are copied from the RAM
                // structure afterwards.
                _Comm.channel = new AnchiseChannel(_Comm._myCanale.TipoComm, _Comm._myCanale);
                _Comm.channel.Token = _Ram_Globale.Token;
                _Comm.channel.ClientID = _Ram_Globale.ClientID;
                _Comm.channel.ID_Panel = _Ram_Globale.ID_Panel;
                _Comm.channel.Tunneling = _Ram_Globale.Tunneling;

                // A negative result from open skips all reads, and valore stays false.
                if (_Comm.open() >= 0)
                {
                    _Comm.channel.TimeOutIP = this._Ram_Globale.TimeOutIP;
                    _Comm.channel.TimeOUTSeriale = this._Ram_Globale.TimeOUTSeriale;
                    _Comm._DatiGlobali = _DatiGlobali;

                    // FirstTime is set before the read, so a failed page 13 read is not retried on
                    // later polls.
                    if (!FirstTime)
                    {
                        FirstTime = true;
                        Byte Page = 13;
                        Byte IDSlot = 0x00;

                        valore = _Comm.ReadAggiorna(99, ref _Ram_Globale, ref _Main.pbbReW, Page, IDSlot, 0, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), 0, ref _Main.lblReW);
                    }

                    // Each part must parse as a byte. With fewer than three parts, the third index
                    // is reached only when the first two are "1" and "0"; any exception goes to
                    // the catch, which returns false.
                    string[] Verfw = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FW_MODULO.Split('.');

                    if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA") || (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA"))
                    {
                        // The parts are compared in order, major first. For example, "1.0.2" is refused with
                        // the message, while "1.0.3" goes on to the read.
                        if (Convert.ToByte(Verfw[0]) < 1 || (Convert.ToByte(Verfw[0]) == 1 && Convert.ToByte(Verfw[1]) == 0 && Convert.ToByte(Verfw[2]) < 3))
                        {
                            // The refusal message is looked up under group 141, id 106.
                            FormDialogMessage f1 = new FormDialogMessage(StringheFunct.CercaStringa(141, _DatiGlobali.StringheGlobali, 106, true), 0);
                            f1.ShowDialog();

                            this.Cursor = Cursors.Default;

                            _Comm.close();

                            return false;
                        }
                    }

                    // After this read, SetRealTimeView shows HornetLinkFaultCounter from the
                    // structure.
                    valore = _Comm.Read(88, ref _Ram_Globale, ref _Main.pbbReW, 0, 0, 0, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), 1, ref _Main.lblReW);

                    SetRealTimeView();

                    _Comm.close();

                }

                // Reached after a successful poll or a failed open; the firmware refusal and the
                // catch return before this line and leave lblReW as it was.
                _Main.lblReW.Visible = false;
                return valore;

            }
            catch (Exception)
            {
                // The channel is closed before returning false, so an exception does not leave it
                // open.
                _Comm.close();
                return false;
            }
        }

        /// <summary>
        /// Counter index 0 fills the link A row and index 1 fills the link B row.
        /// </summary>
        private void SetRealTimeView()
        {
            lblValAckA.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.HornetLinkFaultCounter[0]);
            lblValAckB.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.HornetLinkFaultCounter[1]);
        }
    }
}
