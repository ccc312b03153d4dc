/*
 * Lets the user see and change which groups one input or output line of a panel belongs to,
 * editing the shared _Ram_Globale configuration at LanCluster[_A[0]].Nodo[_A[1]]. On load it walks
 * a chained group list from the line's head index into the grid, and fills a combo with every
 * group so an existing one can be picked. Adding, removing and double-clicking change the
 * per-group membership lists (MyGrupList or MyGrupListIAS) and the line's own group field. After a
 * change, the chains are rebuilt through AnchiseFunction and the head is re-read with
 * IndiceListGroup before the grid reloads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class FormGroupList : Form
    {
        #region Variabili

        public byte _FromPanel;
        /// <summary>
        /// The owning main form. This class reads pubCommnLine (the line being edited) and
        /// panelMainDock.Tag from it, and writes percorso, A, backElements, OnOff and
        /// AggiungiIngressoUscitaSingolo before asking it to show a wizard through AggiungiControl.
        /// </summary>
        public FormMain _Main;
        /// <summary>
        /// Configuration read and edited by every method here. Each access goes through
        /// LanCluster[_A[0]].Nodo[_A[1]], so _A must pick a valid cluster and node before any
        /// method runs.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Supplies StringheGlobali, the string table passed to StringheFunct.CercaStringa for
        /// tooltips, the combo placeholder, the grid header and the dialog text. The constructor
        /// replaces this initial instance with the one it is given.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// Index path that the constructor does not set, so the caller must assign it before the
        /// form loads. Slot 0 picks the cluster and slot 1 the node; slot 1 is also copied into
        /// each line's panel field. Slots 3, 4 and 5 index module arrays such as LoopModulePrg,
        /// LoopPrg and NacPrg, and slot 9 indexes BessPrg. The add and double-click handlers
        /// overwrite slot 9 with a group id.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// Line index used by the removal code in place of _A[5] for several tipo values, for
        /// example Device[indiceCommonline] on loop devices. It starts at -1, so the caller has to
        /// set it before a removal reaches an array access that uses it.
        /// </summary>
        public int indiceCommonline = -1;
        /// <summary>
        /// Head index of the group chain for the current line. It is passed to the loaders on load
        /// and replaced by IndiceListGroup after each add or remove.
        /// </summary>
        private int _id;
        /// <summary>
        /// 0 treats the line as an input (GroupIN lists and InputGroups fields); 1 treats it as an
        /// output (GroupOUT lists and OutputGroup fields).
        /// </summary>
        private int _inout = 0;

        /// <summary>
        /// 0 selects the standard tables (GrupList, Gruppi, MyGrupList, Equation). 1 selects the
        /// IAS tables (GrupListIAS, GruppiIAS, MyGrupListIAS, EquationIAS). Several branches test
        /// only for 0 or only for 1.
        /// </summary>
        public int Arbitraggio = 0;

        /// <summary>
        /// One shared logger for all instances. It is used by the load, double-click and delete
        /// handlers to record caught exceptions.
        /// </summary>
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        #endregion Variabili

        #region Metodi

        /// <summary>
        /// Keeps the references and indexes the handlers need. _A is not a parameter and must be
        /// set on the instance before the form is shown, because Load already reads _A[0] and
        /// _A[1].
        /// </summary>
        public FormGroupList(ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, globaldatatype DatiGlobali, int id, int inOut, FormMain Main, int _Arbitraggio = 0)
        {
            // Must run first, because ImpostaLingua and ImpostaGrafica below set tooltips and
            // styles on controls that only exist after this call.
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _id = id;
            _inout = inOut;
            _DatiGlobali = DatiGlobali;
            // ImpostaLingua reads _DatiGlobali, so it has to come after the assignment above.
            ImpostaLingua();
            ImpostaGrafica();
            Icon = _Ram_Globale.Icona;
            // Assigned after the other setup steps but still before Load fires, which is the first
            // place that branches on it.
            Arbitraggio = _Arbitraggio;
        }

        /// <summary>
        /// Fills the grid and the combo once the form is shown. With Arbitraggio 0 it uses the
        /// standard chain and the 1000-group combo; otherwise it uses the IAS chain and the
        /// 240-group combo.
        /// </summary>
        private void FormGroupPropag_Load(object sender, EventArgs e)
        {
            try
            {
                if (Arbitraggio == 0)
                {
                    // Grid first, combo second. If the grid load throws, it catches the exception
                    // itself, so the combo is still filled.
                    CaricaListaGruppi(_id);
                    RiempiComboGruppo(ref cmbGruppo);
                }
                else
                {
                    CaricaListaGruppiIAS(_id);
                    RiempiComboGruppoIAS(ref cmbGruppo);
                }
            }
            catch (Exception ex)
            {
                // An exception here, most likely a bad _A index while filling the combo, is only
                // logged. The form then stays open with whatever was filled before the exception.
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Sets the tooltips of the three icon-only buttons (remove, new, existing) from entries
        /// 101, 102 and 103 of string section 225.
        /// </summary>
        private void ImpostaLingua()
        {
            ttMenuButton.SetToolTip(btnElimina, StringheFunct.CercaStringa(225, _DatiGlobali.StringheGlobali, 101));
            ttMenuButton.SetToolTip(btnAddNew, StringheFunct.CercaStringa(225, _DatiGlobali.StringheGlobali, 102));
            ttMenuButton.SetToolTip(btnExsting, StringheFunct.CercaStringa(225, _DatiGlobali.StringheGlobali, 103));
        }

        /// <summary>
        /// Applies the shared AnchiseGraphics styles to the main panel, the grid and the OK button.
        /// Refresh and then Invalidate repaint the form with the new look.
        /// </summary>
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultPanelColor(pnlMain);
            AnchiseGraphics.SetDefaultTable(dataGridView1, false, false);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOk);
            Refresh();
            Invalidate();
        }

        /// <summary>
        /// Binds cb to a new two-column table: a placeholder row with value -1, then one row for
        /// each of the 1000 standard groups. Each group row shows the group label plus its
        /// one-based number, and its value is the zero-based index.
        /// </summary>
        public void RiempiComboGruppo(ref ComboBox cb)
        {
            DataSet ds = new DataSet();

            ds.Tables.Add();
            // Both columns are typed as string, so the integer values added below are stored as
            // text. That is why the selection handler compares SelectedValue.ToString() with "-1"
            // and converts the text back with Convert.ToInt16.
            DataColumn dc1 = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dc2 = new DataColumn("Descrizione", Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dc1);
            ds.Tables[0].Columns.Add(dc2);

            object[] intestazione = new object[2];
            intestazione = new object[2];
            // The placeholder row carries -1 and the text of entry 104. The selection handler
            // ignores a committed pick of this row.
            intestazione[0] = -1;
            intestazione[1] = StringheFunct.CercaStringa(225, _DatiGlobali.StringheGlobali, 104);
            ds.Tables[0].Rows.Add(intestazione);

            // Groups 0 through 999 are always listed, whether or not a group is in use. This
            // relies on the node's Gruppi array holding at least 1000 entries.
            for(int i=0; i<1000; i++)
            {
                intestazione = new object[2];
                intestazione[0] = i;
                // Example: index 4 with label "Hall" gives the text "Hall (5)" and the stored
                // value "4".
                intestazione[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[i].Label + " (" + Convert.ToString(i + 1) + ")";
                ds.Tables[0].Rows.Add(intestazione);
            }

            // The data source is set before DisplayMember and ValueMember; the member names must
            // match the column names "Descrizione" and "Indice" exactly.
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Same layout as RiempiComboGruppo, but it lists groups 0 through 239 and takes their
        /// labels from GruppiIAS.
        /// </summary>
        public void RiempiComboGruppoIAS(ref ComboBox cb)
        {
            DataSet ds = new DataSet();

            ds.Tables.Add();
            DataColumn dc1 = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn dc2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dc1);
            ds.Tables[0].Columns.Add(dc2);

            object[] intestazione = new object[2];
            intestazione = new object[2];
            intestazione[0] = -1;
            intestazione[1] = StringheFunct.CercaStringa(225, _DatiGlobali.StringheGlobali, 104);
            ds.Tables[0].Rows.Add(intestazione);

            // 240 entries here against 1000 in the standard combo. The same 240 bound appears in
            // trovaGruppiUscitePresenteIAS.
            for (int i = 0; i < 240; i++)
            {
                intestazione = new object[2];
                intestazione[0] = i;
                intestazione[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[i].Label + " (" + Convert.ToString(i + 1) + ")";
                ds.Tables[0].Rows.Add(intestazione);
            }

            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Follows a singly linked chain through GrupList (or GrupListIAS when Arbitraggio is not
        /// 0), starting at id. Each visited entry adds one row: the label of its GroupId with a
        /// one-based number, and the zero-based group index in the hidden ID column that the delete
        /// and double-click handlers read.
        /// </summary>
        public void CaricaListaGruppi(int id)
        {
            try
            {
                // Rows are cleared first so that a reload after a change replaces the old list
                // instead of adding to it.
                dataGridView1.Rows.Clear();
                var ciclaGruppi = true;
                var p = 0;

                while (ciclaGruppi)
                {                    
                    // 65535 marks the end of the chain. A head index of 65535 therefore produces
                    // an empty grid.
                    if (id != 65535)
                    {
                        if (Arbitraggio == 0)
                        {
                            // Trace: id 5 where GrupList[5] = {GroupId 2, NextGroup 9} and
                            // GrupList[9] = {GroupId 7, NextGroup 65535}. This gives rows "label2
                            // (3)" with ID 2 and "label7 (8)" with ID 7, and then the walk stops.
                            int s = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[id].GroupId;
                            dataGridView1.Rows.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[s].Label + " (" + Convert.ToString(s + 1) + ")", s);
                            // Moves to the next link. The loop relies on NextGroup reaching 65535
                            // or on the step cap below.
                            id = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[id].NextGroup;
                        }
                        else
                        {
                            // Same walk over the IAS tables. Load calls CaricaListaGruppiIAS
                            // directly, but btnDel_Click and the combo handler reload through this
                            // method, so this branch serves those reloads.
                            int s = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupListIAS[id].GroupId;
                            dataGridView1.Rows.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[s].Label + " (" + Convert.ToString(s + 1) + ")", s);
                            id = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupListIAS[id].NextGroup;
                        }
                    }
                    else
                    {
                        ciclaGruppi = false;
                    }

                    // Counts every pass, including the final one. After 10000 passes the walk
                    // stops, so a chain whose links lead back into themselves cannot keep the form
                    // busy forever.
                    p++;
                    if (p >= 10000)
                    {
                        ciclaGruppi = false;
                    }
                }

                // The header text is set only after the walk has ended normally. The empty catch
                // below leaves rows added before an exception in place, and in that case the
                // header stays unchanged.
                dataGridView1.Columns[0].HeaderText = StringheFunct.CercaStringa(225, _DatiGlobali.StringheGlobali, 100);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Walks only the IAS chain (GrupListIAS, labels from GruppiIAS) with the same 65535 end
        /// marker and 10000-step cap as CaricaListaGruppi. It fills the same grid and header.
        /// </summary>
        public void CaricaListaGruppiIAS(int id)
        {
            try
            {
                dataGridView1.Rows.Clear();
                var ciclaGruppi = true;
                var p = 0;

                while (ciclaGruppi)
                {
                    if (id != 65535)
                    {
                        int s = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupListIAS[id].GroupId;
                        dataGridView1.Rows.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS[s].Label + " (" + Convert.ToString(s + 1) + ")", s);
                        id = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupListIAS[id].NextGroup;
                    }
                    else
                    {
                        ciclaGruppi = false;
                    }

                    p++;
                    if (p >= 10000)
                    {
                        ciclaGruppi = false;
                    }
                }

                dataGridView1.Columns[0].HeaderText = StringheFunct.CercaStringa(225, _DatiGlobali.StringheGlobali, 100);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shared by the title close button, the OK button and the Escape key. Closing does not
        /// undo changes already written to _Ram_Globale.
        /// </summary>
        private void btnEsci_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the group wizard for the double-clicked row and closes this form. The row's hidden
        /// ID column supplies the group index.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Column 1 is the hidden ID column. For a header click, RowIndex is -1, Rows[-1]
                // throws, and the catch below only logs the exception.
                int tmp = System.Convert.ToInt32(dataGridView1.Rows[(e.RowIndex)].Cells[1].Value.ToString());

                // Appends the Tag of the page currently docked in the main form to _Main.percorso,
                // before that page is replaced.
                _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
                // The group index goes into slot 9 of _A. _Main.A then receives the same array
                // reference, so later writes to either one are seen by both.
                _A[9] = tmp;
                _Main.A = _A;
                _Main.backElements = tmp;
                _Main.OnOff = _inout;
                // Always asks for "ucWizardGruppi", whatever Arbitraggio is. The add handler
                // instead picks the IAS wizard when Arbitraggio is 1.
                _Main.AggiungiControl("ucWizardGruppi", "ucModuleLoop", _A, false);

                Close();
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Picks the lowest group number from 1 to 999 that no chain entry uses, stores it as the
        /// target group, and opens the matching wizard so that a new group can be set up for this
        /// line.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            int tmp = -1;
            List<int> values = new List<int>();

            if (Arbitraggio == 0)
            {
                // Collects every non-zero GroupId from GrupList entries 1 through 9999. Entry 0 is
                // skipped, and GroupId 0 is never recorded. This needs the list to have at least
                // 10000 entries, and there is no catch here to absorb an out-of-range index.
                for (int i = 1; i < 10000; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[i].GroupId != 0)
                    {
                        values.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[i].GroupId);
                    }
                }
            }
            else if (Arbitraggio == 1)
            {
                // Same scan over GrupListIAS. If Arbitraggio is neither 0 nor 1, values stays
                // empty and group 1 is chosen.
                for (int i = 1; i < 10000; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupListIAS[i].GroupId != 0)
                    {
                        values.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupListIAS[i].GroupId);
                    }
                }
            }

            // Takes the first i from 1 upward that is missing from values. Example: values {1, 2,
            // 4} gives tmp 3. If 1 through 999 are all taken, tmp stays -1 and is passed on
            // unchanged.
            for (int i = 1; i < 1000; i++)
            {
                bool found = false;
                foreach (int tinyZone in values)
                {
                    if (i == tinyZone)
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    tmp = i;
                    break;
                }
            }

            // Same navigation hand-off as the double-click handler: the current page is pushed,
            // and the chosen number is written to _A[9], _Main.A and _Main.backElements.
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _A[9] = tmp;
            _Main.A = _A;
            _Main.backElements = tmp;
            _Main.OnOff = _inout;

            // Set only on this add path, not when an existing row is double-clicked. This lets the
            // main form tell the two entries apart.
            _Main.AggiungiIngressoUscitaSingolo = 1;

            // Arbitraggio 0 opens the standard wizard and 1 the IAS wizard. Any other value opens
            // nothing, but the form still closes.
            if (Arbitraggio == 0)
            {
                _Main.AggiungiControl("ucWizardGruppi", "ucModuleLoop", _A, false);
            }
            else if (Arbitraggio == 1)
            {
                _Main.AggiungiControl("ucWizardGruppiIAS", "ucModuleLoop", _A, false);
            }

            Close();
        }

        /// <summary>
        /// Removes the current line from the group in the selected grid row, rebuilds the chains,
        /// and reloads the grid from the line's new head index.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                int tmp = -1;
                // Only the first selected row is used. With FullRowSelect and default
                // multi-select, any further selected rows are ignored.
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    if (row.Selected)
                    {
                        tmp = System.Convert.ToInt32(row.Cells[1].Value.ToString());
                        break;
                    }
                }

                // tmp stays -1 when no row is selected, and then nothing is changed.
                if (tmp >= 0)
                {
                    if (Arbitraggio == 0)
                        EliminaIngressoUscita(tmp);
                    else
                        EliminaIngressoUscitaIAS(tmp);

                    // The model string decides which rebuild runs. The two PRAESIDIA models
                    // rebuild both the standard and the IAS chains; any other model rebuilds
                    // through CreaGrupList_COMPACT only.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        AnchiseFunction.CreaGrupList(ref _Ram_Globale, _A);
                        AnchiseFunction.CreaGrupListIAS(ref _Ram_Globale, _A);
                    }
                    else
                    {
                        AnchiseFunction.CreaGrupList_COMPACT(ref _Ram_Globale, _A);
                    }

                    // The rebuild runs before the head index is read back. IndiceListGroup and
                    // CaricaListaGruppi therefore see the state that the rebuild left in
                    // _Ram_Globale.
                    _id = IndiceListGroup(_inout);

                    CaricaListaGruppi(_id);
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged here, unlike the load and double-click handlers,
                // which log the whole exception.
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Only enables the combo. The actual add happens in cmbGruppo_SelectionChangeCommitted
        /// when the user commits a choice.
        /// </summary>
        private void btnExsting_Click(object sender, EventArgs e)
        {
            cmbGruppo.Enabled = true;
        }

        /// <summary>
        /// Adds the current line to the group committed in the combo, using the same rebuild and
        /// reload sequence as the remove handler.
        /// </summary>
        private void cmbGruppo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbGruppo.SelectedValue != null)
            {
                // The placeholder row's value is the text "-1". Committing it changes nothing and
                // leaves the combo enabled.
                if (cmbGruppo.SelectedValue.ToString() != "-1")
                {
                    // _Main.pubCommnLine.indice is passed as the add method's indice argument. A
                    // value of -1 there makes the add methods skip both branches, but the rebuild
                    // and reload below still run.
                    int tmp = _Main.pubCommnLine.indice;

                    // The combo value is text such as "12"; Convert.ToInt16 turns it back into the
                    // group index. All values up to 999 fit in a short.
                    if (Arbitraggio == 0)
                        AggiungiIngressoUscitaSingolo(Convert.ToInt16(cmbGruppo.SelectedValue.ToString()), tmp, _inout);
                    else
                        AggiungiIngressoUscitaSingoloIAS(Convert.ToInt16(cmbGruppo.SelectedValue.ToString()), tmp, _inout);

                    // Same model-dependent rebuild as in btnDel_Click. It must run before
                    // IndiceListGroup so that the head index read next matches the updated lists.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        AnchiseFunction.CreaGrupList(ref _Ram_Globale, _A);
                        AnchiseFunction.CreaGrupListIAS(ref _Ram_Globale, _A);
                    }
                    else
                        AnchiseFunction.CreaGrupList_COMPACT(ref _Ram_Globale, _A);

                    _id = IndiceListGroup(_inout);
                    CaricaListaGruppi(_id);
                    // After a successful add, the combo is disabled again until btnExsting is
                    // pressed, and SelectedValue is set to -1, the value given to the placeholder
                    // row.
                    cmbGruppo.Enabled = false;
                    cmbGruppo.SelectedValue = -1;
                }
            }
        }

        /// <summary>
        /// Removes the current line from MyGrupList[myGruppo] and writes 65535 into the line's own
        /// group field, the same value the chain walk treats as its end. _inout selects the input
        /// or output layout, and tipo selects which configuration field is cleared.
        /// </summary>
        public void EliminaIngressoUscita(int myGruppo)
        {
            // Input side: the line is described by a T_GroupList_IN built from _Main.pubCommnLine
            // and the loop or module data at _A.
            if (_inout == 0)
            {
                IngressoUscite input = new IngressoUscite();
                input.loopModulo = _Main.pubCommnLine.loopModulo;
                input.loopOnModulo = _Main.pubCommnLine.loopOnModulo;
                // On the input side the index comes from pubCommnLine.indice. The output branch
                // below uses indiceCommonline instead.
                input.indice = _Main.pubCommnLine.indice;
                input.tipo = _Main.pubCommnLine.tipo;

                // Only tipo 1, 2, 4 and 60 fill in protocol or device type here. For other tipo
                // values those fields keep whatever IngressoUscite starts with. The record must
                // match the stored entry field for field for the Remove below to find it.
                if (input.tipo == 1)
                {
                    input.protocollo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type;
                    input.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[indiceCommonline].CommonLinePrg.Type;
                    input.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].BoardCfg.SLot;
                }
                else if (input.tipo == 2)
                    input.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.Type;
                else if (input.tipo == 4)
                    input.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].Type;
                else if (input.tipo == 60)
                    input.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[input.indice];

                // The key used to find the membership entry. It is built with the same field
                // assignments as in AggiungiIngressoUscitaSingolo, so an entry added there can be
                // found here.
                AnchiseGeneral.T_GroupList_IN linea;
                linea = new AnchiseGeneral.T_GroupList_IN();
                linea.A_panel_IN = _A[1];
                linea.A_tipo_IN = input.tipo;
                linea.Loop_IN = input.loopOnModulo;
                linea.Modulo_IN = input.loopModulo;
                linea.indice_IN = input.indice;
                linea.protocollo_IN = input.protocollo;
                linea.commontype_IN = input.tipoDevice;

                // List.Remove drops the first entry that the element type's Equals matches. If
                // nothing matches, the list is left as it was and the code below still resets the
                // line's field.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Remove(linea);

                // Each branch writes 65535 into the InputGroups field of the object chosen by
                // tipo, using _A[3] and _A[5] (or indiceCommonline for loop devices) as indexes.
                if (input.tipo == 1)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[indiceCommonline].CommonLinePrg.InputGroups = 65535;
                }
                else if (input.tipo == 2)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.InputGroups = 65535;
                }
                else if (input.tipo == 3)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].RelePrg[_A[5]].InputGroups = 65535;
                }
                else if (input.tipo == 4)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].InputGroups = 65535;
                }
                else if (input.tipo == 5)
                {
                    // For tipo 5, when the docked page is "ucPsu1000", the field is cleared only
                    // if the PSU board's Enrolled flag is non-zero. From any other page it is
                    // cleared unconditionally.
                    if (_Main.panelMainDock.Tag.ToString() == "ucPsu1000")
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].BoardCfg.BoardCfg_Flags.Enrolled != 0)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.InputGroups = 65535;
                        }
                    }
                    else
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.InputGroups = 65535;
                }
                else if (input.tipo == 6)
                {
                    // tipo 6 and the 30-37 range index BessPrg with _A[9]. Because the add and
                    // double-click handlers overwrite _A[9], the value the caller set there must
                    // still be in place when this runs.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].LinePrg[_A[5]].InputGroups = 65535;
                }
                else if (input.tipo >= 30 && input.tipo <= 37)
                {
                    // tipo 30 to 37 each map to one PanelOnly field of BessPrg[_A[9]], in the
                    // fixed order ByExt, ByPreExt, ByAutoExt, ByManualExt, ByManualStop,
                    // ByExternalStop, ByFault, ToExt.
                    switch (input.tipo)
                    {
                        case 30:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByExt = 65535;
                            break;
                        case 31:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByPreExt = 65535;
                            break;
                        case 32:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByAutoExt = 65535;
                            break;
                        case 33:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByManualExt = 65535;
                            break;
                        case 34:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByManualStop = 65535;
                            break;
                        case 35:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByExternalStop = 65535;
                            break;
                        case 36:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByFault = 65535;
                            break;
                        case 37:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupToExt = 65535;
                            break;
                    }
                }
                else if (input.tipo == 7)
                {
                    // The equation is chosen by the line's own index (linea.indice_IN), not by an
                    // _A slot.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[linea.indice_IN].InputGroups = 65535;
                }
                else if (input.tipo == 100)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.EvacuateMode.InputGroups = 65535;
                }
                else if (input.tipo >= 20 && input.tipo <= 27)
                {
                    // tipo 20 to 27 follow the same eight-field order as 30 to 37. On PRAESIDIA
                    // models they go to Extinguish[_A[3]]. On other models they go to the single
                    // ExtinguishCompact only when IsBitSet reports bit 1 of Panel.Model; otherwise
                    // no field is reset.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        switch (input.tipo)
                        {
                            case 20:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByExt = 65535;
                                break;
                            case 21:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByPreExt = 65535;
                                break;
                            case 22:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByAutoExt = 65535;
                                break;
                            case 23:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByManualExt = 65535;
                                break;
                            case 24:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByManualStop = 65535;
                                break;
                            case 25:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByExternalStop = 65535;
                                break;
                            case 26:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByFault = 65535;
                                break;
                            case 27:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupToExt = 65535;
                                break;
                        }
                    }
                    else if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 1))
                    {
                        switch (input.tipo)
                        {
                            case 20:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExt = 65535;
                                break;
                            case 21:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByPreExt = 65535;
                                break;
                            case 22:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByAutoExt = 65535;
                                break;
                            case 23:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualExt = 65535;
                                break;
                            case 24:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualStop = 65535;
                                break;
                            case 25:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExternalStop = 65535;
                                break;
                            case 26:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByFault = 65535;
                                break;
                            case 27:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupToExt = 65535;
                                break;
                        }
                    }

                }
                else if (input.tipo >= 110 && input.tipo <= 119)
                {
                    // The Smart485 fields for tipo 110 to 119 are reset only on models other than
                    // the two PRAESIDIA ones. They always use entry 0 of Smart485InGroups.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-ULTRA")
                    {
                        switch (input.tipo)
                        {
                            case 110:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].SilenceInGroups = 65535;
                                break;
                            case 111:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].OffDIalerInGroups = 65535;
                                break;
                            case 112:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ResetInGroups = 65535;
                                break;
                            case 113:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].TestDialerInGroups = 65535;
                                break;
                            case 114:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ExtinguishmentOutGroups = 65535;
                                break;
                            case 115:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].SilenceOutGroups = 65535;
                                break;
                            case 116:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].OffDialerOutGroups = 65535;
                                break;
                            case 117:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].DialerOnOutGroups = 65535;
                                break;
                            case 118:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].FaultOutGroups = 65535;
                                break;
                            case 119:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ResetOutGroups = 65535;
                                break;
                        }
                    }
                }
                else if (input.tipo == 60)
                {
                    // tipo 60 resets the terminal picked by pubCommnLine.indice, the same index
                    // used when reading TerminalCfg.type above.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[input.indice].CommonLinePrg.InputGroups = 65535;
                }
            }
            else
            {
                // Output side: it builds a T_GroupList_OUT key, may offer to keep the line in
                // group 0, removes the key from MyGrupList[myGruppo], and then resets the matching
                // OutputGroup-style field.
                IngressoUscite input = new IngressoUscite();
                input.loopModulo = _Main.pubCommnLine.loopModulo;
                input.loopOnModulo = _Main.pubCommnLine.loopOnModulo;
                // Here the line index comes from indiceCommonline, so it also ends up in
                // linea.indice_OUT and in the tipo 50, 150 and 70 lookups below.
                input.indice = indiceCommonline;
                input.tipo = _Main.pubCommnLine.tipo;

                if (input.tipo == 1)
                {
                    input.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].BoardCfg.SLot;
                    input.protocollo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type;
                    input.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[indiceCommonline].CommonLinePrg.Type;
                }
                // These are separate if statements rather than an else-if chain. Since tipo holds
                // one value, at most one of them applies.
                if (input.tipo == 2)
                {
                    input.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[indiceCommonline].CommonLinePrg.Type;
                }
                if (input.tipo == 3)
                {
                    input.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].RelePrg[indiceCommonline].Type;
                }
                if (input.tipo == 4)
                {
                    input.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[indiceCommonline].Type;
                }
                if (input.tipo == 5)
                {
                    if (_Main.panelMainDock.Tag.ToString() == "ucPsu1000")
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].BoardCfg.BoardCfg_Flags.Enrolled != 0)
                        {
                            input.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[indiceCommonline].CommonLinePrg.Type;
                        }
                    }
                    else
                        input.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[indiceCommonline].CommonLinePrg.Type;
                }
                if (input.tipo == 60)
                {
                    input.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[indiceCommonline];
                }
                if (input.tipo == 61)
                {
                    input.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[indiceCommonline];
                }
                if (input.tipo == 62)
                {
                    // tipo 62 always uses index 0 and device type 2, so every tipo 62 key has the
                    // same values in those fields.
                    input.indice = 0;
                    input.tipoDevice = 2;
                }

                // The output key uses the same field assignments as the output branch of
                // AggiungiIngressoUscitaSingolo, so Equals can match the stored entry.
                AnchiseGeneral.T_GroupList_OUT linea;
                linea = new AnchiseGeneral.T_GroupList_OUT();
                linea.A_panel_OUT = _A[1];
                linea.A_tipo_OUT = input.tipo;
                linea.Loop_OUT = input.loopOnModulo;
                linea.Modulo_OUT = input.loopModulo;
                linea.indice_OUT = input.indice;
                linea.protocollo_OUT = input.protocollo;
                linea.commontype_OUT = input.tipoDevice;

                List<int> uscitaInGruppi = new List<int>();
                // Lists every standard group, from 0 to 999, whose output list holds this line,
                // counting each group once.
                trovaGruppiUscitePresente(ref uscitaInGruppi, linea);
                if (uscitaInGruppi.Count == 1)
                {
                    DialogResult dlgResult = DialogResult.None;
                    // The dialog text is built from entries 100 to 104 of string section 217.
                    // Option 1 also shows the label of group 0.
                    string messageBoxText = StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 100) + Environment.NewLine + StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 101) + Environment.NewLine + StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 102);
                    string s1 = "1. " + StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 104) + " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[0].Label;
                    string s3 = "2. " + StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 103);

                    FormDialogOptions f = new FormDialogOptions(messageBoxText, s1, s3);
                    f.ShowDialog();

                    dlgResult = f.DialogResult;
                    // Only a Yes result adds the key to group 0's output list. This happens before
                    // the removal from myGruppo, so the line stays listed in group 0.
                    if (DialogResult.Yes == dlgResult)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[0].GroupOUT.Add(linea);
                    }
                }

                // The count is recorded before the Remove, so the tipo 2 branch can tell whether
                // an exact match was removed.
                int sizeGroupBefore = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Count;

                // This removal runs whatever the dialog answer was.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Remove(linea);

                if (input.tipo == 1)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[indiceCommonline].CommonLinePrg.OutputGroup = 65535;
                }
                else if (input.tipo == 2)
                {
                    int sizeGroupAfter = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Count;

                    // Equal counts mean the exact Remove found nothing. The loop then removes the
                    // first tipo 2 entry with the same panel and index, ignoring loop, module,
                    // protocol and device type. This is the same loose match
                    // trovaGruppiUscitePresente uses for tipo 2.
                    if (sizeGroupBefore == sizeGroupAfter)
                    {
                        for (int i = 0; i < _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Count; i++)
                        {
                            AnchiseGeneral.T_GroupList_OUT v = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT[i];

                            // Example: a stored entry {panel 1, tipo 2, indice 3, commontype 5}
                            // and a key {panel 1, tipo 2, indice 3, commontype 7} fail Equals but
                            // pass this test, so the stored entry is removed.
                            if (linea.A_tipo_OUT == 2 && v.A_tipo_OUT == 2)
                            {
                                if (v.A_panel_OUT == linea.A_panel_OUT && v.A_tipo_OUT == linea.A_tipo_OUT && v.indice_OUT == linea.indice_OUT)
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Remove(v);
                                    // Breaking right after Remove avoids continuing a for loop
                                    // over a list that just got shorter, and it removes at most
                                    // one entry.
                                    break;
                                }
                            }
                        }
                    }

                    // The NAC line's field is reset on both paths, whether the exact or the loose
                    // removal happened.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.OutputGroup = 65535;
                }
                else if (input.tipo == 3)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].RelePrg[_A[5]].OutputGroup = 65535;
                }
                else if (input.tipo == 4)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].OutputGroup = 65535;
                }
                else if (input.tipo == 5)
                {
                    // Same enrollment check as on the input side: from "ucPsu1000" an unenrolled
                    // board keeps its OutputGroup value.
                    if (_Main.panelMainDock.Tag.ToString() == "ucPsu1000")
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].BoardCfg.BoardCfg_Flags.Enrolled != 0)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.OutputGroup = 65535;
                        }
                    }
                    else
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.OutputGroup = 65535;
                }
                else if (input.tipo == 6)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].LinePrg[_A[5]].OutputGroup = 65535;
                }
                else if (input.tipo >= 30 && input.tipo <= 37)
                {
                    switch (input.tipo)
                    {
                        case 30:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByExt = 65535;
                            break;
                        case 31:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByPreExt = 65535;
                            break;
                        case 32:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByAutoExt = 65535;
                            break;
                        case 33:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByManualExt = 65535;
                            break;
                        case 34:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByManualStop = 65535;
                            break;
                        case 35:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByExternalStop = 65535;
                            break;
                        case 36:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByFault = 65535;
                            break;
                        case 37:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupToExt = 65535;
                            break;
                    }
                }
                else if (input.tipo >= 20 && input.tipo <= 27)
                {
                    // Unlike the input side, non-PRAESIDIA models reset ExtinguishCompact here
                    // without checking the Panel.Model bit.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        switch (input.tipo)
                        {
                            case 20:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByExt = 65535;
                                break;
                            case 21:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByPreExt = 65535;
                                break;
                            case 22:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByAutoExt = 65535;
                                break;
                            case 23:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByManualExt = 65535;
                                break;
                            case 24:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByManualStop = 65535;
                                break;
                            case 25:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByExternalStop = 65535;
                                break;
                            case 26:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByFault = 65535;
                                break;
                            case 27:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupToExt = 65535;
                                break;
                        }
                    }
                    else
                    {
                        switch (input.tipo)
                        {
                            case 20:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExt = 65535;
                                break;
                            case 21:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByPreExt = 65535;
                                break;
                            case 22:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByAutoExt = 65535;
                                break;
                            case 23:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualExt = 65535;
                                break;
                            case 24:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualStop = 65535;
                                break;
                            case 25:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExternalStop = 65535;
                                break;
                            case 26:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByFault = 65535;
                                break;
                            case 27:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupToExt = 65535;
                                break;
                        }
                    }
                }
                else if (input.tipo == 50)
                {
                    // tipo 50 and 51 write to Lan.EvacPrg on PRAESIDIA models and to CCCom's
                    // LocalEvacPrg on other models. tipo 50 picks the zone with input.indice,
                    // which comes from indiceCommonline.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EvacZonePrg[input.indice].EvacGroups = 65535;
                    }
                    else
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[input.indice].EvacGroups = 65535;
                    }
                }
                else if (input.tipo == 51)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EndMsgGroups = 65535;
                    }
                    else
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EndMsgGroups = 65535;
                    }
                }
                else if (input.tipo >= 110 && input.tipo <= 119)
                {
                    // The same Smart485 field resets as on the input side, and again only for
                    // non-PRAESIDIA models.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-ULTRA")
                    {
                        switch (input.tipo)
                        {
                            case 110:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].SilenceInGroups = 65535;
                                break;
                            case 111:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].OffDIalerInGroups = 65535;
                                break;
                            case 112:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ResetInGroups = 65535;
                                break;
                            case 113:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].TestDialerInGroups = 65535;
                                break;
                            case 114:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ExtinguishmentOutGroups = 65535;
                                break;
                            case 115:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].SilenceOutGroups = 65535;
                                break;
                            case 116:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].OffDialerOutGroups = 65535;
                                break;
                            case 117:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].DialerOnOutGroups = 65535;
                                break;
                            case 118:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].FaultOutGroups = 65535;
                                break;
                            case 119:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ResetOutGroups = 65535;
                                break;
                        }
                    }
                }
                else if (input.tipo == 150)
                {
                    // tipo 150 and 151 write to InimEvacPrg without checking the model.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InimEvacPrg.EvacZonePrg[input.indice].EvacGroups = 65535;
                }
                else if (input.tipo == 151)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InimEvacPrg.EndMsgGroups = 65535;
                }

                // This check stands outside the else-if chain above, so tipo 61 is reached here no
                // matter how that chain ended.
                if (input.tipo == 61)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].CommonLinePrg.OutputGroup = 65535;
                }

                // tipo 62 and 70 form a second, separate chain. 62 resets the node-level RelePrg,
                // and 70 resets one output of a LocalSmartLevel module.
                if (input.tipo == 62)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.CommonLinePrg.OutputGroup = 65535;
                }
                else if (input.tipo == 70)
                {
                    // The flat index is split into a module and an output with three outputs per
                    // module. Examples: 4 gives module 1, output 1; 7 gives module 2, output 1; 10
                    // gives module 3, output 1. Any index above 8 is placed in module 3.
                    int c = input.indice;
                    int moduloC = 0;
                    int indiceC = 0;

                    if (c < 3)
                    {
                        moduloC = 0;
                        indiceC = c;
                    }
                    else if (c > 2 && c < 6)
                    {
                        moduloC = 1;
                        indiceC = c % 3;
                    }
                    else if (c > 5 && c < 9)
                    {
                        moduloC = 2;
                        indiceC = c % 3;
                    }
                    else if (c > 8)
                    {
                        moduloC = 3;
                        indiceC = c % 3;
                    }

                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmartLevel[moduloC].Outputs[indiceC].OutputGroup = 65535;
                }
            }
        }

        /// <summary>
        /// IAS copy of EliminaIngressoUscita working on MyGrupListIAS. The input side has no tipo
        /// 60 case and clears EquationIAS for tipo 7. The output side has no tipo 61, 62 or 70
        /// handling and no loose tipo 2 removal.
        /// </summary>
        public void EliminaIngressoUscitaIAS(int myGruppo)
        {
            if (_inout == 0)
            {
                IngressoUscite input = new IngressoUscite();
                input.loopModulo = _Main.pubCommnLine.loopModulo;
                input.loopOnModulo = _Main.pubCommnLine.loopOnModulo;
                input.indice = _Main.pubCommnLine.indice;
                input.tipo = _Main.pubCommnLine.tipo;

                // Only tipo 1, 2 and 4 get protocol or device type filled in. Other tipo values
                // build the key without them.
                if (input.tipo == 1)
                {
                    input.protocollo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type;
                    input.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[indiceCommonline].CommonLinePrg.Type;
                    input.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].BoardCfg.SLot;
                }
                else if (input.tipo == 2)
                    input.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.Type;
                else if (input.tipo == 4)
                    input.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].Type;

                AnchiseGeneral.T_GroupList_IN linea;
                linea = new AnchiseGeneral.T_GroupList_IN();
                linea.A_panel_IN = _A[1];
                linea.A_tipo_IN = input.tipo;
                linea.Loop_IN = input.loopOnModulo;
                linea.Modulo_IN = input.loopModulo;
                linea.indice_IN = input.indice;
                linea.protocollo_IN = input.protocollo;
                linea.commontype_IN = input.tipoDevice;

                // The first entry in the IAS group's input list that Equals the key is removed; if
                // there is none, the list is unchanged.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN.Remove(linea);

                if (input.tipo == 1)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[indiceCommonline].CommonLinePrg.InputGroups = 65535;
                }
                else if (input.tipo == 2)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.InputGroups = 65535;
                }
                else if (input.tipo == 3)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].RelePrg[_A[5]].InputGroups = 65535;
                }
                else if (input.tipo == 4)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].InputGroups = 65535;
                }
                else if (input.tipo == 5)
                {
                    if (_Main.panelMainDock.Tag.ToString() == "ucPsu1000")
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].BoardCfg.BoardCfg_Flags.Enrolled != 0)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.InputGroups = 65535;
                        }
                    }
                    else
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.InputGroups = 65535;
                }
                else if (input.tipo == 6)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].LinePrg[_A[5]].InputGroups = 65535;
                }
                else if (input.tipo >= 30 && input.tipo <= 37)
                {
                    switch (input.tipo)
                    {
                        case 30:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByExt = 65535;
                            break;
                        case 31:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByPreExt = 65535;
                            break;
                        case 32:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByAutoExt = 65535;
                            break;
                        case 33:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByManualExt = 65535;
                            break;
                        case 34:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByManualStop = 65535;
                            break;
                        case 35:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByExternalStop = 65535;
                            break;
                        case 36:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByFault = 65535;
                            break;
                        case 37:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupToExt = 65535;
                            break;
                    }
                }
                else if (input.tipo == 7)
                {
                    // tipo 7 clears the IAS equation selected by the line's index. This is the
                    // only input field here that differs from the standard version.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[linea.indice_IN].InputGroups = 65535;
                }
                else if (input.tipo == 100)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.EvacuateMode.InputGroups = 65535;
                }
                else if (input.tipo >= 20 && input.tipo <= 27)
                {
                    // As in the standard input path, non-PRAESIDIA models reset ExtinguishCompact
                    // only when bit 1 of Panel.Model is set.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        switch (input.tipo)
                        {
                            case 20:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByExt = 65535;
                                break;
                            case 21:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByPreExt = 65535;
                                break;
                            case 22:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByAutoExt = 65535;
                                break;
                            case 23:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByManualExt = 65535;
                                break;
                            case 24:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByManualStop = 65535;
                                break;
                            case 25:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByExternalStop = 65535;
                                break;
                            case 26:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByFault = 65535;
                                break;
                            case 27:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupToExt = 65535;
                                break;
                        }
                    }
                    else if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 1))
                    {
                        switch (input.tipo)
                        {
                            case 20:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExt = 65535;
                                break;
                            case 21:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByPreExt = 65535;
                                break;
                            case 22:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByAutoExt = 65535;
                                break;
                            case 23:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualExt = 65535;
                                break;
                            case 24:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualStop = 65535;
                                break;
                            case 25:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExternalStop = 65535;
                                break;
                            case 26:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByFault = 65535;
                                break;
                            case 27:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupToExt = 65535;
                                break;
                        }
                    }
                }
                else if (input.tipo >= 110 && input.tipo <= 119)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-ULTRA")
                    {
                        switch (input.tipo)
                        {
                            case 110:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].SilenceInGroups = 65535;
                                break;
                            case 111:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].OffDIalerInGroups = 65535;
                                break;
                            case 112:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ResetInGroups = 65535;
                                break;
                            case 113:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].TestDialerInGroups = 65535;
                                break;
                            case 114:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ExtinguishmentOutGroups = 65535;
                                break;
                            case 115:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].SilenceOutGroups = 65535;
                                break;
                            case 116:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].OffDialerOutGroups = 65535;
                                break;
                            case 117:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].DialerOnOutGroups = 65535;
                                break;
                            case 118:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].FaultOutGroups = 65535;
                                break;
                            case 119:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ResetOutGroups = 65535;
                                break;
                        }
                    }
                }
            }
            else
            {
                // Output side of the IAS removal. As in the standard version, the line index comes
                // from indiceCommonline.
                IngressoUscite input = new IngressoUscite();
                input.loopModulo = _Main.pubCommnLine.loopModulo;
                input.loopOnModulo = _Main.pubCommnLine.loopOnModulo;
                input.indice = indiceCommonline;
                input.tipo = _Main.pubCommnLine.tipo;

                if (input.tipo == 1)
                {
                    input.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].BoardCfg.SLot;
                    input.protocollo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type;
                    input.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[indiceCommonline].CommonLinePrg.Type;
                }

                if (input.tipo == 2)
                {
                    input.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[indiceCommonline].CommonLinePrg.Type;
                }

                if (input.tipo == 3)
                {
                    input.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].RelePrg[indiceCommonline].Type;
                }

                if (input.tipo == 4)
                {
                    input.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[indiceCommonline].Type;
                }

                if (input.tipo == 5)
                {
                    if (_Main.panelMainDock.Tag.ToString() == "ucPsu1000")
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].BoardCfg.BoardCfg_Flags.Enrolled != 0)
                        {
                            input.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[indiceCommonline].CommonLinePrg.Type;
                        }
                    }
                    else
                        input.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[indiceCommonline].CommonLinePrg.Type;
                }

                AnchiseGeneral.T_GroupList_OUT linea;
                linea = new AnchiseGeneral.T_GroupList_OUT();
                linea.A_panel_OUT = _A[1];
                linea.A_tipo_OUT = input.tipo;
                linea.Loop_OUT = input.loopOnModulo;
                linea.Modulo_OUT = input.loopModulo;
                linea.indice_OUT = input.indice;
                linea.protocollo_OUT = input.protocollo;
                linea.commontype_OUT = input.tipoDevice;

                // Same single-group check as the standard path. It uses the arbitration search across
                // groups 0 to 239, and the answer adds the line to
                // arbitration group 0.
                List<int> uscitaInGruppi = new List<int>();
                trovaGruppiUscitePresenteIAS(ref uscitaInGruppi, linea);
                if (uscitaInGruppi.Count == 1)
                {
                    DialogResult dlgResult = DialogResult.None;
                    string messageBoxText = StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 100) + Environment.NewLine + StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 101) + Environment.NewLine + StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 102);
                    string s1 = "1. " + StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 104) + " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[0].Label;
                    string s3 = "2. " + StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 103);

                    FormDialogOptions f = new FormDialogOptions(messageBoxText, s1, s3);
                    f.ShowDialog();

                    dlgResult = f.DialogResult;
                    if (DialogResult.Yes == dlgResult)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[0].GroupOUT.Add(linea);
                    }
                }

                // This is only an exact Remove with no count check. An entry that differs only in
                // non-key fields stays in the IAS list.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupOUT.Remove(linea);

                // The same field resets as the standard output path for tipo 1 to 6, 20 to 37, 50,
                // 51, 110 to 119, 150 and 151.
                if (input.tipo == 1)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[indiceCommonline].CommonLinePrg.OutputGroup = 65535;
                }
                else if (input.tipo == 2)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.OutputGroup = 65535;
                }
                else if (input.tipo == 3)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].RelePrg[_A[5]].OutputGroup = 65535;
                }
                else if (input.tipo == 4)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].OutputGroup = 65535;
                }
                else if (input.tipo == 5)
                {
                    if (_Main.panelMainDock.Tag.ToString() == "ucPsu1000")
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].BoardCfg.BoardCfg_Flags.Enrolled != 0)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.OutputGroup = 65535;
                        }
                    }
                    else
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.OutputGroup = 65535;
                }
                else if (input.tipo == 6)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].LinePrg[_A[5]].OutputGroup = 65535;
                }
                else if (input.tipo >= 30 && input.tipo <= 37)
                {
                    switch (input.tipo)
                    {
                        case 30:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByExt = 65535;
                            break;
                        case 31:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByPreExt = 65535;
                            break;
                        case 32:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByAutoExt = 65535;
                            break;
                        case 33:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByManualExt = 65535;
                            break;
                        case 34:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByManualStop = 65535;
                            break;
                        case 35:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByExternalStop = 65535;
                            break;
                        case 36:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByFault = 65535;
                            break;
                        case 37:
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupToExt = 65535;
                            break;
                    }
                }
                else if (input.tipo >= 20 && input.tipo <= 27)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        switch (input.tipo)
                        {
                            case 20:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByExt = 65535;
                                break;
                            case 21:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByPreExt = 65535;
                                break;
                            case 22:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByAutoExt = 65535;
                                break;
                            case 23:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByManualExt = 65535;
                                break;
                            case 24:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByManualStop = 65535;
                                break;
                            case 25:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByExternalStop = 65535;
                                break;
                            case 26:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByFault = 65535;
                                break;
                            case 27:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupToExt = 65535;
                                break;
                        }
                    }
                    else
                    {
                        switch (input.tipo)
                        {
                            case 20:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExt = 65535;
                                break;
                            case 21:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByPreExt = 65535;
                                break;
                            case 22:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByAutoExt = 65535;
                                break;
                            case 23:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualExt = 65535;
                                break;
                            case 24:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualStop = 65535;
                                break;
                            case 25:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExternalStop = 65535;
                                break;
                            case 26:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByFault = 65535;
                                break;
                            case 27:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupToExt = 65535;
                                break;
                        }
                    }
                }
                else if (input.tipo == 50)
                {
                    // Evacuation fields are shared with the standard path. Only the group
                    // membership lists differ between the two versions.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EvacZonePrg[input.indice].EvacGroups = 65535;
                    }
                    else
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[input.indice].EvacGroups = 65535;
                    }
                }
                else if (input.tipo == 51)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EndMsgGroups = 65535;
                    }
                    else
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EndMsgGroups = 65535;
                    }
                }
                else if (input.tipo >= 110 && input.tipo <= 119)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-ULTRA")
                    {
                        switch (input.tipo)
                        {
                            case 110:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].SilenceInGroups = 65535;
                                break;
                            case 111:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].OffDIalerInGroups = 65535;
                                break;
                            case 112:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ResetInGroups = 65535;
                                break;
                            case 113:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].TestDialerInGroups = 65535;
                                break;
                            case 114:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ExtinguishmentOutGroups = 65535;
                                break;
                            case 115:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].SilenceOutGroups = 65535;
                                break;
                            case 116:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].OffDialerOutGroups = 65535;
                                break;
                            case 117:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].DialerOnOutGroups = 65535;
                                break;
                            case 118:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].FaultOutGroups = 65535;
                                break;
                            case 119:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ResetOutGroups = 65535;
                                break;
                        }
                    }
                }
                else if (input.tipo == 150)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InimEvacPrg.EvacZonePrg[input.indice].EvacGroups = 65535;
                }
                else if (input.tipo == 151)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InimEvacPrg.EndMsgGroups = 65535;
                }
            }
        }

        /// <summary>
        /// Clears uscitaInGruppi and then adds the index of every standard group, from 0 to 999,
        /// whose GroupOUT list holds elem. Each group is added at most once. The delete and add
        /// paths use the count and the first entry to decide how group 0 is handled.
        /// </summary>
        private void trovaGruppiUscitePresente(ref List<int> uscitaInGruppi, AnchiseGeneral.T_GroupList_OUT elem)
        {
            uscitaInGruppi.Clear();
            for (int i = 0; i < 1000; i++)
            {
                foreach (AnchiseGeneral.T_GroupList_OUT v in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupOUT)
                {
                    // Exact match according to the element type's Equals. break moves on to the
                    // next group, so duplicates within one group count once.
                    if (v.Equals(elem))
                    {
                        uscitaInGruppi.Add(i);
                        break;
                    }

                    // For tipo 2 lines, a match on panel, tipo and index alone also counts,
                    // whatever the loop, module, protocol and device type are.
                    if (elem.A_tipo_OUT == 2 && v.A_tipo_OUT == 2)
                    {
                        if (v.A_panel_OUT == elem.A_panel_OUT && v.A_tipo_OUT == elem.A_tipo_OUT && v.indice_OUT == elem.indice_OUT)
                        {
                            uscitaInGruppi.Add(i);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// IAS version over groups 0 to 239. It uses only the exact Equals match, with no loose
        /// tipo 2 rule.
        /// </summary>
        private void trovaGruppiUscitePresenteIAS(ref List<int> uscitaInGruppi, AnchiseGeneral.T_GroupList_OUT elem)
        {
            uscitaInGruppi.Clear();
            for (int i = 0; i < 240; i++)
            {
                foreach (AnchiseGeneral.T_GroupList_OUT v in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[i].GroupOUT)
                {
                    if (v.Equals(elem))
                    {
                        uscitaInGruppi.Add(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds the line described by _Main.pubCommnLine to MyGrupList[myGruppo], either as input
        /// or as output depending on the _inout parameter, which hides the field of the same name.
        /// Nothing is added if an equal entry is already in that group.
        /// </summary>
        public void AggiungiIngressoUscitaSingolo(int myGruppo, int indice, int _inout)
        {
            // indice of -1 means no line is chosen, and both branches are skipped.
            if ((indice != -1) && (_inout == 0))
            {
                IngressoUscite input = _Main.pubCommnLine;
                AnchiseGeneral.T_GroupList_IN linea;
                linea = new AnchiseGeneral.T_GroupList_IN();
                linea.A_panel_IN = _A[1];
                linea.A_tipo_IN = input.tipo;
                linea.Loop_IN = input.loopOnModulo;
                linea.Modulo_IN = input.loopModulo;
                linea.indice_IN = input.indice;
                linea.protocollo_IN = input.protocollo;
                linea.commontype_IN = input.tipoDevice;

                // The list is searched before adding, so repeated commits of the same group leave
                // a single entry.
                bool inElenco = false;
                foreach (AnchiseGeneral.T_GroupList_IN v in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN)
                {
                    if (v.Equals(linea))
                    {
                        inElenco = true;
                        break;
                    }
                }

                if (inElenco == false)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(linea);
            }

            if ((indice != -1) && (_inout == 1))
            {
                IngressoUscite input = _Main.pubCommnLine;
                AnchiseGeneral.T_GroupList_OUT linea;
                linea = new AnchiseGeneral.T_GroupList_OUT();
                linea.A_panel_OUT = _A[1];
                linea.A_tipo_OUT = input.tipo;
                linea.Loop_OUT = input.loopOnModulo;
                linea.Modulo_OUT = input.loopModulo;
                linea.indice_OUT = input.indice;
                linea.protocollo_OUT = input.protocollo;
                linea.commontype_OUT = input.tipoDevice;

                bool inElenco = false;
                List<int> uscitaInGruppi = new List<int>();
                // When the line's only output group is group 0, it is taken out of group 0 before
                // being added to myGruppo. Example: a line in group 0 only, added to group 5, ends
                // up in group 5 only. A line in groups 0 and 3 stays in group 0.
                trovaGruppiUscitePresente(ref uscitaInGruppi, linea);
                if (uscitaInGruppi.Count == 1)
                    if (uscitaInGruppi[0] == 0)
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[0].GroupOUT.Remove(linea);
                
                // This check runs after any removal from group 0. If myGruppo is 0, a line just
                // removed from group 0 is therefore added back.
                foreach (AnchiseGeneral.T_GroupList_OUT v in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT)
                {
                    if (v.Equals(linea))
                    {
                        inElenco = true;
                        break;
                    }
                }

                if (inElenco == false)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(linea);
            }
        }

        /// <summary>
        /// IAS copy of AggiungiIngressoUscitaSingolo working on MyGrupListIAS, with the same
        /// duplicate check and the same group-0 hand-over for outputs.
        /// </summary>
        public void AggiungiIngressoUscitaSingoloIAS(int myGruppo, int indice, int _inout)
        {
            if ((indice != -1) && (_inout == 0))
            {
                IngressoUscite input = _Main.pubCommnLine;
                AnchiseGeneral.T_GroupList_IN linea;
                linea = new AnchiseGeneral.T_GroupList_IN();
                linea.A_panel_IN = _A[1];
                linea.A_tipo_IN = input.tipo;
                linea.Loop_IN = input.loopOnModulo;
                linea.Modulo_IN = input.loopModulo;
                linea.indice_IN = input.indice;
                linea.protocollo_IN = input.protocollo;
                linea.commontype_IN = input.tipoDevice;

                bool inElenco = false;
                foreach (AnchiseGeneral.T_GroupList_IN v in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN)
                {
                    if (v.Equals(linea))
                    {
                        inElenco = true;
                        break;
                    }
                }

                if (inElenco == false)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupIN.Add(linea);
            }

            if ((indice != -1) && (_inout == 1))
            {
                IngressoUscite input = _Main.pubCommnLine;
                AnchiseGeneral.T_GroupList_OUT linea;
                linea = new AnchiseGeneral.T_GroupList_OUT();
                linea.A_panel_OUT = _A[1];
                linea.A_tipo_OUT = input.tipo;
                linea.Loop_OUT = input.loopOnModulo;
                linea.Modulo_OUT = input.loopModulo;
                linea.indice_OUT = input.indice;
                linea.protocollo_OUT = input.protocollo;
                linea.commontype_OUT = input.tipoDevice;

                bool inElenco = false;
                List<int> uscitaInGruppi = new List<int>();
                trovaGruppiUscitePresenteIAS(ref uscitaInGruppi, linea);
                // The group-0 hand-over uses the IAS search, so only IAS groups 0 to 239 are
                // counted.
                if (uscitaInGruppi.Count == 1)
                    if (uscitaInGruppi[0] == 0)
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[0].GroupOUT.Remove(linea);

                foreach (AnchiseGeneral.T_GroupList_OUT v in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupOUT)
                {
                    if (v.Equals(linea))
                    {
                        inElenco = true;
                        break;
                    }
                }

                if (inElenco == false)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS[myGruppo].GroupOUT.Add(linea);
            }
        }

        /// <summary>
        /// Returns the line's current head index into the group chain, read from the configuration
        /// field chosen by the form's _inout and pubCommnLine.tipo. The grid reload starts its walk
        /// from this value.
        /// </summary>
        public int IndiceListGroup(int inOut)
        {
            // If the tipo has no case, indice stays 0, so the reload walks the chain starting at
            // entry 0.
            int indice = 0;

            if (_inout == 0)
            {
                // Input side: reads InputGroups fields, or PanelOnly fields for tipo 20 to 26 and
                // 30 to 36. Loop devices are indexed by _A[5] here, while the removal code uses
                // indiceCommonline.
                switch (_Main.pubCommnLine.tipo)
                {
                    case 1:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.InputGroups;
                        break;
                    case 2:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.InputGroups;
                        break;
                    case 4:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].InputGroups;
                        break;
                    case 6:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].LinePrg[_A[5]].InputGroups;
                        break;
                    case 7:
                        // Arbitraggio chooses between Equation and EquationIAS. For any other
                        // value, indice stays 0.
                        if (Arbitraggio == 0)
                            indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[_Main.pubCommnLine.indice].InputGroups;
                        else if (Arbitraggio == 1)
                            indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[_Main.pubCommnLine.indice].InputGroups;
                        break;
                    case 30:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByExt;
                        break;
                    case 31:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByPreExt;
                        break;
                    case 32:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByAutoExt;
                        break;
                    case 33:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByManualExt;
                        break;
                    case 34:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByManualStop;
                        break;
                    case 35:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByExternalStop;
                        break;
                    case 36:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupByFault;
                        break;
                    // tipo 20 to 26 read Extinguish[_A[3]] on PRAESIDIA models and
                    // ExtinguishCompact on every other model. There is no Panel.Model bit check
                    // here.
                    case 20:
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByExt;
                        }
                        else
                        {
                            indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExt;
                        }
                        break;
                    case 21:
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByPreExt;
                        }
                        else
                        {
                            indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByPreExt;
                        }
                        break;
                    case 22:
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByAutoExt;
                        }
                        else
                        {
                            indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByAutoExt;
                        }
                        break;
                    case 23:
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByManualExt;
                        }
                        else
                        {
                            indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualExt;
                        }
                        break;
                    case 24:
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByManualStop;
                        }
                        else
                        {
                            indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualStop;
                        }
                        break;
                    case 25:
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByExternalStop;
                        }
                        else
                        {
                            indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExternalStop;
                        }
                        break;
                    case 26:
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByFault;
                        }
                        else
                        {
                            indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByFault;
                        }
                        break;
                    case 100:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.EvacuateMode.InputGroups;
                        break;
                    case 110:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].SilenceInGroups;
                        break;
                    case 111:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].OffDIalerInGroups;
                        break;
                    case 112:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ResetInGroups;
                        break;
                    case 113:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].TestDialerInGroups;
                        break;
                    case 114:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ExtinguishmentOutGroups;
                        break;
                    case 115:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].SilenceOutGroups;
                        break;
                    case 116:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].OffDialerOutGroups;
                        break;
                    case 117:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].DialerOnOutGroups;
                        break;
                    case 118:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].FaultOutGroups;
                        break;
                    case 119:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ResetOutGroups;
                        break;
                    case 60:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[_Main.pubCommnLine.indice].CommonLinePrg.InputGroups;
                        break;
                }
            }
            else if (_inout == 1)
            {
                // Output side: reads OutputGroup, PanelOnly.GroupToExt, evacuation or Smart485
                // fields. tipo 50, 150 and 61 are indexed by pubCommnLine.indice.
                switch (_Main.pubCommnLine.tipo)
                {
                    case 1:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.OutputGroup;
                        break;
                    case 2:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.OutputGroup;
                        break;
                    case 3:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].RelePrg[_A[5]].OutputGroup;
                        break;
                    case 4:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].OutputGroup;
                        break;
                    case 5:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.OutputGroup;
                        break;
                    case 6:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].LinePrg[_A[5]].OutputGroup;
                        break;
                    case 37:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].PanelOnly.GroupToExt;
                        break;
                    case 27:
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupToExt;
                        }
                        else
                        {
                            indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupToExt;
                        }
                        break;
                    case 50:
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EvacZonePrg[_Main.pubCommnLine.indice].EvacGroups;
                        }
                        else
                        {
                            indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[_Main.pubCommnLine.indice].EvacGroups;
                        }
                        break;
                    case 51:
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EndMsgGroups;
                        }
                        else
                        {
                            indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EndMsgGroups;
                        }
                        break;
                    // The Smart485 fields are read without the model check that the removal code
                    // applies before resetting them.
                    case 110:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].SilenceInGroups;
                        break;
                    case 111:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].OffDIalerInGroups;
                        break;
                    case 112:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ResetInGroups;
                        break;
                    case 113:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].TestDialerInGroups;
                        break;
                    case 114:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ExtinguishmentOutGroups;
                        break;
                    case 115:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].SilenceOutGroups;
                        break;
                    case 116:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].OffDialerOutGroups;
                        break;
                    case 117:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].DialerOnOutGroups;
                        break;
                    case 118:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].FaultOutGroups;
                        break;
                    case 119:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[0].ResetOutGroups;
                        break;
                    case 150:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InimEvacPrg.EvacZonePrg[_Main.pubCommnLine.indice].EvacGroups;
                        break;
                    case 151:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InimEvacPrg.EndMsgGroups;
                        break;
                    case 61:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[_Main.pubCommnLine.indice].CommonLinePrg.OutputGroup;
                        break;
                    case 62:
                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.CommonLinePrg.OutputGroup;
                        break;
                    case 70:
                        // Same three-per-module split as in the removal code, applied to
                        // pubCommnLine.indice. Example: 5 gives module 1, output 2.
                        int c = _Main.pubCommnLine.indice;
                        int moduloC = 0;
                        int indiceC = 0;

                        if (c < 3)
                        {
                            moduloC = 0;
                            indiceC = c;
                        }
                        else if (c > 2 && c < 6)
                        {
                            moduloC = 1;
                            indiceC = c % 3;
                        }
                        else if (c > 5 && c < 9)
                        {
                            moduloC = 2;
                            indiceC = c % 3;
                        }
                        else if (c > 8)
                        {
                            moduloC = 3;
                            indiceC = c % 3;
                        }

                        indice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmartLevel[moduloC].Outputs[indiceC].OutputGroup;
                        break;
                }
            }


            // A return value of 65535 makes the next CaricaListaGruppi call show an empty grid.
            return indice;
        }

        #endregion Metodi

        #region Eventi

        /// <summary>
        /// The form has KeyPreview enabled, so Escape closes it through btnEsci_Click even when a
        /// child control has focus.
        /// </summary>
        private void FormGroupList_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape) btnEsci_Click(sender, e);
        }

        #endregion Eventi
    }
}
