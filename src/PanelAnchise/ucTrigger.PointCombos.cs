/*
 * These methods fill the WinForms combo boxes in the trigger control that pick a common-line
 * point: a loop device, a NAC, PSU, relay or 16 I/O line, or a panel terminal, line or I/O. Each
 * method builds a fresh one-table DataSet with a value column and a "Descrizione" column, adds one
 * row per selectable index, then binds the table as the combo's DataSource, replacing what was
 * bound before. Where Panel or Cluster is 255, rows get generic numbered captions from
 * StringheFunct.CercaStringa. Otherwise captions and filters come from the node data in
 * _Ram_Globale.LanCluster[Cluster].Nodo[Panel], so those indices must be in range there.
 */
using System;
using System.Data;

namespace PanelAnchise
{
    partial class ucTrigger
    {
        /// <summary>
        /// Fills cb with the block choices for the category in tipo. It always starts with a row of
        /// value 255, then appends that category's blocks. Values are stored in the string-typed
        /// "Valore" column, so the final SelectedValue of "255" selects that first row by its
        /// string form. Panel and Cluster are not read here. An unknown tipo, or "LED", leaves only
        /// the 255 row with the combo enabled.
        /// </summary>
        public void CaricaCommonLineGeneric(ref System.Windows.Forms.ComboBox cb, string tipo, int Panel, int Cluster)
        {
            DataSet ByCondizioni = new DataSet();

            // Both columns are typed String, so the integer values added below are held as
            // strings; the SelectedValue lookup at the end depends on this.
            ByCondizioni.Tables.Add();
            DataColumn Codice = new DataColumn("Valore", Type.GetType("System.String"));
            DataColumn Nome = new DataColumn("Descrizione", Type.GetType("System.String"));
            ByCondizioni.Tables[0].Columns.Add(Codice);
            ByCondizioni.Tables[0].Columns.Add(Nome);

            Object[] ByCondizioniTableRow = new Object[2];
            int start = 0;

            // Enabled is reset for each call because only the "255" case turns it off; without
            // this, a combo disabled by an earlier call would stay disabled.
            cb.Enabled = true;

            ByCondizioniTableRow = new Object[2];
            ByCondizioniTableRow[0] = 255;
            ByCondizioniTableRow[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 137, true);
            ByCondizioni.Tables[0].Rows.Add(ByCondizioniTableRow);
            switch (tipo)
            {
                // The "255" category leaves the combo disabled and adds another row with value 255
                // after the first.
                case "255":
                    cb.Enabled = false;
                    ByCondizioniTableRow = new Object[2];
                    ByCondizioniTableRow[0] = 255;
                    ByCondizioniTableRow[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 137, true);
                    ByCondizioni.Tables[0].Rows.Add(ByCondizioniTableRow);
                    break;
                // Sixteen rows, two for each of eight groups. Values are j * 2 + i and do not use
                // start, so they run 0 to 15. For example, j = 3 and i = 1 give value 7, captioned
                // with entry 138, then 4, then entry 143, then 2.
                case "POINT":
                    start = AnchiseFunction.BLOCK_LOOP_BASE;
                    for (int j = 0; j < 8; j++)
                    {
                        for (int i = 0; i < 2; i++)
                        {
                            ByCondizioniTableRow = new Object[2];
                            ByCondizioniTableRow[0] = j * 2 + i;
                            // Both printed numbers are 1-based; the stored value stays 0-based.
                            ByCondizioniTableRow[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 138, true) + " " + (j + 1) + " " + StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 143, true) + " " + (i + 1);
                            ByCondizioni.Tables[0].Rows.Add(ByCondizioniTableRow);
                        }
                    }
                    break;
                // Sixteen NAC rows whose values are offset from
                // AnchiseFunction.BLOCK_NAC_MODULE_BASE, so with a base of b the values run b to b
                // + 15 and captions are numbered 1 to 16.
                case "NAC":
                    byte IndiceNac = AnchiseFunction.BLOCK_NAC_MODULE_BASE;
                    start = IndiceNac;
                    start = IndiceNac;
                    for (int i = 0; i < 16; i++)
                    {
                        ByCondizioniTableRow = new Object[2];
                        ByCondizioniTableRow[0] = i + start;
                        ByCondizioniTableRow[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 139, true) + " " + (i + 1);
                        ByCondizioni.Tables[0].Rows.Add(ByCondizioniTableRow);
                    }
                    break;
                // Four PSU rows with values from BLOCK_PSU_MODULE_BASE upward, captioned 1 to 4.
                case "PSU":
                    byte IndicePSU = AnchiseFunction.BLOCK_PSU_MODULE_BASE;
                    start = IndicePSU;
                    start = IndicePSU;
                    for (int i = 0; i < 4; i++)
                    {
                        ByCondizioniTableRow = new Object[2];
                        ByCondizioniTableRow[0] = i + start;
                        ByCondizioniTableRow[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 140, true) + " " + (i + 1);
                        ByCondizioni.Tables[0].Rows.Add(ByCondizioniTableRow);
                    }
                    break;
                // Sixteen relay-module rows with values from BLOCK_RELE_MODULE_BASE upward,
                // captioned 1 to 16.
                case "RELE":
                    byte IndiceRELE = AnchiseFunction.BLOCK_RELE_MODULE_BASE;
                    start = IndiceRELE;
                    start = IndiceRELE;
                    for (int i = 0; i < 16; i++)
                    {
                        ByCondizioniTableRow = new Object[2];
                        ByCondizioniTableRow[0] = i + start;
                        ByCondizioniTableRow[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 141, true) + " " + (i + 1);
                        ByCondizioni.Tables[0].Rows.Add(ByCondizioniTableRow);
                    }
                    break;
                // "LED" adds nothing, so only the leading 255 row is offered.
                case "LED":
                    break;
                // Four 16 I/O module rows with values from BLOCK_16_IO_MODULE_BASE upward,
                // captioned 1 to 4.
                case "16IO":
                    byte IndiceMOD16IO = AnchiseFunction.BLOCK_16_IO_MODULE_BASE;
                    start = IndiceMOD16IO;
                    start = IndiceMOD16IO;
                    for (int i = 0; i < 4; i++)
                    {
                        ByCondizioniTableRow = new Object[2];
                        ByCondizioniTableRow[0] = i + start;
                        ByCondizioniTableRow[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 142, true) + " " + (i + 1);
                        ByCondizioni.Tables[0].Rows.Add(ByCondizioniTableRow);
                    }
                    break;
            }

