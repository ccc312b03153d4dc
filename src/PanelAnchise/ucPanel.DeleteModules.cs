/*
 * Finds which module or border button the user has selected on the panel, recognized by the
 * secondary highlight color, and removes the matching module from the node's configuration in
 * _Ram_Globale. Case buttons are looked up by the names btnUpCase_N and btnDownCase_N for cabinets
 * 0 to 3, where an up button means slot 0 and a down button means slot 1. Each delete method
 * reports that cabinet and slot back through its ref parameters. All configuration writes go to
 * the node chosen by _A[0] for the cluster and _A[1] for the node. The class also counts clusters,
 * builds the address caption text, and handles teardown and a few button events.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucPanel : UserControl
    {
        /// <summary>
        /// Counts highlighted selections. The case buttons add at most one, because the first
        /// highlighted up or down button ends the cabinet loop, and each top-level panel adds at
        /// most one highlighted btnBord button. Example: a highlighted case in cabinet 1 plus
        /// highlighted border buttons in two panels gives 3.
        /// </summary>
        public int contaAggiungiOggetto()
        {
            int conta = 0;

            for (byte y = 0; y < 4; y++)
            {
                // Find with searchAllChildren set to true also searches nested controls, and
                // checking the length first avoids indexing an empty array when a cabinet has no
                // such button.
                if (this.Controls.Find("btnUpCase_" + y, true).Length != 0)
                {
                    Button btn = (Button)this.Controls.Find("btnUpCase_" + y, true)[0];

                    if (btn.BackColor == AnchiseGraphics.praesidia_color_secondary)
                    {
                        conta++;
                        // This break leaves the whole cabinet loop, so no later cabinet or down
                        // button is counted.
                        break;
                    }
                }

                if (this.Controls.Find("btnDownCase_" + y, true).Length != 0)
                {
                    Button btn = (Button)this.Controls.Find("btnDownCase_" + y, true)[0];

                    if (btn.BackColor == AnchiseGraphics.praesidia_color_secondary)
                    {
                        conta++;
                        break;
                    }
                }
            }


            // The foreach casts each direct child of the control to Panel.
            foreach (Panel pnlCorpo2 in this.Controls)
            {
                foreach (Control controlli in pnlCorpo2.Controls)
                {
                    if (controlli is Button)
                    {

                        if (controlli.Name.Contains("btnBord"))
                        {
                            if (controlli.BackColor == AnchiseGraphics.praesidia_color_secondary)
                            {
                                conta++;
                                // This break ends only the inner loop, so each panel contributes
                                // at most one to the count.
                                break;
                            }
                        }

                    }
                }
            }




            return conta;
        }

        /// <summary>
        /// Clears the FPMnull entry under the first highlighted case button, without checking its
        /// AccessibleName. Entries are laid out two per cabinet: index y*2 for up and y*2+1 for
        /// down, so cabinet 2 down is entry 5. If nothing is highlighted, Cabinet and Slot keep the
        /// caller's values.
        /// </summary>
        public void deleteFPMNULL(ref byte Cabinet, ref byte Slot)
        {
            for (byte y = 0; y < 4; y++)
            {


                if (this.Controls.Find("btnUpCase_" + y, true).Length != 0)
                {

                    Button btn = (Button)this.Controls.Find("btnUpCase_" + y, true)[0];

                    if (btn.BackColor == AnchiseGraphics.praesidia_color_secondary)
                    {

                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FPMnull[(y) * 2].presente = false;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FPMnull[(y) * 2].Slot = 0;

                        // Reports back the cabinet and slot of the entry just cleared, then stops
                        // scanning.
                        Cabinet = y;
                        Slot = 0;

                        return;
                    }

                }




                if (this.Controls.Find("btnDownCase_" + y, true).Length != 0)
                {

                    Button btn = (Button)this.Controls.Find("btnDownCase_" + y, true)[0];

                    if (btn.BackColor == AnchiseGraphics.praesidia_color_secondary)
                    {

                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FPMnull[(y) * 2 + 1].presente = false;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FPMnull[(y) * 2 + 1].Slot = 0;

                        Cabinet = y;
                        Slot = 1;


                        return;
                    }
                }
            }



        }

        /// <summary>
        /// Works like deleteFPMNULL but acts only on a highlighted button tagged CPUBCK; a
        /// highlighted button with another tag is passed over and the scan continues. The cleared
        /// cpuBck record keeps the cabinet and slot it was removed from, while isPresente and
        /// WriteProgram are switched off.
        /// </summary>
        public void deleteCpuBck(ref byte Cabinet, ref byte Slot)
        {
            Boolean trovato = false;

            for (byte y = 0; y < 4; y++)
            {
                //CERCO SEZIONE UP
                if (this.Controls.Find("btnUpCase_" + y, true).Length != 0)
                {


                    Button btn = (Button)this.Controls.Find("btnUpCase_" + y, true)[0];

                    if (btn.BackColor == AnchiseGraphics.praesidia_color_secondary)
                    {

                        if (btn.AccessibleName == "CPUBCK")
                        {

                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.isPresente = false;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.WriteProgram = false;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.Cabinet = y;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.Slot = 0;


                            Cabinet = y;
                            Slot = 0;
                            trovato = true;
                            return;
                        }

                    }
                }


                //CERCO SEZIONE DOWN
                if (this.Controls.Find("btnDownCase_" + y, true).Length != 0)
                {
                    Button btn = (Button)this.Controls.Find("btnDownCase_" + y, true)[0];

                    if (btn.BackColor == AnchiseGraphics.praesidia_color_secondary)
                    {

                        if (btn.AccessibleName == "CPUBCK")
                        {

                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.isPresente = false;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.WriteProgram = false;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.Cabinet = y;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.Slot = 1;


                            Cabinet = y;
                            Slot = 1;
                            trovato = true;
                            return;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Works in two stages: first it locates the highlighted button tagged LED, then it clears
        /// the enrolled LedModule entry whose SLot equals that cabinet and whose Position equals
        /// that slot. The printer parameter is not read here, and HasPrinter is reset whenever an
        /// entry matches.
        /// </summary>
        public void deleteLed(ref byte Cabinet, ref byte Slot, bool printer)
        {
            Boolean trovato = false;

            for (byte y = 0; y < 4; y++)
            {
                //CERCO SEZIONE UP
                if (this.Controls.Find("btnUpCase_" + y, true).Length != 0)
                {

                    Button btn = (Button)this.Controls.Find("btnUpCase_" + y, true)[0];

                    if (btn.BackColor == AnchiseGraphics.praesidia_color_secondary)
                    {

                        if (btn.AccessibleName == "LED")
                        {
                            Cabinet = y;
                            Slot = 0;
                            trovato = true;
                            // This break leaves the cabinet loop at once, so the down button of
                            // the same cabinet is not checked.
                            break;
                        }

                    }
                }


                //CERCO SEZIONE DOWN
                if (this.Controls.Find("btnDownCase_" + y, true).Length != 0)
                {
                    Button btn = (Button)this.Controls.Find("btnDownCase_" + y, true)[0];

                    if (btn.BackColor == AnchiseGraphics.praesidia_color_secondary)
                    {

                        if (btn.AccessibleName == "LED")
                        {
                            Cabinet = y;
                            Slot = 1;
                            trovato = true;
                            break;
                        }

                    }
                }
            }

            // When no LED selection is found, Cabinet and Slot may still hold the caller's values,
            // so the table scan runs only after a match.
            if (trovato)
            {
                // Only 7 LED module entries are scanned. The enrolled entry placed at the selected
                // cabinet and slot is cleared.
                for (int x = 0; x < 7; x++)
                {
                   // Example: an LED button in cabinet 3, down, gives Cabinet 3 and Slot 1, which
                   // matches an enrolled entry with SLot 3 and Position 1.
                   if( _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[x].BoardCfg.BoardCfg_Flags.Enrolled == 1
                        && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[x].BoardCfg.SLot == Cabinet
                        && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[x].BoardCfg.Position == Slot)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[x].BoardCfg.SLot = 0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[x].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[x].BoardCfg.Position = 0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[x].HasPrinter=0;
                        // Only the first matching entry is cleared.
                        break;
                    }
                }

            }
        }

        /// <summary>
        /// Finds the highlighted button tagged CPU and, if there is one, resets the panel's own
        /// cabinet and slot in Panel.Info to 0. Cabinet and Slot still report where the CPU was.
        /// </summary>
        public void deleteCPU(ref byte Cabinet, ref byte Slot)
        {
            Boolean trovato = false;
            for (byte y = 0; y < 4; y++)
            {
                //CERCO SEZIONE UP
                if (this.Controls.Find("btnUpCase_" + y, true).Length != 0)
                {

                    Button btn = (Button)this.Controls.Find("btnUpCase_" + y, true)[0];

                    if (btn.BackColor == AnchiseGraphics.praesidia_color_secondary)
                    {

                        if (btn.AccessibleName == "CPU")
                        {
                            Cabinet = y;
                            Slot = 0;

                            trovato = true;
                            break;
                        }
                    }
                }
                        // This down-button check is still inside the cabinet loop, so it runs for
                        // every cabinet until a CPU button is found.
                        if (this.Controls.Find("btnDownCase_" + y, true).Length != 0)
                        {
                            Button btn = (Button)this.Controls.Find("btnDownCase_" + y, true)[0];

                            if (btn.BackColor == AnchiseGraphics.praesidia_color_secondary)
                            {

                                if (btn.AccessibleName == "CPU")
                                {
                                    Cabinet = y;
                                    Slot = 1;

                                    trovato = true;
                                    break;
                                }
                            }
                    
                }

                


            }

            if (trovato == true)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Cabinet = 0;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Slot = 0;
            }
        }

        


        public void FormToStruct()
        {
            
        }

        /// <summary>
        /// Counts the clusters marked present among the first 20 LanCluster entries.
        /// </summary>
        public int numCluster()
        {
            int num = 0;


            for (int j = 0; j < 20; j++)
            {
                if (_Ram_Globale.LanCluster[j].IsPresente)
                {
                    num++;
                }
            }
            return num;
        }

        /// <summary>
        /// The caption is the node address plus the panel label, with the cluster label added in
        /// front only when more than one cluster is present. Indices come from _Main.A. The
        /// repeater display is refreshed afterwards.
        /// </summary>
        public void StructToForm()
        {
            Label lblIndirizzo = new Label();
            if (numCluster() > 1)
                lblIndirizzo.Text = _Ram_Globale.LanCluster[_Main.A[0]].Label +" "+ _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].Hornet.Address + " " + _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].Panel.Label;
            else
                lblIndirizzo.Text = _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].Hornet.Address + " " + _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].Panel.Label;

            refreshRepeater();
        }

        /// <summary>
        /// When AggiornaStruttura is set, the form values are written back before the handle goes
        /// away. The forced collection and the wait for finalizers both run before the base
        /// handler.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (AggiornaStruttura)
                FormToStruct();

            GC.Collect();
            GC.WaitForPendingFinalizers();
            base.OnHandleDestroyed(e);
        }

        
        private void btnAddRepeater_Click(object sender, EventArgs e)
        {
            addRepeater();
        }

        private void addCabinet_MouseMove(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Swaps the hovered button's background to the add-module cabinet image.
        /// </summary>
        private void board_MouseEnter(object sender, MouseEventArgs e)
        {
            Button f = (Button)sender;

            f.BackgroundImage = PanelAnchise.Properties.Resources.cabinet_add_module;
        }

    }
}
