/*
 * Builds the lists behind the block-selection combo boxes. For a chosen block type it fills the
 * common-line combo with the timers, equations, loops or enrolled modules of one cluster and
 * panel. For a chosen common line it fills the point combo with that module's outputs or devices.
 * cmbBlock_SelectionChangeCommitted resolves cluster and panel from cmbCluster and cmbPanel,
 * rebuilds cmbCommonLine through CaricaCommonLine and sets which of cmbHow, cmbFor and nudFor are
 * enabled. cmbCommonLine_SelectionChangeCommitted then calls SelectCommnLineBlock, which decodes
 * the selected value back into module and loop indexes and fills cmbPuntoStart. Every list is a
 * one-table DataSet with string-typed columns, so bound values come back as strings such as "3"
 * and are converted again by the code that reads them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace PanelAnchise
{
    public partial class ucActionIAS : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Lists every timer slot of the node at LanCluster[Cluster].Nodo[Panel], enrolled or not,
        /// as one row per index from 0 to MAX_NUM_TIMER - 1. The value column holds the zero-based
        /// index, while the text shows the timer label followed by the one-based number, so index 4
        /// is shown as its label plus " (5)". SelectCommnLineBlock later reads the value back with
        /// Convert.ToByte.
        /// </summary>
        public void RiempiComboTimer(ref System.Windows.Forms.ComboBox cb, byte Cluster, byte Panel)
        {
            System.Data.DataSet iDataSet = new System.Data.DataSet();
            iDataSet.Tables.Add();
            // Both columns are typed string, so the int index stored in obj[0] is kept as text and
            // SelectedValue later returns a string such as "4".
            System.Data.DataColumn iDataColumn = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
            System.Data.DataColumn iDataColumn1 = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            iDataSet.Tables[0].Columns.Add(iDataColumn);
            iDataSet.Tables[0].Columns.Add(iDataColumn1);
            Object[] obj = new Object[2];
            for (int i = 0; i < AnchiseGeneral.MAX_NUM_TIMER ; i++)
            {
                obj = new Object[2];
                obj[0] = i;  
                obj[1] =  _Ram_Globale.LanCluster[Cluster].Nodo[Panel].TimersIAS[i].Label + " (" + Convert.ToString(i + 1) + ")"; 
                iDataSet.Tables[0].Rows.Add(obj);
            }
            // The value member here is the "Indice" column, unlike the "Valore" column used by the
            // tables that CaricaCommonLine binds itself.
            cb.DataSource = iDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";            
        }
        /// <summary>
        /// Same layout as RiempiComboTimer but over the MAX_NUM_EQUATION_AUDIO slots of
        /// EquationIAS, so equation index 0 is shown as its label plus " (1)" and is selected by
        /// the value "0".
        /// </summary>
        public void RiempiComboEquation(ref System.Windows.Forms.ComboBox cb, byte Cluster, byte Panel)
        {
            System.Data.DataSet iDataSet = new System.Data.DataSet();
            iDataSet.Tables.Add();
            System.Data.DataColumn iDataColumn = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
            System.Data.DataColumn iDataColumn1 = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            iDataSet.Tables[0].Columns.Add(iDataColumn);
            iDataSet.Tables[0].Columns.Add(iDataColumn1);
            Object[] obj = new Object[2];
            for (int i = 0; i < AnchiseGeneral.MAX_NUM_EQUATION_AUDIO ; i++)
            {
                obj = new Object[2];
                obj[0] = i;  
                obj[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].EquationIAS[i].Label + " (" + Convert.ToString(i + 1) + ")"; 
                iDataSet.Tables[0].Rows.Add(obj);
            }
            cb.DataSource = iDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";            
        }
        /// <summary>
        /// Rebuilds the common-line combo cb for the block type named by tipo, for the node at
        /// LanCluster[Cluster].Nodo[Panel]. GROUP, ZONE, TIMER and EQUATION hand off to their own
        /// fill methods; the module cases build one local table of encoded values and labels and
        /// bind it to cb. A module value is the module index plus a per-type base k, and a POINT
        /// value is the loop module index times two plus the loop number; SelectCommnLineBlock
        /// reverses both encodings. LED and any unknown tipo bind nothing.
        /// </summary>
        public void CaricaCommonLine(ref System.Windows.Forms.ComboBox cb, string tipo, byte Cluster, byte Panel)
        {
            // Clearing both sources first means a case that does not rebind leaves the combo empty
            // rather than showing the previous block's list. cmbPuntoStart stays disabled unless
            // the POINT case enables it again.
            cb.DataSource = null;
            cmbPuntoStart.Enabled = false;
            cmbPuntoStart.DataSource = null;

            // This table is bound only by the POINT, NAC, PSU, RELE, 16IO, EXT and AUDIO SOURCE
            // cases. The GROUP, ZONE, TIMER and EQUATION cases bind tables of their own that have
            // no placeholder row.
            System.Data.DataSet iDataSet = new System.Data.DataSet();
            iDataSet.Tables.Add();
            System.Data.DataColumn iDataColumn = new System.Data.DataColumn("Valore", System.Type.GetType("System.String"));
            System.Data.DataColumn iDataColumn1 = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            iDataSet.Tables[0].Columns.Add(iDataColumn);
            iDataSet.Tables[0].Columns.Add(iDataColumn1);
            Object[] obj = new Object[2];

            // The placeholder first row has the text "<seleziona>" as its value. The
            // Convert.ToByte calls in SelectCommnLineBlock throw FormatException on it, and
            // cmbCommonLine_SelectionChangeCommitted swallows that exception.
            obj = new Object[2];
            obj[0] = "<seleziona>";
            obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 105, true);
            iDataSet.Tables[0].Rows.Add(obj);

            // k is the base added to each module index in the module cases; SelectCommnLineBlock
            // subtracts the same AnchiseFunction constant to recover the index.
            int k = 0;
            switch (tipo) 
            {
                case "GROUP":
                    RiempiComboGruppo(ref cb, Cluster, Panel);
                break;
                case "ZONE":
                    RiempiComboZona(ref cb, Cluster, Panel);
                break;
                case "TIMER":
                    RiempiComboTimer(ref cb, Cluster, Panel);
                break;
                case "EQUATION":
                    RiempiComboEquation(ref cb, Cluster, Panel);
                break;
                case "POINT":
                {
                    // Both model tests read the panel chosen by Cluster and Panel.
                    if ((_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA") ||(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA"))
                    {
                        cmbPuntoStart.Enabled = true;
                        k = AnchiseFunction.BLOCK_LOOP_BASE;
                        // Only enrolled loop modules are listed, each as two rows for its loops 0
                        // and 1. With modules 0 and 2 enrolled the values are 0, 1, 4 and 5, and
                        // SelectCommnLineBlock turns value 5 into module 5 / 2 = 2, loop 5 % 2 =
                        // 1.
                        for (int j = 0; j < AnchiseGeneral.MAX_NUM_LOOP_MODULE; j++)
                        {
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                for (int i = 0; i < 2; i++)
                                {
                                    obj = new Object[2];
                                    obj[0] = (j * 2) + i;
                                    obj[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[j].LoopPrg[i].Label;
                                    iDataSet.Tables[0].Rows.Add(obj);
                                }
                            }
                        }
                    }//END PRAESIDIA
                    else
                    {
                        //non è un praesidia
                        cmbPuntoStart.Enabled = true;
                        // Other models list only loop module 0, whether or not it is enrolled,
                        // giving the values 0 and 1, or only 0.
                        k =  AnchiseFunction.BLOCK_LOOP_BASE;
                        int loop = 0;
                        int prgNum = 2;
                        //se non è una centrale speciale con 3 praesident perchè aspire aveva bisogno del loop 0 per i canali analogici
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model,(int) AnchiseFunction.iasModel.SPECIAL))
                        {
                            // When the SPECIAL bit is set in Panel.Model of the node addressed by
                            // _A[0] and _A[1], prgNum drops to one and only loop 0 is offered.
                            prgNum = 1;
                        }
                        for (int i = 0; i < prgNum; i++)
                        {
                            obj = new Object[2];
                            obj[0] = (loop * 2) + i;
                            obj[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[loop].LoopPrg[i].Label;
                            iDataSet.Tables[0].Rows.Add(obj);
                        }
                    }
                    // Both model branches bind the same local table, with the placeholder row
                    // first.
                    cb.DataSource = iDataSet.Tables[0];
                    cb.DisplayMember = "Descrizione";
                    cb.ValueMember = "Valore";
                }
                break;
                case "NAC":
                {
                    k = AnchiseFunction.BLOCK_NAC_MODULE_BASE;
                    if ((_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA") || (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA"))
                    {
                        // On PRAESIDIA models a NAC module is listed only if it is enrolled and
                        // its Arbitraggio flag is 1. Each row's value is j + k, and its text is a
                        // looked-up string followed by the one-based module number, so module 2
                        // shows " 3".
                        for (int j = 0; j < AnchiseGeneral.MAX_NUM_NAC_MODULE; j++)
                        {
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[j].Arbitraggio == 1)
                                {
                                    obj = new Object[2];
                                    obj[0] = j + k;
                                    obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 116, true) + " " + (j + 1).ToString(); 
                                    iDataSet.Tables[0].Rows.Add(obj);
                                }
                            }
                        }//for PANEL_NACS
                    }
                    else
                    {
                        // Other models get exactly one row, with value k, which becomes module
                        // index 0 once SelectCommnLineBlock subtracts the base.
                        for (int j = 0; j < 1; j++)
                        {
                            obj = new Object[2];
                            obj[0] = j + k;
                            obj[1] = StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 100, true);
                            iDataSet.Tables[0].Rows.Add(obj);
                        }
                    }
                    cb.DataSource = iDataSet.Tables[0];
                    cb.DisplayMember = "Descrizione";
                    cb.ValueMember = "Valore";
                }
                break;
                case "PSU":
                {
                    k = AnchiseFunction.BLOCK_PSU_MODULE_BASE;
                    {
                        // PSU slots 0 to 3 are checked the same way for every model, listing
                        // enrolled modules only, with no Arbitraggio test.
                        for (int j = 0; j < 4; j++)
                        {
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                obj = new Object[2];
                                obj[0] = j + k;
                                obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 117, true) + " " + (j + 1).ToString(); 
                                iDataSet.Tables[0].Rows.Add(obj);
                            }
                        }//for
                    }
                    cb.DataSource = iDataSet.Tables[0];
                    cb.DisplayMember = "Descrizione";
                    cb.ValueMember = "Valore";
                }
                break;
                case "RELE":
                {
                    k = AnchiseFunction.BLOCK_RELE_MODULE_BASE;    
                    // Relay modules need both enrollment and Arbitraggio 1. Only the label depends
                    // on the model: PRAESIDIA models get a numbered label and other models get one
                    // fixed text.
                    for (int j = 0; j < AnchiseGeneral.MAX_NUM_RELAY_MODULE; j++)
                    {
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[j].Arbitraggio == 1)
                            {
                                obj = new Object[2];
                                obj[0] = j + k;
                                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                                {
                                obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 118, true) + " " + (j + 1).ToString(); 
                                }
                                else
                                {
                                    obj[1] = StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 101, true);
                                }
                                iDataSet.Tables[0].Rows.Add(obj);
                            }
                        }
                    }//for
                    cb.DataSource = iDataSet.Tables[0];
                    cb.DisplayMember = "Descrizione";
                    cb.ValueMember = "Valore";
                }
                break;
                // For LED nothing is bound, so cb keeps the null source set at the start, while
                // SelectCommnLineBlock still has an LED branch that reads a value from the combo.
                case "LED":
                break;
                case "16IO":
                {
                    // The model test reads the node addressed by _A[0] and _A[1], while the
                    // modules are read from Cluster and Panel. When the test fails nothing is
                    // bound and cb stays empty.
                    if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA") || (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA"))
                    {
                        k = AnchiseFunction.BLOCK_16_IO_MODULE_BASE;
                        // Up to four 16 I/O slots are listed, each needing enrollment and
                        // Arbitraggio 1, with value j + k.
                        for (int j = 0; j < 4; j++)
                        {
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[j].Arbitraggio == 1)
                                {
                                    obj = new Object[2];
                                    obj[0] = j + k;
                                    obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 119, true) + " " + (j + 1).ToString(); 
                                    iDataSet.Tables[0].Rows.Add(obj);
                                }
                            }
                        }//for PANEL_16_IO
                        cb.DataSource = iDataSet.Tables[0];
                        cb.DisplayMember = "Descrizione";
                        cb.ValueMember = "Valore";
                    }
                }
                break;
                case "EXT":
                {
                    k = AnchiseFunction.BLOCK_Extinguish_MODULE_BASE;    
                    if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA") || (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA"))
                    {
                        // On PRAESIDIA models, as tested on the node addressed by _A, every
                        // enrolled extinguishing module up to MAX_NUM_EXTING_MODULE is listed with
                        // value j + k.
                        for (int j = 0; j < AnchiseGeneral.MAX_NUM_EXTING_MODULE; j++)
                        {
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                obj = new Object[2];
                                obj[0] = j + k;
                                obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 159, true) + " " + (j + 1).ToString(); 
                                iDataSet.Tables[0].Rows.Add(obj);
                            }
                        }//for
                    }
                    else
                    {
                        // On other models a single row with value k and the number 1 is added only
                        // if the EcoCAH bit is set in that node's Panel.Model; otherwise the bound
                        // list holds just the placeholder.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, (int)AnchiseFunction.iasModel.EcoCAH))
                        {
                            obj = new Object[2];
                            obj[0] = k;
                            obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 159, true) + " " + (1).ToString();
                            iDataSet.Tables[0].Rows.Add(obj);
                        }
                    }
                    cb.DataSource = iDataSet.Tables[0];
                    cb.DisplayMember = "Descrizione";
                    cb.ValueMember = "Valore";
                }
                break;
                case "AUDIO SOURCE":
                {
                    k = AnchiseFunction.BLOCK_AUDIO_SOURCE;    
                    // Sources are listed only when the node's IFAMEVAC module is enrolled;
                    // otherwise only the placeholder row is bound.
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        
                        // Adds eight rows with values 0 to 7, where the value is j itself rather
                        // than j + k. Each text is chosen by matching j against the Select_Sources
                        // constants, and a j that matches none of them is added with an empty
                        // description.
                        for (int j = 0; j < 8; j++)
                        {
                            obj = new Object[2];
                            obj[0] = j;
                            switch (j)
                            {
                                case (int)AnchiseFunction.IFAME_FILE_SELECT.Select_Sources.SELECT_NONE:
                                    obj[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 131, true);
                                    break;
                                case (int)AnchiseFunction.IFAME_FILE_SELECT.Select_Sources.SELECT_SOURCE1_CHIME:
                                    obj[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 132, true);
                                    break;
                                case (int)AnchiseFunction.IFAME_FILE_SELECT.Select_Sources.SELECT_SOURCE2_CHIME:
                                    obj[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 133, true);
                                    break;
                                case (int)AnchiseFunction.IFAME_FILE_SELECT.Select_Sources.SELECT_VOICE_MSG:
                                    obj[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 134, true);
                                    break;
                                case (int)AnchiseFunction.IFAME_FILE_SELECT.Select_Sources.SELECT_USER_INPUT_REAL_TIME:
                                    obj[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 135, true);
                                    break;
                                case (int)AnchiseFunction.IFAME_FILE_SELECT.Select_Sources.SELECT_LIVE_SPEECH:
                                    obj[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 136, true);
                                    break;
                                case (int)AnchiseFunction.IFAME_FILE_SELECT.Select_Sources.SELECT_SYNTH_SPEECH:
                                    obj[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 137, true);
                                    break;
                                case (int)AnchiseFunction.IFAME_FILE_SELECT.Select_Sources.SELECT_MUSIC:
                                    obj[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 138, true);
                                    break;
                            }
                            iDataSet.Tables[0].Rows.Add(obj);
                        }//for audio source
                    }//if modulo audio ifam/evac
                    cb.DataSource = iDataSet.Tables[0];
                    cb.DisplayMember = "Descrizione";
                    cb.ValueMember = "Valore";
                }
                break;
                default: break;
            }
        }

        /// <summary>
        /// Runs when the user commits a block choice; WinForms raises SelectionChangeCommitted only
        /// for user changes, so the rebinding done here does not call it again. It resolves the
        /// target node, rebuilds cmbCommonLine and then sets cmbHow, cmbFor and nudFor from the
        /// block and the cmbWhat value. cmbBlock and cmbWhat must both have a selection, because
        /// their SelectedValue is dereferenced without a null check.
        /// </summary>
        private void cmbBlock_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            byte Panel = 0;
            // The null-conditional test lets an empty cmbPanel fall through to the else branch,
            // where Panel stays 0. Any other value is parsed, so "3" gives 3, and a value that is
            // not a number from 0 to 255 makes Convert.ToByte throw.
            if (cmbPanel.SelectedValue?.ToString() == "0")
            {
                Panel = 0;
            }
            else if (cmbPanel.SelectedValue?.ToString() == "255")
            {
                Panel = 255;
            }
            else
            {
                if (cmbPanel.SelectedValue != null) Panel = Convert.ToByte(cmbPanel.SelectedValue.ToString());
            }
            byte Cluster = 0;
            if (cmbCluster.SelectedValue?.ToString() == "0")
            {
                Cluster = 0;
            }
            else if (cmbCluster.SelectedValue?.ToString() == "255")
            {
                Cluster = 255;
            }
            else
            {
                if (cmbCluster.SelectedValue != null) Cluster = Convert.ToByte(cmbCluster.SelectedValue.ToString());
            }
            // Only 0, whether selected or left by an empty combo, is replaced from _A; 255 passes
            // through unchanged to CaricaCommonLine.
            if (Panel == 0) Panel = Convert.ToByte(_A[1]);
            if (Cluster == 0) Cluster = Convert.ToByte(_A[0]);

            // Cluster goes through indiceClusterFromCombo before it is used to index LanCluster,
            // while Panel is used as it is.
            Cluster = indiceClusterFromCombo(Convert.ToByte(Cluster));

            CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Cluster, Panel);

            if (cmbBlock.SelectedValue.ToString() == "POINT") lblLoop.Visible = true;
                else lblLoop.Visible = false;

            // GROUP with cmbWhat "5" disables cmbHow until cmbCommonLine_SelectionChangeCommitted
            // picks a group and enables it again. EXT with "0" enables cmbHow and also fills
            // cmbPuntoStart with the three extinguishing point indexes. Any other block with "5"
            // enables cmbHow and fills it with the "5" list, and every other combination leaves
            // cmbHow as it was.
            if (cmbBlock.SelectedValue.ToString() == "GROUP")
            {
                if (cmbWhat.SelectedValue.ToString() == "5")
                {
                    cmbHow.Enabled = false;
                }
                else cmbHow.Enabled = true;
            }
            else if (cmbBlock.SelectedValue.ToString() == "EXT")
            {
                if (cmbWhat.SelectedValue.ToString() == "0")
                {
                    cmbHow.Enabled = true;
                    riempiComboHow(ref cmbHow, "EXT-0");
                    RiempiComboExtPointIdx(ref cmbPuntoStart);
                }
            }
            else
            {
                if (cmbWhat.SelectedValue.ToString() == "5")
                {
                    cmbHow.Enabled = true;
                    riempiComboHow(ref cmbHow, "5");
                }
            }

            // For cmbWhat "0", cmbFor is disabled for EXT and enabled for any other block; for
            // other cmbWhat values this step leaves it unchanged. The block test just below can
            // still override this enabled state.
            if ((cmbBlock.SelectedValue.ToString() == "EXT") && (cmbWhat.SelectedValue.ToString() == "0"))
                cmbFor.Enabled = false;
            else if (cmbWhat.SelectedValue.ToString() == "0")
                cmbFor.Enabled = true;
            //la seguente condizione inserita per evitare che ci sia un pmmax di For in programma diverso da 0xFFFF
            //se l'utente seleziona parametri che non richiadono valori per For.
            if (cmbWhat.SelectedValue.ToString() == "0")//impostati valori di default se macchina a stati primo parametro
            {
                // Only these five block types keep cmbFor and nudFor editable, and DIALER also
                // hides the start-point panel and disables the common-line and point combos.
                if ((cmbBlock.SelectedValue.ToString() == "GROUP") || (cmbBlock.SelectedValue.ToString() == "ZONE") ||
                    (cmbBlock.SelectedValue.ToString() == "TIMER") || (cmbBlock.SelectedValue.ToString() == "DIALER") ||
                    (cmbBlock.SelectedValue.ToString() == "EQUATION"))
                {
                    cmbFor.Enabled = true;
                    nudFor.Enabled = true;
                    if (cmbBlock.SelectedValue.ToString() == "DIALER")
                    {
                        pnlPuntoStart.Visible = false;
                        cmbCommonLine.Enabled = false;
                        cmbPuntoStart.Enabled = false;
                    }
                }
                else
                {
                    // Every other block with cmbWhat "0", EXT included, ends with For disabled,
                    // cmbFor set to the value "65535" and nudFor at 0.
                    cmbFor.Enabled = false;
                    nudFor.Enabled = false;
                    cmbFor.SelectedValue = "65535";
                    nudFor.Value = 0;
                }
            }
            else if (cmbWhat.SelectedValue.ToString() == "18") //seleziona in funzione di rule verification solo per command action command 
            {
                // Only the cmbBlock values "0" and "1" refill cmbFor here; any other block value
                // leaves it untouched.
                if (cmbBlock.SelectedValue.ToString() == "0") //timer
                {
                    riempiComboHow(ref cmbFor, "18-IDX-TIMER");
                }
                else if (cmbBlock.SelectedValue.ToString() == "1") //per timer
                {
                    riempiComboHow(ref cmbFor, "18-IDX-PERTIMER");
                }
            }

        }

        /// <summary>
        /// Runs when the user commits a common line. It decodes the selection through
        /// SelectCommnLineBlock, which refills cmbPuntoStart, and for GROUP with cmbWhat "5" picks
        /// the cmbHow list from the group index. Any exception, such as the FormatException from
        /// the "&lt;seleziona&gt;" placeholder or a null SelectedValue, is swallowed and the
        /// remaining steps are skipped.
        /// </summary>
        private void cmbCommonLine_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            try
            {
                int CommonlineIvalue = -1;
                int IndexCommonLine = 0;
                SelectCommnLineBlock(cmbBlock, (ComboBox)sender, ref cmbPuntoStart, ref CommonlineIvalue, ref IndexCommonLine);
                if (cmbBlock.SelectedValue.ToString() == "GROUP")
                {
                    if (cmbWhat.SelectedValue.ToString() == "5")
                    {
                        cmbHow.Enabled = true;
                        // Group indexes below 240 pick the "5-G<240" list, and 240 itself or any
                        // higher index picks "5-G>240".
                        if (Convert.ToInt32(cmbCommonLine.SelectedValue.ToString()) < 240) riempiComboHow(ref cmbHow, "5-G<240");
                        else riempiComboHow(ref cmbHow, "5-G>240");
                    }
                }
            }
            catch (Exception) { }

        }
        /// <summary>
        /// Lists the devices on loop loop of loop module Block, keeping only those whose
        /// CommonLinePrg.Flags.Enrolled has the bit numbered ledBit.FORCED_RELEASE set. The value
        /// is the device index and the text is the label followed by that zero-based index, so
        /// device 0 shows " (0)", unlike the one-based timer numbers. If no device qualifies, the
        /// combo is bound to an empty table.
        /// </summary>
        public void RiempiComboPoint(ref System.Windows.Forms.ComboBox cb, byte Block, byte loop, byte Cluster, byte Panel)
        {
            System.Data.DataSet iDataSet = new System.Data.DataSet();
            iDataSet.Tables.Add();
            System.Data.DataColumn iDataColumn = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
            System.Data.DataColumn iDataColumn1 = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            iDataSet.Tables[0].Columns.Add(iDataColumn);
            iDataSet.Tables[0].Columns.Add(iDataColumn1);
            Object[] obj = new Object[2];
            for (int i = 0; i < AnchiseGeneral.MAX_NUM_LOOP_DEVICE; i++)
            {
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Device[i].CommonLinePrg.Flags.Enrolled, (int)AnchiseFunction.ledBit.FORCED_RELEASE))
                {
                    obj = new Object[2];
                    obj[0] = i;  
                    obj[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Device[i].CommonLinePrg.Label + " (" + i.ToString()+ ")"; 
                    iDataSet.Tables[0].Rows.Add(obj);
                }
            }
            
            cb.DataSource = iDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";            
            
        }
        /// <summary>
        /// Decodes the block and common-line choices into commonlineIvalue and indexCommonLine and
        /// fills the point combo for module-based blocks. Both outputs are reset to -1 and 0 first
        /// and keep those values when Block has no selection, for EXT, and for any unrecognised
        /// block. Point is disabled first, and only the POINT, NAC, PSU, RELE, 16IO and EXT
        /// branches enable it again.
        /// </summary>
        public void SelectCommnLineBlock(ComboBox Block, ComboBox CommonLine, ref ComboBox Point, ref int commonlineIvalue, ref int indexCommonLine)
        {
            commonlineIvalue = -1;
            indexCommonLine = 0;


            Point.Enabled = false;

            // Same cluster and panel resolution as in cmbBlock_SelectionChangeCommitted: "0" or an
            // empty combo falls back to the _A entries, "255" is kept, and anything else is parsed
            // as a byte.
            int Panel = _A[1];
            int Cluster = _A[0];
            if (cmbPanel.SelectedValue?.ToString() == "0")
            {
                Panel = 0;
            }
            else if (cmbPanel.SelectedValue?.ToString() == "255")
            {
                Panel = 255;
            }
            else
            {
                if (cmbPanel.SelectedValue != null) Panel = Convert.ToByte(cmbPanel.SelectedValue.ToString());
            }
            if (cmbCluster.SelectedValue?.ToString() == "0")
            {
                Cluster = 0;
            }
            else if (cmbCluster.SelectedValue?.ToString() == "255")
            {
                Cluster = 255;
            }
            else
            {
                if (cmbCluster.SelectedValue != null) Cluster = Convert.ToByte(cmbCluster.SelectedValue.ToString()); 
            }
            if (Panel == 0) Panel = Convert.ToByte(_A[1]);
            if (Cluster == 0) Cluster = Convert.ToByte(_A[0]);

            Cluster = indiceClusterFromCombo(Convert.ToByte(Cluster));

            // The resolution above runs even when no block is selected; the early return then
            // leaves the reset outputs in place.
            if (Block.SelectedValue == null) return;

            if (  Block.SelectedValue.ToString() == "GROUP")
            {
                commonlineIvalue = AnchiseFunction.BLOCK_GROUP;
                // GROUP and ZONE indexes are parsed as UInt16 and TIMER and EQUATION indexes as
                // byte, so a timer or equation value above 255 makes the conversion throw
                // OverflowException.
                indexCommonLine = Convert.ToUInt16(cmbCommonLine.SelectedValue.ToString());
            }
            else if (Block.SelectedValue.ToString() == "ZONE")
            {
                commonlineIvalue = AnchiseFunction.BLOCK_ZONE;
                indexCommonLine = Convert.ToUInt16(cmbCommonLine.SelectedValue.ToString());
            }
            else if (Block.SelectedValue.ToString() == "TIMER")
            {
                commonlineIvalue = AnchiseFunction.BLOCK_TIMER;
                indexCommonLine = Convert.ToByte(cmbCommonLine.SelectedValue.ToString());
            }
            else if (Block.SelectedValue.ToString() == "EQUATION")
            {
                commonlineIvalue = AnchiseFunction.BLOCK_EQUATION;
                indexCommonLine = Convert.ToByte(cmbCommonLine.SelectedValue.ToString());
            }
            else if (Block.SelectedValue.ToString() == "POINT") 
            {
                commonlineIvalue =Convert.ToByte(CommonLine.SelectedValue);
                byte loop = 0;
                byte PuntoSt = 0;
                // A POINT value is the module times two plus the loop, so value 5 gives loop = 2,
                // the loop module, and PuntoSt = 1, the loop on it. These become the Block and
                // loop arguments of RiempiComboPoint.
                loop = Convert.ToByte(Convert.ToByte(commonlineIvalue)/2);
                PuntoSt = Convert.ToByte(Convert.ToByte(commonlineIvalue) % 2);
                
                RiempiComboPoint(ref Point, loop, PuntoSt, Convert.ToByte(Cluster), Convert.ToByte(Panel));
                Point.Enabled = true;
            }
            else if (Block.SelectedValue.ToString() == "NAC")
            {
                Point.Enabled = true;
                commonlineIvalue =Convert.ToByte( CommonLine.SelectedValue);
                // NAC values were stored as the module index plus BLOCK_NAC_MODULE_BASE, so
                // subtracting the base gives the index back: a row stored as base + 2 yields
                // module 2. A result outside 0 to 255 makes Convert.ToByte throw
                // OverflowException.
                indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                
                // The final 0 starts the output list at the module's first NAC output.
                RiempiComboNac(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(Cluster), Convert.ToByte(Panel), 0);
            }
            else if (Block.SelectedValue.ToString() == "PSU")
            {
                Point.Enabled = true;
                commonlineIvalue =Convert.ToByte( CommonLine.SelectedValue);
                // PSU, RELE and 16IO follow the same subtract-the-base pattern with their own
                // constants, and each fills the point list starting at output 0.
                indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_PSU_MODULE_BASE);
                
                RiempiComboPsu(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(Cluster), Convert.ToByte(Panel), 0);
            }
            else if (Block.SelectedValue.ToString() == "RELE")
            {
                Point.Enabled = true;
                commonlineIvalue =Convert.ToByte( CommonLine.SelectedValue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_RELE_MODULE_BASE);
                
                RiempiComboRele(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(Cluster), Convert.ToByte(Panel), 0);
            }
            else if (Block.SelectedValue.ToString() == "LED")
            {
                // LED decodes its index the same way but fills no point list and leaves Point
                // disabled.
                commonlineIvalue =Convert.ToByte( CommonLine.SelectedValue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_LED_MODULE_BASE);
            }
            else if (Block.SelectedValue.ToString() == "16IO")
            {
                Point.Enabled = true;
                commonlineIvalue =Convert.ToByte( CommonLine.SelectedValue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_16_IO_MODULE_BASE);
                
                RiempiCombo16IO(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(Cluster), Convert.ToByte(Panel), 0);
            }
            else if (Block.SelectedValue.ToString() == "EXT")
            {
                Point.Enabled = true;
            }
            else if (Block.SelectedValue.ToString() == "255")
            {
                // The "255" block value maps both outputs directly to 255.
                commonlineIvalue = 255;
                indexCommonLine = 255;
            }
        }//selectcommonlineblock
        /// <summary>
        /// Fills cb with three fixed rows, with the values "0", "1" and "2" and a looked-up text
        /// for each, and enables cb; no node data is read.
        /// </summary>
        public void RiempiComboExtPointIdx(ref System.Windows.Forms.ComboBox cb)
        {
            System.Data.DataSet iDataSet = new System.Data.DataSet();
            iDataSet.Tables.Add();
            System.Data.DataColumn iDataColumn = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
            System.Data.DataColumn iDataColumn1 = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            iDataSet.Tables[0].Columns.Add(iDataColumn);
            iDataSet.Tables[0].Columns.Add(iDataColumn1);
            Object[] obj = new Object[2];
            obj[0] = "0";
            obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 162, true); 
            iDataSet.Tables[0].Rows.Add(obj);

            obj = new Object[2];
            obj[0] = "1";
            obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 163, true); 
            iDataSet.Tables[0].Rows.Add(obj);

            obj = new Object[2];
            obj[0] = "2";
            obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 164, true); 
            iDataSet.Tables[0].Rows.Add(obj);

            
            obj = new Object[2];
                
            cb.Enabled = true;
            cb.DataSource = iDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            
            
        }
        /// <summary>
        /// Lists NAC outputs DaNac to 3 of NAC module Block; callers here pass DaNac 0, which gives
        /// four rows with values 0 to 3. When Cluster or Panel is 255 no node is read, and each row
        /// gets a looked-up text plus the one-based output number; otherwise each row shows the
        /// label of the module's NacPrg entry. A DaNac of 4 or more gives an empty list.
        /// </summary>
        public void RiempiComboNac(ref System.Windows.Forms.ComboBox cb,byte Block, byte Cluster,byte Panel, byte DaNac)
        {
            System.Data.DataSet iDataSet = new System.Data.DataSet();
            iDataSet.Tables.Add();
            System.Data.DataColumn iDataColumn = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
            System.Data.DataColumn iDataColumn1 = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            iDataSet.Tables[0].Columns.Add(iDataColumn);
            iDataSet.Tables[0].Columns.Add(iDataColumn1);
            Object[] obj = new Object[2];
            if (Cluster != 255 && Panel != 255)
            {
                for (int i = DaNac; i < 4; i++)
                {
                    obj = new Object[2];
                    obj[0] = i;
                    obj[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[Block].NacPrg[i].CommonLinePrg.Label;
                    iDataSet.Tables[0].Rows.Add(obj);
                }
            }
            else
            {
                for (int i = DaNac; i < 4; i++)
                {
                    obj = new Object[2];
                    obj[0] = i;
                    obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 116, true) + " " + (i + 1).ToString(); 
                    iDataSet.Tables[0].Rows.Add(obj);
                }
            }
            cb.DataSource = iDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            
        }
        /// <summary>
        /// Same scheme as RiempiComboNac but over three outputs, indexes DaNac to 2, reading the
        /// NacPrg labels of PSUModule[Block].
        /// </summary>
        public void RiempiComboPsu(ref System.Windows.Forms.ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
        {
            System.Data.DataSet iDataSet = new System.Data.DataSet();
            iDataSet.Tables.Add();
            System.Data.DataColumn iDataColumn = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
            System.Data.DataColumn iDataColumn1 = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            iDataSet.Tables[0].Columns.Add(iDataColumn);
            iDataSet.Tables[0].Columns.Add(iDataColumn1);
            Object[] obj = new Object[2];
            if (Cluster != 255 && Panel != 255)
            {
                for (int i = DaNac; i < 3; i++)
                {
                    obj = new Object[2];
                    obj[0] = i;
                    obj[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[Block].NacPrg[i].CommonLinePrg.Label;
                    iDataSet.Tables[0].Rows.Add(obj);
                }
            }
            else
            {
                for (int i = DaNac; i < 3; i++)
                {
                    obj = new Object[2];
                    obj[0] = i;
                    obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 117, true) + " " + (i + 1).ToString(); 
                    iDataSet.Tables[0].Rows.Add(obj);
                }
            }
            cb.DataSource = iDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            
        }
        /// <summary>
        /// Relay outputs follow the same scheme, but the count is 4 only on PRAESIDIA and
        /// PRAESIDIA-ULTRA models and 1 on others, so a call for another model with DaNac 0 gives
        /// the single row with value 0.
        /// </summary>
        public void RiempiComboRele(ref System.Windows.Forms.ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
        {
            System.Data.DataSet iDataSet = new System.Data.DataSet();
            iDataSet.Tables.Add();
            System.Data.DataColumn iDataColumn = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
            System.Data.DataColumn iDataColumn1 = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            iDataSet.Tables[0].Columns.Add(iDataColumn);
            iDataSet.Tables[0].Columns.Add(iDataColumn1);
            Object[] obj = new Object[2];
            int rele_num = 4;
            if (!(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")) rele_num = 1;
            if (Cluster != 255 && Panel != 255)
            {
                for (int i = DaNac; i < rele_num ; i++)

                {
                    obj = new Object[2];
                    obj[0] = i;
                    obj[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[Block].RelePrg[i].Label;
                    iDataSet.Tables[0].Rows.Add(obj);
                }
            }
            else
            {
                for (int i = DaNac; i < rele_num ; i++)
                {
                    obj = new Object[2];
                    obj[0] = i;
                    obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 118, true) + " " + (i + 1).ToString(); 
                    iDataSet.Tables[0].Rows.Add(obj);
                }
            }
            cb.DataSource = iDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
    }//class
}//ns
