/*
 * Fills the property form's secondary combo boxes with labels read from the in-memory panel
 * configuration, and sets which register fields are visible. A register choice in cmbRegistro goes
 * through updateComboBoxes. That method either applies a fixed visibilitaMask value or calls
 * CaricaCommonLine, or the zone, group and audio fillers, to bind cmbCommonLine or cmbNum to a
 * two-column DataTable built from _Ram_Globale for the resolved panel. Choosing a common line or a
 * number then picks a mask from the register code together with the row's value or position; for
 * register 1001 it also chains into RiempiComboPoint to list devices. The handlers rely on the row
 * order and value numbering that CaricaCommonLine lays down, so the two must change together.
 */
using System;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    public partial class frmPropertyObject : Form
    {
        // ########################
        // Riempi combo CommonLine
        // ########################
        public void CaricaCommonLine(ref ComboBox cb, int tipo, byte Panel)
        {
            // Builds a DataSet whose first table is bound to the combo at the end. Both columns
            // are typed String, so the integer codes added below are stored as text. SelectedValue
            // later yields these strings, and Convert.ToInt32 parses them back.
            System.Data.DataSet DS = new System.Data.DataSet();
            DS.Tables.Add();
            // Valore is the code returned through SelectedValue and Descrizione is the text shown;
            // the column names must match the DisplayMember and ValueMember set after the switch.
            DS.Tables[0].Columns.Add(new System.Data.DataColumn("Valore", System.Type.GetType("System.String")));
            DS.Tables[0].Columns.Add(new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String")));
            object[] o = new object[2];
            int indice = 0;
            // tipo selects which hardware family is listed. A code with no case leaves the table
            // with columns but no rows, so the combo is still rebound, just to an empty list.
            switch (tipo)
            {
                // Loop lines come from eight module slots with two loops each. The value packs
                // both as module*2+loop, so module 3 loop 1 gives 7, which the common-line handler
                // splits back with /2 and %2.
                case 1001:
                    indice = 1001;
                    for (int i = 0; i < 8; i++)
                    {
                        // Only modules whose enrolled flag equals 1 add rows. A skipped module
                        // leaves a gap in the value sequence instead of renumbering the modules
                        // after it.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            for (int j = 0; j < 2; j++)
                            {
                                // Every row gets a new two-element array holding the Valore then
                                // the Descrizione entry.
                                o = new object[2];
                                o[0] = i * 2 + j;
                                o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].LoopModulePrg[i].LoopPrg[j].Label;
                                DS.Tables[0].Rows.Add(o);
                            }
                    }
                    break;
                // NAC outputs are listed per board for full models; the micro model takes the
                // fixed-terminal branch below instead.
                case 900:
                    indice = 900;
                    // PRAESIDIA non ha schede NAC di default
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO")
                    {
                        // Up to sixteen NAC boards are scanned, and each enrolled one adds four
                        // rows spread over two values. Board i gives 900+2i for outputs 0 and 1
                        // and 901+2i for outputs 2 and 3, so board 3 lists 906, 906, 907, 907.
                        for (byte i = 0; i < 16; i++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].NacsModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                indice = 900 + i * 2;
                                for (byte j = 0; j < 4; j++)
                                {
                                    // The bump before output 2 moves the second pair onto the next
                                    // value. Because every board adds exactly four rows, a row's
                                    // SelectedIndex parity always matches its output parity in the
                                    // selection handler.
                                    if (j == 2)
                                        indice++;
                                    o = new object[2];
                                    o[0] = indice;
                                    // The display text is the output's label, a space, and the
                                    // string AnchiseFunction.CreaStringInOUtIAS returns for this
                                    // board index and output index.
                                    o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].NacsModule[i].NacPrg[j].CommonLinePrg.Label
                                               + " " + AnchiseFunction.CreaStringInOUtIAS(_Ram_Globale, _DatiGlobali, _A, 2, i, 0, j);
                                    DS.Tables[0].Rows.Add(o);
                                }
                            }
                        }
                    }
                    else
                    {
                        // The micro model lists its own outputs from the fixed TerminalPrg slots
                        // 8, 9 and 10 with values 0 to 2. It then adds one row for each expansion
                        // whose Type is nonzero, from slots 25, 40, 55 and 70 with values 3 to 6.
                        o = new object[2];
                        o[0] = 0;
                        o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalPrg[8].CommonLinePrg.Label; // nac 1
                        DS.Tables[0].Rows.Add(o);
                        o = new object[2];
                        o[0] = 1;
                        o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalPrg[9].CommonLinePrg.Label; // nac 2
                        DS.Tables[0].Rows.Add(o);
                        o = new object[2];
                        o[0] = 2;
                        o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalPrg[10].CommonLinePrg.Label; // nac 3
                        DS.Tables[0].Rows.Add(o);
                        // The expansion checks are independent. With only expansion 2 present, the
                        // list holds values 0, 1, 2 and 5.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[0].Type != 0)
                        {
                            o = new object[2];
                            o[0] = 3;
                            o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalPrg[25].CommonLinePrg.Label; // nac 4
                            DS.Tables[0].Rows.Add(o);
                        }
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[1].Type != 0)
                        {
                            o = new object[2];
                            o[0] = 4;
                            o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalPrg[40].CommonLinePrg.Label; // nac 5
                            DS.Tables[0].Rows.Add(o);
                        }
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[2].Type != 0)
                        {
                            o = new object[2];
                            o[0] = 5;
                            o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalPrg[55].CommonLinePrg.Label; // nac 6
                            DS.Tables[0].Rows.Add(o);
                        }
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[3].Type != 0)
                        {
                            o = new object[2];
                            o[0] = 6;
                            o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalPrg[70].CommonLinePrg.Label; // nac 7
                            DS.Tables[0].Rows.Add(o);
                        }
                    }

                    break;

                // Register 720 scans TerminalPrg 0 to 70. It lists base terminals 0 to 3 plus
                // eight terminals for each expansion with a nonzero Type (11-18, 26-33, 41-48,
                // 56-63), and each row's value is the terminal number itself.
                case 720:
                    indice = 720;
                    for (byte i = 0; i < 71; i++)
                    {
                        bool inserito = false;
                        // The expansion ranges are tested before i < 4, but the ranges do not
                        // overlap, so the order does not change which terminals appear. With no
                        // expansion present the list holds just terminals 0 to 3.
                        if (i >= 11
                            && i <= 18
                            && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[0].Type != 0)// praesidia 16
                        {
                            inserito = true;
                            indice = 722 + ((i - 11) % 2);
                            o = new object[2];
                            // The Valore stored is the terminal index i, which
                            // cmbNum_SelectionChangeCommitted maps back to a pair position.
                            o[0] = i;
                            o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label;
                            DS.Tables[0].Rows.Add(o);
                        }
                        else if (i >= 26
                                 && i <= 33
                                 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[1].Type != 0)
                        {
                            inserito = true;
                            indice = 726 + ((i - 26) % 2);
                            o = new object[2];
                            o[0] = i;
                            o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label;
                            DS.Tables[0].Rows.Add(o);
                        }
                        else if (i >= 41
                                 && i <= 48
                                 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[2].Type != 0)
                        {
                            inserito = true;
                            indice = 730 + ((i - 41) % 2);
                            o = new object[2];
                            o[0] = i;
                            o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label;
                            DS.Tables[0].Rows.Add(o);
                        }
                        else if (i >= 56
                                 && i <= 63
                                 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[3].Type != 0)// praesidia 16
                        {
                            inserito = true;
                            indice = 734 + ((i - 41) % 2);
                            o = new object[2];
                            o[0] = i;
                            o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label;
                            DS.Tables[0].Rows.Add(o);
                        }
                        else if (i < 4)
                        {
                            inserito = true;
                            indice = 720 + (i % 2);
                            o = new object[2];
                            o[0] = i;
                            o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label;
                            DS.Tables[0].Rows.Add(o);
                        }
                    }

                    break;
                case 738:
                    // Register 738 scans the same 71 terminals but lists a different set.
                    // Terminals 4 to 8 always appear, plus six terminals for each expansion with a
                    // nonzero Type: 19-24, 34-39, 49-54 and 64-69.
                    for (byte i = 0; i < 71; i++)
                    {
                        bool inserito = false;
                        if (i >= 19
                            && i <= 24
                            && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[0].Type != 0) // praesidia 16                     
                        {
                            inserito = true;
                            indice = 740 + ((i - 19) % 2);
                            o = new object[2];
                            o[0] = i;
                            o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label;
                            DS.Tables[0].Rows.Add(o);
                        }
                        else if (i >= 34
                                 && i <= 39
                                 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[1].Type != 0)
                        {
                            inserito = true;
                            indice = 743 + ((i - 34) % 2);
                            o = new object[2];
                            o[0] = i;
                            o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label;
                            DS.Tables[0].Rows.Add(o);
                        }
                        else if (i >= 49
                                 && i <= 54
                                 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[2].Type != 0)
                        {
                            inserito = true;
                            indice = 746 + ((i - 49) % 2);
                            o = new object[2];
                            o[0] = i;
                            o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label;
                            DS.Tables[0].Rows.Add(o);
                        }
                        else if (i >= 64
                                 && i <= 69
                                 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[3].Type != 0) // praesidia 16
                        {
                            inserito = true;
                            indice = 749 + ((i - 64) % 2);
                            o = new object[2];
                            o[0] = i;
                            o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label;
                            DS.Tables[0].Rows.Add(o);
                        }
                        else if (i >= 4 && i <= 8)
                        {
                            inserito = true;
                            indice = 738 + ((i - 4) % 2);
                            o = new object[2];
                            // Base terminals are stored shifted down by four, so terminal 4 has
                            // value 0 and terminal 8 has value 4. Expansion terminals keep their
                            // own numbers, so the two groups never share a value.
                            o[0] = i - 4;
                            o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label;
                            DS.Tables[0].Rows.Add(o);
                        }
                    }

                    break;
                // Power-supply outputs come from up to four supplies, three rows each, numbered so
                // that neighbouring supplies share one value. Supply 0 lists 964, 964, 965; supply
                // 1 lists 965, 966, 966; supply 2 lists 967, 967, 968; supply 3 lists 968, 969,
                // 969.
                case 964:
                    indice = 964;
                    // Each supply block is gated on its own enrolled flag and adds exactly three
                    // rows. This keeps SelectedIndex % 3 equal to the row's place in its block,
                    // which the common-line handler depends on.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[0].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        o = new object[2];
                        o[0] = indice;
                        o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[0].NacPrg[0].CommonLinePrg.Label;
                        DS.Tables[0].Rows.Add(o);
                        o = new object[2];
                        o[0] = indice;
                        o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[0].NacPrg[1].CommonLinePrg.Label;
                        DS.Tables[0].Rows.Add(o);
                        o = new object[2];
                        o[0] = indice + 1;
                        o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[0].NacPrg[2].CommonLinePrg.Label;
                        DS.Tables[0].Rows.Add(o);
                    }
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[1].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        // indice is reset from a literal for each supply, so a missing earlier
                        // supply does not shift the values of later ones.
                        indice = 965;
                        o = new object[2];
                        o[0] = indice;
                        o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[1].NacPrg[0].CommonLinePrg.Label;
                        DS.Tables[0].Rows.Add(o);
                        o = new object[2];
                        // The pre-increment makes supplies 1 and 3 keep the base value only on
                        // their first row and use base+1 on the second and third. Supplies 0 and 2
                        // instead repeat the base and put base+1 on the third row.
                        o[0] = ++indice;
                        o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[1].NacPrg[1].CommonLinePrg.Label;
                        DS.Tables[0].Rows.Add(o);
                        o = new object[2];
                        o[0] = indice;
                        o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[1].NacPrg[2].CommonLinePrg.Label;
                        DS.Tables[0].Rows.Add(o);
                    }
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[2].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        indice = 967;
                        o = new object[2];
                        o[0] = indice;
                        o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[2].NacPrg[0].CommonLinePrg.Label;
                        DS.Tables[0].Rows.Add(o);
                        o = new object[2];
                        o[0] = indice;
                        o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[2].NacPrg[1].CommonLinePrg.Label;
                        DS.Tables[0].Rows.Add(o);
                        o = new object[2];
                        o[0] = indice + 1;
                        o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[2].NacPrg[2].CommonLinePrg.Label;
                        DS.Tables[0].Rows.Add(o);
                    }
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[3].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        indice = 968;
                        o = new object[2];
                        o[0] = indice;
                        o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[3].NacPrg[0].CommonLinePrg.Label;
                        DS.Tables[0].Rows.Add(o);
                        o = new object[2];
                        o[0] = ++indice;
                        o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[3].NacPrg[1].CommonLinePrg.Label;
                        DS.Tables[0].Rows.Add(o);
                        o = new object[2];
                        o[0] = indice;
                        o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[3].NacPrg[2].CommonLinePrg.Label;
                        DS.Tables[0].Rows.Add(o);
                    }
                    break;
                // Relay outputs for non-micro models come from up to sixteen relay boards. The
                // micro model gets a single row in the else branch.
                case 932:
                    indice = 932;
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO")
                    {
                        // PRAESIDIA and PRAESIDIA-ULTRA list four relays per board; any other
                        // non-micro model lists only relay 0 of each board.
                        byte num_rele = 4;
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].MODELLO != "PRAESIDIA"
                            && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")
                            num_rele = 1;
                        for (int i = 0; i < 16; i++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].RelayModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                // Board i starts at 932+2i. With four relays the values run
                                // 932+2i, 932+2i, 933+2i, 933+2i, so board 1 gives 934, 934, 935,
                                // 935. With one relay only the first value appears.
                                indice = 932 + (i * 2);
                                for (int j = 0; j < num_rele; j++)
                                {
                                    if (j == 2)
                                        indice++;
                                    o = new object[2];
                                    o[0] = indice;
                                    o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].RelayModule[i].RelePrg[j].Label;
                                    DS.Tables[0].Rows.Add(o);
                                }
                            }
                        }
                    }
                    else
                    {
                        // The micro model lists one row with value 932, showing the label of the
                        // panel's own RelePrg.
                        o = new object[2];
                        o[0] = indice;
                        o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].RelePrg.CommonLinePrg.Label;
                        DS.Tables[0].Rows.Add(o);
                    }
                    break;
                // I/O boards occupy four slots of sixteen lines each. Values start at 868+8j and
                // advance every second line, so each board covers eight values shared by line
                // pairs.
                case 868:
                    indice = 868;
                    for (int j = 0; j < 4; j++)
                    {
                        // indice is set for each slot before the enrolled check, so a skipped slot
                        // does not disturb the next slot's numbering.
                        indice = 868 + (j * 8);
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].IOModule16[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            for (int i = 0; i < 16; i++)
                            {
                                if (i % 2 == 0 && i != 0)
                                    indice++;
                                o = new object[2];
                                o[0] = indice;
                                o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].IOModule16[j].LinePrg[i].Label;
                                DS.Tables[0].Rows.Add(o);
                            }
                        }
                    }
                    break;
            }
            // Binding replaces the combo's items. Descrizione is shown to the user and Valore is
            // what SelectedValue returns.
            cb.DataSource = DS.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Valore";
        }

        // #######################################
        // Aggiorna le combo (Scegli o Livello etc)
        // #######################################
        private void updateComboBoxes(int val)
        {
            // Any exception ends the update quietly, leaving the controls in whatever state had
            // been reached, such as the reset just below.
            try
            {
                // Each update starts from a reset: both secondary combos and the common-line label
                // are disabled and the text is cleared. Only the chosen case re-enables the combo
                // it fills.
                cmbCommonLine.Enabled = false;
                cmbCommonLine.Text = "";
                lblCommonLine.Enabled = false;
                cmbNum.Enabled = false;

                // The panel comes from cmbPanel when that combo has a value. A null value or 0
                // falls back to _A[1], so panel 0 cannot be chosen through the combo.
                byte id_panel = 0;
                if (cmbPanel.SelectedValue != null)
                    id_panel = Convert.ToByte(cmbPanel.SelectedValue.ToString());
                if (id_panel == 0)
                    id_panel = Convert.ToByte(_A[1]);
                // val is the register code. Codes that fill a list enable and load the matching
                // combo, while the remaining listed codes only call visibilitaMask with a fixed
                // bit pattern. Codes not listed leave everything disabled and the mask as it was.
                switch (val)
                {
                    case 1001:
                        cmbCommonLine.Enabled = true;
                        lblCommonLine.Enabled = true;
                        CaricaCommonLine(ref cmbCommonLine, 1001, id_panel);
                        break;
                    // The micro model loads its NAC list into cmbNum instead of cmbCommonLine,
                    // which matches the fixed terminal list CaricaCommonLine builds for that
                    // model.
                    case 900:
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[id_panel].MODELLO != "PRAESIDIA-MICRO")
                        {
                            cmbCommonLine.Enabled = true;
                            lblCommonLine.Enabled = true;
                            CaricaCommonLine(ref cmbCommonLine, 900, id_panel);
                        }
                        else
                        {
                            cmbNum.Enabled = true;
                            CaricaCommonLine(ref cmbNum, 900, id_panel);
                        }
                        break;
                    case 964:
                        cmbCommonLine.Enabled = true;
                        lblCommonLine.Enabled = true;
                        CaricaCommonLine(ref cmbCommonLine, 964, id_panel);
                        break;
                    // This follows the same model split as 900: the micro model's single relay row
                    // goes into cmbNum, and other models get per-board rows in cmbCommonLine.
                    case 932:
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[id_panel].MODELLO != "PRAESIDIA-MICRO")
                        {
                            cmbCommonLine.Enabled = true;
                            lblCommonLine.Enabled = true;
                            CaricaCommonLine(ref cmbCommonLine, 932, id_panel);
                        }
                        else
                        {
                            cmbNum.Enabled = true;
                            CaricaCommonLine(ref cmbNum, 932, id_panel);
                        }
                        break;
                    case 868:
                        cmbCommonLine.Enabled = true;
                        lblCommonLine.Enabled = true;
                        CaricaCommonLine(ref cmbCommonLine, 868, id_panel);
                        break;
                    // Registers 720 and 738 always fill cmbNum. Their rows carry terminal numbers,
                    // which cmbNum_SelectionChangeCommitted turns into a pair position.
                    case 720:
                        cmbNum.Enabled = true;
                        CaricaCommonLine(ref cmbNum, 720, id_panel);
                        break;
                    case 738:
                        cmbNum.Enabled = true;
                        CaricaCommonLine(ref cmbNum, 738, id_panel);
                        break;
                    // Audio zones here, groups (600) and zones (100) below are filled by helpers
                    // that receive cmbNum and the resolved panel; cmbNum is enabled afterwards.
                    case 3000:
                        RiempiComboZonaAudio(ref cmbNum, id_panel);
                        cmbNum.Enabled = true;
                        break;
                    // Codes 7376-7379 and 7383-7386 show every bit of 0xFFFF, while 7380-7382
                    // below use 0x3FF.
                    case 7378:
                        visibilitaMask(65535);
                        break;
                    case 7379:
                        visibilitaMask(65535);
                        break;
                    case 7376:
                        visibilitaMask(65535);
                        break;
                    case 7377:
                        visibilitaMask(65535);
                        break;
                    case 7383:
                        visibilitaMask(65535);
                        break;
                    case 7384:
                        visibilitaMask(65535);
                        break;
                    case 7385:
                        visibilitaMask(65535);
                        break;
                    case 7386:
                        visibilitaMask(65535);
                        break;
                    case 7380:
                        visibilitaMask(1023);
                        break;
                    case 7381:
                        visibilitaMask(1023);
                        break;
                    case 7382:
                        visibilitaMask(1023);
                        break;

                    case 600:
                        RiempiComboGruppo(ref cmbNum, id_panel);
                        cmbNum.Enabled = true;
                        break;

                    case 100:
                        RiempiComboZona(ref cmbNum, id_panel);
                        cmbNum.Enabled = true;
                        break;

                    // Panels numbered 49 and above get 0xF00 without any model check. Below that,
                    // a PRAESIDIA panel, or PRAESIDIA-ULTRA at node _A[1], also gets 0xF00, and
                    // every other model gets only 0x100.
                    case -6:
                        if (id_panel >= 49)
                            visibilitaMask(3840);
                        else
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[id_panel].MODELLO == "PRAESIDIA")
                                visibilitaMask(3840);
                            else
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                                    visibilitaMask(3840);
                                else
                                    visibilitaMask(256);
                            }
                        }
                        break;
                    // Codes -5 to -2 each show one high bit: 0x8000, 0x4000, 0x2000 and 0x1000
                    // respectively.
                    case -5:
                        visibilitaMask(32768);
                        break;
                    case -4:
                        visibilitaMask(16384);
                        break;
                    case -3:
                        visibilitaMask(8192);
                        break;
                    case -2:
                        visibilitaMask(4096);
                        break;
                    case -1:
                        visibilitaMask(3840);
                        break;
                    // Code 0 applies 1823, which is 0x71F.
                    case 0:
                        visibilitaMask(1823);
                        break;
                    case 1:
                        visibilitaMask(15);
                        break;
                    // This uses the same model rule as -6: 0xFF for panels from 49 up or for the
                    // two larger models, and 0x1 otherwise.
                    case 2:
                        if (id_panel >= 49)
                            visibilitaMask(255);
                        else
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[id_panel].MODELLO == "PRAESIDIA" ||
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                                visibilitaMask(255);
                            else
                                visibilitaMask(1);
                        }
                        break;
                    // Same model rule: all of 0xFFFF for the larger models or panels from 49 up,
                    // and only 0x1 otherwise.
                    case 3:
                        if (id_panel >= 49)
                            visibilitaMask(65535);
                        else
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[id_panel].MODELLO == "PRAESIDIA" ||
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                                visibilitaMask(65535);
                            else
                                visibilitaMask(1);
                        }
                        break;
                    case 4:
                        visibilitaMask(255);
                        break;
                    case 5:
                        visibilitaMask(65535);
                        break;
                    // Same model rule with 0x7F as the wide mask and 0x1 as the narrow one.
                    case 6:
                        if (id_panel >= 49)
                            visibilitaMask(127);
                        else
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[id_panel].MODELLO == "PRAESIDIA")
                                visibilitaMask(127);
                            else
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                                    visibilitaMask(127);
                                else
                                    visibilitaMask(1);
                            }
                        }
                        break;
                    case 7:
                        visibilitaMask(65535);
                        break;
                    case 8:
                        visibilitaMask(65535);
                        break;
                    case 9:
                        visibilitaMask(65535);
                        break;
                    case 10:
                        visibilitaMask(65535);
                        break;
                    case 11:
                        visibilitaMask(65535);
                        break;
                    // Registers 12 and 13 share a rule: 0xFFFF for the larger models or panels
                    // from 49 up, and 0x3 otherwise.
                    case 12:
                        if (id_panel >= 49)
                            visibilitaMask(65535);
                        else
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[id_panel].MODELLO == "PRAESIDIA" ||
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                                visibilitaMask(65535);
                            else
                                visibilitaMask(3);
                        }
                        break;
                    case 13:
                        if (id_panel >= 49)
                            visibilitaMask(65535);
                        else
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[id_panel].MODELLO == "PRAESIDIA" ||
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                                visibilitaMask(65535);
                            else
                                visibilitaMask(3);
                        }
                        break;
                    case 20:
                        visibilitaMask(255);
                        break;
                    case 21:
                        visibilitaMask(7);
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        private void cmbRegistro_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToInt32 turns a null SelectedValue into 0, which updateComboBoxes treats
                // as register 0 and so applies mask 1823. Any exception here is ignored.
                updateComboBoxes(Convert.ToInt32(cmbRegistro.SelectedValue));
            }
            catch (Exception)
            {
            }
        }

        // ####################
        // Seleziona Common Line
        // ####################
        private void cmbCommonLine_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Each branch reads the register in cmbRegistro again and assumes cmbCommonLine was
            // filled for that same register by updateComboBoxes.
            if (Convert.ToInt32(cmbRegistro.SelectedValue) == 868)
            {
                int val_prg = Convert.ToInt32(cmbCommonLine.SelectedValue);
                // Register 868 goes by row position, not value. Every enrolled board adds sixteen
                // rows, so an odd SelectedIndex is an odd line number and gets 0x7700, while an
                // even one gets 0x77.
                int ind = cmbCommonLine.SelectedIndex;
                if (ind % 2 != 0)
                {
                    visibilitaMask(30464);
                }
                else
                {
                    //visualizza il campo del registro per il filtro dell'ingresso attuatore
                    visibilitaMask(119);
                }
            }
            else if (Convert.ToInt32(cmbRegistro.SelectedValue) == 900)
            {
                int val_prg = Convert.ToInt32(cmbCommonLine.SelectedValue);
                // For 900, every board adds four rows, so odd positions are outputs 1 and 3 and
                // get 0x3F00; even positions get 0x3F.
                int ind = cmbCommonLine.SelectedIndex;
                if (ind % 2 != 0)
                {
                    visibilitaMask(16128);
                }
                else
                {
                    visibilitaMask(63);
                }
            }
            else if (Convert.ToInt32(cmbRegistro.SelectedValue) == 932)
            {
                // Odd positions show 0x3000 and even positions show 0x30, by the same pairing rule
                // as the other common-line lists. Boards listing a single relay always show 0x30.
                int val_prg = Convert.ToInt32(cmbCommonLine.SelectedValue);
                // The panel is resolved the same way as in updateComboBoxes, so the model check
                // reads the node the list was built from.
                int ind = cmbCommonLine.SelectedIndex;
                byte id_panel = 0;
                if (cmbPanel.SelectedValue != null)
                    id_panel = Convert.ToByte(cmbPanel.SelectedValue.ToString());
                if (id_panel == 0)
                    id_panel = Convert.ToByte(_A[1]);
                // For other models the list has one relay per board, so every row falls to the
                // even-position mask regardless of its index.
                if (ind % 2 != 0
                    && (_Ram_Globale.LanCluster[_A[0]].Nodo[id_panel].MODELLO == "PRAESIDIA"
                        || _Ram_Globale.LanCluster[_A[0]].Nodo[id_panel].MODELLO == "PRAESIDIA-ULTRA"))
                {
                    visibilitaMask(12288);
                }
                else
                {
                    visibilitaMask(48);
                }
            }
            else if (Convert.ToInt32(cmbRegistro.SelectedValue) == 964)
            {
                // The result depends on both the shared value and the row's position within its
                // supply's three rows, as laid out by case 964 in CaricaCommonLine. Any change to the row order
                // there changes which mask is shown here.
                int val_prg = Convert.ToInt32(cmbCommonLine.SelectedValue);
                // Trace: supply 0's rows (964, 964, 965) give 0x38, 0x3800, 0x38, and supply 1's
                // rows (965, 966, 966) give 0x3800, 0x38, 0x3800. Supplies 2 and 3 repeat these
                // two patterns with 967-969.
                int ind = cmbCommonLine.SelectedIndex % 3;

                if (val_prg == 964)
                {
                    if (ind == 1)
                        //SOLO LAMPEGGIO
                        visibilitaMask(14336);
                    else
                        if (ind == 0)
                        //TUTTO TRANNE BACKUP
                        visibilitaMask(56);
                }
                else
                {
                    // Value 965 appears at position 2 for supply 0 and at position 0 for supply 1;
                    // the position alone tells them apart.
                    if (val_prg == 965)
                    {
                        if (ind == 0)
                            //SOLO LAMPEGGIO
                            visibilitaMask(14336);
                        else
                            if (ind == 2)
                            //TUTTO TRANNE BACKUP
                            visibilitaMask(56);
                    }
                    else
                    {
                        if (val_prg == 966)
                        {
                            if (ind == 2)
                                //SOLO LAMPEGGIO
                                visibilitaMask(14336);
                            else
                                if (ind == 1)
                                //TUTTO TRANNE BACKUP
                                visibilitaMask(56);
                        }
                        else
                        {
                            if (val_prg == 967)
                            {
                                if (ind == 1)
                                    //SOLO LAMPEGGIO
                                    visibilitaMask(14336);
                                else
                                    if (ind == 0)
                                    //TUTTO TRANNE BACKUP
                                    visibilitaMask(56);
                            }
                            else
                            {
                                if (val_prg == 968)
                                {
                                    if (ind == 0)
                                        //SOLO LAMPEGGIO
                                        visibilitaMask(14336);
                                    else
                                        if (ind == 2)
                                        //TUTTO TRANNE BACKUP
                                        visibilitaMask(56);
                                }
                                else
                                {
                                    if (val_prg == 969)
                                    {
                                        if (ind == 2)
                                            //SOLO LAMPEGGIO
                                            visibilitaMask(14336);
                                        else
                                            if (ind == 1)
                                            //TUTTO TRANNE BACKUP
                                            visibilitaMask(56);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (Convert.ToInt32(cmbRegistro.SelectedValue) == 1001)
            {
                // Register 1001 lists physical points. The common-line value is split back into
                // module and loop, so value 7 gives block 3, loop 1, and cmbNum is refilled with
                // that loop's devices.
                int val = -1;
                cmbNum.Enabled = true;
                val = Convert.ToInt32(cmbCommonLine.SelectedValue);
                byte block = 0;
                byte loop = 0;
                block = (byte)(Convert.ToByte(val) / 2);
                loop = (byte)(Convert.ToByte(val) % 2);
                RiempiComboPoint(ref cmbNum, block, loop);
                cmbNum.Visible = true;
                cmbNum.Enabled = true;
            }
        }

        // #############################
        // Popola Combobox punti fisici
        // #############################
        public void RiempiComboPoint(ref ComboBox cb, byte Block, byte loop)
        {
            // Builds the device list for one loop. The value column here is named Indice, so the
            // ValueMember set at the end must use that name.
            System.Data.DataSet DS = new System.Data.DataSet();
            DS.Tables.Add();
            DS.Tables[0].Columns.Add(new System.Data.DataColumn("Indice", System.Type.GetType("System.String")));
            DS.Tables[0].Columns.Add(new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String")));
            object[] o = new object[2];
            // The panel is resolved as elsewhere: cmbPanel's value if it is present and nonzero,
            // otherwise _A[1].
            byte panel = 0;
            if (cmbPanel.SelectedValue != null)
                panel = Convert.ToByte(cmbPanel.SelectedValue.ToString());
            if (panel == 0)
                panel = Convert.ToByte(_A[1]);
            // Device slots 0 to 240 are scanned. A device is listed only when
            // AnchiseFunction.IsBitSet passes for its Enrolled flags with 4, and the row's value
            // is the slot number.
            for (int i = 0; i < 241; i++)
            {
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]]
                    .Nodo[panel].LoopModulePrg[Block].LoopPrg[loop].Device[i].CommonLinePrg.Flags.Enrolled, 4))
                {
                    o = new object[2];
                    o[0] = i;
                    o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[panel].LoopModulePrg[Block].LoopPrg[loop].Device[i].CommonLinePrg.Label;
                    DS.Tables[0].Rows.Add(o);
                }
            }
            // Rebinding replaces whatever list cmbNum held before, for example a zone list from an
            // earlier register.
            cb.DataSource = DS.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        private void cmbNum_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Registers 100, 600, 1001, 720 and 738 pick by parity and also call LabelMask with
            // the same value; 932 and 3000 apply one fixed mask; other registers change nothing.
            if (Convert.ToInt32(cmbRegistro.SelectedValue) == 100)
            {
                // Zones: an odd value gets 0x1F00 and an even one gets 0x1F.
                int val = Convert.ToInt32(cmbNum.SelectedValue);
                if (val % 2 != 0)
                {
                    visibilitaMask(7936);
                    LabelMask(7936);
                }
                else
                {
                    visibilitaMask(31);
                    LabelMask(31);
                }
            }
            else if (Convert.ToInt32(cmbRegistro.SelectedValue) == 600)
            {
                // Groups: an odd value gets 0x1700 and an even one gets 0x17.
                int val = Convert.ToInt32(cmbNum.SelectedValue);
                if (val % 2 != 0)
                {
                    visibilitaMask(5888);
                    LabelMask(5888);
                }
                else
                {
                    visibilitaMask(23);
                    LabelMask(23);
                }
            }
            else if (Convert.ToInt32(cmbRegistro.SelectedValue) == 1001)
            {
                // The device slot is shifted up by one before the parity test, so slot 0 gets
                // 0x3F00 and slot 1 gets 0x3F.
                int val = Convert.ToInt32(cmbNum.SelectedValue) + 1;
                if (val % 2 != 0)
                {
                    visibilitaMask(16128);
                    LabelMask(16128);
                }
                else
                {
                    visibilitaMask(63);
                    LabelMask(63);
                }
            }
            else if (Convert.ToInt32(cmbRegistro.SelectedValue) == 720)
            {
                // Terminal numbers are adjusted so the first terminal of each pair becomes odd:
                // values below 4 and in 26-33 and 56-63 go up by one, while 11-18 and 41-48 stay
                // as they are. Trace: terminal 1 becomes 2 and gets 0x3F00; terminal 11 stays 11
                // and gets 0x3F. Values outside these ranges are tested unchanged.
                int val = Convert.ToInt32(cmbNum.SelectedValue);
                if (val < 4)
                    val = val + 1;
                else if (val >= 11 && val <= 18)
                    val = val;
                else if (val >= 26 && val <= 33)
                    val = val + 1;
                else if (val >= 41 && val <= 48)
                    val = val;
                else if (val >= 56 && val <= 63)
                    val = val + 1;
                if (val % 2 == 0)
                {
                    //visualizza il campo di attivazione del registro per le linee analogiche
                    visibilitaMask(16128);
                    LabelMask(16128);
                }
                else
                {
                    //visualizza il campo di attivazione del registro per le linee analogiche
                    visibilitaMask(63);
                    LabelMask(63);
                }
            }
            else if (Convert.ToInt32(cmbRegistro.SelectedValue) == 738)
            {
                // Trace: stored value 0 (terminal 4) becomes 1 and gets 0x3F; value 20 stays even
                // and gets 0x3F00; value 34 becomes 35 and gets 0x3F.
                int val = Convert.ToInt32(cmbNum.SelectedValue);
                // These ranges mirror case 738. Values up to 4 here are the terminals 4-8 that
                // were stored shifted down by four at line 224.
                if (val <= 4)
                    val = val + 1;
                else if (val >= 19 && val <= 24)
                    val = val;
                else if (val >= 34 && val <= 39)
                    val = val + 1;
                else if (val >= 49 && val <= 54)
                    val = val;
                else if (val >= 64 && val <= 69)
                    val = val + 1;
                if (val % 2 == 0)
                {
                    //visualizza il campo di attivazione del registro per le linee digitali
                    visibilitaMask(16128);
                    LabelMask(16128);
                }
                else
                {
                    //visualizza il campo di attivazione del registro per le linee digitali
                    visibilitaMask(63);
                    LabelMask(63);
                }
            }
            else if (Convert.ToInt32(cmbRegistro.SelectedValue) == 932)
            {
                // A relay number chosen from cmbNum always gets 0x30, with no parity test.
                visibilitaMask(48);
            }
            else if (Convert.ToInt32(cmbRegistro.SelectedValue) == 3000)
            {
                //visualizza il campo di attivazione del registro per le zone audio
                visibilitaMask(255);
            }
        }
    }
}