            // DisplayMember and ValueMember are set after DataSource, and both must match the
            // column names created above.
            cb.DataSource = ByCondizioni.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Valore";
            cb.SelectedValue = "255";



        }
        /// <summary>
        /// Handles a committed pick in the loop combo by passing cmbBlock, the sender and
        /// cmbPuntoStart to SelectCommnLineBlock with mode 1.
        /// </summary>
        private void cmbLoop_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int nDevice1 = -1;
            byte Flags = 0;

            // nDevice1 and Flags are local variables, so any value SelectCommnLineBlock writes
            // through these ref parameters is dropped when the handler returns.
            SelectCommnLineBlock(cmbBlock, (System.Windows.Forms.ComboBox)sender, ref cmbPuntoStart, ref nDevice1, ref Flags, 1);

        }
        /// <summary>
        /// Fills cb with the devices of one loop, topped by a value-255 row that is selected at the
        /// end. Block and loop index LoopModulePrg and LoopPrg of the node and are not checked
        /// here.
        /// </summary>
        public void RiempiComboPoint(ref System.Windows.Forms.ComboBox cb, byte Block, byte loop, byte Cluster, byte Panel)
        {
            DataSet Source = new DataSet();

            Source.Tables.Add();
            DataColumn Codice = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn Nome = new DataColumn("Descrizione", Type.GetType("System.String"));
            Source.Tables[0].Columns.Add(Codice);
            Source.Tables[0].Columns.Add(Nome);

            Object[] SourceRow = new Object[2];

            // The 255 row goes first, so it is what the final SelectedValue of "255" selects.
            SourceRow = new Object[2];
            SourceRow[0] = 255;
            SourceRow[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 137, true);
            Source.Tables[0].Rows.Add(SourceRow);

            // Without a real panel and cluster, every address from 1 to 240 is listed with a
            // generic caption, and address 0 is skipped. With real ones, the loop below starts at
            // 0.
            if (Panel == 255 || Cluster == 255)
            {
                for (int j = 1; j < 241; j++)
                {
                    SourceRow = new Object[2];
                    SourceRow[0] = j;
                    SourceRow[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 159, true) + " " + j;
                    Source.Tables[0].Rows.Add(SourceRow);
                }
            }
            else
            {
                // Walks device indices 0 to 240 and keeps only those for which
                // AnchiseFunction.IsBitSet reports bit 4 of Flags.Enrolled as set; the others get
                // no row.
                for (int j = 0; j < 241; j++)
                {
                    if (AnchiseFunction.IsBitSet((_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Device[j].CommonLinePrg.Flags.Enrolled), 4))
                    {
                        SourceRow = new Object[2];
                        SourceRow[0] = j;
                        // Caption is the device label with its index in brackets, for example a
                        // device at 12 labelled "Hall" shows as "Hall (12)".
                        SourceRow[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Device[j].CommonLinePrg.Label + " (" + Convert.ToString(j) + ")";
                        Source.Tables[0].Rows.Add(SourceRow);
                    }
                }
            }

            cb.DataSource = Source.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            cb.SelectedValue = "255";


        }

        /// <summary>
        /// Variant that lists only devices from DaDevice up to 240 and adds no 255 row. It selects
        /// DaDevice by its string form, which matches a row only if that device was listed. A
        /// DaDevice above 240 gives an empty list.
        /// </summary>
        public void RiempiComboPoint(ref System.Windows.Forms.ComboBox cb, byte Block, byte loop, byte DaDevice, byte Cluster, byte Panel)
        {
            DataSet Source = new DataSet();

            Source.Tables.Add();
            DataColumn Codice = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn Nome = new DataColumn("Descrizione", Type.GetType("System.String"));
            Source.Tables[0].Columns.Add(Codice);
            Source.Tables[0].Columns.Add(Nome);

            Object[] SourceRow = new Object[2];


            if (Panel == 255 || Cluster == 255)
            {
                // The int loop variable takes DaDevice as its start, so the generic list here can
                // begin at 0, unlike the 5-argument overload.
                for (int j = DaDevice; j < 241; j++)
                {
                    SourceRow = new Object[2];
                    SourceRow[0] = j;
                    SourceRow[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 159, true) + " " + j;
                    Source.Tables[0].Rows.Add(SourceRow);
                }
            }
            else
            {
                for (int j = DaDevice; j < 241; j++)
                {
                    if (AnchiseFunction.IsBitSet((_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Device[j].CommonLinePrg.Flags.Enrolled), 4))
                    {
                        SourceRow = new Object[2];
                        SourceRow[0] = j;
                        SourceRow[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Device[j].CommonLinePrg.Label + " (" + Convert.ToString(j) + ")";
                        Source.Tables[0].Rows.Add(SourceRow);
                    }
                }
            }
            cb.DataSource = Source.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            // Convert.ToString gives the same string form the String column holds, for example 7
            // becomes "7".
            cb.SelectedValue = Convert.ToString(DaDevice);
        }
        /// <summary>
        /// Lists NAC outputs DaNac to 3 of NAC module Block, with value equal to the output index.
        /// No selection is set, so the combo keeps its own default selection after binding. A DaNac
        /// of 4 or more gives an empty list.
        /// </summary>
        public void RiempiComboNac(ref System.Windows.Forms.ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
        {
            DataSet Source = new DataSet();

            Source.Tables.Add();
            DataColumn Codice = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn Nome = new DataColumn("Descrizione", Type.GetType("System.String"));
            Source.Tables[0].Columns.Add(Codice);
            Source.Tables[0].Columns.Add(Nome);

            Object[] SourceRow = new Object[2];

            // The generic branch numbers captions from 1 (j + 1) and does not read Block.
            if (Panel == 255 || Cluster == 255)
            {
                for (int j = DaNac; j < 4; j++)
                {
                    SourceRow = new Object[2];
                    SourceRow[0] = j;
                    SourceRow[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 133, true) + " " + (j + 1);
                    Source.Tables[0].Rows.Add(SourceRow);
                }
            }
            else
            {
                for (int j = DaNac; j < 4; j++)
                {
                    SourceRow = new Object[2];
                    SourceRow[0] = j;
                    // The caption is only the stored label, with no index appended, so two outputs
                    // with the same label look the same in the list.
                    SourceRow[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[Block].NacPrg[j].CommonLinePrg.Label;
                    Source.Tables[0].Rows.Add(SourceRow);
                }
            }
            cb.DataSource = Source.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Lists PSU outputs DaNac to 2 of PSU module Block, three at most. Labels are read from
        /// that module's NacPrg array.
        /// </summary>
        public void RiempiComboPsu(ref System.Windows.Forms.ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
        {
            DataSet Source = new DataSet();

            Source.Tables.Add();
            DataColumn Codice = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn Nome = new DataColumn("Descrizione", Type.GetType("System.String"));
            Source.Tables[0].Columns.Add(Codice);
            Source.Tables[0].Columns.Add(Nome);

            Object[] SourceRow = new Object[2];

            if (Panel == 255 || Cluster == 255)
            {
                // The upper bound here is 3, not the 4 used for NAC modules; a DaNac of 3 or more
                // gives no rows.
                for (int j = DaNac; j < 3; j++)
                {
                    SourceRow = new Object[2];
                    SourceRow[0] = j;
                    SourceRow[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 134, true) + " " + (j + 1);
                    Source.Tables[0].Rows.Add(SourceRow);
                }
            }
            else
            {
                for (int j = DaNac; j < 3; j++)
                {
                    SourceRow = new Object[2];
                    SourceRow[0] = j;
                    SourceRow[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[Block].NacPrg[j].CommonLinePrg.Label;
                    Source.Tables[0].Rows.Add(SourceRow);
                }
            }
            cb.DataSource = Source.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Lists relay outputs of relay module Block from DaNac up to relemax, captioned either
        /// generically or with each relay's own label.
        /// </summary>
        public void RiempiComboRele(ref System.Windows.Forms.ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
        {
            DataSet Source = new DataSet();

            Source.Tables.Add();
            DataColumn Codice = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn Nome = new DataColumn("Descrizione", Type.GetType("System.String"));
            Source.Tables[0].Columns.Add(Codice);
            Source.Tables[0].Columns.Add(Nome);

            Object[] SourceRow = new Object[2];

            // Four relays is the default count, and the generic branch keeps it.
            int relemax = 4;

            if ((Panel != 255) && (Cluster != 255))
            {
                // With a real node, any MODELLO other than the two names here cuts the list to a
                // single relay. For example, DaNac = 0 on such a model yields one row with value
                // 0, and DaNac = 1 yields none.
                if ((_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA") && (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA"))
                {
                    relemax = 1;
                }
            }

            // relemax has already been settled above, so both branches share the same end bound.
            if (Panel == 255 || Cluster == 255)
            {
                for (int j = DaNac; j < relemax; j++)
                {
                    SourceRow = new Object[2];
                    SourceRow[0] = j;
                    SourceRow[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 135, true) + " " + (j + 1);
                    Source.Tables[0].Rows.Add(SourceRow);
                }
            }
            else
            {
                for (int j = DaNac; j < relemax; j++)
                {
                    SourceRow = new Object[2];
                    SourceRow[0] = j;
                    SourceRow[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[Block].RelePrg[j].Label;
                    Source.Tables[0].Rows.Add(SourceRow);
                }
            }
            cb.DataSource = Source.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Lists lines DaNac to 15 of 16 I/O module Block, with value equal to the line index.
        /// Captions are generic, or the line labels from IOModule16[Block].LinePrg.
        /// </summary>
        public void RiempiCombo16IO(ref System.Windows.Forms.ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
        {
            DataSet Source = new DataSet();

            Source.Tables.Add();
            DataColumn Codice = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn Nome = new DataColumn("Descrizione", Type.GetType("System.String"));
            Source.Tables[0].Columns.Add(Codice);
            Source.Tables[0].Columns.Add(Nome);

            Object[] SourceRow = new Object[2];

            if (Panel == 255 || Cluster == 255)
            {
                for (int j = DaNac; j < 16; j++)
                {
                    SourceRow = new Object[2];
                    SourceRow[0] = j;
                    SourceRow[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 136, true) + " " + (j + 1);
                    Source.Tables[0].Rows.Add(SourceRow);
                }
            }
            else
            {
                for (int j = DaNac; j < 16; j++)
                {
                    SourceRow = new Object[2];
                    SourceRow[0] = j;
                    // The caption is the bare label, with no index appended.
                    SourceRow[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[Block].LinePrg[j].Label;
                    Source.Tables[0].Rows.Add(SourceRow);
                }
            }
            cb.DataSource = Source.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Lists panel terminals that count as lines, with indices up to 70. Block is not read.
        /// Each row's value comes from AnchiseFunction.IsLine rather than the raw terminal index,
        /// while the caption still shows the terminal number j + 1.
        /// </summary>
        public void RiempiComboLINE(ref System.Windows.Forms.ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
        {
            DataSet Source = new DataSet();

            Source.Tables.Add();
            DataColumn Codice = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn Nome = new DataColumn("Descrizione", Type.GetType("System.String"));
            Source.Tables[0].Columns.Add(Codice);
            Source.Tables[0].Columns.Add(Nome);

            Object[] SourceRow = new Object[2];

            if (Panel == 255 || Cluster == 255)
            {
                // A byte loop variable is enough here because the bound of 71 is below 256.
                for (byte j = DaNac; j < 71; j++)
                {
                    SourceRow = new Object[2];
                    SourceRow[0] = j;
                    SourceRow[1] = "LINE " + (j + 1);
                    Source.Tables[0].Rows.Add(SourceRow);
                }
            }
            else
            {
                //ciclo modificato per espansioni presenti e common non tipo terminali  colon 11 sui quadri drasalia
                for (byte j = DaNac; j < 71; j++)
                {
                    // Terminals 0 to 10 are always considered. Each further block of 15 (11-25,
                    // 26-40, 41-55, 56-70) is considered only when the matching ExpansionPrgs
                    // entry has a non-zero Type. For example, j = 30 is checked only if
                    // ExpansionPrgs[1].Type is not 0.
                    bool E1 = false;
                    if ((j >= 11 && j <= 25 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[0].Type != 0))
                    {
                        E1 = true;
                    }
                    else if ((j >= 26 && j <= 40 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[1].Type != 0))
                    {
                        E1 = true;
                    }
                    else if ((j >= 41 && j <= 55 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[2].Type != 0))
                    {
                        E1 = true;
                    }
                    else if ((j >= 56 && j <= 70 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[3].Type != 0))
                    {
                        E1 = true;
                    }
                    else if (j < 11)
                    {
                        // Reached only for j below 11, because the range tests above cover 11 to
                        // 70 whether or not their expansion is present.
                        E1 = true;
                    }
                    if (E1)
                    {
                        int value = -1;
                        // value starts at -1 and is filled by IsLine. A terminal that IsLine
                        // rejects adds no row, even on a present expansion.
                        if (AnchiseFunction.IsLine(j, ref value))
                        {
                            SourceRow = new Object[2];
                            SourceRow[0] = value;
                            // The caption uses the terminal's 1-based number, for example terminal
                            // index 26 shows its label followed by 27.
                            SourceRow[1] = (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].TerminalPrg[j].CommonLinePrg.Label + " " + (j + 1));
                            Source.Tables[0].Rows.Add(SourceRow);

                        }
                    }

                }
            }
            cb.DataSource = Source.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Lists the terminals of one expansion Exp (0 to 3), with values rebased so that each
        /// expansion's first terminal has value 0. DaNac is used only in the generic branch, which
        /// lists 0 to 70 with captions from entry 100 of table 522.
        /// </summary>
        public void RiempiComboLine_EXP(ref System.Windows.Forms.ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac, byte Exp)
        {
            DataSet Source = new DataSet();

            Source.Tables.Add();
            DataColumn Codice = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn Nome = new DataColumn("Descrizione", Type.GetType("System.String"));
            Source.Tables[0].Columns.Add(Codice);
            Source.Tables[0].Columns.Add(Nome);

            Object[] SourceRow = new Object[2];

            byte limite1 = 0;
            byte limite2 = 0;

            if (Panel == 255 || Cluster == 255)
            {
                for (byte j = DaNac; j < 71; j++)
                {
                    SourceRow = new Object[2];
                    SourceRow[0] = j;
                    SourceRow[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 100, true) + " " + (j + 1);
                    Source.Tables[0].Rows.Add(SourceRow);
                }
            }
            else
            {
                // differ is the first terminal index of the chosen expansion and is subtracted to
                // give the row value. It starts at 11, matching Exp 0.
                int differ = 11;

                // Exp 0 to 3 map to the terminal ranges 11, 26, 41 and 56 onward. Any other Exp
                // leaves both limits at 0, so the loop adds no rows.
                if (Exp == 0)
                {
                    limite1 = 11;
                    limite2 = 25;
                }
                else if (Exp == 1)
                {
                    limite1 = 26;
                    limite2 = 40;
                    differ = 26;
                }
                else if (Exp == 2)
                {
                    limite1 = 41;
                    limite2 = 55;
                    differ = 41;
                }
                else if (Exp == 3)
                {
                    limite1 = 56;
                    limite2 = 70;
                    differ = 56;
                }

                // limite2 is exclusive, so j runs from limite1 to limite2 - 1. For Exp = 1 that is
                // terminals 26 to 39, with values 0 to 13.
                for (byte j = limite1; j < limite2; j++)
                {
                    SourceRow = new Object[2];
                    // For example, Exp = 2 and j = 43 give value 43 - 41 = 2, with the caption
                    // ending in 44.
                    SourceRow[0] = j - differ;
                    SourceRow[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].TerminalPrg[j].CommonLinePrg.Label + " " + (j + 1);
                    Source.Tables[0].Rows.Add(SourceRow);
                }

            }
            cb.DataSource = Source.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Lists the first board terminals, indices 0 to 9, each with its label and 1-based number.
        /// DaNac and Block matter only in the generic branch, which mirrors the expansion variant.
        /// </summary>
        public void RiempiComboLine_BOARD(ref System.Windows.Forms.ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
        {
            DataSet Source = new DataSet();

            Source.Tables.Add();
            DataColumn Codice = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn Nome = new DataColumn("Descrizione", Type.GetType("System.String"));
            Source.Tables[0].Columns.Add(Codice);
            Source.Tables[0].Columns.Add(Nome);

            Object[] SourceRow = new Object[2];

            byte limite1 = 0;
            byte limite2 = 0;

            if (Panel == 255 || Cluster == 255)
            {
                for (byte j = DaNac; j < 71; j++)
                {
                    SourceRow = new Object[2];
                    SourceRow[0] = j;
                    SourceRow[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 100, true) + " " + (j + 1);
                    Source.Tables[0].Rows.Add(SourceRow);
                }
            }
            else
            {
                // differ is 0, so the value equals the terminal index, and limite2 is exclusive,
                // so index 10 is not listed.
                int differ = 0;

                limite1 = 0;
                limite2 = 10;

                for (byte j = limite1; j < limite2; j++)
                {
                    SourceRow = new Object[2];
                    SourceRow[0] = j - differ;
                    SourceRow[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].TerminalPrg[j].CommonLinePrg.Label + " " + (j + 1);
                    Source.Tables[0].Rows.Add(SourceRow);
                }

            }
            cb.DataSource = Source.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Lists panel terminals that AnchiseFunction.IsTerminal accepts, using the same
        /// expansion-presence filter as the line variant. The generic branch uses caption entry 101
        /// of table 522 for indices DaNac to 70.
        /// </summary>
        public void RiempiComboTERMINALI(ref System.Windows.Forms.ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
        {
            DataSet Source = new DataSet();

            Source.Tables.Add();
            DataColumn Codice = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn Nome = new DataColumn("Descrizione", Type.GetType("System.String"));
            Source.Tables[0].Columns.Add(Codice);
            Source.Tables[0].Columns.Add(Nome);

            Object[] SourceRow = new Object[2];

            if (Panel == 255 || Cluster == 255)
            {
                for (byte j = DaNac; j < 71; j++)
                {
                    SourceRow = new Object[2];
                    SourceRow[0] = j;
                    SourceRow[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 101, true) + " " + (j + 1);
                    Source.Tables[0].Rows.Add(SourceRow);
                }
            }
            else
            {
                //ciclo modificato per espansioni presenti e common non tipo terminali  colon 11 sui quadri drasalia
                for (byte j = DaNac; j < 71; j++)
                {
                    // Same presence rule as in RiempiComboLINE: 0 to 10 always, and each block of
                    // 15 only when its expansion has a non-zero Type.
                    bool E1 = false;
                    if ((j >= 11 && j <= 25 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[0].Type != 0))
                    {
                        E1 = true;
                    }
                    else if ((j >= 26 && j <= 40 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[1].Type != 0))
                    {
                        E1 = true;
                    }
                    else if ((j >= 41 && j <= 55 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[2].Type != 0))
                    {
                        E1 = true;
                    }
                    else if ((j >= 56 && j <= 70 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[3].Type != 0))
                    {
                        E1 = true;
                    }
                    else if (j < 11)
                    {
                        E1 = true;
                    }
                    if (E1)
                    {
                        int value = -1;
                        // The row value is whatever IsTerminal puts in value; a rejected terminal
                        // adds no row.
                        if (AnchiseFunction.IsTerminal(j, ref value))
                        {
                            SourceRow = new Object[2];
                            SourceRow[0] = value;
                            SourceRow[1] = (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].TerminalPrg[j].CommonLinePrg.Label + " " + (j + 1));
                            Source.Tables[0].Rows.Add(SourceRow);

                        }
                    }

                }

            }
            cb.DataSource = Source.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Lists panel terminals that AnchiseFunction.IsIO accepts, with the same expansion filter
        /// and captions. Generic captions use entry 102 of table 522.
        /// </summary>
        public void RiempiComboIO(ref System.Windows.Forms.ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
        {
            DataSet Source = new DataSet();

            Source.Tables.Add();
            DataColumn Codice = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn Nome = new DataColumn("Descrizione", Type.GetType("System.String"));
            Source.Tables[0].Columns.Add(Codice);
            Source.Tables[0].Columns.Add(Nome);

            Object[] SourceRow = new Object[2];

            if (Panel == 255 || Cluster == 255)
            {
                for (byte j = DaNac; j < 71; j++)
                {
                    SourceRow = new Object[2];
                    SourceRow[0] = j;
                    SourceRow[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 102, true) + " " + (j + 1);
                    Source.Tables[0].Rows.Add(SourceRow);
                }
            }
            else
            {
                //ciclo modificato per espansioni presenti e common non tipo terminali  colon 11 sui quadri drasalia
                for (byte j = DaNac; j < 71; j++)
                {
                    // Same presence rule as the line and terminal variants.
                    bool E1 = false;
                    if ((j >= 11 && j <= 25 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[0].Type != 0))
                    {
                        E1 = true;
                    }
                    else if ((j >= 26 && j <= 40 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[1].Type != 0))
                    {
                        E1 = true;
                    }
                    else if ((j >= 41 && j <= 55 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[2].Type != 0))
                    {
                        E1 = true;
                    }
                    else if ((j >= 56 && j <= 70 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[3].Type != 0))
                    {
                        E1 = true;
                    }
                    else if (j < 11)
                    {
                        E1 = true;
                    }
                    if (E1)
                    {
                        int value = -1;
                        // value comes from IsIO, so the bound "Indice" is not the terminal index j
                        // that the caption shows.
                        if (AnchiseFunction.IsIO(j, ref value))
                        {
                            SourceRow = new Object[2];
                            SourceRow[0] = value;
                            SourceRow[1] = (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].TerminalPrg[j].CommonLinePrg.Label + " " + (j + 1));
                            Source.Tables[0].Rows.Add(SourceRow);

                        }
                    }

                }

            }
            cb.DataSource = Source.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Always binds a single row with value 0: the panel's own relay line. Its caption is
        /// either entry 103 of table 522 or the label of the node's RelePrg. Block and DaNac are
        /// not read.
        /// </summary>
        public void RiempiComboRELE_T(ref System.Windows.Forms.ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
        {
            DataSet Source = new DataSet();

            Source.Tables.Add();
            DataColumn Codice = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn Nome = new DataColumn("Descrizione", Type.GetType("System.String"));
            Source.Tables[0].Columns.Add(Codice);
            Source.Tables[0].Columns.Add(Nome);

            Object[] SourceRow = new Object[2];

            if (Panel == 255 || Cluster == 255)
            {
                SourceRow = new Object[2];
                SourceRow[0] = 0;
                SourceRow[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 103, true);
                Source.Tables[0].Rows.Add(SourceRow);
            }
            else
            {
                SourceRow = new Object[2];
                SourceRow[0] = 0;
                // Reads the node's single RelePrg rather than an indexed array, which is why there
                // is exactly one row.
                SourceRow[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelePrg.CommonLinePrg.Label;
                Source.Tables[0].Rows.Add(SourceRow);
            }
            cb.DataSource = Source.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
    }
}
