using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data;

namespace PanelAnchise {
    public partial class ucCloud : UserControl {

        #region Member

        public FormMain _Main;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        public int[] _A;
        public bool AggiornaStruttura = true;
        public globaldatatype _DatiGlobali = new globaldatatype();
        public bool[] eventi_cloud_presenti = new bool[24];
        bool advanced_visible = false;                          // advanced view eventi
        bool options_visible = false;                           // settaggi cloud opzione
        bool enabled_visible = false;                           // settaggi cloud enabled
        List<CheckBox> ckb_list = new List<CheckBox>();
        #endregion

        #region LOGGING
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        #endregion

        #region UserControl
        public ucCloud(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A) {
            InitializeComponent();

            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;

            _DatiGlobali = _Main._DatiGlobali;

            if (  (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA") ||
                  (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA"))  {
                this.pnlCompact.Visible = false;
                RiempiTimeArea(ref cmbTimeAreaMax);
            } else {
                this.pnlMax.Visible = false;
                RiempiTimeArea(ref cmbTimeArea);
            }

            ImpostaLingua();
            ImpostaGrafica();

            StructToForm();

            this.lblIFMDialEnabled.Visible = false;
            this.ckbIFMDialEnabled.Visible = false;
        }

        private void ucCloud_Load(object sender, EventArgs e) {
            ckbOpt0.Tag = "96-0";
            ckbOpt1.Tag = "96-1";
            ckbOpt2.Tag = "96-2";
            ckbOpt3.Tag = "96-3";
            ckbOpt4.Tag = "96-4";

            ckbOpt16.Tag = "98-0";
            ckbOpt17.Tag = "98-1";
            ckbOpt18.Tag = "98-2";
            ckbOpt19.Tag = "98-3";
            ckbOpt20.Tag = "98-4";
            ckbOpt21.Tag = "98-5";
            ckbOpt22.Tag = "98-6";

            ckb_list.Add(this.ckbOpt0);
            ckb_list.Add(this.ckbOpt1);
            ckb_list.Add(this.ckbOpt2);
            ckb_list.Add(this.ckbOpt3);
            ckb_list.Add(this.ckbOpt4);

            ckb_list.Add(this.ckbOpt16);
            ckb_list.Add(this.ckbOpt17);
            ckb_list.Add(this.ckbOpt18);
            ckb_list.Add(this.ckbOpt19);
            ckb_list.Add(this.ckbOpt20);
            ckb_list.Add(this.ckbOpt21);
            ckb_list.Add(this.ckbOpt22);

            StructToForm();
        }

        public void InitCloud(ref AnchiseGeneral.T_Nodo Nodo) {
            System.Text.Encoding utf8_encoding = (System.Text.Encoding)System.Text.Encoding.GetEncoding("utf-8").Clone();
            utf8_encoding.EncoderFallback = new System.Text.EncoderReplacementFallback(""); 
            string Temp_String = "Europe/Rome"; 
            Temp_String += "\0"; 
            byte[] Temp_Array = new byte[40]; 

            utf8_encoding.GetBytes(Temp_String, 0, Temp_String.Length, Temp_Array, 0);
            Array.Copy(Temp_Array, Nodo.CloudParametersPrg.TimeZone, 12);
            Array.Copy(Temp_Array, Nodo.CloudParametersPrgCOMPACT.TimeZone, 12);

            for (int i = 0; i < 32; i++) {
                Nodo.CloudParametersPrg.EvtToCloud[i] = 255;
                Nodo.CloudParametersPrgCOMPACT.EvtToCloud[i] = 255;
            }

            for (int i = 0; i < 200; i++) {
                Nodo.CloudParametersPrg.SoftwareData[i] = 255;
                Nodo.CloudParametersPrgCOMPACT.SoftwareData[i] = 255;
            }

            Nodo.CloudParametersPrg.FaultSocketTimeout = 60;
            Nodo.CloudParametersPrg.KeepAliveTimeout = 15;

            Nodo.CloudParametersPrgCOMPACT.FailureDelay = 60;
            Nodo.CloudParametersPrgCOMPACT.KeepAliveTimeout = 15;
        }

        #endregion

        #region utente
        void ImpostaLingua() {

            lblAdvCloudOpt.Text = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 123);
            lblAdvCloudEnabled.Text = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 124);

            lblOpt0.Text = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 100);
            lblOpt1.Text = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 101);
            lblOpt2.Text = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 102);
            lblOpt3.Text = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 103);
            lblOpt4.Text = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 104);
            lblOpt16.Text = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 116);
            lblOpt17.Text = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 117);
            lblOpt18.Text = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 118);
            lblOpt19.Text = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 119);
            lblOpt20.Text = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 120);
            lblOpt21.Text = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 121);
            lblOpt22.Text = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 122);
            lblEthernet.Text = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 125);
            lblGetTime.Text = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 126);
            lblSim.Text = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 127);

            lblTimeArea.Text = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 128);
            lblTimeRegion.Text = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 129);
            lblFaultSocketTimeout.Text = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 130);
            lblKeepAliveTimeout.Text = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 131);

            lblIFMLanEnabled.Text = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 125);
            lblIFMDialEnabled.Text = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 127);
            lblGetTimeMax.Text = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 126);

            lblTimeAreaMax.Text = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 128);
            lblTimeRegionMax.Text = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 129);
            lblFaultSocketTimeoutMax.Text = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 130);
            lblKeepAliveTimeoutMax.Text = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 131);

            lblAdvancedView.Text = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 133);
            lblLegend.Text = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 134);
            lblBackupPorts.Text = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 153);
        }
        #endregion

        #region grafica
        void ImpostaGrafica() {

            AnchiseGraphics.SetDefaultColor(this);

            this.lblAdvCloudOpt.ForeColor = AnchiseGraphics.sydatro_btn_color_cloud;
            this.lblAdvCloudEnabled.ForeColor = AnchiseGraphics.sydatro_btn_color_cloud;

            AnchiseGraphics.SetDefaultTableCloud(dgEventi);
            AnchiseGraphics.SetDefaultTableCloud(dgEventiFast);

            AnchiseGraphics.SetDefaultCloudButtonStyle(btnAdvCloud);

            this.Refresh();
            this.Invalidate();
        }
        #endregion         

        #region inizializzazioni
        void StructToEvents() {
            foreach (CheckBox ckb in ckb_list) {

                int byte_ = 0;
                int bit_ = 0;
                try {
                    byte_ = Convert.ToInt32(ckb.Tag.ToString().Split('-')[0]);
                    bit_ = Convert.ToInt32(ckb.Tag.ToString().Split('-')[1]);

                } catch (Exception excp) {
                    logger.Warn(excp.Message);
                }

                if (  (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA") ||
                      (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")) {
                    ckb.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrg.SoftwareData[byte_], Convert.ToByte(bit_));
                } else {
                    ckb.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.SoftwareData[byte_], Convert.ToByte(bit_));
                }
            }
        }

        void EventsToStruct() {
            foreach (CheckBox ckb in ckb_list) {
                int byte_ = 0;
                int bit_ = 0;
                try {
                    byte_ = Convert.ToInt32(ckb.Tag.ToString().Split('-')[0]);
                    bit_ = Convert.ToInt32(ckb.Tag.ToString().Split('-')[1]);
                } catch (Exception excp) {
                    logger.Warn(excp.Message);

                }

                if (  (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA") ||
                      (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA") ) {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrg.SoftwareData[byte_] = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrg.SoftwareData[byte_], Convert.ToByte(bit_), ckb.Checked);
                } else {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.SoftwareData[byte_] = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.SoftwareData[byte_], Convert.ToByte(bit_), ckb.Checked);
                }
            }
        }

        public void FormToStruct() {
            System.Text.Encoding utf8_encoding = (System.Text.Encoding)System.Text.Encoding.GetEncoding("utf-8").Clone();
            utf8_encoding.EncoderFallback = new System.Text.EncoderReplacementFallback(""); 

            if ( (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA") ||
                 (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA") ) {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrg.FaultSocketTimeout = Convert.ToUInt16(nudFaultSocketTimeoutMax.Value);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrg.KeepAliveTimeout = Convert.ToByte(nudKeepAliveTimeoutMax.Value);


                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrg.Flags.IFMLanEnabled = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrg.Flags.IFMLanEnabled, 0, ckbIFMLanEnabled.Checked);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrg.Flags.IFMDialEnabled = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrg.Flags.IFMDialEnabled, 0, ckbIFMDialEnabled.Checked);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrg.Flags.GetTime = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrg.Flags.GetTime, 0, ckbGetTimeMax.Checked);

                byte[] Sw_D = new byte[255];
                byte[] Sw_D_1 = new byte[255];
                byte[] Sw_D_2 = new byte[255];
                GridToStructEventi(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrg.EvtToCloud, ref Sw_D, ref Sw_D_1, ref Sw_D_2);
                Array.Copy((Array)Sw_D, 0, (Array)_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrg.SoftwareData, 0, 32);
                Array.Copy((Array)Sw_D_1, 0, (Array)_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrg.SoftwareData, 32, 32);
                Array.Copy((Array)Sw_D_2, 0, (Array)_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrg.SoftwareData, 64, 32);

                EventsToStruct();

                if (cmbTimeAreaMax.SelectedValue != null && cmbTimeRegionMax.SelectedValue != null) {
                    if (cmbTimeAreaMax.SelectedValue.ToString() != "<select>" && cmbTimeRegionMax.SelectedValue.ToString() != "<select>") {
                        string val = "";
                        if (cmbTimeAreaMax.SelectedValue.ToString() != "Others")
                            val = cmbTimeAreaMax.SelectedValue.ToString() + "/" + cmbTimeRegionMax.SelectedValue?.ToString();
                        else
                            val = cmbTimeRegionMax.SelectedValue.ToString();

                        val = val + "\0"; 
                        byte[] appoggio = new byte[32];
                        utf8_encoding.GetBytes(val, 0, val.Length, appoggio, 0);
                        Array.Copy(appoggio, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrg.TimeZone, 32);
                    }
                }
            } else {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.FailureDelay = Convert.ToUInt16(nudFaultSocketTimeout.Value);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.KeepAliveTimeout = Convert.ToByte(nudKeepAliveTimeout.Value);

                // accedo ai bit cloud compact
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.Flags.Ethernet = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.Flags.Ethernet, 0, ckbEthernet.Checked);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.Flags.GetTime = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.Flags.GetTime, 0, ckbGetTime.Checked);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.Flags.SIM = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.Flags.SIM, 0, ckbSim.Checked);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.Flags.BackupPorts = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.Flags.BackupPorts, 0, ckbBackupPorts.Checked);

                byte[] Sw_D = new byte[255];
                byte[] Sw_D_1 = new byte[255];
                byte[] Sw_D_2 = new byte[255];
                GridToStructEventi(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.EvtToCloud, ref Sw_D, ref Sw_D_1, ref Sw_D_2);
                Array.Copy((Array)Sw_D, 0, (Array)_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.SoftwareData, 0, 32);
                Array.Copy((Array)Sw_D_1, 0, (Array)_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.SoftwareData, 32, 32);
                Array.Copy((Array)Sw_D_2, 0, (Array)_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.SoftwareData, 64, 32);

                EventsToStruct();

                if (cmbTimeArea.SelectedValue != null && cmbTimeRegion.SelectedValue != null) {
                    if (cmbTimeArea.SelectedValue.ToString() != "<select>" && cmbTimeRegion.SelectedValue.ToString() != "<select>") {
                        string val = "";
                        if (cmbTimeArea.SelectedValue.ToString() != "Others")
                            val = cmbTimeArea.SelectedValue.ToString() + "/" + cmbTimeRegion.SelectedValue?.ToString();
                        else
                            val = cmbTimeRegion.SelectedValue.ToString();

                        val = val + "\0";
                        byte[] appoggio = new byte[32];
                        utf8_encoding.GetBytes(val, 0, val.Length, appoggio, 0);
                        Array.Copy(appoggio, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.TimeZone, 32);

                        //Area appoggio
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.TimeArea = Convert.ToByte(TimeAreaToNumber(cmbTimeArea.SelectedValue.ToString()));
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.TimeRegion = Convert.ToByte(cmbTimeRegion.SelectedIndex - 1);
                    }
                }
            }
        }

        public void StructToForm(){
            if ( (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA") ||
                 (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA") ) {
                byte[] Sw_D = new byte[255];
                byte[] Sw_D_1 = new byte[255];
                byte[] Sw_D_2 = new byte[255];
                Array.Copy((Array)_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrg.SoftwareData, 0, (Array)Sw_D, 0, 32);
                Array.Copy((Array)_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrg.SoftwareData, 32, (Array)Sw_D_1, 0, 32);
                Array.Copy((Array)_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrg.SoftwareData, 64, (Array)Sw_D_2, 0, 32);
                RiempiGridEventi(ref dgEventi, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrg.EvtToCloud, Sw_D, Sw_D_1, Sw_D_2);
                RiempiGridEventiFast(ref dgEventiFast);

                StructToEvents();

                try {
                    string ArtExtended = "";
                    LeggiStringa(ref ArtExtended, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrg.TimeZone, 0, 32);

                    string[] valore = ArtExtended.Split('/');
                    cmbTimeAreaMax.SelectedValue = TimeAreaByPanelMax(ArtExtended);
                    cmbTimeArea_SelectionChangeCommitted(cmbTimeAreaMax, EventArgs.Empty);
                    if (TimeAreaByPanelMax(ArtExtended) == "Others")
                        cmbTimeRegionMax.SelectedValue = ArtExtended;
                    else
                        cmbTimeRegionMax.SelectedValue = valore[1];
                } catch (Exception excp) {
                    logger.Warn(excp.Message);
                    // errore di impostazione valori default
                    InitCloud(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]);
                    string ArtExtended = "";
                    LeggiStringa(ref ArtExtended, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrg.TimeZone, 0, 32);
                    string[] valore = ArtExtended.Split('/');
                    cmbTimeAreaMax.SelectedValue = valore[0];
                    cmbTimeArea_SelectionChangeCommitted(cmbTimeAreaMax, EventArgs.Empty);
                    cmbTimeRegionMax.SelectedValue = valore[1];
                }

                try {
                    nudFaultSocketTimeoutMax.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrg.FaultSocketTimeout;
                    nudKeepAliveTimeoutMax.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrg.KeepAliveTimeout;
                } catch (Exception) {
                }

                ckbIFMLanEnabled.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrg.Flags.IFMLanEnabled, 0);
                ckbIFMDialEnabled.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrg.Flags.IFMDialEnabled, 0);
                ckbGetTimeMax.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrg.Flags.GetTime, 0);

                //mostro l'ifm se piu di un em è collegata
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer4G.BoardCfg.BoardCfg_Flags.Enrolled > 1) {
                    this.lblIFMDialEnabled.Visible = true;
                    this.ckbIFMDialEnabled.Visible = true;

                    flowLayoutPanel2.Controls.SetChildIndex(this.ckbIFMDialEnabled, 4);
                    flowLayoutPanel2.Controls.SetChildIndex(this.lblIFMDialEnabled, 5);
                }

            } else {
                try {
                    nudFaultSocketTimeout.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.FailureDelay;
                    nudKeepAliveTimeout.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.KeepAliveTimeout;
                } catch (Exception) {
                }

                ckbEthernet.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.Flags.Ethernet, 0);
                ckbGetTime.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.Flags.GetTime, 0);
                ckbSim.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.Flags.SIM, 0);
                ckbBackupPorts.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.Flags.BackupPorts, 0);


                byte[] Sw_D = new byte[255];
                byte[] Sw_D_1 = new byte[255];
                byte[] Sw_D_2 = new byte[255];
                Array.Copy((Array)_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.SoftwareData, 0, (Array)Sw_D, 0, 32);
                Array.Copy((Array)_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.SoftwareData, 32, (Array)Sw_D_1, 0, 32);
                Array.Copy((Array)_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.SoftwareData, 64, (Array)Sw_D_2, 0, 32);
                RiempiGridEventi(ref dgEventi, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.EvtToCloud, Sw_D, Sw_D_1, Sw_D_2);
                RiempiGridEventiFast(ref dgEventiFast);

                StructToEvents();

                try {                    
                    string ArtExtended = "";
                    LeggiStringa(ref ArtExtended, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.TimeZone, 0, 32);

                    string[] valore = ArtExtended.Split('/');
                    cmbTimeArea.SelectedValue = NumberToTimeArea(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.TimeArea.ToString());
                    cmbTimeArea_SelectionChangeCommitted(cmbTimeArea, EventArgs.Empty);
                    cmbTimeRegion.SelectedIndex = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.TimeRegion + 1;      
                } catch (Exception excp) {
                    logger.Warn(excp.Message);
                    // errore di impostazione valori default
                    InitCloud(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]);
                    string ArtExtended = "";
                    LeggiStringa(ref ArtExtended, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CloudParametersPrgCOMPACT.TimeZone, 0, 32);
                    string[] valore = ArtExtended.Split('/');
                    cmbTimeArea.SelectedValue = valore[0];
                    cmbTimeArea_SelectionChangeCommitted(cmbTimeArea, EventArgs.Empty);
                    cmbTimeRegion.SelectedValue = valore[1];
                }

                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Version != 0) {
                    this.ckbSim.Visible = true;
                    this.lblSim.Visible = true;
                }

            }
        }

        private void GridToStructEventi(
                                        ref byte[] MskEvent,
                                        ref byte[] MskEvent1,
                                        ref byte[] MskEvent2,
                                        ref byte[] MskEvent3) {
            for (int i = 0; i < dgEventi.RowCount; i++) {
                //mappa gli eventi nella griglia battitore_custom nella sua posizione nel battitore
                byte val = Convert.ToByte( dgEventi.Rows[i].Cells[13].Value);
                byte ind_byte = Convert.ToByte(val / 8);

                MskEvent[ind_byte] = AnchiseFunction.SetBit(MskEvent[ind_byte], Convert.ToByte(val - (ind_byte * 8)), Convert.ToBoolean(dgEventi.Rows[i].Cells[5].Value));
                MskEvent1[ind_byte] = AnchiseFunction.SetBit(MskEvent1[ind_byte], Convert.ToByte(val - (ind_byte * 8)), Convert.ToBoolean(dgEventi.Rows[i].Cells[7].Value));
                MskEvent2[ind_byte] = AnchiseFunction.SetBit(MskEvent2[ind_byte], Convert.ToByte(val - (ind_byte * 8)), Convert.ToBoolean(dgEventi.Rows[i].Cells[9].Value));
                MskEvent3[ind_byte] = AnchiseFunction.SetBit(MskEvent3[ind_byte], Convert.ToByte(val - (ind_byte * 8)), Convert.ToBoolean(dgEventi.Rows[i].Cells[11].Value));
            }
        }

        int[] CountSelectedFromTo(ref DataGridView dg, int from, int to, int column) {
            int cnt = 0;
            int qta = 0;
            for (int i = 0; i < dgEventi.Rows.Count; i++) {
                if (Convert.ToInt32(dgEventi.Rows[i].Cells[13].Value) >= from && Convert.ToInt32(dgEventi.Rows[i].Cells[13].Value) <= to) {
                    qta++;
                    if (column == 6 && Convert.ToBoolean(dgEventi.Rows[i].Cells[5].Value)) cnt++;
                    else if (column == 8 && Convert.ToBoolean(dgEventi.Rows[i].Cells[7].Value)) cnt++;
                    else if (column == 10 && Convert.ToBoolean(dgEventi.Rows[i].Cells[9].Value)) cnt++;
                    else if (column == 12 && Convert.ToBoolean(dgEventi.Rows[i].Cells[11].Value)) cnt++;
                }
            }
            int[] res = new int[2];
            res[0] = cnt;
            res[1] = qta;
            return res;
        }

        public void SetRowFast(ref DataGridView dg, int UpVal, int DownVal, Boolean value, int column) {
            for (int i = 0; i < dg.Rows.Count; i++) {
                if (Convert.ToInt32(dg.Rows[i].Cells[13].Value) >= UpVal && Convert.ToInt32(dg.Rows[i].Cells[13].Value) <= DownVal) {
                    if (column == 6){
                        Boolean appo = !value;
                        if (appo)
                            dg.Rows[i].Cells[6].Value = imageList1.Images[1];
                        else
                            dg.Rows[i].Cells[6].Value = imageList1.Images[0];

                        dg.Rows[i].Cells[5].Value = appo.ToString();

                    } else if (column == 8) {
                        Boolean appo = !value;
                        if (appo)
                            dg.Rows[i].Cells[8].Value = imageList1.Images[1];
                        else
                            dg.Rows[i].Cells[8].Value = imageList1.Images[0];

                        dg.Rows[i].Cells[7].Value = appo.ToString();

                    } else if (column == 10) {
                        Boolean appo = !value;
                        if (appo)
                            dg.Rows[i].Cells[10].Value = imageList1.Images[1];
                        else
                            dg.Rows[i].Cells[10].Value = imageList1.Images[0];

                        dg.Rows[i].Cells[9].Value = appo.ToString();
                    } else if (column == 12) {
                        Boolean appo = !value;
                        if (appo)
                            dg.Rows[i].Cells[12].Value = imageList1.Images[1];
                        else
                            dg.Rows[i].Cells[12].Value = imageList1.Images[0];

                        dg.Rows[i].Cells[11].Value = appo.ToString();
                    }
                }
            }
        }

        private void SetVisible() {
            btnAdvancedViewOpt.BackgroundImage = (options_visible) ? Properties.Resources.splitter_cloud_open : Properties.Resources.splitter_cloud_closed;
            btnAdvancedViewEnabled.BackgroundImage = (enabled_visible) ? Properties.Resources.splitter_cloud_open : Properties.Resources.splitter_cloud_closed;

            pnlOpt.Visible = options_visible;
            pnlEnabled.Visible = enabled_visible;
            dgEventiFast.Visible = !advanced_visible;
            dgEventi.Visible = advanced_visible;
        }

        public void SwitchAdvancedMode() {            
            advanced_visible = !advanced_visible;
            dgEventiFast.Visible = !advanced_visible;
            dgEventi.Visible = advanced_visible;

            if (advanced_visible == false)
                RiempiGridEventiFast(ref dgEventiFast);
        }

        public bool LeggiStringa(ref string p, byte[] buffer, int offset, int Len) {
            try {
                System.Text.Encoding utf8_encoding = (System.Text.Encoding)System.Text.Encoding.GetEncoding("utf-8").Clone();
                utf8_encoding.EncoderFallback = new System.Text.EncoderReplacementFallback(""); 
                string Temp_String;
                Temp_String = utf8_encoding.GetString(buffer, offset, Len);
                if (Temp_String.Contains((char)0))
                    Temp_String = Temp_String.Substring(0, Temp_String.IndexOf((char)0));

                p = Temp_String;

                return (true);
            } catch (Exception excp) {
                logger.Warn(excp.Message);
                return (false);
            }
        }

        public string TimeAreaToNumber(string TimeArea) {
            string val = "7";

            switch (TimeArea) {
                case "Africa":
                    val = "0";

                    break;
                case "America":
                    val = "1";

                    break;
                case "Antarctica":
                    val = "2";

                    break;
                case "Arctic":
                    val = "3";

                    break;
                case "Asia":
                    val = "4";

                    break;
                case "Atlantic":
                    val = "5";

                    break;
                case "Australia":
                    val = "6";

                    break;
                case "Europe":
                    val = "7";
                    break;
                case "Indian": val = "8";
                    break;
                case "Pacific":
                    val = "9";
                    break;
                case "Others":
                    val = "10";
                    break;
            }
            return val;
        }

        public string NumberToTimeArea(string TimeArea) {
            string val = "Europe";

            switch (TimeArea) {
                case "0":
                    val = "Africa";
                    break;
                case "1":
                    val = "America";
                    break;
                case "2":
                    val = "Antarctica";
                    break;
                case "3":
                    val = "Arctic";
                    break;
                case "4":
                    val = "Asia";
                    break;
                case "5":
                    val = "Atlantic";
                    break;
                case "6":
                    val = "Australia";
                    break;
                case "7":
                    val = "Europe";
                    break;
                case "8":
                    val = "Indian";
                    break;
                case "9":
                    val = "Pacific";
                    break;
                case "10":
                    val = "Others";
                    break;
            }
            return val;
        }

        public string TimeAreaByPanelMax(string TimeArea) {
            string val = "Others";
            if (TimeArea.Contains("Africa")) {
                val = "Africa";
            } else if (TimeArea.Contains("America")) {
                val = "America";
            } else if (TimeArea.Contains("Antarctica")) {
                val = "Antarctica";
            } else if (TimeArea.Contains("Arctic")) {
                val = "Arctic";
            } else if (TimeArea.Contains("Asia")) {
                val = "Asia";
            } else if (TimeArea.Contains("Atlantic")) {
                val = "Atlantic";
            } else if (TimeArea.Contains("Australia")) {
                val = "Australia";
            } else if (TimeArea.Contains("Europe")) {
                val = "Europe";
            } else if (TimeArea.Contains("Indian")) {
                val = "Indian";
            } else if (TimeArea.Contains("Pacific")) {
                val = "Pacific";
            } else if (TimeArea.Contains("Others")) {
                val = "Others";
            }

            return val;
        }
        #endregion

        #region events handler /////////////////////////////////////////////////////////////////////////////////////////////////////
        private void btnAdvCloud_Click(object sender, EventArgs e) {
            SwitchAdvancedMode();
        }

        private void btnAdvancedView1_Click(object sender, EventArgs e) {
            try {
                Button b = (Button)sender;
                string tag = b.Tag.ToString();
                switch (tag) {
                    case "_options":
                        options_visible = !options_visible;
                        break;
                    case "_enable":
                        enabled_visible = !enabled_visible;
                        break;
                }
                SetVisible();
            } catch (Exception excp) {
                logger.Error(excp.Message);
            }
        }

        private void dgEventi_CellClick(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex < 0) return;
           //provo a modificare il valore
            if (e.ColumnIndex == 6) {
                Boolean appo = Convert.ToBoolean(dgEventi.Rows[e.RowIndex].Cells[5].Value.ToString());
                appo = !appo;
                if (appo)
                    dgEventi.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[1];
                else
                    dgEventi.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[0];

                dgEventi.Rows[e.RowIndex].Cells[5].Value = appo.ToString();

            } else if (e.ColumnIndex == 8) {
                Boolean appo = Convert.ToBoolean(dgEventi.Rows[e.RowIndex].Cells[7].Value.ToString());
                appo = !appo;
                if (appo)
                    dgEventi.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[1];
                else
                    dgEventi.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[0];

                dgEventi.Rows[e.RowIndex].Cells[7].Value = appo.ToString();

            } else if (e.ColumnIndex == 10) {
                Boolean appo = Convert.ToBoolean(dgEventi.Rows[e.RowIndex].Cells[9].Value.ToString());
                appo = !appo;
                if (appo)
                    dgEventi.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[1];
                else
                    dgEventi.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[0];

                dgEventi.Rows[e.RowIndex].Cells[9].Value = appo.ToString();

            } else if (e.ColumnIndex == 12) {
                Boolean appo = Convert.ToBoolean(dgEventi.Rows[e.RowIndex].Cells[11].Value.ToString());
                appo = !appo;
                if (appo)
                    dgEventi.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[1];
                else
                    dgEventi.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[0];

                dgEventi.Rows[e.RowIndex].Cells[11].Value = appo.ToString();
            }
        }

        private void cmbTimeArea_SelectionChangeCommitted(object sender, EventArgs e) {
            ComboBox cmb = (ComboBox)sender;
            if (cmb.SelectedValue != null) {
                if (cmb.SelectedValue.ToString() != "<select>") {
                    if ( (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA") ||
                         (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA") ) {
                        RiempiComboTimeRegion(ref cmbTimeRegionMax, cmb.SelectedValue.ToString());
                    } else {
                        RiempiComboTimeRegion(ref cmbTimeRegion, cmb.SelectedValue.ToString());
                    }
                }
            }
        }

        private void dgEventiFast_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex < 0) return;
            //provo a modificare il valore
            if (e.ColumnIndex == 6) {
                Boolean appo = Convert.ToBoolean(dgEventiFast.Rows[e.RowIndex].Cells[5].Value.ToString());
                appo = !appo;
                if (appo)
                    dgEventiFast.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[1];
                else
                    dgEventiFast.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[0];

                dgEventiFast.Rows[e.RowIndex].Cells[5].Value = appo.ToString();
                // a questo punto è compito di impostare i checkbox dei valori da UP a DOWN trovando posizioni nella grid ed applicando valore
                SetRowFast(ref dgEventi,
                    Convert.ToInt32(dgEventiFast.Rows[e.RowIndex].Cells[2].Value),
                    Convert.ToInt32(dgEventiFast.Rows[e.RowIndex].Cells[3].Value),
                    !appo, 6);
            } else if (e.ColumnIndex == 8) {
                Boolean appo = Convert.ToBoolean(dgEventiFast.Rows[e.RowIndex].Cells[7].Value.ToString());
                appo = !appo;
                if (appo)
                    dgEventiFast.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[1];
                else
                    dgEventiFast.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[0];
                dgEventiFast.Rows[e.RowIndex].Cells[7].Value = appo.ToString();
                // a questo punto è compito di impostare i checkbox dei valori da UP a DOWN trovando posizioni nella grid ed applicando valore
                SetRowFast(ref dgEventi, Convert.ToInt32(dgEventiFast.Rows[e.RowIndex].Cells[2].Value), Convert.ToInt32(dgEventiFast.Rows[e.RowIndex].Cells[3].Value), !appo, 8);

            } else if (e.ColumnIndex == 10) {
                Boolean appo = Convert.ToBoolean(dgEventiFast.Rows[e.RowIndex].Cells[9].Value.ToString());
                appo = !appo;
                if (appo)
                    dgEventiFast.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[1];
                else
                    dgEventiFast.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[0];
                dgEventiFast.Rows[e.RowIndex].Cells[9].Value = appo.ToString();
                // a questo punto è compito di impostare i checkbox dei valori da UP a DOWN trovando posizioni nella grid ed applicando valore
                SetRowFast(ref dgEventi, Convert.ToInt32(dgEventiFast.Rows[e.RowIndex].Cells[2].Value), Convert.ToInt32(dgEventiFast.Rows[e.RowIndex].Cells[3].Value), !appo, 10);

            } else if (e.ColumnIndex == 12) {
                Boolean appo = Convert.ToBoolean(dgEventiFast.Rows[e.RowIndex].Cells[11].Value.ToString());
                appo = !appo;
                if (appo)
                    dgEventiFast.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[1];
                else
                    dgEventiFast.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[0];
                dgEventiFast.Rows[e.RowIndex].Cells[11].Value = appo.ToString();
                // a questo punto è compito di impostare i checkbox dei valori da UP a DOWN trovando posizioni nella grid ed applicando valore
                SetRowFast(ref dgEventi, Convert.ToInt32(dgEventiFast.Rows[e.RowIndex].Cells[2].Value), Convert.ToInt32(dgEventiFast.Rows[e.RowIndex].Cells[3].Value), !appo, 12);
            }

        }
        #endregion

        #region metodi di popolamento datagrid e combobox ////////////////////////////////////////////////////////////////////////////////////////////////////////////////
        
        public void RiempiTimeArea(ref ComboBox cb) {
            DataSet ds = new DataSet();
            ds.Tables.Add();

            DataColumn Indice = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn Valore = new DataColumn("Descrizione", System.Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(Indice);
            ds.Tables[0].Columns.Add(Valore);

            object[] datarow = new object[2];
            datarow[0] = "<select>";
            datarow[1] = StringheFunct.CercaStringa(230, _DatiGlobali.StringheGlobali, 110);
            ds.Tables[0].Rows.Add(datarow);

            datarow = new object[2];
            datarow[0] = "Africa";
            datarow[1] = "Africa";
            ds.Tables[0].Rows.Add(datarow);
            datarow = new object[2];
            datarow[0] = "America";
            datarow[1] = "America";
            ds.Tables[0].Rows.Add(datarow);
            datarow = new object[2];
            datarow[0] = "Antarctica";
            datarow[1] = "Antarctica";
            ds.Tables[0].Rows.Add(datarow);
            datarow = new object[2];
            datarow[0] = "Arctic";
            datarow[1] = "Arctic";
            ds.Tables[0].Rows.Add(datarow);
            datarow = new object[2];
            datarow[0] = "Asia";
            datarow[1] = "Asia";
            ds.Tables[0].Rows.Add(datarow);
            datarow = new object[2];
            datarow[0] = "Atlantic";
            datarow[1] = "Atlantic";
            ds.Tables[0].Rows.Add(datarow);
            datarow = new object[2];
            datarow[0] = "Australia";
            datarow[1] = "Australia";
            ds.Tables[0].Rows.Add(datarow);
            datarow = new object[2];
            datarow[0] = "Europe";
            datarow[1] = "Europe";
            ds.Tables[0].Rows.Add(datarow);
            datarow = new object[2];
            datarow[0] = "Indian";
            datarow[1] = "Indian";
            ds.Tables[0].Rows.Add(datarow);
            datarow = new object[2];
            datarow[0] = "Pacific";
            datarow[1] = "Pacific";
            ds.Tables[0].Rows.Add(datarow);
            datarow = new object[2];
            datarow[0] = "Others";
            datarow[1] = "Others";
            ds.Tables[0].Rows.Add(datarow);

            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        public void RiempiGridEventi(ref DataGridView dg, byte[] MskEvent, byte[] MskEvent1, byte[] MskEvent2, byte[] MskEvent3) {
            try {
                DataSet ds = new DataSet();
                ds.Tables.Add();

                DataColumn n_evento = new DataColumn("N", System.Type.GetType("System.String"));
                DataColumn gruppo = new DataColumn("Gruppo", System.Type.GetType("System.String"));
                DataColumn up = new DataColumn("Up", System.Type.GetType("System.String"));
                DataColumn down = new DataColumn("Down", System.Type.GetType("System.String"));
                DataColumn descrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
                DataColumn val = new DataColumn("val", System.Type.GetType("System.Boolean"));
                DataColumn val1 = new DataColumn("val1", System.Type.GetType("System.Boolean"));
                DataColumn val2 = new DataColumn("val2", System.Type.GetType("System.Boolean"));
                DataColumn val3 = new DataColumn("val3", System.Type.GetType("System.Boolean"));
                DataColumn indice = new DataColumn("indice", System.Type.GetType("System.String"));

                ds.Tables[0].Columns.Add(n_evento);
                ds.Tables[0].Columns.Add(gruppo);
                ds.Tables[0].Columns.Add(up);
                ds.Tables[0].Columns.Add(down);
                ds.Tables[0].Columns.Add(descrizione);
                ds.Tables[0].Columns.Add(val);
                ds.Tables[0].Columns.Add(val1);
                ds.Tables[0].Columns.Add(val2);
                ds.Tables[0].Columns.Add(val3);
                ds.Tables[0].Columns.Add(indice);

                for (int i = 0; i < 255; i++) {
                    if (_Ram_Globale.LanCluster[0].Eventi[i] == true) {
                        object[] datarow = new object[10];
                        datarow[0] = (i + 1).ToString("000");

                        if (i < 99)
                            datarow[4] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 101 + i);
                        else if (i >= 100)
                            datarow[4] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 501 + i);
                        else if (i == 99)
                            datarow[4] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 100 + i);

                        //mappa gli eventi nella griglia battitore_custom nella sua posizione nel battitore
                        byte ind_byte = 0;

                        ind_byte = Convert.ToByte(i / 8);
                        datarow[5] = AnchiseFunction.IsBitSet(MskEvent[ind_byte], Convert.ToByte(i - (ind_byte * 8)));
                        datarow[6] = AnchiseFunction.IsBitSet(MskEvent1[ind_byte], Convert.ToByte(i - (ind_byte * 8)));
                        datarow[7] = AnchiseFunction.IsBitSet(MskEvent2[ind_byte], Convert.ToByte(i - (ind_byte * 8)));
                        datarow[8] = AnchiseFunction.IsBitSet(MskEvent3[ind_byte], Convert.ToByte(i - (ind_byte * 8)));
                        datarow[9] = i;

                        if (i == 0) {
                            datarow[1] = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 135);
                            datarow[2] = 0;
                            datarow[3] = 9;
                        } else if (i == 1) {
                            datarow[1] = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 136);
                            datarow[2] = 20;
                            datarow[3] = 29;
                        } else if (i == 2) {
                            datarow[1] = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 137);
                            datarow[2] = 30;
                            datarow[3] = 39;
                        }

                        ds.Tables[0].Rows.Add(datarow);
                    }
                }

                dg.Columns.Clear();

                dg.Columns.Add("N", "N");
                dg.Columns.Add("Gruppo", "Gruppo");
                dg.Columns.Add("Up", "Up");
                dg.Columns.Add("Down", "Down");
                dg.Columns.Add("Descrizione", "Descrizione");

                DataGridViewCheckBoxColumn checkbox0 = new DataGridViewCheckBoxColumn();
                dg.Columns.Add(checkbox0);
                checkbox0.TrueValue = true;
                checkbox0.FalseValue = false;
                checkbox0.ThreeState = false;

                DataGridViewImageColumn img1 = new DataGridViewImageColumn();
                img1.HeaderText = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 138);
                img1.Width = 150;
                img1.Image = imageList1.Images[0];
                dg.Columns.Add(img1);

                DataGridViewCheckBoxColumn checkbox1 = new DataGridViewCheckBoxColumn();
                dg.Columns.Add(checkbox1);
                checkbox1.TrueValue = true;
                checkbox1.FalseValue = false;
                checkbox1.ThreeState = false;

                DataGridViewImageColumn img2 = new DataGridViewImageColumn();
                img2.HeaderText = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 139);
                img2.Width = 150;
                img2.Image = imageList1.Images[0];
                dg.Columns.Add(img2);

                DataGridViewCheckBoxColumn checkbox2 = new DataGridViewCheckBoxColumn();
                dg.Columns.Add(checkbox2);
                checkbox2.TrueValue = true;
                checkbox2.FalseValue = false;
                checkbox2.ThreeState = false;

                DataGridViewImageColumn img3 = new DataGridViewImageColumn();
                img3.HeaderText = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 140);
                img3.Width = 150;
                img3.Image = imageList1.Images[0];
                dg.Columns.Add(img3);

                DataGridViewCheckBoxColumn checkbox3 = new DataGridViewCheckBoxColumn();
                dg.Columns.Add(checkbox3);
                checkbox3.TrueValue = true;
                checkbox3.FalseValue = false;
                checkbox3.ThreeState = false;

                DataGridViewImageColumn img4 = new DataGridViewImageColumn();
                img4.HeaderText = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 141);
                img4.Width = 150;
                img4.Image = imageList1.Images[0];
                dg.Columns.Add(img4);

                dg.Columns.Add("indice", "indice");

                dg.Columns[6].Width = 150;
                dg.Columns[6].ReadOnly = true;

                for (int i = 0; i < ds.Tables[0].Rows.Count; i++) {
                    dg.Rows.Add();
                    dg.Rows[i].Cells[0].Value = ds.Tables[0].Rows[i][0].ToString();
                    dg.Rows[i].Cells[1].Value = ds.Tables[0].Rows[i][1].ToString();
                    dg.Rows[i].Cells[2].Value = ds.Tables[0].Rows[i][2].ToString();
                    dg.Rows[i].Cells[3].Value = ds.Tables[0].Rows[i][3].ToString();
                    dg.Rows[i].Cells[4].Value = ds.Tables[0].Rows[i][4].ToString();
                    dg.Rows[i].Cells[5].Value = ds.Tables[0].Rows[i][5].ToString();
                    dg.Rows[i].Cells[7].Value = ds.Tables[0].Rows[i][6].ToString();
                    dg.Rows[i].Cells[9].Value = ds.Tables[0].Rows[i][7].ToString();
                    dg.Rows[i].Cells[11].Value = ds.Tables[0].Rows[i][8].ToString();
                    dg.Rows[i].Cells[13].Value = ds.Tables[0].Rows[i][9].ToString();

                    if (Convert.ToBoolean(ds.Tables[0].Rows[i][5].ToString())) {
                        DataGridViewImageCell cell6 = (DataGridViewImageCell)dg.Rows[i].Cells[6];
                        cell6.Value = imageList1.Images[1];
                    }

                    if (Convert.ToBoolean(ds.Tables[0].Rows[i][6].ToString())) {
                        DataGridViewImageCell cell8 = (DataGridViewImageCell)dg.Rows[i].Cells[8];
                        cell8.Value = imageList1.Images[1];
                    }

                    if (Convert.ToBoolean(ds.Tables[0].Rows[i][7].ToString())) {
                        DataGridViewImageCell cell10 = (DataGridViewImageCell)dg.Rows[i].Cells[10];
                        cell10.Value = imageList1.Images[1];
                    }
                    if (Convert.ToBoolean(ds.Tables[0].Rows[i][8].ToString())) {
                        DataGridViewImageCell cell12 = (DataGridViewImageCell)dg.Rows[i].Cells[12];
                        cell12.Value = imageList1.Images[1];
                    }
                }

                dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

                dg.Columns[13].Visible = false;
                dg.Columns[3].Visible = false;
                dg.Columns[2].Visible = false;
                dg.Columns[5].Visible = false;
                dg.Columns[7].Visible = false;
                dg.Columns[9].Visible = false;
                dg.Columns[11].Visible = false;

                dg.Columns[1].Visible = false;

                dg.Columns[0].Width = 35;
                dg.Columns[1].Width = 140;
                dg.Columns[2].Width = 25;
                dg.Columns[4].Width = 240;

                dg.Columns[0].ReadOnly = true;
                dg.Columns[0].DefaultCellStyle.BackColor = System.Drawing.Color.LightSteelBlue;

                dg.Columns[1].ReadOnly = true;
                dg.Columns[1].DefaultCellStyle.BackColor = System.Drawing.Color.LightSteelBlue;

                dg.AllowUserToDeleteRows = false;
                dg.AllowUserToResizeRows = false; //impedisce il cambio di dimensione delle righe

                dg.Columns[0].HeaderText = StringheFunct.CercaStringa(132, _DatiGlobali.StringheGlobali, 107);
                dg.Columns[1].HeaderText = StringheFunct.CercaStringa(132, _DatiGlobali.StringheGlobali, 108);


                dg.RowsDefaultCellStyle.SelectionBackColor = System.Drawing.Color.DodgerBlue;
                dg.RowsDefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
                dg.ClearSelection();
            } catch (Exception excp) {
                logger.Error(excp.Message);
            }
        }

        public void RiempiGridEventiFast(ref DataGridView dg) {
            try {
                DataSet ds = new DataSet();
                ds.Tables.Add();

                DataColumn n_evento = new DataColumn("N", System.Type.GetType("System.String"));
                DataColumn gruppo = new DataColumn("Gruppo", System.Type.GetType("System.String"));
                DataColumn up = new DataColumn("Up", System.Type.GetType("System.String"));
                DataColumn down = new DataColumn("Down", System.Type.GetType("System.String"));
                DataColumn descrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
                DataColumn val = new DataColumn("val", System.Type.GetType("System.Boolean"));
                DataColumn val1 = new DataColumn("val1", System.Type.GetType("System.Boolean"));
                DataColumn val2 = new DataColumn("val2", System.Type.GetType("System.Boolean"));
                DataColumn val3 = new DataColumn("val3", System.Type.GetType("System.Boolean"));
                DataColumn indice = new DataColumn("indice", System.Type.GetType("System.String"));

                ds.Tables[0].Columns.Add(n_evento);
                ds.Tables[0].Columns.Add(gruppo);
                ds.Tables[0].Columns.Add(up);
                ds.Tables[0].Columns.Add(down);
                ds.Tables[0].Columns.Add(descrizione);
                ds.Tables[0].Columns.Add(val);
                ds.Tables[0].Columns.Add(val1);
                ds.Tables[0].Columns.Add(val2);
                ds.Tables[0].Columns.Add(val3);
                ds.Tables[0].Columns.Add(indice);

                for (int i = 0; i < 14; i++) {
                    object[] datarow = new object[10];
                    datarow[0] = (i + 1).ToString("000");


                    if (i < 99)
                        datarow[4] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 101 + i);
                    else if (i >= 100)
                        datarow[4] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 501 + i);
                    else if (i == 99)
                        datarow[4] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 100 + i);

                    datarow[9] = i;

                    if (i == 0) {
                        datarow[1] = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 135);
                        datarow[2] = 0;
                        datarow[3] = 9;
                    } else if (i == 1) {
                        datarow[1] = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 136);
                        datarow[2] = 20;
                        datarow[3] = 29;
                    } else if (i == 2) {
                        datarow[1] = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 137);
                        datarow[2] = 30;
                        datarow[3] = 39;
                    } else if (i == 3) {
                        datarow[1] = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 142);
                        datarow[2] = 40;
                        datarow[3] = 49;
                    } else if (i == 4) {
                        datarow[1] = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 143);
                        datarow[2] = 50;
                        datarow[3] = 59;
                    } else if (i == 5) {
                        datarow[1] = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 144);
                        datarow[2] = 60;
                        datarow[3] = 139;
                    } else if (i == 6) {
                        datarow[1] = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 145);
                        datarow[2] = 140;
                        datarow[3] = 149;
                    } else if (i == 7) {
                        datarow[1] = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 146);
                        datarow[2] = 150;
                        datarow[3] = 151;
                    } else if (i == 8) {
                        datarow[1] = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 147);
                        datarow[2] = 152;
                        datarow[3] = 153;
                    } else if (i == 9) {
                        datarow[1] = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 148);
                        datarow[2] = 210;
                        datarow[3] = 215;
                    } else if (i == 10) {
                        datarow[1] = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 149);
                        datarow[2] = 216;
                        datarow[3] = 223;
                    } else if (i == 11) {
                        datarow[1] = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 150);
                        datarow[2] = 224;
                        datarow[3] = 254;
                    } else if (i == 12) {
                        datarow[1] = StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 116);
                        datarow[2] = 160;
                        datarow[3] = 176;
                    } else if (i == 13) {
                        datarow[1] = StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 117);
                        datarow[2] = 204;
                        datarow[3] = 209;
                    }
                    //vedo quanti sono spuntati
                    int from = Convert.ToInt32(datarow[2]);
                    int to = Convert.ToInt32(datarow[3]);
                    int[] cnt = CountSelectedFromTo(ref dg, from, to, 6);
                    datarow[5] = (cnt[0] == 0) ? 0 : 1;

                    cnt = CountSelectedFromTo(ref dg, from, to, 8);
                    datarow[6] = (cnt[0] == 0) ? 0 : 1;

                    cnt = CountSelectedFromTo(ref dg, from, to, 10);
                    datarow[7] = (cnt[0] == 0) ? 0 : 1;

                    cnt = CountSelectedFromTo(ref dg, from, to, 12);
                    datarow[8] = (cnt[0] == 0) ? 0 : 1;

                    ds.Tables[0].Rows.Add(datarow);
                }

                dg.Columns.Clear();

                dg.Columns.Add("N", "N");
                dg.Columns.Add("Gruppo", "Gruppo");
                dg.Columns.Add("Up", "Up");
                dg.Columns.Add("Down", "Down");
                dg.Columns.Add("Descrizione", "Descrizione");

                DataGridViewCheckBoxColumn checkbox0 = new DataGridViewCheckBoxColumn();
                dg.Columns.Add(checkbox0);
                checkbox0.TrueValue = true;
                checkbox0.FalseValue = false;
                checkbox0.ThreeState = false;

                DataGridViewImageColumn img1 = new DataGridViewImageColumn();
                img1.HeaderText = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 138);
                img1.Width = 150;
                img1.Image = imageList1.Images[0];
                dg.Columns.Add(img1);

                DataGridViewCheckBoxColumn checkbox1 = new DataGridViewCheckBoxColumn();
                dg.Columns.Add(checkbox1);
                checkbox1.TrueValue = true;
                checkbox1.FalseValue = false;
                checkbox1.ThreeState = false;

                DataGridViewImageColumn img2 = new DataGridViewImageColumn();
                img2.HeaderText = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 139);
                img2.Width = 150;
                img2.Image = imageList1.Images[0];
                dg.Columns.Add(img2);

                DataGridViewCheckBoxColumn checkbox2 = new DataGridViewCheckBoxColumn();
                dg.Columns.Add(checkbox2);
                checkbox2.TrueValue = true;
                checkbox2.FalseValue = false;
                checkbox2.ThreeState = false;

                DataGridViewImageColumn img3 = new DataGridViewImageColumn();
                img3.HeaderText = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 140);
                img3.Width = 150;
                img3.Image = imageList1.Images[0];
                dg.Columns.Add(img3);

                DataGridViewCheckBoxColumn checkbox3 = new DataGridViewCheckBoxColumn();
                dg.Columns.Add(checkbox3);
                checkbox3.TrueValue = true;
                checkbox3.FalseValue = false;
                checkbox3.ThreeState = false;

                DataGridViewImageColumn img4 = new DataGridViewImageColumn();
                img4.HeaderText = StringheFunct.CercaStringa(319, _DatiGlobali.StringheGlobali, 141);
                img4.Width = 150;
                img4.Image = imageList1.Images[0];
                dg.Columns.Add(img4);

                dg.Columns.Add("indice", "indice");

                dg.Columns[6].Width = 150;
                dg.Columns[6].ReadOnly = true;

                for (int i = 0; i < ds.Tables[0].Rows.Count; i++) {
                    dg.Rows.Add();
                    dg.Rows[i].Cells[0].Value = ds.Tables[0].Rows[i][0].ToString();
                    dg.Rows[i].Cells[1].Value = ds.Tables[0].Rows[i][1].ToString();
                    dg.Rows[i].Cells[2].Value = ds.Tables[0].Rows[i][2].ToString();
                    dg.Rows[i].Cells[3].Value = ds.Tables[0].Rows[i][3].ToString();
                    dg.Rows[i].Cells[4].Value = ds.Tables[0].Rows[i][4].ToString();
                    dg.Rows[i].Cells[5].Value = ds.Tables[0].Rows[i][5].ToString();
                    dg.Rows[i].Cells[7].Value = ds.Tables[0].Rows[i][6].ToString();
                    dg.Rows[i].Cells[9].Value = ds.Tables[0].Rows[i][7].ToString();
                    dg.Rows[i].Cells[11].Value = ds.Tables[0].Rows[i][8].ToString();
                    dg.Rows[i].Cells[13].Value = ds.Tables[0].Rows[i][9].ToString();

                    int from = Convert.ToInt32(ds.Tables[0].Rows[i][2]);
                    int to = Convert.ToInt32(ds.Tables[0].Rows[i][3]);

                    Int32[] cnt = CountSelectedFromTo(ref dg, from, to, 6);
                    DataGridViewImageCell cell6 = (DataGridViewImageCell)dg.Rows[i].Cells[6];
                    if (cnt[0] == 0)              // tutti deselezionati
                        cell6.Value = imageList1.Images[0];
                    else if (cnt[1] - cnt[0] == 0)       // tutti selezionati
                        cell6.Value = imageList1.Images[1];
                    else cell6.Value = imageList1.Images[2];

                    cnt = CountSelectedFromTo(ref dg, from, to, 8);
                    DataGridViewImageCell cell8 = (DataGridViewImageCell)dg.Rows[i].Cells[8];
                    if (cnt[0] == 0)              // tutti deselezionati
                        cell8.Value = imageList1.Images[0];
                    else if (cnt[1] - cnt[0] == 0)       // tutti selezionati
                        cell8.Value = imageList1.Images[1];
                    else cell8.Value = imageList1.Images[2];

                    cnt = CountSelectedFromTo(ref dg, from, to, 10);
                    DataGridViewImageCell cell10 = (DataGridViewImageCell)dg.Rows[i].Cells[10];
                    if (cnt[0] == 0)              // tutti deselezionati
                        cell10.Value = imageList1.Images[0];
                    else if (cnt[1] - cnt[0] == 0)       // tutti selezionati
                        cell10.Value = imageList1.Images[1];
                    else cell10.Value = imageList1.Images[2];

                    DataGridViewImageCell cell12 = (DataGridViewImageCell)dg.Rows[i].Cells[12];
                    cnt = CountSelectedFromTo(ref dg, from, to, 12);
                    if (cnt[0] == 0)              // tutti deselezionati
                        cell12.Value = imageList1.Images[0];
                    else if (cnt[1] - cnt[0] == 0)       // tutti selezionati
                        cell12.Value = imageList1.Images[1];
                    else cell12.Value = imageList1.Images[2];

                }

                dg.Columns[0].Visible = false;
                dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

                dg.Columns[13].Visible = false;
                dg.Columns[3].Visible = false;
                dg.Columns[4].Visible = false;
                dg.Columns[2].Visible = false;
                dg.Columns[5].Visible = false;
                dg.Columns[7].Visible = false;
                dg.Columns[9].Visible = false;
                dg.Columns[11].Visible = false;

                dg.Columns[1].Width = 240;
                dg.Columns[2].Width = 25;
                dg.Columns[4].Width = 240;

                dg.AllowUserToDeleteRows = false;

                dg.AllowUserToResizeRows = false; //impedisce il cambio di dimensione delle righe

                dg.Columns[0].HeaderText = StringheFunct.CercaStringa(132, _DatiGlobali.StringheGlobali, 107);
                dg.Columns[1].HeaderText = StringheFunct.CercaStringa(132, _DatiGlobali.StringheGlobali, 108);

                dg.ClearSelection();

            } catch (Exception excp) {
                logger.Error(excp.Message);
            }
        }

        public void RiempiComboTimeRegion(ref ComboBox cmb, string TimeArea) {
            string path = Application.StartupPath + @"\TimeArea\" + TimeArea + ".txt";

            using (StreamReader strRead = new StreamReader(File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))) {
                DataSet ds = new DataSet();
                ds.Tables.Add();

                DataColumn Indice = new DataColumn("Indice", System.Type.GetType("System.String"));
                DataColumn Valore = new DataColumn("Descrizione", System.Type.GetType("System.String"));

                ds.Tables[0].Columns.Add(Indice);
                ds.Tables[0].Columns.Add(Valore);

                object[] datarow = new object[2];
                datarow[0] = "<select>";
                datarow[1] = StringheFunct.CercaStringa(230, _DatiGlobali.StringheGlobali, 110);
                ds.Tables[0].Rows.Add(datarow);

                while (strRead.Peek() >= 0) {
                    string row = strRead.ReadLine();
                    datarow = new object[2];
                    datarow[0] = row;
                    datarow[1] = row;
                    ds.Tables[0].Rows.Add(datarow);
                }

                cmb.DataSource = ds.Tables[0];
                cmb.DisplayMember = "Descrizione";
                cmb.ValueMember = "Indice";
            }
        }

        //aggiorna la struttura quando viene distrutta la finestra => quando si chiude il dialog
        protected override void OnHandleDestroyed(EventArgs e) {
            if (AggiornaStruttura) {
                FormToStruct();
            }
            base.OnHandleDestroyed(e);
        }
        #endregion
    }
}
