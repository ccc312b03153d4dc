/*
 * Lets the user edit several items at once and, for devices, start the editor from the settings of
 * another device. The caller sets list and tipoMulti before the form is shown. On Load, tipoMulti
 * picks the editor hosted in pnlCommonLine: 0 for devices, 1 for zones, 2 for groups; for devices,
 * DeterminaTipo first reduces the devices in list to one common type. Copia da reveals two chains
 * of combos: one walks the configuration held in _Ram_Globale, the other walks a solution stored
 * in the database. Choosing the last combo copies that device into slot 0 of the loop addressed by
 * _A, records it in _Main.CopiaDA and rebuilds the editor.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class FormMultiProgram : Form
    {
        /// <summary>
        /// Main window, shared with the hosted editors. This form reads and writes its CopiaDA,
        /// _MoreInfo and MultiProgram members, calls OffMultiProgram on cancel, and searches its
        /// panelMainDock for the loop view.
        /// </summary>
        public FormMain _Main;
        /// <summary>
        /// Address of the edited loop: _A[0] is the cluster, _A[1] the node, _A[3] the loop module
        /// and _A[4] the loop on that module. Every index in list, and the copy target slot 0, lies
        /// inside that loop.
        /// </summary>
        public int[] _A;
        public Tag_RAM_Globale _Ram_Globale;
        public int _tipoCline = 0;
        public globaldatatype _DatiGlobali = new globaldatatype();
        public int indiceCommonline = -1;
        public int MultiProgram = 0;
        /// <summary>
        /// Indices of the devices being edited in the loop addressed by _A. DeterminaTipo reads
        /// list[0], so the list must not be empty when tipoMulti is 0. The same list instance is
        /// passed to whichever editor Load creates.
        /// </summary>
        public List<int> list = new List<int>();
        /// <summary>
        /// Selects the hosted editor: 0 for devices, 1 for zones, 2 for groups. Load, OK and Cancel
        /// all branch on it, so it must be set before the form loads. Other values leave
        /// pnlCommonLine empty.
        /// </summary>
        public int tipoMulti = 0;

        //filtri Combo
        private string filtroTipoModulo = "";
        /// <summary>
        /// Module index filter for CaricaIngressi, held as a decimal string such as "3". An empty
        /// string lets every module through.
        /// </summary>
        private string indiceModulo = "";
        private string filtroZona = "";
        /// <summary>
        /// CaricaIngressi builds and binds the point list only while this is "1", which is the only
        /// value assigned to it in this class.
        /// </summary>
        private string filtroOggetto = "1";
        /// <summary>
        /// Whole value of the chosen loop row, for example "1-3-1". CaricaIngressi compares only
        /// its last character with the loop index, and an empty string keeps both loops.
        /// </summary>
        private string filtroLoop = "";
        /// <summary>
        /// Class filter compared with the result of DeterminaClasse in CaricaIngressi; an empty
        /// string disables it.
        /// </summary>
        private string filtroType = "";
        /// <summary>
        /// Points behind the rows of cmbPoint. CaricaIngressi clears and refills it on every call.
        /// </summary>
        public List<IngressoUscite> Ingresso = new List<IngressoUscite>();

        /// <summary>
        /// Stores the shared objects and sets _Main.CopiaDA to an empty string; it gets a value
        /// again only when a device is copied in this dialog.
        /// </summary>
        public FormMultiProgram(int[] A, ref Tag_RAM_Globale Ram_Globale, globaldatatype DatiGlobali, int tipoCline, FormMain Main)
        {
            InitializeComponent();
            _Main = Main;
            _Main.CopiaDA = "";
            _Ram_Globale = Ram_Globale;
            _DatiGlobali = DatiGlobali;
            _A = A;
            // Must follow InitializeComponent, because it writes the Text of controls that
            // InitializeComponent creates.
            ImpostaLingua();
            this.Icon = _Ram_Globale.Icona;
        }

        /// <summary>
        /// Fetches every caption with CercaStringa from section 226 of StringheGlobali. The labels
        /// of the database chain reuse ids 105 to 109, so both chains show the same captions.
        /// </summary>
        private void ImpostaLingua()//SP1
        {
            btnOk.Text = StringheFunct.CercaStringa(226, _DatiGlobali.StringheGlobali, 100, true);
            btnCancel.Text = StringheFunct.CercaStringa(226, _DatiGlobali.StringheGlobali, 101, true);
            btnCopiaDa.Text = StringheFunct.CercaStringa(226, _DatiGlobali.StringheGlobali, 102, true);
            rdbRam.Text = StringheFunct.CercaStringa(226, _DatiGlobali.StringheGlobali, 103, true);
            rdbDB.Text = StringheFunct.CercaStringa(226, _DatiGlobali.StringheGlobali, 104, true);
            lblCluster.Text = StringheFunct.CercaStringa(226, _DatiGlobali.StringheGlobali, 105, true);
            lblPanel.Text = StringheFunct.CercaStringa(226, _DatiGlobali.StringheGlobali, 106, true);
            lblModulo.Text = StringheFunct.CercaStringa(226, _DatiGlobali.StringheGlobali, 107, true);
            lblLoop.Text = StringheFunct.CercaStringa(226, _DatiGlobali.StringheGlobali, 108, true);
            lblPoint.Text = StringheFunct.CercaStringa(226, _DatiGlobali.StringheGlobali, 109, true);
            lblSolution.Text = StringheFunct.CercaStringa(226, _DatiGlobali.StringheGlobali, 110, true);
            //DB
            lblClusterDB.Text = StringheFunct.CercaStringa(226, _DatiGlobali.StringheGlobali, 105, true);
            lblPanelDB.Text = StringheFunct.CercaStringa(226, _DatiGlobali.StringheGlobali, 106, true);
            lblModuloDB.Text = StringheFunct.CercaStringa(226, _DatiGlobali.StringheGlobali, 107, true);
            lblLoopDB.Text = StringheFunct.CercaStringa(226, _DatiGlobali.StringheGlobali, 108, true);
            lblPointDB.Text = StringheFunct.CercaStringa(226, _DatiGlobali.StringheGlobali, 109, true);
        }

        /// <summary>
        /// Returns the CommonLinePrg.Type shared by every device in list, or 255 when any device
        /// differs. Through moreInfo it reports list[0]'s MoreInfo only when every device passes
        /// confrantaModelli against it, and 8 otherwise. Example: types 3, 3, 5 give 255. MoreInfo
        /// 1 and 7 keep 1, while MoreInfo 2 and 2 become 8.
        /// </summary>
        public byte DeterminaTipo(ref byte moreInfo)
        {
            byte ret = 0;
            moreInfo = 0;
            // Seeds both results from the first device; an empty list throws
            // ArgumentOutOfRangeException here.
            ret = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[list[0]].CommonLinePrg.Type;
            moreInfo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[list[0]].CommonLinePrg.Flags.MoreInfo;
            // The first pass also compares list[0] with itself, which always matches. It stops at
            // the first different type.
            foreach (int item in list)
            {
                if (ret != _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[item].CommonLinePrg.Type)
                {
                    ret = 255;//se i device non sono dello stesso tipo 
                    // After a type mismatch moreInfo is 0, which confrantaModelli never accepts,
                    // so the second pass then always ends with 8.
                    moreInfo = 0;
                    break;
                }
            }
            // Second pass: each device's MoreInfo is tested against the seed value, not against
            // its neighbour. One failing device sets 8 and stops the loop.
            foreach (int item in list)
            {
                if (!confrantaModelli(moreInfo, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[item].CommonLinePrg.Flags.MoreInfo))
                {
                    moreInfo = 8;
                    break;
                }
            }
            return ret;
        }


        /// <summary>
        /// Returns true only when both codes are among 1, 4, 7, 10, 11 and 12, the cases that set
        /// the manuale flags. The two codes need not be equal: (1, 10) gives true, while (2, 2) and
        /// (0, 1) give false.
        /// </summary>
        public bool confrantaModelli(byte more1, byte more2)
        {
            bool ret = true;
            bool manuale1 = false;
            bool manuale2 = false;
            switch (more1)
            {
                case 1: manuale1 = true; break;//fumo manuale
                case 2: break;//fumo analogico
                case 3: break;//fumo analogico sensitivo
                case 4: manuale1 = true; break;//CO manuale
                case 5: break;//CO manuale analogico  
                case 6: break;//temperatura analogico
                case 7: manuale1 = true; break;//temperatura manuale fissa 
                case 8: break;//temperatura digitale    
                case 9: break;//inseguitore    
                case 10: manuale1 = true; break;//isolatore
                case 11: manuale1 = true; break;//nota
                case 12: manuale1 = true; break;
                default: break;
            }

            switch (more2)
            {
                case 1: manuale2 = true; break;//fumo manuale
                case 2: break;//fumo analogico
                case 3: break;//fumo analogico sensitivo
                case 4: manuale2 = true; break;//CO manuale
                case 5: break;//CO manuale analogico  
                case 6: break;//temperatura analogico
                case 7: manuale2 = true; break;//temperatura manuale fissa 
                case 8: break;//temperatura digitale    
                case 9: break;//inseguitore    
                case 10: manuale2= true; break;//isolatore
                case 11: manuale2 = true; break;//nota
                case 12: manuale2 = true; break;
                default: break;
            }

            if (manuale1 && manuale2) ret = true;
            else ret = false;

            return ret;
        }

        //----------------------
        public void RiempiComboCluster(ref ComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dc;
            DataColumn dc1;

            // Indice is a String column, so the int indices stored below become strings such as
            // "2". Handlers read SelectedValue with ToString and Convert.ToByte, and btnCopiaDa
            // sets SelectedValue with a string for the same reason.
            dc = new DataColumn("Indice", System.Type.GetType("System.String"));
            dc1 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dc);
            ds.Tables[0].Columns.Add(dc1);

            // Create new DataRow objects and add to DataTable.
            object[] x;
            x = new object[2];
            x = new object[2];
            // Fixed bound: LanCluster must have at least 20 entries.
            for (int i = 0; i < 20; i++)
            {
                if (_Ram_Globale.LanCluster[i].IsPresente)
                {
                    x = new object[2];
                    x[0] = i;
                    x[1] = _Ram_Globale.LanCluster[i].Label + " (" + Convert.ToString(i + 1) + ")";
                    ds.Tables[0].Rows.Add(x);
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            cb.SelectedIndex = -1;
        }

        /// <summary>
        /// Lists the nodes 0 to 48 of the given cluster whose IsPresente is set. The value is the
        /// node index and the text is Panel.Label followed by the Hornet address in parentheses. A
        /// leading row with value 255 comes first, and SelectedIndex -1 leaves nothing chosen.
        /// </summary>
        public void RiempiComboPanel(ref ComboBox cb, byte cluster)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dc;
            DataColumn dc1;

            dc = new DataColumn("Indice", System.Type.GetType("System.String"));
            dc1 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dc);
            ds.Tables[0].Columns.Add(dc1);

            // Create new DataRow objects and add to DataTable.
            object[] x;
            x = new object[2];
            x = new object[2];
            // The placeholder uses 255 rather than -1 because cmbPanel_SelectionChangeCommitted
            // converts the value with Convert.ToByte, which would throw OverflowException for -1.
            // That handler treats 255 as "clear the lower combos".
            x[0] = 255;
            x[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 123, true);
            ds.Tables[0].Rows.Add(x);
            for (int i = 0; i < 49; i++)
            {
                if (_Ram_Globale.LanCluster[cluster].Nodo[i].IsPresente)
                {
                    if (_Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address != 0)
                    {
                        x = new object[2];
                        x[0] = i;
                        x[1] = _Ram_Globale.LanCluster[cluster].Nodo[i].Panel.Label + " ( " + Convert.ToString(_Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address) + ")";
                        ds.Tables[0].Rows.Add(x);
                    }
                    else
                    {
                        x = new object[2];
                        x[0] = i;
                        x[1] = _Ram_Globale.LanCluster[cluster].Nodo[i].Panel.Label + " ( " + Convert.ToString(_Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address) + ")";
                        ds.Tables[0].Rows.Add(x);
                    }
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            cb.SelectedIndex = -1;
        }

        /// <summary>
        /// Adds a "-1" row, then one row for each enrolled module among 0 to 7. The value is
        /// "1-i-0" and the text is string 123 plus the 1-based module number; module 3 gives
        /// "1-3-0" and shows 4. cmbModulo_SelectionChangeCommitted splits this value on '-'.
        /// </summary>
        public void RiempiComboModuli(ref ComboBox cb, byte Cluster, byte Panel)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dc;
            DataColumn dc1;

            dc = new DataColumn("Indice", System.Type.GetType("System.String"));
            dc1 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dc);
            ds.Tables[0].Columns.Add(dc1);


            // Create new DataRow objects and add to DataTable.
            object[] x;
            x = new object[2];
            x = new object[2];
            x[0] = -1;
            x[1] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 122, true);
            ds.Tables[0].Rows.Add(x);
            for (int i = 0; i < 8; i++)
            {
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    x = new object[2];
                    x[0] = "1" + "-" + (i).ToString() + "-" + "0";
                    x[1] = (StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 123, true) + " " + Convert.ToString(1 + i));
                    ds.Tables[0].Rows.Add(x);
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        //Loop
        public void RiempiComboLoop(ref ComboBox cb, byte Cluster, byte Panel)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dc;
            DataColumn dc1;

            dc = new DataColumn("Indice", System.Type.GetType("System.String"));
            dc1 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dc);
            ds.Tables[0].Columns.Add(dc1);


            // Create new DataRow objects and add to DataTable.
            object[] x;
            x = new object[2];
            x = new object[2];
            x[0] = -1;
            x[1] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 122, true);
            ds.Tables[0].Rows.Add(x);
            // Once a module has been chosen, the rows omit the loop number. The else branch, used
            // before any module choice, inserts "k+1) " ahead of the loop label, for example "2) "
            // for k = 1.
            if (filtroTipoModulo == "1")
            {
                for (int i = 0; i < 8; i++)
                {
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        for (int k = 0; k < 2; k++)
                        {
                            x = new object[2];
                            x[0] = "1" + "-" + (i).ToString() + "-" + (k).ToString();
                            x[1] = "(" + StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 120, true) + ") " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[k].Label + " " + StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 123, true) + " " + Convert.ToString(1 + i);
                            ds.Tables[0].Rows.Add(x);
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < 8; i++)
                {
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        for (int k = 0; k < 2; k++)
                        {
                            x = new object[2];
                            x[0] = "1" + "-" + (i).ToString() + "-" + (k).ToString();
                            x[1] = "(" + StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 120, true) + ") " + Convert.ToString(1 + k) + ") " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[k].Label + " " + StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 123, true) + " " + Convert.ToString(1 + i);
                            ds.Tables[0].Rows.Add(x);
                        }
                    }
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        //Point
        public void RiempiComboPoint(ref ComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dc;
            DataColumn dc1;

            dc = new DataColumn("Indice", System.Type.GetType("System.String"));
            dc1 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dc);
            ds.Tables[0].Columns.Add(dc1);


            // Create new DataRow objects and add to DataTable.
            object[] x;
            x = new object[2];
            x = new object[2];
            x[0] = -1;
            x[1] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 122, true);
            ds.Tables[0].Rows.Add(x);

            for (int i = 0; i < 1000; i++)
            {
                x = new object[2];
                x[0] = i;
                x[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[i].Label;
                ds.Tables[0].Rows.Add(x);
            }

            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Builds the editor chosen by tipoMulti inside pnlCommonLine. Each editor gets the same
        /// _A, list and MultiProgram value and fills the panel.
        /// </summary>
        private void FormMultiProgram_Load(object sender, EventArgs e)
        {
            if (tipoMulti == 0)
            {
                byte moreInfo = 0;
                // The local _tipoCline hides the field of the same name. DeterminaTipo runs first
                // so that _Main._MoreInfo is set before the editor is constructed.
                byte _tipoCline = DeterminaTipo(ref moreInfo);
                _Main._MoreInfo = moreInfo;
                ucCommonLinePrg UCDispositivo = new ucCommonLinePrg(_A, ref _Ram_Globale, _DatiGlobali, _tipoCline, _Main, true);
                UCDispositivo.MultiProgram = _Main.MultiProgram;
                UCDispositivo.Dock = DockStyle.Fill;
                UCDispositivo.Height = this.Height;
                UCDispositivo.list = list;
                pnlCommonLine.Controls.Add(UCDispositivo);
                // Called with true once the editor is in the panel; OK calls it again with false.
                UCDispositivo.ConfrontaMulti(true);
                // Only the device editor offers copying, because the copy combos feed a
                // ucCommonLinePrg.
                btnCopiaDa.Visible = true;
            }
            else if (tipoMulti == 1)
            {
                // Zone and group editors get 0 as their type argument and skip DeterminaTipo.
                ucMultiZone UCDispositivo = new ucMultiZone(_A, ref _Ram_Globale, _DatiGlobali, 0, _Main);
                UCDispositivo.MultiProgram = _Main.MultiProgram;
                UCDispositivo.Dock = DockStyle.Fill;
                UCDispositivo.Height = this.Height;
                UCDispositivo.list = list;
                pnlCommonLine.Controls.Add(UCDispositivo);
            }
            else if (tipoMulti == 2)
            {
                ucMultiGruppi UCDispositivo = new ucMultiGruppi(_A, ref _Ram_Globale, _DatiGlobali, 0, _Main);
                UCDispositivo.MultiProgram = _Main.MultiProgram;
                UCDispositivo.Dock = DockStyle.Fill;
                UCDispositivo.Height = this.Height;
                UCDispositivo.list = list;
                pnlCommonLine.Controls.Add(UCDispositivo);
            }
        }

        /// <summary>
        /// Runs before the form closes through the DialogResult.Cancel set on btnCancel. It calls
        /// OffMultiProgram, then clears AggiornaStruttura. For devices the flag is cleared on the
        /// ucLoop in the main window's dock, not on the editor inside this form.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            _Main.OffMultiProgram();
            if (tipoMulti == 0)
            {
                // Controls.Find matches the Name property and searches nested children. [0] throws
                // IndexOutOfRangeException when no control with that Name exists.
                ucLoop _ucLoop = (ucLoop)_Main.panelMainDock.Controls.Find("ucLoop", true)[0];
                _ucLoop.AggiornaStruttura = false;
            }
            else if (tipoMulti == 1)
            {
                ucMultiZone UCDispositivo = (ucMultiZone)pnlCommonLine.Controls.Find("ucMultiZone", true)[0];
                UCDispositivo.AggiornaStruttura = false;
            }
            else if (tipoMulti == 2)
            {
                ucMultiGruppi UCDispositivo = (ucMultiGruppi)pnlCommonLine.Controls.Find("ucMultiGruppi", true)[0];
                UCDispositivo.AggiornaStruttura = false;
            }
        }

        /// <summary>
        /// OK closes the form through the button's DialogResult. It sets AggiornaStruttura for
        /// zones and groups; for devices (tipoMulti 0) the edited settings go to every device now.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (tipoMulti == 0)
            {
                // The lookup is by Name. Because the copy handlers clear pnlCommonLine before
                // adding a new editor, only the current editor can match here.
                ucCommonLinePrg UCDispositivo = (ucCommonLinePrg)pnlCommonLine.Controls.Find("ucCommonLinePrg", true)[0];
                UCDispositivo.ConfrontaMulti(false);
            }
            else if (tipoMulti == 1)
            {
                // Zone and group editors are only flagged on OK; nothing is applied from this
                // form.
                ucMultiZone UCDispositivo = (ucMultiZone)pnlCommonLine.Controls.Find("ucMultiZone", true)[0];
                UCDispositivo.AggiornaStruttura = true;
            }
            else if (tipoMulti == 2)
            {
                ucMultiGruppi UCDispositivo = (ucMultiGruppi)pnlCommonLine.Controls.Find("ucMultiGruppi", true)[0];
                UCDispositivo.AggiornaStruttura = true;
            }
            
        }

        /// <summary>
        /// Reads a module row "1-i-0" and narrows the point list to that module. For "1-3-0",
        /// filtroTipoModulo becomes "1" and indiceModulo "3". The Substring results are replaced at
        /// once by the Split parts, which agree because i is a single digit.
        /// </summary>
        private void cmbModulo_SelectionChangeCommitted(object sender, EventArgs e)//SP1
        {

            if (cmbModulo.SelectedValue != null)
            {
                if (cmbModulo.SelectedValue.ToString() != "-1")
                {
                    string[] arrayIndice = cmbModulo.SelectedValue.ToString().Split('-');
                    filtroTipoModulo = cmbModulo.SelectedValue.ToString().Substring(0, 1);
                    filtroTipoModulo = arrayIndice[0];
                    indiceModulo = cmbModulo.SelectedValue.ToString().Substring(2, 1);
                    indiceModulo = arrayIndice[1];
                    // Cluster and panel come from the RAM chain; both combos must already have a
                    // selection, or ToString on a null SelectedValue throws.
                    byte Cluster = Convert.ToByte(cmbCluster.SelectedValue.ToString());
                    byte Panel = Convert.ToByte(cmbPanel.SelectedValue.ToString());
                    // Refilled after filtroTipoModulo is set to "1", so the loop rows are built
                    // without their loop numbers.
                    RiempiComboLoop(ref cmbLoop, Cluster, Panel);
                    CaricaIngressi(filtroTipoModulo, "", ref cmbPoint, Cluster, Panel);
                }
                else
                {
                    // Choosing the "-1" row drops the module and type filters but keeps
                    // filtroLoop, and it reloads only the points, not the loop combo.
                    filtroTipoModulo = "";
                    indiceModulo = "";
                    filtroType = "";
                    byte Cluster = Convert.ToByte(cmbCluster.SelectedValue.ToString());
                    byte Panel = Convert.ToByte(cmbPanel.SelectedValue.ToString());
                    CaricaIngressi(filtroTipoModulo, "", ref cmbPoint, Cluster, Panel);
                }
            }
        }

        /// <summary>
        /// Reads a loop row "1-i-k" and narrows the point list to that loop. For "1-5-1",
        /// filtroLoop keeps the whole string, indiceModulo becomes "5" through Substring(2, 1), and
        /// CaricaIngressi keeps only loop 1 of module 5.
        /// </summary>
        private void cmbLoop_SelectionChangeCommitted(object sender, EventArgs e)//SP1
        {

            if (cmbLoop.SelectedValue != null)
            {
                byte Cluster = Convert.ToByte(cmbCluster.SelectedValue.ToString());
                byte Panel = Convert.ToByte(cmbPanel.SelectedValue.ToString());
                if (cmbLoop.SelectedValue.ToString() != "-1")
                {
                    filtroLoop = cmbLoop.SelectedValue.ToString();
                    indiceModulo = cmbLoop.SelectedValue.ToString().Substring(2, 1);
                    // Setting filtroTipoModulo here lets a loop choice work even when no module
                    // row was chosen first.
                    filtroTipoModulo = "1";
                    CaricaIngressi(filtroTipoModulo, "", ref cmbPoint, Cluster, Panel);
                }
                else
                {
                    // The "-1" row removes only the loop filter; a module chosen earlier still
                    // limits the list.
                    filtroLoop = "";
                    CaricaIngressi(filtroTipoModulo, "", ref cmbPoint, Cluster, Panel);
                }
            }
        }


        //carica i point (ingressi-uscite)
        public void CaricaIngressi(string FiltroModulo, string filtroZona, ref ComboBox cb, byte Cluster, byte Panel)//SP1         
        {
            // Cleared first so Ingresso always matches the rows about to be bound.
            Ingresso.Clear();
            if (filtroOggetto == "1")
            {
                // Only "1" or an empty module filter scans the loop modules. Any other value binds
                // just the placeholder row.
                if (FiltroModulo == "1" || FiltroModulo == "")
                {
                    #region Loop
                    for (int m = 0; m < 8; m++)//moduli Loop
                    {
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            for (int lOnMod = 0; lOnMod < 2; lOnMod++)//Loop del modulo
                            {

                                // Only the last character of filtroLoop is compared. "1-2-0" keeps
                                // loop 0 of every module the other filters allow; indiceModulo
                                // narrows it to module 2.
                                if (filtroLoop == "" || Convert.ToInt32(filtroLoop.Substring(filtroLoop.Length - 1, 1)) == lOnMod)
                                {
                                    // Each loop is scanned over device indices 0 to 240. Only
                                    // devices for which IsBitSet reports bit 4 of Flags.Enrolled
                                    // are considered.
                                    for (int dev = 0; dev < 241; dev++)//device del loop
                                    {
                                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[lOnMod].
                                            Device[dev].CommonLinePrg.Flags.Enrolled, 4))
                                        {
                                            byte classe = 0;
                                            // The class depends on the device and on the loop's
                                            // Type; it is used only by the filtroType test below.
                                            classe = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].
                                                        LoopPrg[lOnMod].Device[dev],
                                                        _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[lOnMod].Type);

                                            // All three filters must pass, and an empty string
                                            // switches each one off. Non-numeric filter text would
                                            // make Convert throw.
                                            if ((filtroZona == "" || Convert.ToUInt16(filtroZona) ==
                                                _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[lOnMod].Device[dev].CommonLinePrg.Zona) &&
                                                (indiceModulo == "" || Convert.ToInt32(indiceModulo) == m) && (filtroType == "" || Convert.ToInt32(filtroType) == classe))
                                            {

                                                // tipo 1 marks a loop device, which is the only kind
                                                // this method produces. gruppo is set to -1 and
                                                // cabinet is taken from the module's BoardCfg.SLot.
                                                IngressoUscite IU = new IngressoUscite();
                                                IU.cabinet = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].BoardCfg.SLot;
                                                IU.loopModulo = m;
                                                IU.loopOnModulo = lOnMod;
                                                IU.indice = dev;
                                                IU.tipo = 1;
                                                IU.protocollo = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[lOnMod].Type;
                                                IU.tipoDevice = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[lOnMod].Device[dev].CommonLinePrg.Type;
                                                IU.gruppo = -1;
                                                Ingresso.Add(IU);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }

                DataSet ds = new DataSet();
                ds.Tables.Add();
                DataColumn dc;
                DataColumn dc1;
                dc = new DataColumn("Indice", System.Type.GetType("System.String"));
                dc1 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
                ds.Tables[0].Columns.Add(dc);
                ds.Tables[0].Columns.Add(dc1);

                object[] x;
                x = new object[2];
                x = new object[2];
                // Placeholder row with value "-1"; cmbPoint_SelectionChangeCommitted ignores it.
                x[0] = -1;
                x[1] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 122, true);
                ds.Tables[0].Rows.Add(x);


                foreach (IngressoUscite item in Ingresso)
                {
                    if (item.tipo == 1)
                    {
                        x = new object[2];
                        // The value is "module-loop-device" without the leading "1-" that the
                        // module and loop combos use. For module 2, loop 1, device 17 it is
                        // "2-1-17", and cmbPoint_SelectionChangeCommitted reads the three parts in
                        // this order.
                        string indice = item.loopModulo + "-" + item.loopOnModulo + "-" + item.indice;
                        x[0] = indice;
                        x[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[item.loopModulo].
                            LoopPrg[item.loopOnModulo].Device[item.indice].CommonLinePrg.Label;
                        // The text is the device label followed by CreaStringInOut in parentheses,
                        // so the label appears both outside and inside.
                        x[1] += "(" + CreaStringInOut(item, Cluster, Panel) + ")";
                        ds.Tables[0].Rows.Add(x);
                    }
                }

                cb.DataSource = ds.Tables[0];
                cb.DisplayMember = "Descrizione";
                cb.ValueMember = "Indice";
            }
        }

        /// <summary>
        /// Builds a description from p.tipo. Each branch reads the part of the panel model that
        /// kind lives in, and a tipo with no branch returns an empty string. Only tipo 1 is
        /// produced by CaricaIngressi.
        /// </summary>
        public string CreaStringInOut(IngressoUscite p, byte Cluster, byte Panel)
        {
            string stringa = "";
            //loop
            if (p.tipo == 1)
            {
                stringa = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[p.loopModulo].
                    LoopPrg[p.loopOnModulo].Label;
                // Loop numbers are 1-based and run two per module: module 0 loop 0 is L1, and
                // module 2 loop 1 is L6. Device 17 there gives "(L6P17)", with the device index
                // not shifted.
                stringa += "  (L" + Convert.ToString(p.loopModulo * 2 + (p.loopOnModulo + 1)) + "P" + p.indice.ToString() + ")";
                stringa += " " + _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[p.loopModulo].
                    LoopPrg[p.loopOnModulo].Device[p.indice].CommonLinePrg.Label;
                // The serial number's decimal text is passed through ConvertAny2Any with 10 and 16
                // before it is appended.
                stringa += " " +
                    AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[p.loopModulo].
                    LoopPrg[p.loopOnModulo].Device[p.indice].SerialNumber.ToString(), 10, 16);
            }
            //loop
            //nac local
            if (p.tipo == 2)
            {
                // Kinds 2 to 5 follow one pattern: a kind word from section 125, the 1-based
                // module number, string 107 of section 203 with the 1-based index, and then the
                // label of that entry.
                stringa += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 124, true) + " " + Convert.ToString(p.loopModulo + 1);
                stringa += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107, true) + " " + Convert.ToString(p.indice + 1);
                stringa += " " + _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[p.loopModulo].
                    NacPrg[p.indice].CommonLinePrg.Label;
            }
            //nac local
            //rele
            if (p.tipo == 3)
            {
                stringa += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 126, true) + " " + Convert.ToString(p.loopModulo + 1);
                stringa += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107, true) + " " + Convert.ToString(p.indice + 1);
                stringa += " " + _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[p.loopModulo].
                    RelePrg[p.indice].Label;
            }
            //rele
            //IO (line on board)
            if (p.tipo == 4)
            {
                stringa += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 127, true) + " " + Convert.ToString(p.loopModulo + 1);
                stringa += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107, true) + " " + Convert.ToString(p.indice + 1);
                stringa += " " + _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[p.loopModulo].
                    LinePrg[p.indice].Label;
            }
            //IO 
            //Eqat
            if (p.tipo == 5)
            {
                stringa += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 125, true) + " " + Convert.ToString(p.loopModulo + 1);
                stringa += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107, true) + " " + Convert.ToString(p.indice + 1);
                stringa += " " + _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[p.loopModulo].
                    NacPrg[p.indice].CommonLinePrg.Label;
            }
            //Eqat
            //****************FrontUser********************
            if (p.tipo == 20)
            {
                // Kinds 20 to 27 all start with string 128 and the 1-based module number, then add
                // one fixed string, 108 to 115 of section 203, with no label.
                stringa += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                stringa += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 108, true);
            }
            //Aux1
            if (p.tipo == 21)
            {
                stringa += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                stringa += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 109, true);
            }
            //Aux2
            if (p.tipo == 22)
            {
                stringa += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                stringa += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 110, true);
            }
            //Aux3
            if (p.tipo == 23)
            {
                stringa += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                stringa += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 111, true);
            }
            //Alm
            if (p.tipo == 24)
            {
                stringa += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                stringa += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 112, true);
            }
            //Sab
            if (p.tipo == 25)
            {
                stringa += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                stringa += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 113, true);
            }
            //Tamper
            if (p.tipo == 26)
            {
                stringa += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                stringa += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 114, true);
            }
            //Fire
            if (p.tipo == 27)
            {
                stringa += StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 128, true) + " " + Convert.ToString(p.loopModulo + 1);
                stringa += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 115, true);
            }
            //**********************************************
            //Equazioni
            if (p.tipo == 7)
            {
                // Equations are numbered by indice alone, 1-based, and the module fields are not
                // used.
                stringa = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 116, true) + " " + Convert.ToString(p.indice + 1);
                stringa += " " + _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[p.indice].Label;
            }
            //Equazioni
            //Relè di controllo del pannello
            if (p.tipo == 100)
            {
                // Kind 100 starts from the panel label, then adds string 117 with the 1-based
                // index.
                stringa += _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Label;
                stringa += " " + StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 117, true) + " " + Convert.ToString(p.indice + 1);
            }
            if (p.tipo == 50)
            {
                stringa += " " + StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 106, true) + " " + Convert.ToString(p.indice + 1);
            }
            if (p.tipo == 51)
            {
                stringa += StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 113, true);
            }
            return stringa;
        }

        /// <summary>
        /// Copies the chosen device from the current configuration into the editor. Its settings
        /// are written into slot 0 of the edited loop through AggiornaStruct, and CopiaDA records the
        /// source address. The editor is then rebuilt so it shows the copied values.
        /// </summary>
        private void cmbPoint_SelectionChangeCommitted(object sender, EventArgs e)//SP1
        {

            if (cmbPoint.SelectedValue != null)
            {
                if (cmbPoint.SelectedValue.ToString() != "-1")
                {
                    string[] splitArray = cmbPoint.SelectedValue.ToString().Split('-');
                    string Modulo = splitArray[0];
                    string loop = splitArray[1];
                    string LogicAdd = splitArray[2];
                    byte moreInfo = 0;
                    // Runs before AggiornaStruct overwrites slot 0, so the type and MoreInfo come
                    // from the devices in list as they were before the copy.
                    byte _tipoCline = DeterminaTipo(ref moreInfo);
                    _Main._MoreInfo = moreInfo;
                    // The old editor is removed before the new one is added, so the Find(...)[0]
                    // in btnOk_Click reaches the new editor.
                    pnlCommonLine.Controls.Clear();
                    // These are the source cluster and panel chosen in the combos. The target is
                    // always the loop in _A.
                    byte Cluster = Convert.ToByte(cmbCluster.SelectedValue.ToString());
                    byte Panel = Convert.ToByte(cmbPanel.SelectedValue.ToString());
                    AggiornaStruct(Convert.ToByte(LogicAdd), 0, Cluster, Panel, Convert.ToByte(Modulo), Convert.ToByte(loop));
                    // CopiaDA receives the source device index as text, for example "17".
                    _Main.CopiaDA = LogicAdd;
                    ucCommonLinePrg UCDispositivo = new ucCommonLinePrg(_A, ref _Ram_Globale, _DatiGlobali, _tipoCline, _Main, true);
                    UCDispositivo.MultiProgram = _Main.MultiProgram;
                    UCDispositivo.Dock = DockStyle.Fill;
                    UCDispositivo.Height = this.Height;
                    UCDispositivo.list = list;
                    pnlCommonLine.Controls.Add(UCDispositivo);
                    UCDispositivo.ConfrontaMulti(true);
                }
            }
        }

        /// <summary>
        /// Copies device LogicAdd of the given module and loop into device logicNew of the loop
        /// being edited (_A). The device is serialised into a 100-byte buffer with ScriviDevice and parsed back
        /// with leggiCOMMONLINE. isNew picks the common-line layout from the firmware signature and
        /// model of the edited panel (_A), and both calls must use the same value so the read
        /// matches the write.
        /// </summary>
        public void AggiornaStruct(byte LogicAdd, byte logicNew, byte Cluster, byte Panel, byte Modulo, byte Loop)
        {
            T_LoopDevPrg tempLoopDevPrg = new T_LoopDevPrg();
            tempLoopDevPrg.CommonLinePrg = new T_CommonLinePrg();
            tempLoopDevPrg.MainSensitivity = new T_MainSensitivity();
            tempLoopDevPrg.SecondSensitivity = new T_SecondSensitivity();
            tempLoopDevPrg.Options = new T_OptionsLoopDevPrg();


            tempLoopDevPrg.Disegnato = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[Modulo].LoopPrg[Loop].Device[LogicAdd].Disegnato;
            tempLoopDevPrg.X = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[Modulo].LoopPrg[Loop].Device[LogicAdd].X;
            tempLoopDevPrg.Y = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[Modulo].LoopPrg[Loop].Device[LogicAdd].Y;
            byte[] buffer = new byte[100];
            int indexBuff = 0;
            // isNew is computed once, from repeater 0 of the target node in _A. It is passed to
            // both the write and the read, even when the source lies on another panel.
            bool isNew = AnchiseFunction.IsNewCommonLine(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom,
                                                         _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO);

            // Serialises source device LogicAdd into buffer from indexBuff 0. LogicAdd and
            // LogicAdd + 1 are passed as a pair, so device 17 gives 17 and 18. Device indices stop
            // at 240, so the + 1 stays within a byte.
            AnchiseComm.ScriviDevice(ref _Ram_Globale, ref buffer, ref indexBuff, 0, LogicAdd, Convert.ToByte(LogicAdd + 1),
                                              Modulo, Convert.ToByte(Loop), Convert.ToByte(Cluster), Convert.ToByte(Panel), isNew);
            // Reset so the read starts where ScriviDevice began writing.
            indexBuff = 0;
            // Parses the same bytes into device logicNew of the target loop, with logicNew and
            // logicNew + 1 passed as a pair. With logicNew 0, as the callers pass, that is 0 and
            // 1.
            AnchiseComm.leggiCOMMONLINE(ref _Ram_Globale, buffer, ref indexBuff, 0, logicNew, Convert.ToByte(logicNew + 1),
                                                   Convert.ToByte(_A[3]), Convert.ToByte(_A[4]), Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), isNew);
        }

        /// <summary>
        /// Refills only the panel combo; the module, loop and point combos keep their old rows
        /// until a panel is chosen.
        /// </summary>
        private void cmbCluster_SelectionChangeCommitted(object sender, EventArgs e)//SP1
        {
            byte Cluster = Convert.ToByte(cmbCluster.SelectedValue.ToString());
            RiempiComboPanel(ref cmbPanel, Cluster);
        }

        /// <summary>
        /// Cascades from the panel: the 255 placeholder row unbinds the module, loop and point
        /// combos through one chained assignment and stops. A real panel refills the module and
        /// loop combos, while the point combo keeps its old rows until a module or loop is chosen.
        /// </summary>
        private void cmbPanel_SelectionChangeCommitted(object sender, EventArgs e)
        {
            byte Cluster = Convert.ToByte(cmbCluster.SelectedValue.ToString());
            byte Panel = Convert.ToByte(cmbPanel.SelectedValue.ToString());
            if (Panel == 255) { cmbModulo.DataSource = cmbLoop.DataSource = cmbPoint.DataSource = null; return; }
            RiempiComboModuli(ref cmbModulo, Cluster, Panel);
            RiempiComboLoop(ref cmbLoop, Cluster, Panel);
        }

        /// <summary>
        /// The designer wires both rdbRam and rdbDB to this handler, so reading rdbDB.Checked
        /// covers a change of either one. Only one chain is enabled at a time, and the solution
        /// list is reloaded each time the database choice becomes checked.
        /// </summary>
        private void rdbDB_CheckedChanged(object sender, EventArgs e)
        {
            grbDB.Enabled = rdbDB.Checked;
            grbModulo.Enabled = !rdbDB.Checked;
            if (rdbDB.Checked)
            {
                loadGridSoluzioni(ref cmbSolutions);
            }

        }


        //Grid Soluzioni
        public void loadGridSoluzioni(ref ComboBox cb)
        {
            DataSet source = new DataSet();
            source = Database.LoadSOLUZIONI(_Ram_Globale);
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dc;
            DataColumn dc1;

            dc = new DataColumn("Indice", System.Type.GetType("System.String"));
            dc1 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dc);
            ds.Tables[0].Columns.Add(dc1);
            // Create new DataRow objects and add to DataTable.
            object[] x;
            x = new object[2];
            foreach (DataRow rw in source.Tables[0].Rows)
            {
                x = new object[2];
                x[0] = rw["ID_SOLUZIONE"].ToString();
                x[1] = rw["NUM_SOLUZIONE"].ToString() + "-" + rw["DESCRIZIONE"]?.ToString();
                ds.Tables[0].Rows.Add(x);
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// A new solution refills every level below it. Levels not yet chosen receive -1 as their
        /// argument. Non-numeric values are skipped by TryParse.
        /// </summary>
        private void cmbSolutions_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int soluzione = 0;
            if (int.TryParse(cmbSolutions.SelectedValue.ToString(), out soluzione))
            {
                RiempiComboClusterDB(ref cmbClusterDB, soluzione);
                RiempiComboPanelDB(ref cmbPanelDB, soluzione, -1);
                RiempiComboModuleDB(ref cmbModuloDB, soluzione, -1, -1);
                RiempiComboLoopDB(ref cmbLoopDB, soluzione, -1, -1, -1);
                RiempiComboCommonLineDB(ref cmbPointDB, soluzione, -1, -1, -1, -1);
            }

        }

        /// <summary>
        /// Each database combo opens its own connection through ApriChiudiConnessione and fills
        /// only when that call returns true; Close then runs on both paths. Rows are "-1" plus one
        /// row per cluster, with value ID_CLUSTER and text "ID-LABEL", such as "2-A".
        /// </summary>
        private void RiempiComboClusterDB(ref ComboBox cb, int soluzione)
        {
            System.Data.OleDb.OleDbConnection ExtConn = new System.Data.OleDb.OleDbConnection();
            if (Database.ApriChiudiConnessione(ref ExtConn, "", "", AnchiseGeneral.PathDataDB(), true))
            {
                DataSet source = new DataSet();
                source = Database.LoadClusterDS(soluzione, 0, ExtConn);

                DataSet ds = new DataSet();
                ds.Tables.Add();
                DataColumn dc;
                DataColumn dc1;

                dc = new DataColumn("Indice", System.Type.GetType("System.String"));
                dc1 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
                ds.Tables[0].Columns.Add(dc);
                ds.Tables[0].Columns.Add(dc1);
                // Create new DataRow objects and add to DataTable.
                object[] x;
                x = new object[2];
                x = new object[2];
                x[0] = -1;
                x[1] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 122, true);
                ds.Tables[0].Rows.Add(x);
                foreach (DataRow rw in source.Tables[0].Rows)
                {
                    x = new object[2];
                    x[0] = rw["ID_CLUSTER"].ToString();
                    x[1] = rw["ID_CLUSTER"].ToString() + "-" + rw["LABEL"]?.ToString();
                    ds.Tables[0].Rows.Add(x);
                }
                cb.DataSource = ds.Tables[0];
                cb.DisplayMember = "Descrizione";
                cb.ValueMember = "Indice";
            }
            ExtConn.Close();
        }

        /// <summary>
        /// The designer wires cmbPointDB to this handler. All six database combos must hold numeric
        /// values; the first one that does not parse stops it without any message.
        /// </summary>
        private void cmbPoint1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int soluzione = 0;
            int cluster = 0;
            int panel = 0;
            int module = 0;
            int loop = 0;
            int commonline = 0;
            if (int.TryParse(cmbSolutions.SelectedValue.ToString(), out soluzione))
            {
                if (int.TryParse(cmbClusterDB.SelectedValue.ToString(), out cluster))
                {
                    if (int.TryParse(cmbPanelDB.SelectedValue.ToString(), out panel))
                    {
                        if (int.TryParse(cmbModuloDB.SelectedValue.ToString(), out module))
                        {
                            if (int.TryParse(cmbLoopDB.SelectedValue.ToString(), out loop))
                            {
                                if (int.TryParse(cmbPointDB.SelectedValue.ToString(), out commonline))
                                {
                                    LoadCommnLineDB(soluzione, cluster, panel, module, loop, commonline);
                                }
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Unlike AggiornaStruct, this loads only the CommonLinePrg of slot 0 in the target loop
        /// from the database. The other device fields are left as they are. The constant 1 matches
        /// the one RiempiComboCommonLineDB passes when listing the rows.
        /// </summary>
        public void LoadCommnLineDB(int soluzione, int cluster, int panel, int module, int loop, int commnline)
        {
            // Clearing first leaves a single ucCommonLinePrg in the panel for the lookup in
            // btnOk_Click.
            pnlCommonLine.Controls.Clear();
            byte moreInfo = 0;
            // Computed before the database load changes slot 0.
            byte _tipoCline = DeterminaTipo(ref moreInfo);
            System.Data.OleDb.OleDbConnection ExtConn = new System.Data.OleDb.OleDbConnection();
            if (Database.ApriChiudiConnessione(ref ExtConn, "", "", AnchiseGeneral.PathDataDB(), true))
            {
                Database.LoadCommonLine(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[0].CommonLinePrg,
                                        soluzione, cluster, panel, module, loop, 1, commnline, ExtConn);
            }
            // The editor is rebuilt and CopiaDA is set even when the connection could not be
            // opened.
            ExtConn.Close();
            // Here CopiaDA holds the database common-line id, not a device index from the
            // configuration.
            _Main.CopiaDA = commnline.ToString();
            _Main._MoreInfo = moreInfo;
            ucCommonLinePrg UCDispositivo = new ucCommonLinePrg(_A, ref _Ram_Globale, _DatiGlobali, _tipoCline, _Main, true);
            UCDispositivo.MultiProgram = _Main.MultiProgram;
            UCDispositivo.Dock = DockStyle.Fill;
            UCDispositivo.Height = this.Height;
            UCDispositivo.list = list;
            pnlCommonLine.Controls.Add(UCDispositivo);
            UCDispositivo.ConfrontaMulti(true);
        }

        /// <summary>
        /// A new cluster refills the panel combo for that cluster and resets the module, loop and
        /// point levels with -1.
        /// </summary>
        private void cmbClusterDB_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int soluzione = 0;
            int cluster = 0;
            if (int.TryParse(cmbSolutions.SelectedValue.ToString(), out soluzione))
            {
                if (int.TryParse(cmbClusterDB.SelectedValue.ToString(), out cluster))
                {
                    RiempiComboPanelDB(ref cmbPanelDB, soluzione, cluster);
                    RiempiComboModuleDB(ref cmbModuloDB, soluzione, cluster, -1);
                    RiempiComboLoopDB(ref cmbLoopDB, soluzione, cluster, -1, -1);
                    RiempiComboCommonLineDB(ref cmbPointDB, soluzione, cluster, -1, -1, -1);
                }
            }
        }

        /// <summary>
        /// Same pattern as RiempiComboClusterDB over LoadPanelDS, with value ID_NODO and text
        /// "ID-LABEL".
        /// </summary>
        private void RiempiComboPanelDB(ref ComboBox cb, int soluzione, int cluster)
        {
            System.Data.OleDb.OleDbConnection ExtConn = new System.Data.OleDb.OleDbConnection();
            if (Database.ApriChiudiConnessione(ref ExtConn, "", "", AnchiseGeneral.PathDataDB(), true))
            {
                DataSet source = new DataSet();
                source = Database.LoadPanelDS(soluzione, cluster, 0, ExtConn, 0);
                DataSet ds = new DataSet();
                ds.Tables.Add();
                DataColumn dc;
                DataColumn dc1;

                dc = new DataColumn("Indice", System.Type.GetType("System.String"));
                dc1 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
                ds.Tables[0].Columns.Add(dc);
                ds.Tables[0].Columns.Add(dc1);
                // Create new DataRow objects and add to DataTable.
                object[] x;
                x = new object[2];
                x = new object[2];
                x[0] = -1;
                x[1] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 122, true);
                ds.Tables[0].Rows.Add(x);
                foreach (DataRow rw in source.Tables[0].Rows)
                {
                    x = new object[2];
                    x[0] = rw["ID_NODO"].ToString();
                    x[1] = rw["ID_NODO"].ToString() + "-" + rw["LABEL"]?.ToString();
                    ds.Tables[0].Rows.Add(x);
                }
                cb.DataSource = ds.Tables[0];
                cb.DisplayMember = "Descrizione";
                cb.ValueMember = "Indice";
            }
            ExtConn.Close();
        }

        /// <summary>
        /// Rows show string 123 plus ID_LOOPMODULE + 1, so ID 0 shows 1. Convert.ToInt32 throws if
        /// the stored id is not numeric.
        /// </summary>
        private void RiempiComboModuleDB(ref ComboBox cb, int soluzione, int cluster, int panel)
        {
            System.Data.OleDb.OleDbConnection ExtConn = new System.Data.OleDb.OleDbConnection();
            if (Database.ApriChiudiConnessione(ref ExtConn, "", "", AnchiseGeneral.PathDataDB(), true))
            {
                DataSet source = new DataSet();
                source = Database.LoadLoopModuleDS(soluzione, cluster, panel, ExtConn);
                DataSet ds = new DataSet();
                ds.Tables.Add();
                DataColumn dc;
                DataColumn dc1;

                dc = new DataColumn("Indice", System.Type.GetType("System.String"));
                dc1 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
                ds.Tables[0].Columns.Add(dc);
                ds.Tables[0].Columns.Add(dc1);
                // Create new DataRow objects and add to DataTable.
                object[] x;
                x = new object[2];
                x = new object[2];
                x[0] = -1;
                x[1] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 122, true);
                ds.Tables[0].Rows.Add(x);
                foreach (DataRow rw in source.Tables[0].Rows)
                {
                    x = new object[2];
                    x[0] = rw["ID_LOOPMODULE"].ToString();
                    x[1] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 123, true) + " " + Convert.ToString(1 + Convert.ToInt32(rw["ID_LOOPMODULE"].ToString()));
                    ds.Tables[0].Rows.Add(x);
                }
                cb.DataSource = ds.Tables[0];
                cb.DisplayMember = "Descrizione";
                cb.ValueMember = "Indice";
            }
            ExtConn.Close();
        }

        /// <summary>
        /// Same pattern over LoadLoopDS, with value ID_LOOP and text "ID-LABEL".
        /// </summary>
        private void RiempiComboLoopDB(ref ComboBox cb, int soluzione, int cluster, int panel, int module)
        {
            System.Data.OleDb.OleDbConnection ExtConn = new System.Data.OleDb.OleDbConnection();
            if (Database.ApriChiudiConnessione(ref ExtConn, "", "", AnchiseGeneral.PathDataDB(), true))
            {
                DataSet source = new DataSet();
                source = Database.LoadLoopDS(soluzione, cluster, panel, module, ExtConn);
                DataSet ds = new DataSet();
                ds.Tables.Add();
                DataColumn dc;
                DataColumn dc1;

                dc = new DataColumn("Indice", System.Type.GetType("System.String"));
                dc1 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
                ds.Tables[0].Columns.Add(dc);
                ds.Tables[0].Columns.Add(dc1);
                // Create new DataRow objects and add to DataTable.
                object[] x;
                x = new object[2];
                x = new object[2];
                x[0] = -1;
                x[1] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 122, true);
                ds.Tables[0].Rows.Add(x);
                foreach (DataRow rw in source.Tables[0].Rows)
                {
                    x = new object[2];
                    x[0] = rw["ID_LOOP"].ToString();
                    x[1] = rw["ID_LOOP"].ToString() + "-" + rw["LABEL"]?.ToString();
                    ds.Tables[0].Rows.Add(x);
                }
                cb.DataSource = ds.Tables[0];
                cb.DisplayMember = "Descrizione";
                cb.ValueMember = "Indice";
            }
            ExtConn.Close();
        }

        /// <summary>
        /// A new panel refills the module, loop and point levels, passing -1 for the module and
        /// loop that are not yet chosen.
        /// </summary>
        private void cmbPanelDB_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int soluzione = 0;
            int cluster = 0;
            int panel = 0;
            if (int.TryParse(cmbSolutions.SelectedValue.ToString(), out soluzione))
            {
                if (int.TryParse(cmbClusterDB.SelectedValue.ToString(), out cluster))
                {
                    if (int.TryParse(cmbPanelDB.SelectedValue.ToString(), out panel))
                    {
                        RiempiComboModuleDB(ref cmbModuloDB, soluzione, cluster, panel);
                        RiempiComboLoopDB(ref cmbLoopDB, soluzione, cluster, panel, -1);
                        RiempiComboCommonLineDB(ref cmbPointDB, soluzione, cluster, panel, -1, -1);
                    }
                }
            }
        }

        /// <summary>
        /// Only the loop combo is refilled here; cmbPointDB keeps its previous rows until a loop is
        /// chosen.
        /// </summary>
        private void cmbModuloDB_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int soluzione = 0;
            int cluster = 0;
            int panel = 0;
            int module = 0;
            if (int.TryParse(cmbSolutions.SelectedValue.ToString(), out soluzione))
            {
                if (int.TryParse(cmbClusterDB.SelectedValue.ToString(), out cluster))
                {
                    if (int.TryParse(cmbPanelDB.SelectedValue.ToString(), out panel))
                    {
                        if (int.TryParse(cmbModuloDB.SelectedValue.ToString(), out module))
                        {
                            RiempiComboLoopDB(ref cmbLoopDB, soluzione, cluster, panel, module);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Same pattern over LoadCommonLineSDS, with value ID_COMMONLINE and text "ID-LABEL". Its
        /// value becomes the commnline argument of LoadCommnLineDB.
        /// </summary>
        private void RiempiComboCommonLineDB(ref ComboBox cb, int soluzione, int cluster, int panel, int module, int loop)
        {
            System.Data.OleDb.OleDbConnection ExtConn = new System.Data.OleDb.OleDbConnection();
            if (Database.ApriChiudiConnessione(ref ExtConn, "", "", AnchiseGeneral.PathDataDB(), true))
            {
                DataSet source = new DataSet();
                source = Database.LoadCommonLineSDS(soluzione, cluster, panel, module, loop, 1, 0, ExtConn);
                DataSet ds = new DataSet();
                ds.Tables.Add();
                DataColumn dc;
                DataColumn dc1;

                dc = new DataColumn("Indice", System.Type.GetType("System.String"));
                dc1 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
                ds.Tables[0].Columns.Add(dc);
                ds.Tables[0].Columns.Add(dc1);
                // Create new DataRow objects and add to DataTable.
                object[] x;
                x = new object[2];
                x = new object[2];
                x[0] = -1;
                x[1] = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 122, true);
                ds.Tables[0].Rows.Add(x);
                foreach (DataRow rw in source.Tables[0].Rows)
                {
                    x = new object[2];
                    x[0] = rw["ID_COMMONLINE"].ToString();
                    x[1] = rw["ID_COMMONLINE"].ToString() + "-" + rw["LABEL"]?.ToString();
                    ds.Tables[0].Rows.Add(x);
                }
                cb.DataSource = ds.Tables[0];
                cb.DisplayMember = "Descrizione";
                cb.ValueMember = "Indice";
            }
            ExtConn.Close();
        }

        /// <summary>
        /// A chosen loop refills the point list of the database chain with every level fixed.
        /// </summary>
        private void cmbLoopDB_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int soluzione = 0;
            int cluster = 0;
            int panel = 0;
            int module = 0;
            int loop = 0;
            if (int.TryParse(cmbSolutions.SelectedValue.ToString(), out soluzione))
            {
                if (int.TryParse(cmbClusterDB.SelectedValue.ToString(), out cluster))
                {
                    if (int.TryParse(cmbPanelDB.SelectedValue.ToString(), out panel))
                    {
                        if (int.TryParse(cmbModuloDB.SelectedValue.ToString(), out module))
                        {
                            if (int.TryParse(cmbLoopDB.SelectedValue.ToString(), out loop))
                            {
                                RiempiComboCommonLineDB(ref cmbPointDB, soluzione, cluster, panel, module, loop);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reveals both copy sources and fills the configuration chain down to the loops of the
        /// node being edited. Any exception ends the setup through the empty catch, leaving the
        /// combos partly filled.
        /// </summary>
        private void btnCopiaDa_Click(object sender, EventArgs e)//SP1
        {
            try
            {
                rdbDB.Visible = true;
                rdbRam.Visible = true;
                grbDB.Visible = true;
                grbModulo.Visible = true;
                grbModulo.Visible = true;
                grbDB.Visible = true;
                // The panel combo is filled for the edited cluster _A[0], so the preselection
                // below can find _A[1].
                RiempiComboCluster(ref cmbCluster);
                RiempiComboPanel(ref cmbPanel, Convert.ToByte(_A[0]));
                // The combo values are strings ("Indice" is a String column). The ToString
                // on the next line throws if no row was matched, and
                // the catch then ends the setup.
                cmbCluster.SelectedValue = Convert.ToString(Convert.ToByte(_A[0]));
                byte Cluster = Convert.ToByte(cmbCluster.SelectedValue.ToString());
                cmbPanel.SelectedValue = Convert.ToString(Convert.ToByte(_A[1]));
                byte Panel = Convert.ToByte(cmbPanel.SelectedValue.ToString());
                // The point combo stays empty until a module or loop is chosen.
                RiempiComboModuli(ref cmbModulo, Cluster, Panel);
                RiempiComboLoop(ref cmbLoop, Cluster, Panel);
                // Checking rdbRam raises rdbDB_CheckedChanged, which enables the configuration
                // chain and disables the database chain. If rdbRam is already checked, for example
                // on a second click, no event is raised.
                rdbRam.Checked = true;
                
            }
            catch (Exception)
            {

                
            }
        }

    }
}
