/*
 * Shows the terminals of one node, of one kind (zone, input or output), in a read-only grid, and
 * turns clicks on that grid into terminal editing or group assignment. The constructor copies the
 * locator array: its elements 0 and 1 select the cluster and node in the global RAM structure, and
 * element 3 picks which of the three builders fills the grid. Each builder scans 71 terminal slots
 * and keeps those whose configured type matches and whose expansion block is active. It writes one
 * row per kept terminal and tags the row with the terminal index. Clicking the edit column records
 * that index and asks the main form to open the terminal programming control. Clicking the group
 * column opens a modal group dialog and then rebuilds the grid; Load and Paint reapply the fixed
 * widths of the first and last columns that each rebuild loses.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucMicroZone : UserControl
    {
        /// <summary>
        /// Main form this control reads its globals from and asks to switch controls; set once in
        /// the constructor.
        /// </summary>
        public FormMain _Main;
        public int _tipoCline = 0;
        public ucCabinet[] Cabinet = new PanelAnchise.ucCabinet[4];
        public bool AggiornaStruttura = true;
        public bool[] IsFull = new bool[4];
        /// <summary>
        /// Replaced in the constructor by the main form's instance, so every CercaStringa call here
        /// reads the main form's StringheGlobali.
        /// </summary>
        public globaldatatype _DatiGlobali = new PanelAnchise.globaldatatype();
        /// <summary>
        /// Source of every value shown in the grid; the node in use is always
        /// LanCluster[_A[0]].Nodo[_A[1]].
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Terminal index of the last row a builder added, or of the last row whose edit cell was
        /// clicked.
        /// </summary>
        public int indiceCommonline = -1;
        /// <summary>
        /// Locator used by this control: element 0 indexes LanCluster, element 1 indexes Nodo,
        /// element 3 gives the grid kind, and element 5 is written when an edit cell is clicked.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// 0 builds the zone grid, 1 the input grid, 2 the output grid; CellClick also uses it to
        /// pick the group dialog and the builder to rerun.
        /// </summary>
        public int _type = 0;
        public int indiceExp = -1;

        /// <summary>
        /// A must have at least four elements for the _A[3] read below, and at least six for the
        /// _A[5] write in clickedCella.
        /// </summary>
        public ucMicroZone(ref FormMain Main,
                           ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale,
                           int[] A, int type)
        {
            // Must run before the builders, because they add rows to dgMicro and take icons from
            // imageList1.
            InitializeComponent();
            //Dati iniziali
            this._Main = Main;
            this._DatiGlobali = _Main._DatiGlobali;
            this._Ram_Globale = Ram_Globale;
            // Element-by-element copy, so the _A[5] write in clickedCella does not touch the
            // caller's array.
            this._A = new int[A.Length];
            for (int i = 0; i < A.Length; i++)
                this._A[i] = A[i];
            // Example: A = {0, 2, x, 1, ...} selects the input grid for node 2 of cluster 0; a
            // value other than 0, 1 or 2 leaves the grid with no columns at all.
            _type = _A[3];

            // Styling is applied before any columns exist; the builders then add columns to the
            // styled grid.
            ImpostaGrafica();
            //trasferisco la struttura a tabella 
            if (_type == 0)
                StructToFormZone(ref this.dgMicro);
            else if (_type == 1)
                StructToFormInput(ref this.dgMicro);
            else if (_type == 2)
                StructToFormOutput(ref this.dgMicro);
        }

        /// <summary>
        /// Sets default table styling on dgMicro through AnchiseGraphics and then asks for a
        /// repaint.
        /// </summary>
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultTable(dgMicro, true, false);
            // Refresh repaints at once and Invalidate queues one more paint; the Paint handler
            // sets column widths only once columns exist.
            this.Refresh();
            this.Invalidate();
        }

        /// <summary>
        /// STRUTTURA ZONE
        /// </summary>
        public void StructToFormZone(ref System.Windows.Forms.DataGridView dg)
        {
            // Builds the zone grid from terminals whose configured type is 3, with eight columns:
            // edit icon, number, terminal, label, mode, on action, off action and group icon.
            try
            {
                // Rows and columns are both cleared, so a rebuild from CellClick replaces the grid
                // instead of appending a second set of columns.
                dg.Rows.Clear();
                dg.Columns.Clear();

                // Column 0, named "_Edit"; CellClick finds it by this name and CellMouseEnter by
                // index 0.
                DataGridViewImageColumn dgTImage = new DataGridViewImageColumn();
                dgTImage.Name = "_Edit";
                dgTImage.HeaderText = "";
                dg.Columns.Add(dgTImage);

                // Header texts come from the string table; the first argument is the column name,
                // which the click handlers match for "_Edit" and "_GROUP".
                dg.Columns.Add("N°", StringheFunct.CercaStringa(520, _DatiGlobali.StringheGlobali, 106, true));
                dg.Columns.Add("_TERMINAL", StringheFunct.CercaStringa(520, _DatiGlobali.StringheGlobali, 100, true));
                dg.Columns.Add("_Label", StringheFunct.CercaStringa(520, _DatiGlobali.StringheGlobali, 101, true));
                dg.Columns.Add("Mode", StringheFunct.CercaStringa(520, _DatiGlobali.StringheGlobali, 102, true));
                dg.Columns.Add("ActionOn", StringheFunct.CercaStringa(520, _DatiGlobali.StringheGlobali, 104, true));
                dg.Columns.Add("ActionOff", StringheFunct.CercaStringa(520, _DatiGlobali.StringheGlobali, 105, true));
                // The "_GROUP" column is added last (index 7), so the width code that targets the
                // last column always sizes it to 100.
                DataGridViewImageColumn dgAuthoriz = new DataGridViewImageColumn();
                dgAuthoriz.HeaderText = StringheFunct.CercaStringa(520, _DatiGlobali.StringheGlobali, 103, true);
                dgAuthoriz.Name = "_GROUP";
                dg.Columns.Add(dgAuthoriz);

                //riempio la lista della morsettiera interna
                for (byte i = 0; i < 71; i++)
                {
                    //estraggo solo i morsetti di tipo 3 (zone)
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[i] == 3)
                    {
                        // Array positions match the column order above; position 0 is the edit
                        // icon and 7 the group icon.
                        object[] col = new object[8];
                        // The number shown is i + 1 for i below 10 and i itself from 10 on: i = 0
                        // shows 1, i = 9 shows 10, and i = 15 shows 15.
                        if (i < 10)
                        {
                            col[1] = (i + 1);
                        }
                        else
                        {
                            col[1] = (i);
                        }

                        // Slots 0–10 are always kept; slots 11–25, 26–40, 41–55 and 56–70 are kept
                        // only if ExpansionPrgs[0], [1], [2] or [3] respectively has a nonzero
                        // Type. Example: i = 30 is shown only when ExpansionPrgs[1].Type != 0.
                        bool add = false;
                        //Prog1
                        if (i >= 11 && i <= 25 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[0].Type != 0)
                        {
                            add = true;
                        }
                        //Prog2
                        else if (i >= 26 && i <= 40 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[1].Type != 0)
                        {
                            add = true;
                        }
                        //Prog3
                        else if (i >= 41 && i <= 55 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[2].Type != 0)
                        {
                            add = true;
                        }
                        //Prog4
                        else if (i >= 56 && i <= 70 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[3].Type != 0)
                        {
                            add = true;
                        }
                        else if (i < 11)
                        {
                            add = true;
                        }
                        if (add)
                        {
                            // Label comes straight from the terminal's CommonLinePrg; positions 2
                            // and 4 are string-table lookups.
                            col[3] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[i].CommonLinePrg.Label;
                            // The terminal text is looked up with key 100 + i, so slot 12 uses key
                            // 112.
                            col[2] = StringheFunct.CercaStringa(518, _DatiGlobali.StringheGlobali, 100 + i, true);
                            // The mode text is looked up with key 100 + Mode; a Mode of 3 uses key
                            // 103.
                            col[4] = StringheFunct.CercaStringa(517, _DatiGlobali.StringheGlobali, 100 + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[i].CommonLinePrg.Mode, true);
                            // OnActionID indexes the Action array of ActionOfAction[0]. 65535 is
                            // handled separately: the cell then gets a string-table text and no
                            // action label is read.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[i].CommonLinePrg.OnActionID != 65535)
                                col[5] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[0].Action[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[i].CommonLinePrg.OnActionID].Label;
                            else
                                col[5] = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 122, true);

                            // Same rule for OffActionID, written to the off-action cell.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[i].CommonLinePrg.OffActionID != 65535)
                                col[6] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[0].Action[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[i].CommonLinePrg.OffActionID].Label;
                            else
                                col[6] = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 122, true);

                            // When ControllaLivelloUser returns true, both branches below set the
                            // group cell to image 4 ("button_in_device.gif"), whatever InputGroups
                            // holds; otherwise the icon reflects the number of groups linked.
                            if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser) == true)
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[i].CommonLinePrg.InputGroups != 65535)
                                {
                                    indiceCommonline = i;
                                    col[7] = imageList1.Images[4];
                                }
                                else
                                {
                                    indiceCommonline = i;
                                    col[7] = imageList1.Images[4];
                                }
                            }
                            else
                            {
                                indiceCommonline = i;
                                // Counts the entries in the group chain that starts at this
                                // terminal's InputGroups.
                                int NumGruppi = CaricaNumGruppi(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[i].CommonLinePrg.InputGroups);

                                // 0 groups shows "group_no_select", exactly 1 shows
                                // "group_select_1", and 2 or more fall through to the last test
                                // and show "group_select_multi".
                                if (NumGruppi == 0)
                                    col[7] = imageList1.Images[0];
                                else if (NumGruppi == 1)
                                    col[7] = imageList1.Images[1];
                                else if (NumGruppi > 0)
                                    col[7] = imageList1.Images[2];
                            }
                            // Edit icon, image 6 ("button_edit.png").
                            col[0] = imageList1.Images[6];
                            dg.Rows.Add(col);
                            // The tag holds i, because indiceCommonline was set to i in every
                            // branch above; CellClick reads it back to know which terminal a row
                            // stands for.
                            dg.Rows[dg.Rows.Count - 1].Tag = indiceCommonline;
                            dg.Rows[dg.Rows.Count - 1].Cells[0].Style.BackColor = Color.Crimson;
                            dg.Rows[dg.Rows.Count - 1].Cells[7].Style.BackColor = Color.GreenYellow;
                        }
                    }
                }

                // Leaves no cell selected after the fill, so the grid does not open with a
                // highlighted cell.
                dg.ClearSelection();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Walks a linked list through the node's GrupList: each entry's NextGroup gives the index
        /// of the next one, and 65535 ends the chain. Example: id = 5, GrupList[5].NextGroup = 8,
        /// GrupList[8].NextGroup = 65535 returns 2; id = 65535 returns 0.
        /// </summary>
        public int CaricaNumGruppi(int id)
        {
            bool doLoop = true;
            int IDInp = id;
            int conta = 0;
            int contagruppi = 0;
            while (doLoop)
            {
                if (IDInp != 65535)
                {
                    int IdGroup = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[IDInp].GroupId;
                    contagruppi = contagruppi + 1;
                    IDInp = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[IDInp].NextGroup;
                }
                else
                    doLoop = false;
                // conta counts every pass, including the one that finds 65535, so at most 10000
                // passes run even if the chain loops back on itself.
                conta = conta + 1;
                if (conta >= 10000)
                    doLoop = false;
            }
            return contagruppi;
        }

        /// <summary>
        /// STRUTTURA INPUT
        /// </summary>
        public void StructToFormInput(ref System.Windows.Forms.DataGridView dg)
        {
            // Builds the input grid from terminals of configured type 1. It has seven columns: the
            // zone layout without the number column, and with a label header from a different
            // string-table key.
            try
            {
                dg.Rows.Clear();
                dg.Columns.Clear();
                DataGridViewImageColumn dgTImage = new DataGridViewImageColumn();
                dgTImage.Name = "_Edit";
                dgTImage.HeaderText = "";
                dg.Columns.Add(dgTImage);
                dg.Columns.Add("_TERMINAL", StringheFunct.CercaStringa(520, _DatiGlobali.StringheGlobali, 100, true));
                dg.Columns.Add("_Label", StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 110, true));
                dg.Columns.Add("Mode", StringheFunct.CercaStringa(520, _DatiGlobali.StringheGlobali, 102, true));
                dg.Columns.Add("ActionOn", StringheFunct.CercaStringa(520, _DatiGlobali.StringheGlobali, 104, true));
                dg.Columns.Add("ActionOff", StringheFunct.CercaStringa(520, _DatiGlobali.StringheGlobali, 105, true));
                DataGridViewImageColumn dgAuthoriz = new DataGridViewImageColumn();
                dgAuthoriz.HeaderText = StringheFunct.CercaStringa(520, _DatiGlobali.StringheGlobali, 103, true);
                dgAuthoriz.Name = "_GROUP";
                dg.Columns.Add(dgAuthoriz);

                //riempio la lista della morsettiera interna
                for (byte i = 0; i < 71; i++)
                {
                    //estraggo solo i morsetti di tipo 1 (ingressi)
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[i] == 1)
                    {
                        // Positions: 0 edit icon, 1 terminal, 2 label, 3 mode, 4 on action, 5 off
                        // action, 6 group icon.
                        object[] col = new object[7];
                        System.Windows.Forms.DataGridViewButtonCell button;
                        bool add = false;
                        //Prog1
                        if (i >= 11 && i <= 25 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[0].Type != 0)
                        {
                            add = true;
                        }
                        //Prog2
                        else if (i >= 26 && i <= 40 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[1].Type != 0)
                        {
                            add = true;
                        }
                        //Prog3
                        else if (i >= 41 && i <= 55 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[2].Type != 0)
                        {
                            add = true;
                        }
                        //Prog4
                        else if (i >= 56 && i <= 70 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[3].Type != 0)
                        {
                            add = true;
                        }
                        else if (i < 11)
                        {
                            add = true;
                        }
                        if (add)
                        {
                            // Same lookups as the zone grid, each shifted one position left
                            // because there is no number column.
                            col[1] = StringheFunct.CercaStringa(518, _DatiGlobali.StringheGlobali, 100 + i, true);
                            col[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[i].CommonLinePrg.Label;
                            col[3] = StringheFunct.CercaStringa(517, _DatiGlobali.StringheGlobali, 100 + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[i].CommonLinePrg.Mode, true);
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[i].CommonLinePrg.OnActionID != 65535)
                                col[4] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[0].Action[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[i].CommonLinePrg.OnActionID].Label;
                            else
                                col[4] = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 122, true);

                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[i].CommonLinePrg.OffActionID != 65535)
                                col[5] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[0].Action[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[i].CommonLinePrg.OffActionID].Label;
                            else
                                col[5] = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 122, true);

                            button = new DataGridViewButtonCell();
                            // Same rule as the zone grid: image 4 when the level check passes,
                            // otherwise an icon chosen by the InputGroups chain length.
                            if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser) == true)
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[i].CommonLinePrg.InputGroups != 65535)
                                {
                                    indiceCommonline = i;
                                    col[6] = imageList1.Images[4];
                                }
                                else
                                {
                                    indiceCommonline = i;
                                    col[6] = imageList1.Images[4];
                                }
                            }
                            else
                            {
                                indiceCommonline = i;
                                // Counts the InputGroups chain; 0, 1 and 2 or more give images 0,
                                // 1 and 2.
                                int NumGruppi = CaricaNumGruppi(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[i].CommonLinePrg.InputGroups);

                                if (NumGruppi == 0)
                                    col[6] = imageList1.Images[0];
                                else if (NumGruppi == 1)
                                    col[6] = imageList1.Images[1];
                                else if (NumGruppi > 0)
                                    col[6] = imageList1.Images[2];
                            }
                            // Edit icon in column 0; the group icon sits in column 6, the last
                            // one.
                            col[0] = imageList1.Images[6];
                            dg.Rows.Add(col);
                            // Tag holds the terminal slot i, read back by CellClick for both the
                            // edit and the group column.
                            dg.Rows[dg.Rows.Count - 1].Tag = indiceCommonline;
                            dg.Rows[dg.Rows.Count - 1].Cells[0].Style.BackColor = Color.Crimson;
                            // Column 6 is the "_GROUP" column of this layout.
                            dg.Rows[dg.Rows.Count - 1].Cells[6].Style.BackColor = Color.GreenYellow;
                        }
                    }
                }

                dg.ClearSelection();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// STRUTTURA OUTPUT
        /// </summary>
        public void StructToFormOutput(ref System.Windows.Forms.DataGridView dg)
        {
            // Builds the output grid from terminals of configured type 2. It has five columns
            // (edit icon, terminal, label, mode, group icon) and no action columns.
            try
            {
                dg.Rows.Clear();
                dg.Columns.Clear();
                DataGridViewImageColumn dgTImage = new DataGridViewImageColumn();
                dgTImage.Name = "_Edit";
                dgTImage.HeaderText = "";
                dg.Columns.Add(dgTImage);
                dg.Columns.Add("_TERMINAL", StringheFunct.CercaStringa(520, _DatiGlobali.StringheGlobali, 100, true));
                dg.Columns.Add("_Label", StringheFunct.CercaStringa(520, _DatiGlobali.StringheGlobali, 101, true));
                dg.Columns.Add("Mode", StringheFunct.CercaStringa(520, _DatiGlobali.StringheGlobali, 102, true));
                DataGridViewImageColumn dgAuthoriz = new DataGridViewImageColumn();
                dgAuthoriz.HeaderText = StringheFunct.CercaStringa(520, _DatiGlobali.StringheGlobali, 103, true);
                dgAuthoriz.Name = "_GROUP";
                dg.Columns.Add(dgAuthoriz);

                //riempio la lista della morsettiera interna
                for (byte i = 0; i < 71; i++)
                {
                    //estraggo solo i morsetti di tipo 2 (uscite)
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[i] == 2)
                    {
                        // Positions: 0 edit icon, 1 terminal, 2 label, 3 mode, 4 group icon.
                        object[] col = new object[5];
                        System.Windows.Forms.DataGridViewButtonCell cellaEdit;

                        bool add = false;
                        //Prog1
                        if (i >= 11 && i <= 25 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[0].Type != 0)
                        {
                            add = true;
                        }
                        //Prog2
                        else if (i >= 26 && i <= 40 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[1].Type != 0)
                        {
                            add = true;
                        }
                        //Prog3
                        else if (i >= 41 && i <= 55 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[2].Type != 0)
                        {
                            add = true;
                        }
                        //Prog4
                        else if (i >= 56 && i <= 70 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[3].Type != 0)
                        {
                            add = true;
                        }
                        else if (i < 11)
                        {
                            add = true;
                        }
                        if (add)
                        {
                            // Set before the branches, so the row tag is i on every path.
                            indiceCommonline = i;
                            col[1] = StringheFunct.CercaStringa(518, _DatiGlobali.StringheGlobali, 100 + i, true);
                            col[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[i].CommonLinePrg.Label;
                            col[3] = StringheFunct.CercaStringa(517, _DatiGlobali.StringheGlobali, 100 + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[i].CommonLinePrg.Mode, true);

                            cellaEdit = new DataGridViewButtonCell();
                            // When the level check passes the group cell shows image 5
                            // ("button_out_device.gif"); otherwise the icon reflects the
                            // OutputGroup chain length.
                            if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser) == true)
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[i].CommonLinePrg.OutputGroup != 65535)
                                {
                                    indiceCommonline = i;
                                    col[4] = imageList1.Images[5];
                                }
                                else
                                {
                                    indiceCommonline = i;
                                    col[4] = imageList1.Images[5];
                                }
                            }
                            else
                            {
                                indiceCommonline = i;
                                // Output rows count the chain starting at OutputGroup, not
                                // InputGroups.
                                int NumGruppi = CaricaNumGruppi(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[i].CommonLinePrg.OutputGroup);

                                if (NumGruppi == 0)
                                    col[4] = imageList1.Images[0];
                                else if (NumGruppi == 1)
                                    col[4] = imageList1.Images[1];
                                else if (NumGruppi > 0)
                                    col[4] = imageList1.Images[2];
                            }

                            // Edit icon in column 0; column 4 holds the group icon.
                            col[0] = imageList1.Images[6];
                            dg.Rows.Add(col);
                            dg.Rows[dg.Rows.Count - 1].Tag = indiceCommonline;
                            dg.Rows[dg.Rows.Count - 1].Cells[0].Style.BackColor = Color.Crimson;
                            // Both the edit and the group cell of output rows are coloured
                            // Crimson, while zone and input rows colour the group cell
                            // GreenYellow.
                            dg.Rows[dg.Rows.Count - 1].Cells[4].Style.BackColor = Color.Crimson;
                        }
                    }
                }

                dg.ClearSelection();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// ECCO L'EVENTO CHE PORTA ALL'AGGIORNAMENTO SIA DELLA LISTA CHE DEI DATI DELLA FORM
        /// </summary>
        private void clickedCella(int indx)
        {
            // Appends the current panelMainDock tag to _Main.percorso, then records the clicked
            // terminal and calls AggiungiControl.
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            indiceCommonline = indx;
            //prendo il riferimento tra la riga selezionata e l'array del CL
            _A[5] = indx;
            // Hands this control's locator array, with element 5 now set to the clicked terminal,
            // to the main form.
            _Main.A = _A;
            // Calls AggiungiControl with "ucTerminaliPrg", this control's name and the updated
            // locator.
            _Main.AggiungiControl("ucTerminaliPrg", "ucMicroZone", _A, false);
        }

        private void dgMicro_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The header row (RowIndex -1) is ignored. The edit column leads to clickedCella; the
            // group column opens the group dialog that matches _type.
            if (e.RowIndex != -1 && dgMicro.Columns[e.ColumnIndex].Name == "_Edit")
            {
                // The row tag is the terminal slot set by the builder; rows whose tag is not an
                // int are ignored.
                var val = dgMicro.Rows[e.RowIndex].Tag;
                if (val is int)
                {
                    int index = (int)val;
                    indiceCommonline = index;
                    clickedCella(index);
                }

            }
            else if (e.RowIndex != -1 && dgMicro.Columns[e.ColumnIndex].Name == "_GROUP" && _type == 2)
            {
                var val = this.dgMicro.Rows[e.RowIndex].Tag;
                if (val is int)
                {
                    int index = (int)val;
                    byte Arbitraggio = 0;
                    // Opens the output group dialog with 0 as its byte argument; the call blocks
                    // until the dialog closes.
                    ShowGroupOut(Arbitraggio, index);
                    // Rebuilding picks up any change the dialog made to OutputGroup. Because it
                    // recreates the columns, the widths of the first and last columns are set
                    // again just after.
                    StructToFormOutput(ref dgMicro);
                    dgMicro.Columns[0].Width = 25;
                    dgMicro.Columns[dgMicro.Columns.Count - 1].Width = 100;
                }
            }
            else if (e.RowIndex != -1 && dgMicro.Columns[e.ColumnIndex].Name == "_GROUP" && _type == 1)
            {
                var val = dgMicro.Rows[e.RowIndex].Tag;
                if (val is int)
                {
                    int index = (int)val;
                    byte Arbitraggio = 0;
                    // Input rows use the input group dialog and are rebuilt from the input
                    // builder.
                    ShowGroupIn(Arbitraggio, index);
                    StructToFormInput(ref dgMicro);
                    dgMicro.Columns[0].Width = 25;
                    dgMicro.Columns[dgMicro.Columns.Count - 1].Width = 100;
                }
            }
            else if (e.RowIndex != -1 && dgMicro.Columns[e.ColumnIndex].Name == "_GROUP" && _type == 0)
            {
                var val = dgMicro.Rows[e.RowIndex].Tag;
                if (val is int)
                {
                    int index = (int)val;
                    byte Arbitraggio = 0;
                    // Zone rows also use the input dialog, because the zone grid shows the
                    // InputGroups chain.
                    ShowGroupIn(Arbitraggio, index);
                    StructToFormZone(ref dgMicro);
                    dgMicro.Columns[0].Width = 25;
                    dgMicro.Columns[dgMicro.Columns.Count - 1].Width = 100;
                }
            }
        }

        /// <summary>
        /// Fills the main form's pubCommnLine with this terminal's slot and type, then opens a
        /// modal FormGroupList that starts from the terminal's OutputGroup chain.
        /// </summary>
        public void ShowGroupOut(byte Arbitraggio, int indo)
        {
            int IterGruppi = 0;
            // Head index of the terminal's output group chain; 65535 when the chain is empty.
            IterGruppi = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indo].CommonLinePrg.OutputGroup;
            // These pubCommnLine fields are set before the dialog opens, so values left by an
            // earlier dialog do not carry over; the output path uses tipo 61.
            _Main.pubCommnLine.cabinet = 0;
            _Main.pubCommnLine.loopModulo = 0;
            _Main.pubCommnLine.loopOnModulo = 0;
            _Main.pubCommnLine.indice = indo;
            _Main.pubCommnLine.tipo = 61;
            _Main.pubCommnLine.protocollo = 0;
            // The device type passed on is the configured terminal type, 2 for rows of the output
            // grid.
            _Main.pubCommnLine.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[indo];
            // Takes the RAM structure by ref, the head of the chain and the main form; 1 is passed
            // here where ShowGroupIn passes 0.
            FormGroupList GroupForm = new FormGroupList(ref _Ram_Globale, this._DatiGlobali, IterGruppi, 1, _Main, Arbitraggio);
            GroupForm._A = _A;
            GroupForm.indiceCommonline = indo;
            GroupForm.Location = new System.Drawing.Point(dgMicro.Left, dgMicro.Top);
            // ShowDialog blocks, so the reads below see whatever the dialog left in OutputGroup.
            GroupForm.ShowDialog();
            // Stores the chain head after the dialog, as text, in the grid's Text property.
            dgMicro.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indo].CommonLinePrg.OutputGroup);
            IterGruppi = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indo].CommonLinePrg.OutputGroup;
        }

        /// <summary>
        /// Input counterpart of ShowGroupOut, used by zone and input rows: it starts from
        /// InputGroups, sets tipo 60 and passes 0 where the output path passes 1.
        /// </summary>
        private void ShowGroupIn(byte Arbitraggio, int indiceCommonLine)
        {
            int IterGruppi = 0;
            IterGruppi = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonLine].CommonLinePrg.InputGroups;
            _Main.pubCommnLine.cabinet = 0;
            _Main.pubCommnLine.loopModulo = 0;
            _Main.pubCommnLine.loopOnModulo = 0;
            _Main.pubCommnLine.indice = indiceCommonLine;
            _Main.pubCommnLine.tipo = 60;
            _Main.pubCommnLine.protocollo = 0;
            // Device type is the configured terminal type: 3 for zone rows, 1 for input rows.
            _Main.pubCommnLine.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[indiceCommonLine];
            FormGroupList GroupForm = new FormGroupList(ref _Ram_Globale, this._DatiGlobali, IterGruppi, 0, _Main, Arbitraggio);
            GroupForm._A = _A;
            GroupForm.indiceCommonline = indiceCommonLine;
            GroupForm.indiceCommonline = 0;
            GroupForm.Location = new System.Drawing.Point(dgMicro.Left, dgMicro.Top);
            // Modal; the caller rebuilds the grid only after this returns.
            GroupForm.ShowDialog();
            // Stores the InputGroups chain head left by the dialog, as text, in the grid's Text
            // property.
            dgMicro.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonLine].CommonLinePrg.InputGroups);
            IterGruppi = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonLine].CommonLinePrg.InputGroups;
        }

        /// <summary>
        /// Shows a hand cursor over the two clickable columns, column 0 (edit) and "_GROUP", and
        /// the default cursor elsewhere.
        /// </summary>
        private void dgMicro_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Entering a header cell leaves the cursor as it was.
            if (e.RowIndex != -1)
            {
                if (e.ColumnIndex == 0)
                {
                    dgMicro.Cursor = Cursors.Hand;
                }
                else if (dgMicro.Columns[e.ColumnIndex].Name == "_GROUP")
                {
                    dgMicro.Cursor = Cursors.Hand;
                }
                else
                {
                    dgMicro.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Once the constructor's builder has created columns, gives column 0 a width of 25 and the
        /// group column a width of 100.
        /// </summary>
        private void ucMicroZone_Load(object sender, EventArgs e)
        {
            // Guards the case where _type matched no builder and the grid has no columns.
            if (dgMicro.Columns.Count > 0)
            {
                dgMicro.Columns[0].Width = 25;
                dgMicro.Columns[dgMicro.Columns.Count - 1].Width = 100;
            }

        }

        /// <summary>
        /// Runs on every repaint and reapplies the same two widths, so they hold after any rebuild
        /// or layout change; a grid without columns is skipped.
        /// </summary>
        private void ucMicroZone_Paint(object sender, PaintEventArgs e)
        {
            if (dgMicro.Columns.Count > 0)
            {
                dgMicro.Columns[0].Width = 25;
                dgMicro.Columns[dgMicro.Columns.Count - 1].Width = 100;
            }

        }
    }
}
