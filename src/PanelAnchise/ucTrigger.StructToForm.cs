/*
 * Loads one trigger record from the shared in-memory configuration (_Ram_Globale) into the form's
 * combo boxes and radio-style controls, and builds the DataTable lists those combos show.
 * StructToForm is the entry point. It rebuilds the mode list, then restores the cluster, panel,
 * zone, point and output selections in dependency order. After each selection it calls the
 * matching SelectionChangeCommitted handler by hand, so the dependent combo is filled before its
 * own value is assigned. The AbilitaDisabilita* methods switch nested groups of controls, and the
 * handlers use them to cascade enablement from cluster to panel to zone and point. clearTrigger
 * resets the stored record and ClearCombo resets the selections; btnClear_Click runs both for
 * oldRow.
 */
using System;
using System.Windows.Forms;
using System.Data;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    public partial class ucTrigger : UserControl
    {
        /// <summary>
        /// Reads Triggers[current] under LanCluster[_A[0]].Nodo[_A[1]] and mirrors it into the
        /// controls, then marks the list item at index current with image 3 and the trigger's
        /// label. Any exception is caught and discarded. Controls already set before the throw keep
        /// their new values, and the list item is then left unchanged.
        /// </summary>
        public void StructToForm(int current)
        {
               
            try
            {
                // The mode list is rebuilt and the three controls are re-enabled on every load.
                // The output-block check near the end may have disabled them for the previously
                // shown trigger, and this resets them.
                riempiComboMode(ref cmbMode);
                cmbMode.Enabled = true;
                cmbSignal.Enabled = true;
                cmbOutAddress.Enabled = true;
                txtLabel.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Label;
                controlloCombo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Event_start,
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Event_stop, ref cmbEventFast);
                // All detail controls are enabled before the test below; the else branch disables
                // them again when the trigger holds no events.
                AbilitaDisabilitaTrigger(true);  
                // The full restore runs only when neither Event_start nor Event_stop is 255, the
                // value clearTrigger writes. For example, start 3 with stop 255 goes to the else
                // branch and disables the detail controls.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Event_start != 255 && !(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Event_stop == 255))
                {
                    // Assigning SelectedValue in code does not raise SelectionChangeCommitted in
                    // WinForms. The handler is therefore called directly so that cmbPanel is
                    // filled for this cluster before the panel value is assigned.
                    cmbCluster.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Cluster);
                    cmbCluster_SelectionChangeCommitted(cmbCluster, EventArgs.Empty);
                    // Same pattern: the panel handler fills cmbBlock and enables the panel-level
                    // controls before the zone and point values are restored.
                    cmbPanel.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Panel);
                    cmbPanel_SelectionChangeCommitted(cmbPanel, EventArgs.Empty);
                    // A zone pair of 65535 and 65535 selects the "-1" row of cmbZona. Any other
                    // pair selects "-2" and restores start and end explicitly. For example, Start
                    // 5 and End 65535 takes the else branch and assigns "5" and "65535".
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Zona.Start == 65535 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Zona.End == 65535)
                    {
                        cmbZona.SelectedValue = "-1";
                        cmbZona_SelectionChangeCommitted(cmbBlock, EventArgs.Empty);
                    }
                    else
                    {
                        cmbZona.SelectedValue = "-2";
                        // The handler runs before the start and stop values are written, so the
                        // stored values are applied last.
                        cmbZona_SelectionChangeCommitted(cmbZona, EventArgs.Empty);
                        cmbZonaStart.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Zona.Start);
                        // cmbZonaStart_SelectionChangeCommitted, which would rebuild cmbZonaStop
                        // from the start value, is not called here. The stop value is matched
                        // against whatever list cmbZonaStop already holds.
                        cmbZonaStop.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Zona.End);
                    }
                    // Prepares the input point combos from the stored Punto.Block with a final
                    // argument of 1; the output call further down passes 0.
                    SetCommnLineBlock(ref cmbBlock, ref cmbCommonLine, ref cmbPuntoStart, 0, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Punto.Block, 1);
                    // Only when Block, Address.Start and Address.End are all 255 does cmbBlock get
                    // the "255" row and its handler. Otherwise the start and end addresses are
                    // restored.
                    if(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Punto.Block == 255 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Punto.Address.Start == 255
                        && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Punto.Address.End == 255)
                    {
                        cmbBlock.SelectedValue = "255";
                        cmbBlock_SelectionChangeCommitted(cmbBlock, EventArgs.Empty);
                   }
                    else
                    {
                        cmbPuntoStart.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Punto.Address.Start);
                        // This branch can still be reached with Block 255 when an address differs,
                        // e.g. Block 255 and Start 4. In that case the start value is assigned but
                        // its handler is not run.
                        if (!(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Punto.Block == 255))
                        {
                            cmbPuntoStart_SelectionChangeCommitted(cmbPuntoStart, EventArgs.Empty);
                        }
                        cmbPuntoStop.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Punto.Address.End);
                    }
                    // Output side, with final argument 0: block, common line and address combos
                    // prepared from Uscita.block, then the stored address selected.
                    SetCommnLineBlock(ref cmbOutBlock, ref cmbCommonLineOut, ref cmbOutAddress, 0, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Uscita.block, 0);
                    cmbOutAddress.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Uscita.address);
                    
                    // cmbOutBlock may have no matching row, so SelectedValue is checked for null
                    // before ToString.
                    if (cmbOutBlock.SelectedValue != null)
                    {
                        // For output blocks "240" and "239" the stored Uscita.address is also
                        // selected in the common line combo.
                        if (cmbOutBlock.SelectedValue.ToString() == "240" || cmbOutBlock.SelectedValue.ToString() == "239")
                        {
                            cmbCommonLineOut.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Uscita.address);
                        }
                    }
                    // ActivationEvt 0 checks mtbActive; any other value checks mtbReset.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Option.ActivationEvt == 0)
                        mtbActive.Checked = true;
                    else
                        mtbReset.Checked = true;
                    cmbMode.SelectedValue = System.Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Option.Mode);
                    // The mode handler runs after the mode value is set and before the signal
                    // value, so the signal selection is applied last.
                    cmbMode_SelectedValueChanged(cmbMode, EventArgs.Empty);
                    cmbSignal.SelectedValue = System.Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Option.Signal);

                    // Output block "240" locks mode, signal and address; "239" locks signal and
                    // address but leaves mode editable. Any other block keeps the enabled state
                    // set at the start of the method.
                    if (cmbOutBlock.SelectedValue.ToString() == "240")
                    {
                        cmbMode.Enabled = false;
                        cmbSignal.Enabled = false;
                        cmbOutAddress.Enabled = false;

                    }else if(cmbOutBlock.SelectedValue.ToString() == "239")
                    {
                        cmbSignal.Enabled = false;
                        cmbOutAddress.Enabled = false;
                    }
                   

                    
                }
                else
                {
                    // Only the detail combos are disabled. cmbCluster, cmbEventFast and txtLabel
                    // are not in that set and stay usable.
                    AbilitaDisabilitaTrigger(false);
                }
                listView1.Items[current].ImageIndex = 3;
                listView1.Items[current].Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Label;
 
            }
            catch (Exception ex)
            {
            
            }
        }
        /// <summary>
        /// Sets Enabled on the 13 detail combos: panel, zone, input point, output, mode and signal.
        /// cmbCluster and cmbEventFast are not touched.
        /// </summary>
        public void AbilitaDisabilitaTrigger(bool val)
        {
            cmbPanel.Enabled = val;
            cmbZona.Enabled = val;
            cmbZonaStart.Enabled = val;
            cmbZonaStop.Enabled = val;
            cmbBlock.Enabled = val;
            cmbCommonLine.Enabled = val;
            cmbPuntoStart.Enabled = val;
            cmbPuntoStop.Enabled = val;
            cmbOutBlock.Enabled = val;
            cmbCommonLineOut.Enabled = val;
            cmbOutAddress.Enabled = val;
            cmbMode.Enabled = val;
            cmbSignal.Enabled = val;

        }
        /// <summary>
        /// Same 13 combos as AbilitaDisabilitaTrigger. The cluster handler calls it first and then
        /// narrows the result with the panel-level method.
        /// </summary>
        public void AbilitaDisabilitaTriggerCluster(bool val)
        {
            cmbPanel.Enabled = val;
            cmbZona.Enabled = val;
            cmbZonaStart.Enabled = val;
            cmbZonaStop.Enabled = val;
            cmbBlock.Enabled = val;
            cmbCommonLine.Enabled = val;
            cmbPuntoStart.Enabled = val;
            cmbPuntoStop.Enabled = val;
            cmbOutBlock.Enabled = val;
            cmbCommonLineOut.Enabled = val;
            cmbOutAddress.Enabled = val;
            cmbMode.Enabled = val;
            cmbSignal.Enabled = val;

        }
        /// <summary>
        /// Panel level: zone and input point combos only, leaving output, mode and signal as they
        /// are.
        /// </summary>
        public void AbilitaDisabilitaTriggerPanel(bool val)
        {
            cmbZona.Enabled = val;
            cmbZonaStart.Enabled = val;
            cmbZonaStop.Enabled = val;
            cmbBlock.Enabled = val;
            cmbCommonLine.Enabled = val;
            cmbPuntoStart.Enabled = val;
            cmbPuntoStop.Enabled = val;

        }
        /// <summary>
        /// Zone level: only the explicit start and stop zone combos.
        /// </summary>
        public void AbilitaDisabilitaTriggerZona(bool val)
        {
            cmbZonaStart.Enabled = val;
            cmbZonaStop.Enabled = val;
        }
        /// <summary>
        /// Block level: common line and the point start and stop combos.
        /// </summary>
        public void AbilitaDisabilitaTriggerBlock(bool val)
        {
            cmbCommonLine.Enabled = val;
            cmbPuntoStart.Enabled = val;
            cmbPuntoStop.Enabled = val;
        }
        /// <summary>
        /// Puts every combo back on its default row without calling any handler, so dependent lists
        /// keep their current contents. Any exception from a missing value is caught and ignored.
        /// </summary>
        public void ClearCombo()
        {
            try
            {
                cmbEventFast.SelectedValue = "255";
                cmbPanel.SelectedValue = "255";
                cmbCluster.SelectedValue = "255";
                cmbZona.SelectedValue = "-1";
                cmbZonaStart.SelectedValue = -1;
                cmbZonaStop.SelectedValue = -1;
                cmbBlock.SelectedValue = "255";
                cmbCommonLine.SelectedValue = "255";
                cmbPuntoStart.SelectedValue = "255";
                cmbPuntoStop.SelectedValue = "255";
                cmbOutBlock.SelectedValue = "255";
                cmbCommonLineOut.SelectedValue = "255";
                cmbOutAddress.SelectedValue = "255";
                mtbActive.Enabled = true;
                cmbMode.SelectedValue = -1;
                cmbSignal.SelectedValue = -1;


            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// Always adds two fixed rows with values 255 and 0. A row per present cluster is added
        /// only if at least two of the first 20 clusters are present. Each such row has value
        /// NetworkPrg[i].MyCluster and text "Label (i+1)". For example, with clusters 0 and 3
        /// present, the texts end in "(1)" and "(4)". With a single present cluster, only the two
        /// fixed rows appear.
        /// </summary>
        public void RiempiComboCluster(ref ComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn c1 = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn c2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(c1);
            ds.Tables[0].Columns.Add(c2);
            object[] o = new object[2];

            o = new object[2]; o[0] = 255; o[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 123, true);
            ds.Tables[0].Rows.Add(o);
            o = new object[2]; o[0] = 0; o[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 124, true);
            ds.Tables[0].Rows.Add(o);
            int nPresenti = 0;
            // Counting stops as soon as a second present cluster is found, since only "more than
            // one" matters.
            for (int i = 0; i < 20; i++)
                if (_Ram_Globale.LanCluster[i].IsPresente)
                {
                    nPresenti++;
                    if (nPresenti > 1) { break; }
                }
            if (nPresenti > 1)
            {
                for (int i = 0; i < 20; i++)
                    if (_Ram_Globale.LanCluster[i].IsPresente)
                    {
                        o = new object[2];
                        o[0] = _Ram_Globale.LanCluster[i].NetworkPrg[i].MyCluster;
                        o[1] = _Ram_Globale.LanCluster[i].Label + " (" + Convert.ToString(i + 1) + ")";
                        ds.Tables[0].Rows.Add(o);
                    }
            }
            // The columns are typed String, so the DataTable stores the integer values as strings.
            // That is why callers compare SelectedValue.ToString() with "255", "0" and so on.
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            cb.SelectedValue = -1;
        }
        /// <summary>
        /// Fills cmbPanel for LanCluster[cluster] with a fixed 255 row. A 0 row is added only when
        /// cluster equals _A[0]. Then one row per present node among the 49, with value
        /// Hornet.Address and text "Label ( address)".
        /// </summary>
        public void RiempiComboPanel(ref ComboBox cb, byte cluster)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn c1 = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn c2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(c1);
            ds.Tables[0].Columns.Add(c2);
            object[] o = new object[2];
            o = new object[2];
            o[0] = 255;
            o[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 123, true);
            ds.Tables[0].Rows.Add(o);
            if (cluster == Convert.ToByte(_A[0]))
            {
                o = new object[2];
                o[0] = 0;
                o[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 155, true);
                ds.Tables[0].Rows.Add(o);

            }
            int nPresenti = 0;
            // Counts present nodes with a nonzero Hornet.Address, stopping at the second one.
            for (int i = 0; i < 49; i++)
                if (_Ram_Globale.LanCluster[cluster].Nodo[i].IsPresente)
                {
                    if (_Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address != 0)
                    {
                        nPresenti++;
                        if (nPresenti > 1) { break; }
                    }
                }

            // With two or more such nodes, only nonzero addresses are listed. Otherwise every
            // present node is listed. For example, present nodes with addresses 0 and 7 give a
            // count of 1, so both are listed, including "( 0)".
            if (nPresenti > 1)
            {
                for (int i = 0; i < 49; i++)
                {
                    if (_Ram_Globale.LanCluster[cluster].Nodo[i].IsPresente)
                    {
                        if (_Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address != 0)
                        {
                            o = new object[2];
                            o[0] = _Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address;
                            o[1] = _Ram_Globale.LanCluster[cluster].Nodo[i].Panel.Label + " ( " + (Convert.ToString(_Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address)) + ")";
                            ds.Tables[0].Rows.Add(o);
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < 49; i++)
                {
                    if (_Ram_Globale.LanCluster[cluster].Nodo[i].IsPresente)
                    {
                        o = new object[2];
                        o[0] = _Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address;
                        o[1] = _Ram_Globale.LanCluster[cluster].Nodo[i].Panel.Label + " ( " + (Convert.ToString(_Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address)) + ")";
                        ds.Tables[0].Rows.Add(o);
                    }
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            cb.SelectedValue = -1;
        }
        /// <summary>
        /// Value 0 lists the panels of cluster _A[0], and 255 shows the generic 1 to 49 list. Any
        /// other value is a MyCluster value that indiceClusterFromCombo maps back to a LanCluster
        /// index. All cluster-level controls are enabled, then the panel-level subset is disabled.
        /// That leaves cmbPanel, output, mode and signal enabled until a panel is chosen.
        /// </summary>
        private void cmbCluster_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbCluster.SelectedValue.ToString() != "")
            { 
                byte cluster = Convert.ToByte(cmbCluster.SelectedValue);
                AbilitaDisabilitaTriggerCluster(true);
                AbilitaDisabilitaTriggerPanel(false);
                if (cluster!=255)
                    {
                        if (cluster == 0)
                        {
                            RiempiComboPanel(ref cmbPanel, Convert.ToByte(_A[0]));
                        }
                        else
                        {
                            RiempiComboPanel(ref cmbPanel, indiceClusterFromCombo(cluster));
                        }
                    }
                    else riempiComboGenericPanel(ref cmbPanel);
            }


        }
        /// <summary>
        /// Generic panel list: a 255 row with its own text, then values 1 to 49, each shown as a
        /// fixed prefix followed by the number. The 255 row is preselected.
        /// </summary>
        public void riempiComboGenericPanel(ref ComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn c1 = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn c2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(c1);
            ds.Tables[0].Columns.Add(c2);
            object[] o = new object[2];

            o = new object[2]; o[0] = 255; o[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 137, true);
            ds.Tables[0].Rows.Add(o);
            for (int i = 0; i < 49; i++)
            {
                o = new object[2]; o[0] = i + 1; o[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 106, true) + (i + 1).ToString();
                ds.Tables[0].Rows.Add(o);
            }

            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            cb.SelectedValue = "255";
        }
        /// <summary>
        /// Maps a MyCluster value from the cluster combo back to a LanCluster index. 255 returns
        /// 255. If cmbCluster currently holds "0", the result is _A[0], whatever the argument.
        /// Otherwise the result is the first present cluster i whose NetworkPrg[i].MyCluster equals
        /// the argument, e.g. value 5 found at i = 2 returns 2. If no match is found, the result is
        /// 0.
        /// </summary>
        public byte indiceClusterFromCombo(byte cluster)
        {
            byte ris = 0;
            if (cluster != 255 )
            {
                if (cmbCluster.SelectedValue.ToString() != "0")
                {

                    for (byte i = 0; i < 20; i++)
                        if (_Ram_Globale.LanCluster[i].IsPresente)
                        {
                            if (cluster == (_Ram_Globale.LanCluster[i].NetworkPrg[i].MyCluster))
                            {
                                ris = i;
                                break;
                            }
                        }
                }
                else { ris = Convert.ToByte(_A[0]); }
            }
            else ris = 255;

            return ris;

        }

        /// <summary>
        /// Acts only when oldRow is 0 or more. It wipes the stored record, resets the combos and
        /// disables the detail controls.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {

            if (!(oldRow < 0))
            {

                clearTrigger(oldRow);
                ClearCombo();
                AbilitaDisabilitaTrigger(false);
            }
        }
        /// <summary>
        /// Writes 255 to both event fields, which makes StructToForm take its disabled branch. All
        /// other fields are set to 0; the Label is left unchanged.
        /// </summary>
        public void clearTrigger(
        int current)
{
_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Event_start=255;
_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Event_stop=255;
_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Panel=0;
_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Cluster=0;
_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Zona.Start=0;
_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Zona.End=0;
_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Punto.Address.Start=0;
_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Punto.Block=0;
_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Punto.Address.End=0;
_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Uscita.address=0;
_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Uscita.block=0;
_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Option.Mode=0;
_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Option.ActivationEvt = 0;
_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Option.Signal=0;

}

        /// <summary>
        /// The panel defaults to _A[1] and is replaced by the combo value when one is set. A panel
        /// of 0 also falls back to _A[1] unless the cluster is 255. A non-zero, non-255 cluster is
        /// translated to a LanCluster index before riempiComboBlock is called; 0 and 255 are passed
        /// through unchanged.
        /// </summary>
        private void cmbPanel_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbCluster.SelectedValue.ToString() != "")
            {  
            byte cluster = Convert.ToByte(cmbCluster.SelectedValue);
            byte panel = Convert.ToByte(_A[1]); ;
            if (cmbPanel.SelectedValue != (object)"")
            {
                panel = Convert.ToByte(cmbPanel.SelectedValue);
            }
            if (cluster != 255)
            {
                if (panel == 0) panel = Convert.ToByte(_A[1]);
                if (cluster == 0)
                {
                    riempiComboBlock(ref cmbBlock, cluster, panel);
                    
                }
                else
                {
                    riempiComboBlock(ref cmbBlock, indiceClusterFromCombo(cluster), panel);
                    
                }
                }
            else 
            {
                riempiComboBlock(ref cmbBlock, cluster, panel);
                
            }
                
                }
            // These enable steps run even when the cluster value is empty. Zone start and stop
            // stay disabled until the zone mode chooses explicit bounds.
            AbilitaDisabilitaTriggerPanel(true);
            AbilitaDisabilitaTriggerZona(false);
            cmbOutBlock.Enabled = true;
            cmbCommonLineOut.Enabled = true;
            cmbOutAddress.Enabled = true;
        }
        /// <summary>
        /// Builds the zone end list from Da upward. For most models the rows are values Da to 999
        /// with text "Label (i+1)". For PRAESIDIA-MICRO, terminals 0 to 70 are filtered by
        /// expansion presence and TerminalCfg.type 3. The first row is preselected when any exist.
        /// </summary>
        public void RiempiComboZonaRange(ref ComboBox cb, byte Panel, ushort Da)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn c1 = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn c2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(c1);
            ds.Tables[0].Columns.Add(c2);
            object[] o = new object[2];

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO")
            {
                // If Da is 1000 or more, the table stays empty and no row is selected.
                for (int i = Da; i < 1000; i++)
                {
                    o = new object[2]; o[0] = i;
                    o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].Zone[i].Label + " (" + Convert.ToString(i + 1) + ")"; ds.Tables[0].Rows.Add(o);
                }
            }
            else
            {
                // Convert.ToByte throws OverflowException for a Da above 255 in this branch.
                for (byte i = Convert.ToByte(Da); i < 71; i++)
                {
                    bool valore = false;
                    // Indices 0 to 10 always qualify. Each block of 15 above that, from 11–25
                    // through 56–70, qualifies only if ExpansionPrgs[0] to [3] respectively has a
                    // nonzero Type.
                    if (i >= 11 && i <= 25)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[0].Type != 0)
                            valore = true;
                    }
                    else if (i >= 26 && i <= 40)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[1].Type != 0)
                            valore = true;
                    }
                    else if (i >= 41 && i <= 55)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[2].Type != 0)
                            valore = true;
                    }
                    else if (i >= 56 && i <= 70)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[3].Type != 0)
                            valore = true;
                    }
                    else if (i < 11)
                        valore = true;
                    if (valore)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalCfg.type[i] == 3)
                        {
                            o = new object[2];
                            o[0] = i;
                            // Indices above 10 are stored one lower than the terminal index, while
                            // the text still shows i + 1. For example, i = 12 gives value 11 and
                            // text ending " 13".
                            if (i > 10)
                            {
                                o[0] = i - 1;
                            }
                            o[1] = (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label + " " + (i + 1).ToString());
                            ds.Tables[0].Rows.Add(o);
                        }
                    }

                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            // A selection is attempted only when at least one row exists, since Rows[0] would
            // otherwise throw.
            if (ds.Tables[0].Rows.Count > 0)
                cb.SelectedValue = ds.Tables[0].Rows[0][0].ToString();
        }
        /// <summary>
        /// Builds exactly the same rows as RiempiComboZonaRange. The only difference is that it
        /// tries to select the "0" value instead of the first row.
        /// </summary>
        public void RiempiComboZonaRangeAll(ref ComboBox cb, byte Panel, ushort Da)
        {

            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn c1 = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn c2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(c1);
            ds.Tables[0].Columns.Add(c2);
            object[] o = new object[2];


            if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO")
            {
                for (int i = Da; i < 1000; i++)
                {
                    o = new object[2]; o[0] = i;
                    o[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].Zone[i].Label + " (" + Convert.ToString(i + 1) + ")"; ds.Tables[0].Rows.Add(o);
                }
            }
            else
            {
                for (byte i = Convert.ToByte(Da); i < 71; i++)
                {
                    bool valore = false;
                    if (i >= 11 && i <= 25)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[0].Type != 0)
                            valore = true;
                    }
                    else if (i >= 26 && i <= 40)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[1].Type != 0)
                            valore = true;
                    }
                    else if (i >= 41 && i <= 55)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[2].Type != 0)
                            valore = true;
                    }
                    else if (i >= 56 && i <= 70)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[3].Type != 0)
                            valore = true;
                    }
                    else if (i < 11)
                        valore = true;
                    if (valore)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalCfg.type[i] == 3)
                        {
                            o = new object[2];
                            o[0] = i;
                            if (i > 10)
                            {
                                o[0] = i - 1;
                            }
                            o[1] = (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label + " " + (i + 1).ToString());
                            ds.Tables[0].Rows.Add(o);
                        }
                    }

                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            if (ds.Tables[0].Rows.Count > 0)
                cb.SelectedValue = "0";
        }
        /// <summary>
        /// Zone mode list with values -1 and -2, the two values StructToForm selects according to
        /// whether the stored zone pair is 65535/65535.
        /// </summary>
        public void riempiComboZone(ref ComboBox cmb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn c1 = new DataColumn("N°", System.Type.GetType("System.String"));
            DataColumn c2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(c1);
            ds.Tables[0].Columns.Add(c2);
            object[] o = new object[2];

            o[0] = -1; o[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 123, true); ds.Tables[0].Rows.Add(o);
            object[] p = new object[2];
            p[0] = -2; p[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 125, true); ds.Tables[0].Rows.Add(p);

            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "N°";
        }
        /// <summary>
        /// Mode list with values 0, 1 and 2. StructToForm selects Option.Mode converted to a string
        /// against these rows.
        /// </summary>
        public void riempiComboMode(ref ComboBox cmb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn c1 = new DataColumn("N°", System.Type.GetType("System.String"));
            DataColumn c2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(c1);
            ds.Tables[0].Columns.Add(c2);
            object[] o = new object[2];

            o[0] = 0; o[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 126, true); ds.Tables[0].Rows.Add(o);
            object[] p = new object[2];
            p[0] = 1; p[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 127, true); ds.Tables[0].Rows.Add(p);
            p = new object[2];
            p[0] = 2; p[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 128, true); ds.Tables[0].Rows.Add(p);


            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "N°";
        }
        /// <summary>
        /// Same three values as riempiComboMode, but with texts taken from string group 516.
        /// </summary>
        public void riempiComboModeCounter(ref ComboBox cmb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn c1 = new DataColumn("N°", System.Type.GetType("System.String"));
            DataColumn c2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(c1);
            ds.Tables[0].Columns.Add(c2);
            object[] o = new object[2];

            o[0] = 0; o[1] = StringheFunct.CercaStringa(516, _DatiGlobali.StringheGlobali, 105, true); ds.Tables[0].Rows.Add(o);
            object[] p = new object[2];
            p[0] = 1; p[1] = StringheFunct.CercaStringa(516, _DatiGlobali.StringheGlobali, 106, true); ds.Tables[0].Rows.Add(p);
            p = new object[2];
            p[0] = 2; p[1] = StringheFunct.CercaStringa(516, _DatiGlobali.StringheGlobali, 107, true); ds.Tables[0].Rows.Add(p);


            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "N°";
        }
        /// <summary>
        /// Signal list with values 1, 2 and 3. StructToForm selects Option.Signal against these
        /// rows.
        /// </summary>
        public void riempiComboSignal(ref ComboBox cmb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn c1 = new DataColumn("N°", System.Type.GetType("System.String"));
            DataColumn c2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(c1);
            ds.Tables[0].Columns.Add(c2);
            object[] o = new object[2];

            o[0] = 1; o[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 129, true); ds.Tables[0].Rows.Add(o);
            object[] p = new object[2];
            p[0] = 2; p[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 130, true); ds.Tables[0].Rows.Add(p);
            p = new object[2];
            p[0] = 3; p[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 131, true); ds.Tables[0].Rows.Add(p);


            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "N°";
        }
        /// <summary>
        /// Rebuilds cmbZonaStop so it starts at the chosen start zone. Panel "0" uses
        /// RiempiComboZonaRange and panel "255" uses RiempiComboZonaRangeAll, both reading node
        /// _A[1]; other panel values leave the stop list unchanged. For example, start "20" gives a
        /// stop list beginning at 20.
        /// </summary>
        private void cmbZonaStart_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbPanel.SelectedValue != null)
            {
                if (cmbPanel.SelectedValue.ToString() == "0")
                {
                    byte panel = Convert.ToByte(_A[1]);
                    ushort ZonaRangeStart = Convert.ToUInt16(Convert.ToUInt16(cmbZonaStart.SelectedValue));
                    RiempiComboZonaRange(ref cmbZonaStop, panel, ZonaRangeStart);
                }
                else if (cmbPanel.SelectedValue.ToString() == "255")
                {
                    byte panel = Convert.ToByte(_A[1]);
                    ushort ZonaRangeStart = Convert.ToUInt16(Convert.ToUInt16(cmbZonaStart.SelectedValue));
                    RiempiComboZonaRangeAll(ref cmbZonaStop, panel, ZonaRangeStart);
                }
            }
 
        }
        

    }
}
