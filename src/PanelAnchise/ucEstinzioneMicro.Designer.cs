using MetroFramework.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucEstinzioneMicro : System.Windows.Forms.UserControl
    {
        public FormMain _Main;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        public int[] _A;
        public bool AggiornaStruttura = true;
        public globaldatatype _DatiGlobali = new globaldatatype();
        public int _Current = -1;
        public int _type = -1;
        private DataGridView dgPointToExt;
        private ImageList imageList2;
        private DataGridViewTextBoxColumn CommonLine;
        private DataGridViewTextBoxColumn Point;
        private DataGridViewTextBoxColumn Indice;
        private DataGridViewTextBoxColumn DescCommon;
        private DataGridViewTextBoxColumn DescIndice;
        private DataGridViewTextBoxColumn Block;
        private DataGridViewTextBoxColumn Azione;
        private DataGridViewTextBoxColumn DescAzione;
        private Panel pnlMain;
        private Panel pnlGroupAction;
        private Panel pnlAction;
        private Button btnActionOnManualExt;
        private Button btnActionOnAutoExt;
        private Button btnActionOnPreExt;
        private Button btnActionOnExt;
        private Label lblAction;
        private PictureBox splitter1;
        private Label lblActionOnExt;
        private ComboBox cmbActionOnPreExt;
        private Label lblActionOnAutoExt;
        private ComboBox cmbActionOnManualExt;
        private Label lblActionOnPreExt;
        private ComboBox cmbActionOnAutoExt;
        private ComboBox cmbActionOnExt;
        private Label lblActionOnManualExt;
        private Panel pnlGroup;
        private Button btnGroupToExt;
        private Label lblGroup;
        private PictureBox pictureBox2;
        private Panel panel10;
        private Label lblGroupByExt;
        private Panel panel9;
        private Button btnViewInG8;
        private Panel panel8;
        private Button btnViewInG6;
        private Panel panel7;
        private Button btnViewInG5;
        private Panel panel6;
        private Button btnViewInG4;
        private Panel panel5;
        private Button btnViewInG3;
        private Panel panel4;
        private Button btnViewInG2;
        private ComboBox cmbLvByFault;
        private Button btnViewInG1;
        private Button btnGroupByPreExt;
        private TextBox txtGroupToExt;
        private ComboBox cmbLvByExternalStop;
        private Button btnGroupByAutoExt;
        private ComboBox cmbLvByManualStop;
        private Label lblGroupByManualExt;
        private Button btnGroupByExt;
        private Label lblGroupByAutoExt;
        private ComboBox cmbLvByManualExt;
        private Button btnGroupByManualExt;
        private TextBox txtGroupByPreExt;
        private ComboBox cmbLvByAutoExt;
        private TextBox txtGroupByAutoExt;
        private Label lblGroupByManualStop;
        private ComboBox cmbLvByPreExt;
        private Label lblGroupByPreExt;
        private Button btnGroupByManualStop;
        private ComboBox cmbLvByExt;
        private Button btnViewInG7;
        private Label lblGroupByExternalStop;
        private Label lblGroupToExt;
        private Label lblGroupByFault;
        private Button btnGroupByExternalStop;
        private Button btnGroupByFault;
        private TextBox txtGroupByManualExt;
        private TextBox txtGroupByExt;
        private TextBox txtGroupByManualStop;
        private TextBox txtGroupByExternalStop;
        private TextBox txtGroupByFault;
        private Panel pnlPoint;
        private Panel panel11;
        private Label lblCommonLine;
        private Button btnDelPoint;
        private Label lblPointToExt;
        private Button btnAddPoint;
        private Label lblFunction;
        private ComboBox cmbOperandi;
        private ComboBox cmbCommonLine;
        private ComboBox cmbAzione;
        private ComboBox cmbNum;
        private Label lblErrorPoint;
        private Label lblMaxPoint;
        private Panel pnlZone;
        private Panel pnlDockTab;
        private Panel pnlSelectZone;
        private ComboBox cmbNumero;
        private Label lblNumero;
        private Panel pnlFront;
        private Panel pnlConfirm;
        private NumericUpDown nudAfterCheckWaitTime;
        private NumericUpDown nudAfterExtWaitTime;
        private Label lblAfterExtWaitTime;
        private Label lblAfterCheckWaitTime;
        private Panel pnlValveTime;
        private MetroCheckBox ckbValveTime;
        private Label lblValveTime;
        private NumericUpDown nudValveTime;
        private Panel pnlNoSupervision;
        private MetroToggle ckbUseConfirm;
        private Label lblUseConfirm;
        private Panel panel2;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel pnlEvalDirty1;
        private Label lblAutoPreExtinguishTime;
        private NumericUpDown nudAutoPreExtinguishTime;
        private Panel pnlReCheckLoop1;
        private Label lblManualPreExtinguishTime;
        private NumericUpDown nudManualPreExtinguishTime;
        private Panel pnlDoppioDriving1;
        private NumericUpDown nudMissingConfirmationTests;
        private Label lblMissingConfirmationTests;
        private Panel panel24;
        private Label lblEnrolled;
        private MetroToggle ckbEnrolled;
        private FlowLayoutPanel flpTitle;
        private Button btnFrontTab;
        private Button btnZoneTab;
        private Button btnPointTab;
        private Button btnGroupTab;
        private PictureBox pictureBox1;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private DataGridView dgPat;
        private ImageList imgButton;

        public ucEstinzioneMicro(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            _DatiGlobali = _Main._DatiGlobali;

            InitializeComponent();

            ImpostaLingua();
            ImpostaGrafica();

            // ComboBox
            RiempiComboNumero(ref cmbNumero);
            RiempiComboOperandi(ref cmbOperandi);
            CaricaCommonLine(ref cmbCommonLine, "");
            RiempiComboAzione(ref cmbAzione);
            RiempiAzione(ref cmbActionOnExt);
            RiempiAzione(ref cmbActionOnPreExt);
            RiempiAzione(ref cmbActionOnAutoExt);
            RiempiAzione(ref cmbActionOnManualExt);
            RiempiComboLevel(ref cmbLvByExt);
            RiempiComboLevel(ref cmbLvByManualExt);
            RiempiComboLevel(ref cmbLvByFault);
            RiempiComboLevel(ref cmbLvByManualStop);
            RiempiComboLevel(ref cmbLvByPreExt);
            RiempiComboLevel(ref cmbLvByExternalStop);
            RiempiComboLevel(ref cmbLvByAutoExt);

            dgSET_ZONE(ref dgPat);

            StructToForm();
        }

        public void RiempiAzione(ref ComboBox cb)
        {
            var _Dataset = new DataSet();
            _Dataset.Tables.Add();

            var _ClmIndice = new DataColumn("Indice", System.Type.GetType("System.String"));
            var _ClmDescrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));

            _Dataset.Tables[0].Columns.Add(_ClmIndice);
            _Dataset.Tables[0].Columns.Add(_ClmDescrizione);

            object[] _Row;

            _Row = new object[2];
            _Row[0] = "65535";
            _Row[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 159, true);

            _Dataset.Tables[0].Rows.Add(_Row);

            for (int i = 0; i < 100; i++)
            {
                _Row = new object[2];
                _Row[0] = i;
                _Row[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[0].Action[i].Label;
                _Dataset.Tables[0].Rows.Add(_Row);
            }

            cb.DataSource = _Dataset.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Memorizzo la struttura in RAM_LOCALE ad ogni distruzione del control
            // per avere sempre l'ultimo stato registrato anche se cambio nodo dall'albero
            // senza ogni volta dover premere Ok o Applica
            if (AggiornaStruttura) FormToStruct();

            base.OnHandleDestroyed(e);
        }

        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            OnHandleDestroyed(new EventArgs());
        }

        private void ImpostaLingua()
        {
            lblEnrolled.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 102, true);

            btnZoneTab.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 105, true);
            btnPointTab.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 155, true);
            btnGroupTab.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 136, true);

            lblGroupByExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 137, true);
            lblGroupByPreExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 138, true);
            lblGroupByAutoExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 139, true);
            lblGroupByManualExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 140, true);
            lblGroupByManualStop.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 141, true);
            lblGroupByExternalStop.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 142, true);
            lblGroupByFault.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 143, true);
            lblGroupToExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 144, true);

            lblActionOnExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 145, true);
            lblActionOnPreExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 146, true);
            lblActionOnAutoExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 147, true);
            lblActionOnManualExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 148, true);

            btnFrontTab.Text = StringheFunct.CercaStringa(304, _DatiGlobali.StringheGlobali, 101, true);

            lblAutoPreExtinguishTime.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 117, true);
            lblManualPreExtinguishTime.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 118, true);

            lblGroup.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 125, true);
            lblAction.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 122, true);

            lblUseConfirm.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 107, true);

            lblAfterExtWaitTime.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 109, true);
            lblAfterCheckWaitTime.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 110, true);
            lblValveTime.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 111, true);

            lblNumero.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 106, true);
            lblPointToExt.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 155, true);
            lblCommonLine.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 135, true);
            lblFunction.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 134, true);

            ckbValveTime.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 176, true);

            lblMissingConfirmationTests.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 181, true);
        }

        public void FormToStruct()
        {
            // Clear ZoneToExt struct
            for (int i = 0; i < 10; i++)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[i].Zona = 65535;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[i].Number = 255;
            }

            // DataGridView Group By Zone
            for (int i = 0; i < dgPat.RowCount; i++)
                if (dgPat.Rows[i].Cells[4].Tag != null)
                {
                    int nZone = Convert.ToInt32(dgPat.Rows[i].Cells[0].Value.ToString());
                    bool assoc = Convert.ToBoolean(dgPat.Rows[i].Cells[4].Tag.ToString());
                    byte nMask = Convert.ToByte(nZone / 8);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZonaToExtMicro.ZonaMask[nMask] =
                    AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZonaToExtMicro.ZonaMask[nMask],
                            Convert.ToByte(nZone - (nMask * 8)),
                            Convert.ToBoolean(dgPat.Rows[i].Cells[4].Tag));
                }
            if (cmbNumero.SelectedValue.ToString() != "-1") _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZonaToExtMicro.Number =
                                                            Convert.ToByte(cmbNumero.SelectedValue.ToString());

            // Clear PointToExt struct
            for (int i = 0; i < 20; i++)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.PointToExt[i].Point = 255;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.PointToExt[i].Block = 255;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.PointToExt[i].Function = 255;
            }

            // DataGridView Group By Point
            for (int i = 0; i < dgPointToExt.RowCount; i++)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.PointToExt[i].Block = Convert.ToByte((dgPointToExt.Rows[i].Cells["Block"].Value.ToString()));
                if (dgPointToExt.Rows[i].Cells["Indice"].Value != null)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.PointToExt[i].Point = Convert.ToByte(dgPointToExt.Rows[i].Cells["Indice"].Value.ToString());
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.PointToExt[i].Function = Convert.ToByte((dgPointToExt.Rows[i].Cells["Azione"].Value.ToString()));
            }

            // Pre-extinguish times
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.AutoPreExtinguishTime = Convert.ToUInt16(nudAutoPreExtinguishTime.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.ManualPreExtinguishTime = Convert.ToUInt16(nudManualPreExtinguishTime.Value);

            FormToUnaIO();

            //Fill PointToZoneExt
            fillPointToZoneExt();

            //Group
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByExt = Convert.ToByte(cmbLvByExt.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByFault = Convert.ToByte(cmbLvByFault.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByExternalStop = Convert.ToByte(cmbLvByExternalStop.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByManualStop = Convert.ToByte(cmbLvByManualStop.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByManualExt = Convert.ToByte(cmbLvByManualExt.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByAutoExt = Convert.ToByte(cmbLvByAutoExt.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByPreExt = Convert.ToByte(cmbLvByPreExt.SelectedValue.ToString());

            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.MissingConfirmationTests = Convert.ToByte(nudMissingConfirmationTests.Value);

            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnExt = Convert.ToUInt16(cmbActionOnExt.SelectedValue);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnPreExt = Convert.ToUInt16(cmbActionOnPreExt.SelectedValue);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnAutoExt = Convert.ToUInt16(cmbActionOnAutoExt.SelectedValue);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnManualExt = Convert.ToUInt16(cmbActionOnManualExt.SelectedValue);
        }

        private void fillPointToZoneExt()
        {
            var _newAllPointOfZoneToExt = new List<AnchiseGeneral.T_PointToZoneExt>();

            for (int i = 0; i < 10; i++)
            {
                if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[i].Number != 255) &&
                      (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[i].Zona != 65535))
                {
                    byte newBase;

                    // Loop
                    for (int iLoop = 0; iLoop < 8; iLoop++)
                        for (int iSubLoop = 0; iSubLoop < 2; iSubLoop++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                for (int iDevice = 0; iDevice < 241; iDevice++)
                                {
                                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].LoopPrg[iSubLoop].Device[iDevice].CommonLinePrg.Flags.Enrolled, 4))
                                    {
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].LoopPrg[iSubLoop].Device[iDevice].CommonLinePrg.Zona == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[i].Zona)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].LoopPrg[iSubLoop].Device[iDevice].CommonLinePrg.Mode == 0)
                                            {
                                                // Add Point to PointToZoneExt
                                                var _newPointOfZoneToExt = new AnchiseGeneral.T_PointToZoneExt();
                                                _newPointOfZoneToExt.Zona = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[i].Zona;
                                                _newPointOfZoneToExt.Block = Convert.ToByte(iLoop * 2 + iSubLoop);
                                                _newPointOfZoneToExt.Point = Convert.ToByte(iDevice);

                                                // Add element
                                                _newAllPointOfZoneToExt.Add(_newPointOfZoneToExt);
                                            }
                                        }
                                    }
                                }
                        }

                    // Nac Module
                    newBase = 0;
                    newBase = AnchiseFunction.BLOCK_NAC_MODULE_BASE;
                    for (int iNacModule = 0; iNacModule < 16; iNacModule++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[iNacModule].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            for (int iNacPrg = 0; iNacPrg < 4; iNacPrg++)
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[iNacModule].NacPrg[iNacPrg].CommonLinePrg.Zona == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[i].Zona)
                                {
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[iNacModule].NacPrg[iNacPrg].CommonLinePrg.Mode == 0)
                                    {
                                        // Add Point to PointToZoneExt
                                        var _newPointOfZoneToExt = new AnchiseGeneral.T_PointToZoneExt();
                                        _newPointOfZoneToExt.Zona = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[i].Zona;
                                        _newPointOfZoneToExt.Block = Convert.ToByte(iNacModule + newBase);
                                        _newPointOfZoneToExt.Point = Convert.ToByte(iNacPrg);

                                        // Add element
                                        _newAllPointOfZoneToExt.Add(_newPointOfZoneToExt);
                                    }
                                }
                            }
                    }

                    // Psu Module
                    newBase = AnchiseFunction.BLOCK_PSU_MODULE_BASE;
                    for (int iPsuModule = 0; iPsuModule < 4; iPsuModule++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[iPsuModule].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            for (int iNacPrg = 0; iNacPrg < 3; iNacPrg++)
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[iPsuModule].NacPrg[iNacPrg].CommonLinePrg.Zona == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[i].Zona)
                                {
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[iPsuModule].NacPrg[iNacPrg].CommonLinePrg.Mode == 0)
                                    {
                                        // Add Point to PointToZoneExt
                                        var _newPointOfZoneToExt = new AnchiseGeneral.T_PointToZoneExt();
                                        _newPointOfZoneToExt.Zona = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[i].Zona;
                                        _newPointOfZoneToExt.Block = Convert.ToByte(iPsuModule + newBase);
                                        _newPointOfZoneToExt.Point = Convert.ToByte(iNacPrg);

                                        // Add element
                                        _newAllPointOfZoneToExt.Add(_newPointOfZoneToExt);
                                    }
                                }
                            }
                    }

                    // Relay Module
                    newBase = AnchiseFunction.BLOCK_RELE_MODULE_BASE;
                    for (int iReleModule = 0; iReleModule < 16; iReleModule++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[iReleModule].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            for (int iRelePrg = 0; iRelePrg < 4; iRelePrg++)
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[iReleModule].RelePrg[iRelePrg].Zona == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[i].Zona)
                                {
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[iReleModule].RelePrg[iRelePrg].Mode == 0)
                                    {
                                        // Add Point to PointToZoneExt
                                        var _newPointOfZoneToExt = new AnchiseGeneral.T_PointToZoneExt();
                                        _newPointOfZoneToExt.Zona = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[i].Zona;
                                        _newPointOfZoneToExt.Block = Convert.ToByte(iReleModule + newBase);
                                        _newPointOfZoneToExt.Point = Convert.ToByte(iRelePrg);

                                        // Add element
                                        _newAllPointOfZoneToExt.Add(_newPointOfZoneToExt);
                                    }
                                }
                            }
                    }

                    // IO16 Module
                    newBase = AnchiseFunction.BLOCK_16_IO_MODULE_BASE;
                    for (int iIO16Module = 0; iIO16Module < 4; iIO16Module++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[iIO16Module].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            for (int iIO16Prg = 0; iIO16Prg < 4; iIO16Prg++)
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[iIO16Module].LinePrg[iIO16Prg].Zona == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[i].Zona)
                                {
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[iIO16Module].LinePrg[iIO16Prg].Mode == 0)
                                    {
                                        // Add Point to PointToZoneExt
                                        var _newPointOfZoneToExt = new AnchiseGeneral.T_PointToZoneExt();
                                        _newPointOfZoneToExt.Zona = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZoneToExt[i].Zona;
                                        _newPointOfZoneToExt.Block = Convert.ToByte(iIO16Module + newBase);
                                        _newPointOfZoneToExt.Point = Convert.ToByte(iIO16Prg);

                                        // Add element
                                        _newAllPointOfZoneToExt.Add(_newPointOfZoneToExt);
                                    }
                                }
                            }
                    }
                }
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
    }
}
