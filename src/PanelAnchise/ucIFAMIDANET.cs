/*
 * Shows diagnostic counters for one module node held in the shared global RAM structure, which it
 * addresses as LanCluster[_A[0]].Nodo[_A[1]]. The constructor loads localized labels, applies
 * styles, writes serial number, Ethernet speed and address, selects the diagnostic tab and fills
 * the grid once from the values already in memory. The Update button calls pollaIDANET, which
 * opens a new AnchiseComm session, reads into the same global structure and then redraws the grid
 * through setDiagnostica. The Delete button zeroes the in-memory counters and polls with
 * ClearDiagnostica set to 255, then sets it back to 0. _current, set by the tab buttons, decides
 * whether a poll reads anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using PanelAnchise;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    public partial class ucIFAMIDANET : UserControl
    {
        /// <summary>
        /// When true, OnHandleDestroyed calls formToStruct before the handle goes away.
        /// </summary>
        public bool AggiornaStruttura = true;
        /// <summary>
        /// Replaced in the constructor by the main form's instance; its StringheGlobali table is
        /// what every CercaStringa call here looks up.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        public FormMain _Main;
        /// <summary>
        /// Every read and write of node data in this control goes through this field, indexed by
        /// _A.
        /// </summary>
        public Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// _A[0] selects the cluster and _A[1] the node; pollaIDANET also passes both through
        /// Convert.ToByte, so values above 255 throw there and the poll returns false through its
        /// catch.
        /// </summary>
        public int[] _A;
        public bool loadForm = false;
        private bool updateOnChange = true;
        public bool changeLabel = false;
        public bool onLoad = true;
        public int oldRowContacts = -1;
        public int oldRow = -1;
        /// <summary>
        /// Holds the Tag of the selected tab button, "_Diagnostica" or "_Audio"; pollaIDANET
        /// compares against these exact strings.
        /// </summary>
        public string _current = "";
        /// <summary>
        /// Replaced by a new instance on every poll, so it only holds the last session.
        /// </summary>
        public AnchiseComm _Comm;
        /// <summary>
        /// Settings object handed to each new AnchiseComm; pollaIDANET overwrites its connection
        /// fields before opening.
        /// </summary>
        public AnchiseSerialTcpSetting _Canale = new AnchiseSerialTcpSetting();

        /// <summary>
        /// _DatiGlobali is copied from Main before ImpostaLingua and StructToForm, since both look
        /// strings up in it. SwitchToPanel makes both tab buttons visible, and the two final lines
        /// hide them again, so only Update and Delete remain on screen.
        /// </summary>
        public ucIFAMIDANET(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
        {
            this.InitializeComponent();
            this._Main = Main;
            this._Ram_Globale = Ram_Globale;
            this._A = A;
            this._DatiGlobali = this._Main._DatiGlobali;
            this.ImpostaLingua();
            this.ImpostaGrafica();
            this.StructToForm();
            this.SwitchToPanel("_Diagnostica");
            this._current = "_Diagnostica";
            this.setDiagnostica();
            this.btnAudioTab.Visible = false;
            this.btnDiagnosticaTab.Visible = false;
        }

        /// <summary>
        /// The seven counter arrays are created with four slots each when TX_Bytes is null; only
        /// TX_Bytes is tested, so the other six are assumed to be allocated or missing together
        /// with it. Index 0 to 3 maps to grid columns 1 to 4, whose designer headers are FIBER 1,
        /// FIBER 2, ETH 1 and ETH 2.
        /// </summary>
        public void setDiagnostica()
        {
            if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.TX_Bytes == null)
            {
                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.TX_Bytes = new ulong[4];
                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.RX_Bytes = new ulong[4];
                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.CRC_Errors = new ulong[4];
                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.Symbol_Errors = new ulong[4];
                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.TX_Rate_B_s = new uint[4];
                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.RX_Rate_B_s = new uint[4];
                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.UpDown = new byte[4];
            }


            // The grid is cleared and rebuilt on each call, so the row order below is fixed: TX
            // bytes, RX bytes, CRC errors, symbol errors, TX rate, RX rate, up/down state.
            this.dgDiagnostica.Rows.Clear();

            string[] row = new string[5];
            row[0] = StringheFunct.CercaStringa(505, this._DatiGlobali.StringheGlobali, 104,true);
            // Byte counters are shown in thousands with unsigned integer division, which
            // truncates: 12345 bytes shows as 12, and anything under 1000 shows as 0.
            row[1] = (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.TX_Bytes[0] / 1000).ToString();
            row[2] = (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.TX_Bytes[1] / 1000).ToString();
            row[3] = (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.TX_Bytes[2] / 1000).ToString();
            row[4] = (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.TX_Bytes[3] / 1000).ToString();

            this.dgDiagnostica.Rows.Add(row);

            row[0] = StringheFunct.CercaStringa(505, this._DatiGlobali.StringheGlobali, 105,true);
            row[1] = (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.RX_Bytes[0] / 1000).ToString();
            row[2] = (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.RX_Bytes[1] / 1000).ToString();
            row[3] = (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.RX_Bytes[2] / 1000).ToString();
            row[4] = (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.RX_Bytes[3] / 1000).ToString();

            this.dgDiagnostica.Rows.Add(row);

            row[0] = StringheFunct.CercaStringa(505, this._DatiGlobali.StringheGlobali, 106,true);
            // Error counters and the rates below are shown unscaled.
            row[1] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.CRC_Errors[0].ToString();
            row[2] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.CRC_Errors[1].ToString();
            row[3] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.CRC_Errors[2].ToString();
            row[4] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.CRC_Errors[3].ToString();

            this.dgDiagnostica.Rows.Add(row);

            row[0] = StringheFunct.CercaStringa(505, this._DatiGlobali.StringheGlobali, 107,true);
            row[1] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.Symbol_Errors[0].ToString();
            row[2] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.Symbol_Errors[1].ToString();
            row[3] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.Symbol_Errors[2].ToString();
            row[4] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.Symbol_Errors[3].ToString();

            this.dgDiagnostica.Rows.Add(row);

            row[0] = StringheFunct.CercaStringa(505, this._DatiGlobali.StringheGlobali, 108,true);
            row[1] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.TX_Rate_B_s[0].ToString();
            row[2] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.TX_Rate_B_s[1].ToString();
            row[3] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.TX_Rate_B_s[2].ToString();
            row[4] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.TX_Rate_B_s[3].ToString();
            this.dgDiagnostica.Rows.Add(row);

            row[0] = StringheFunct.CercaStringa(505, this._DatiGlobali.StringheGlobali, 109,true);
            row[1] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.RX_Rate_B_s[0].ToString();
            row[2] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.RX_Rate_B_s[1].ToString();
            row[3] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.RX_Rate_B_s[2].ToString();
            row[4] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.RX_Rate_B_s[3].ToString();
            this.dgDiagnostica.Rows.Add(row);

            row[0] = StringheFunct.CercaStringa(505, this._DatiGlobali.StringheGlobali, 110, true);
            row[1] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.UpDown[0].ToString();
            row[2] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.UpDown[1].ToString();
            row[3] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.UpDown[2].ToString();
            row[4] = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.UpDown[3].ToString();
            this.dgDiagnostica.Rows.Add(row);

            // Row 6 is the up/down row, the seventh one added; column i + 1 skips the label
            // column. A value of 0 paints the cell red, 1 paints it green-yellow, and any other
            // value keeps the grid's default color.
            for(int i = 0; i < 4; i++)
            {
                if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.UpDown[i] == 0)
                    this.dgDiagnostica.Rows[6].Cells[i + 1].Style.BackColor = Color.Red;
                else if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.UpDown[i] == 1)
                    this.dgDiagnostica.Rows[6].Cells[i + 1].Style.BackColor = Color.GreenYellow;
            }

            // The designer hides this label; it becomes visible on the first fill. After Delete,
            // FW_DSP is empty, so the label shows only the prefix until a poll supplies a value.
            this.lblDsp_FW.Visible = true;
            this.lblDsp_FW.Text = "_DSP FW:" + this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.FW_DSP;
        }

        private void StructToForm()
        {
            // The serial number's decimal text goes to ConvertAny2Any with 10 and 16, and the
            // label shows whatever that conversion returns.
            this.txtSn.Text = AnchiseFunction.ConvertAny2Any(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.BoardCfg.SerialNumber.ToString(), 10, 16);
            // Speed and address are written once at construction; a later poll does not refresh
            // these two labels.
            this.lblEthernetSpeed.Text = StringheFunct.CercaStringa(505,this._DatiGlobali.StringheGlobali, 101,true) + ": " + this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.EthernetSpeed;
            this.lblAddress.Text = StringheFunct.CercaStringa(505, this._DatiGlobali.StringheGlobali, 102,true) + ": " + this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.Address;
        }

        /// <summary>
        /// Replaces the designer placeholder texts with entries 100, 103 and 111 to 114 of group
        /// 505; the header of column 0 stays empty because the row labels sit there.
        /// </summary>
        private void ImpostaLingua()
        {
            this.lblSn.Text = StringheFunct.CercaStringa(505, this._DatiGlobali.StringheGlobali, 100,true);

            this.btnDiagnosticaTab.Text = StringheFunct.CercaStringa(505, this._DatiGlobali.StringheGlobali, 103,true);
            this.dgDiagnostica.Columns[1].HeaderText = StringheFunct.CercaStringa(505, this._DatiGlobali.StringheGlobali, 111,true);
            this.dgDiagnostica.Columns[2].HeaderText = StringheFunct.CercaStringa(505, this._DatiGlobali.StringheGlobali, 112,true);
            this.dgDiagnostica.Columns[3].HeaderText = StringheFunct.CercaStringa(505, this._DatiGlobali.StringheGlobali, 113,true);
            this.dgDiagnostica.Columns[4].HeaderText = StringheFunct.CercaStringa(505, this._DatiGlobali.StringheGlobali, 114, true);
        }

        /// <summary>
        /// Applies the shared palette and button and table styles; SwitchToPanel later resets the
        /// two tab buttons' styles again.
        /// </summary>
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(pnlMain);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnDiagnosticaTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnAudioTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnDelete);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnUpdate);
            AnchiseGraphics.SetDefaultTable(this.dgDiagnostica, true, false);
            this.Refresh();
            this.Invalidate();
        }

        /// <summary>
        /// formToStruct runs before the base handler, while the child controls still exist.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (AggiornaStruttura)
            {
                this.formToStruct();
            }
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// The body is empty, so the call from OnHandleDestroyed changes no state.
        /// </summary>
        public void formToStruct()
        {
        }

        /// <summary>
        /// Both tab buttons are first reset to the primary style and Delete and Update hidden, so
        /// each call starts from the same state. A type other than the two handled strings leaves
        /// no button selected and both Delete and Update hidden.
        /// </summary>
        private void SwitchToPanel(string type)
        {
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnAudioTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnDiagnosticaTab);

            this.btnDelete.Visible = false;
            this.btnUpdate.Visible = false;

            this.btnDiagnosticaTab.Visible = true;
            this.btnAudioTab.Visible = true;

            switch (type)
            {
                case "_Diagnostica":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(this.btnDiagnosticaTab);

                    this.btnDelete.Visible = true;
                    this.btnUpdate.Visible = true;
                    break;
                // The audio view shows Update but not Delete.
                case "_Audio":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(this.btnAudioTab);

                    this.btnDelete.Visible = false;
                    this.btnUpdate.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// The designer wires both tab buttons to this handler; each button's Tag picks the view,
        /// so a button without a Tag would throw here.
        /// </summary>
        private void btnDiagnosticaTab_Click(object sender, EventArgs e)
        {
            Button senderButton = (Button)sender;
            this.SwitchToPanel(senderButton.Tag.ToString());
            this._current = senderButton.Tag.ToString();
        }

        /// <summary>
        /// The seven arrays are allocated by setDiagnostica in the constructor, so they exist when
        /// this runs.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < 4; i++)
            {
                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.TX_Bytes[i] = 0;
                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.RX_Bytes[i] = 0;
                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.CRC_Errors[i] = 0;
                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.Symbol_Errors[i] = 0;
                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.TX_Rate_B_s[i] = 0;
                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.RX_Rate_B_s[i] = 0;
                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.UpDown[i] = 0;
            }
            this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.FW_DSP = "";
            // ClearDiagnostica is set to 255 before the poll so Read sees it in the global
            // structure, and reset to 0 afterwards whatever the poll returns. If open fails, the
            // grid is not redrawn and still shows the old numbers although the arrays are now
            // zero.
            this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.ClearDiagnostica = 255;
            this.pollaIDANET();
            this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IFAMIDANETModulePrg.ClearDiagnostica = 0;
        }

        /// <summary>
        /// The poll result is ignored; a failed poll leaves the grid as it was.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            this.pollaIDANET();
        }

        /// <summary>
        /// Returns true only when the port opens, the diagnostic tab is selected and Read reports
        /// success; every other path returns false.
        /// </summary>
        public bool pollaIDANET()
        {
            bool ok = false;

            try
            {
                byte panel;

                this._Comm = new AnchiseComm(this._Canale);

                // With a gateway flag on the node's channel, connection data come from the
                // cluster's channel at indexCanaleNodoIAS and the node's Hornet address becomes
                // the target panel; otherwise the node's own channel entry is used.
                if (this._Ram_Globale.LanCluster[this._A[0]].CanaleNodoIAS[this._A[1]].hornetGateway == true)
                {
                    this._Comm._myCanale.IPAddress = this._Ram_Globale.LanCluster[this._A[0]].CanaleNodoIAS[this._Ram_Globale.LanCluster[this._A[0]].indexCanaleNodoIAS].IPAddress;
                    this._Comm._myCanale.SerialeLocale.NumPorta = this._Ram_Globale.LanCluster[this._A[0]].CanaleNodoIAS[this._Ram_Globale.LanCluster[this._A[0]].indexCanaleNodoIAS].SerialeLocale.NumPorta;
                    this._Comm._myCanale.hornetGateway = this._Ram_Globale.LanCluster[this._A[0]].CanaleNodoIAS[this._A[1]].hornetGateway;
                    this._Comm._myCanale.TipoComm = this._Ram_Globale.LanCluster[this._A[0]].CanaleNodoIAS[this._Ram_Globale.LanCluster[this._A[0]].indexCanaleNodoIAS].TipoComm;
                    this._Comm._myCanale.SerialeLocale = this._Ram_Globale.LanCluster[this._A[0]].CanaleNodoIAS[this._Ram_Globale.LanCluster[this._A[0]].indexCanaleNodoIAS].SerialeLocale;
                    this._Comm._myCanale.FirmwareVer = this._Ram_Globale.LanCluster[this._A[0]].CanaleNodoIAS[this._Ram_Globale.LanCluster[this._A[0]].indexCanaleNodoIAS].FirmwareVer;
                    this._Comm._myCanale.Panel = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Hornet.Address;

                    panel = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Hornet.Address;
                }
                else
                {
                    this._Comm._myCanale.IPAddress = this._Ram_Globale.LanCluster[this._A[0]].CanaleNodoIAS[this._A[1]].IPAddress;
                    this._Comm._myCanale.SerialeLocale.NumPorta = this._Ram_Globale.LanCluster[this._A[0]].CanaleNodoIAS[this._A[1]].SerialeLocale.NumPorta;
                    this._Comm._myCanale.hornetGateway = this._Ram_Globale.LanCluster[this._A[0]].CanaleNodoIAS[this._A[1]].hornetGateway;
                    this._Comm._myCanale.TipoComm = this._Ram_Globale.LanCluster[this._A[0]].CanaleNodoIAS[this._A[1]].TipoComm;
                    this._Comm._myCanale.SerialeLocale = this._Ram_Globale.LanCluster[this._A[0]].CanaleNodoIAS[this._A[1]].SerialeLocale;
                    this._Comm._myCanale.FirmwareVer = this._Ram_Globale.LanCluster[this._A[0]].CanaleNodoIAS[this._A[1]].FirmwareVer;

                    panel = 0;
                }

                // The channel is built only after all _myCanale fields are filled, because its
                // constructor receives that settings object. The session values are copied from
                // the global state for every poll, since a new AnchiseComm is created on each
                // call.
                this._Comm._myCanale.MaxTent = 3;
                this._Comm.channel = new AnchiseChannel(this._Comm._myCanale.TipoComm, this._Comm._myCanale);
                this._Comm.channel.Token = this._Ram_Globale.Token;
                this._Comm.channel.ClientID = this._Ram_Globale.ClientID;
                this._Comm.channel.ID_Panel = this._Ram_Globale.ID_Panel;
                this._Comm.channel.Tunneling = this._Ram_Globale.Tunneling;

                // A negative open() result skips reading and closing; the timeouts are copied from
                // the global state only once the port is open.
                if (this._Comm.open() >= 0)
                {
                    this._Comm.channel.TimeOutIP = this._Ram_Globale.TimeOutIP;
                    this._Comm.channel.TimeOUTSeriale = this._Ram_Globale.TimeOUTSeriale;
                    this._Comm._DatiGlobali = this._DatiGlobali;

                    if (this._current == "_Diagnostica")
                    {
                        // Read receives the cluster and node indices as bytes, plus the main
                        // form's progress bar and label by reference. setDiagnostica runs whether
                        // or not Read succeeded, so the grid shows whatever the arrays hold
                        // afterwards.
                        ok = this._Comm.Read(888, ref this._Ram_Globale, ref _Main.pbbReW, 0, 0, 0, Convert.ToByte(this._A[0]), Convert.ToByte(this._A[1]), 1, ref _Main.lblReW);
                        this.setDiagnostica();
                    }
                    else if (this._current == "_Audio")
                    {
                    }

                    this._Comm.close();
                }
                // The main form's label is hidden on every path that finishes without an
                // exception; the catch path leaves it as it was.
                this._Main.lblReW.Visible = false;

                return ok;
            }
            catch (Exception)
            {
                // Any exception during setup, open or read closes the session and reports failure
                // to the caller.
                this._Comm.close();
                return false;
            }
        }

        /// <summary>
        /// Differs from setDiagnostica only by the case of its first letter; its try block is
        /// empty, so a call does nothing.
        /// </summary>
        public void SetDiagnostica()
        {
            try
            {
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// components owns the two image lists and the tooltip created with it in
        /// InitializeComponent; base.Dispose then releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
